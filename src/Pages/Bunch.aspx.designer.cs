namespace Dorvivo.Pages {
    
    
    public partial class Bunch {
    }
}
