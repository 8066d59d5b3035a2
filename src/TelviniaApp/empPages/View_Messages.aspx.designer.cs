namespace Dorvivo.TelviniaApp.empPages {
    
    
    public partial class View_Messages {
    }
}
