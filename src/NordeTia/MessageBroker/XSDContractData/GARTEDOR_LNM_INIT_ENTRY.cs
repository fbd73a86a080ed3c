namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class GARTEDOR_LNM_INIT_ENTRY {
        
        private IDENTIFICATION_ENTRY identification_informationField;
        
        private string useridField;
        
        private string passwordField;
        
        private string OEMResIDField;
        
        private string client_addressField;
        
        public IDENTIFICATION_ENTRY identification_information {
            get {
                return this.identification_informationField;
            }
            set {
                this.identification_informationField = value;
            }
        }
        
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string OEMResID {
            get {
                return this.OEMResIDField;
            }
            set {
                this.OEMResIDField = value;
            }
        }
        
        public string client_address {
            get {
                return this.client_addressField;
            }
            set {
                this.client_addressField = value;
            }
        }
    }
}
