namespace Dorvivo.Pages {
    
    
    public partial class idea {
    }
}
