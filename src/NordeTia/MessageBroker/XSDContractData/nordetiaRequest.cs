namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IsNullable=false)]
    public partial class nordetiaRequest {
        
        private GARTEDOR_LNM_INIT_ENTRY gartedor_lnm_initField;
        
        private GARTEDOR_LNM_USER_INFO_ENTRY gartedor_lnm_user_infoField;
        
        private GARTEDOR_LNM_PAGE_ENTRY gartedor_lnm_pageField;
        
        private GARTEDOR_LNM_JOB_SENT_ENTRY gartedor_lnm_job_sentField;
        
        private GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY gartedor_lnm_device_alert_eventField;
        
        private GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY gartedor_lnm_job_status_eventField;
        
        private GARTEDOR_LNM_DEVICE_INFO_ENTRY gartedor_lnm_device_infoField;
        
        private GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exitField;
        
        private GARTEDOR_SMN_DEVICE_INFO_ENTRY gartedor_smn_device_infoField;
        
        private GARTEDOR_SMN_CANCEL_JOB_ENTRY gartedor_smn_cancel_jobField;
        
        private GARTEDOR_SMN_ALERT_REFRESH_ENTRY gartedor_smn_alert_refreshField;
        
        public GARTEDOR_LNM_INIT_ENTRY gartedor_lnm_init {
            get {
                return this.gartedor_lnm_initField;
            }
            set {
                this.gartedor_lnm_initField = value;
            }
        }
        
        public GARTEDOR_LNM_USER_INFO_ENTRY gartedor_lnm_user_info {
            get {
                return this.gartedor_lnm_user_infoField;
            }
            set {
                this.gartedor_lnm_user_infoField = value;
            }
        }
        
        public GARTEDOR_LNM_PAGE_ENTRY gartedor_lnm_page {
            get {
                return this.gartedor_lnm_pageField;
            }
            set {
                this.gartedor_lnm_pageField = value;
            }
        }
        
        public GARTEDOR_LNM_JOB_SENT_ENTRY gartedor_lnm_job_sent {
            get {
                return this.gartedor_lnm_job_sentField;
            }
            set {
                this.gartedor_lnm_job_sentField = value;
            }
        }
        
        public GARTEDOR_LNM_DEVICE_ALERT_EVENT_ENTRY gartedor_lnm_device_alert_event {
            get {
                return this.gartedor_lnm_device_alert_eventField;
            }
            set {
                this.gartedor_lnm_device_alert_eventField = value;
            }
        }
        
        public GARTEDOR_LNM_JOB_STATUS_EVENT_ENTRY gartedor_lnm_job_status_event {
            get {
                return this.gartedor_lnm_job_status_eventField;
            }
            set {
                this.gartedor_lnm_job_status_eventField = value;
            }
        }
        
        public GARTEDOR_LNM_DEVICE_INFO_ENTRY gartedor_lnm_device_info {
            get {
                return this.gartedor_lnm_device_infoField;
            }
            set {
                this.gartedor_lnm_device_infoField = value;
            }
        }
        
        public GARTEDOR_SMN_EXIT_ENTRY gartedor_smn_exit {
            get {
                return this.gartedor_smn_exitField;
            }
            set {
                this.gartedor_smn_exitField = value;
            }
        }
        
        public GARTEDOR_SMN_DEVICE_INFO_ENTRY gartedor_smn_device_info {
            get {
                return this.gartedor_smn_device_infoField;
            }
            set {
                this.gartedor_smn_device_infoField = value;
            }
        }
        
        public GARTEDOR_SMN_CANCEL_JOB_ENTRY gartedor_smn_cancel_job {
            get {
                return this.gartedor_smn_cancel_jobField;
            }
            set {
                this.gartedor_smn_cancel_jobField = value;
            }
        }
        
        public GARTEDOR_SMN_ALERT_REFRESH_ENTRY gartedor_smn_alert_refresh {
            get {
                return this.gartedor_smn_alert_refreshField;
            }
            set {
                this.gartedor_smn_alert_refreshField = value;
            }
        }
    }
}
