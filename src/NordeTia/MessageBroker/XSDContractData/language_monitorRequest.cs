namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IsNullable=false)]
    public partial class language_monitorRequest {
        
        private LMN_GARTEDOR_JOB_ID_ENTRY lmn_gartedor_job_idField;
        
        private LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exitField;
        
        private LMN_GARTEDOR_DEVICE_INFO_ENTRY lmn_gartedor_device_infoField;
        
        private LMN_GARTEDOR_DEVICE_STATUS_ENTRY lmn_gartedor_device_statusField;
        
        public LMN_GARTEDOR_JOB_ID_ENTRY lmn_gartedor_job_id {
            get {
                return this.lmn_gartedor_job_idField;
            }
            set {
                this.lmn_gartedor_job_idField = value;
            }
        }
        
        public LMN_GARTEDOR_EXIT_ENTRY lmn_gartedor_exit {
            get {
                return this.lmn_gartedor_exitField;
            }
            set {
                this.lmn_gartedor_exitField = value;
            }
        }
        
        public LMN_GARTEDOR_DEVICE_INFO_ENTRY lmn_gartedor_device_info {
            get {
                return this.lmn_gartedor_device_infoField;
            }
            set {
                this.lmn_gartedor_device_infoField = value;
            }
        }
        
        public LMN_GARTEDOR_DEVICE_STATUS_ENTRY lmn_gartedor_device_status {
            get {
                return this.lmn_gartedor_device_statusField;
            }
            set {
                this.lmn_gartedor_device_statusField = value;
            }
        }
    }
}
