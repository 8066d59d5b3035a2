namespace Dorvivo.Pages {
    
    
    public partial class WAU {
    }
}
