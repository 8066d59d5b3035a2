namespace Dorvivo.Pages {
    
    
    public partial class errorPage {
    }
}
