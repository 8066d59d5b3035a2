namespace Dorvivo.Pages {
    
    
    public partial class about {
    }
}
