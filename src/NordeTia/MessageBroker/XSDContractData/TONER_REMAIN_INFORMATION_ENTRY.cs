namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class TONER_REMAIN_INFORMATION_ENTRY {
        
        private string typeField;
        
        private int remainField;
        
        private bool remainFieldSpecified;
        
        private string hardware_low_detectionField;
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainSpecified {
            get {
                return this.remainFieldSpecified;
            }
            set {
                this.remainFieldSpecified = value;
            }
        }
        
        public string hardware_low_detection {
            get {
                return this.hardware_low_detectionField;
            }
            set {
                this.hardware_low_detectionField = value;
            }
        }
    }
}
