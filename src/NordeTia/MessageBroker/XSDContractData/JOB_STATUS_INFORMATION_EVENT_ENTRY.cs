namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class JOB_STATUS_INFORMATION_EVENT_ENTRY {
        
        private JOB_STATUS_ENTRY job_statusField;
        
        private OPTIONAL_INFORMATION_STATUS_ENTRY optional_informationField;
        
        public JOB_STATUS_ENTRY job_status {
            get {
                return this.job_statusField;
            }
            set {
                this.job_statusField = value;
            }
        }
        
        public OPTIONAL_INFORMATION_STATUS_ENTRY optional_information {
            get {
                return this.optional_informationField;
            }
            set {
                this.optional_informationField = value;
            }
        }
    }
}
