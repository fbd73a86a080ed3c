namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IsNullable=false)]
    public partial class nordetiaResponse {
        
        private string resultField;
        
        private string job_reference_idField;
        
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string job_reference_id {
            get {
                return this.job_reference_idField;
            }
            set {
                this.job_reference_idField = value;
            }
        }
    }
}
