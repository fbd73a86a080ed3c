namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class SMN_GARTEDOR_SERVICE_STATUS_ENTRY {
        
        private IDENTIFICATION_ENTRY identification_informationField;
        
        private string statusField;
        
        public IDENTIFICATION_ENTRY identification_information {
            get {
                return this.identification_informationField;
            }
            set {
                this.identification_informationField = value;
            }
        }
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
