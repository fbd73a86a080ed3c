namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IsNullable=false)]
    public partial class status_monitorRequest {
        
        private SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY smn_gartedor_device_alert_eventField;
        
        private SMN_GARTEDOR_DEVICE_INFO_ENTRY smn_gartedor_device_infoField;
        
        private SMN_GARTEDOR_PAGE_ENTRY smn_gartedor_pageField;
        
        private SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY smn_gartedor_job_status_eventField;
        
        private SMN_GARTEDOR_SERVICE_STATUS_ENTRY smn_gartedor_service_statusField;
        
        public SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY smn_gartedor_device_alert_event {
            get {
                return this.smn_gartedor_device_alert_eventField;
            }
            set {
                this.smn_gartedor_device_alert_eventField = value;
            }
        }
        
        public SMN_GARTEDOR_DEVICE_INFO_ENTRY smn_gartedor_device_info {
            get {
                return this.smn_gartedor_device_infoField;
            }
            set {
                this.smn_gartedor_device_infoField = value;
            }
        }
        
        public SMN_GARTEDOR_PAGE_ENTRY smn_gartedor_page {
            get {
                return this.smn_gartedor_pageField;
            }
            set {
                this.smn_gartedor_pageField = value;
            }
        }
        
        public SMN_GARTEDOR_JOB_STATUS_EVENT_ENTRY smn_gartedor_job_status_event {
            get {
                return this.smn_gartedor_job_status_eventField;
            }
            set {
                this.smn_gartedor_job_status_eventField = value;
            }
        }
        
        public SMN_GARTEDOR_SERVICE_STATUS_ENTRY smn_gartedor_service_status {
            get {
                return this.smn_gartedor_service_statusField;
            }
            set {
                this.smn_gartedor_service_statusField = value;
            }
        }
    }
}
