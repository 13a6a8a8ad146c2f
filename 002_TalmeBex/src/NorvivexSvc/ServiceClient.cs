namespace TalmeBex.NorvivexSvc {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceClient : System.ServiceModel.ClientBase<TalmeBex.NorvivexSvc.IService> {
        
        public ServiceClient() {
        }
        
        public TalmeBex.NorvivexSvc.benutzerstore GetKonfigurationenPosition(string transkey, string token, string position) {
            return base.Channel.GetKonfigurationenPosition(transkey, token, position);
        }
        
        public bool CopyKonfigurationPosition(string token, string transkey, string positions_id, string new_transkey, string new_position_id) {
            return base.Channel.CopyKonfigurationPosition(token, transkey, positions_id, new_transkey, new_position_id);
        }
        
        public TalmeBex.NorvivexSvc.dokumente[] GetModellDokumente(string token, int modellid, string type) {
            return base.Channel.GetModellDokumente(token, modellid, type);
        }
    }
}
