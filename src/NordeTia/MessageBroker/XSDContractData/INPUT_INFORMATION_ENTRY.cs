namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class INPUT_INFORMATION_ENTRY {
        
        private string nameField;
        
        private string absolute_nameField;
        
        private string media_sizeField;
        
        private string media_typeField;
        
        private int max_capacityField;
        
        private bool max_capacityFieldSpecified;
        
        private PAPER_REMAIN_ENTRY remainField;
        
        private string disable_statusField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
        
        public string media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }
        
        public string media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        public int max_capacity {
            get {
                return this.max_capacityField;
            }
            set {
                this.max_capacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_capacitySpecified {
            get {
                return this.max_capacityFieldSpecified;
            }
            set {
                this.max_capacityFieldSpecified = value;
            }
        }
        
        public PAPER_REMAIN_ENTRY remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }
        
        public string disable_status {
            get {
                return this.disable_statusField;
            }
            set {
                this.disable_statusField = value;
            }
        }
    }
}
