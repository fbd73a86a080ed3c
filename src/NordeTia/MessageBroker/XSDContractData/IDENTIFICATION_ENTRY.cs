namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class IDENTIFICATION_ENTRY {
        
        private string printer_nameField;
        
        private string job_nameField;
        
        private string job_reference_idField;
        
        private string printer_typeField;
        
        public string printer_name {
            get {
                return this.printer_nameField;
            }
            set {
                this.printer_nameField = value;
            }
        }
        
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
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
        
        public string printer_type {
            get {
                return this.printer_typeField;
            }
            set {
                this.printer_typeField = value;
            }
        }
    }
}
