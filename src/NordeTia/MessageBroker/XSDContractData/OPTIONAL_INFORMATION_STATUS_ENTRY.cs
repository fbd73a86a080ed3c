namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class OPTIONAL_INFORMATION_STATUS_ENTRY {
        
        private int printed_pagesField;
        
        private bool printed_pagesFieldSpecified;
        
        public int printed_pages {
            get {
                return this.printed_pagesField;
            }
            set {
                this.printed_pagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printed_pagesSpecified {
            get {
                return this.printed_pagesFieldSpecified;
            }
            set {
                this.printed_pagesFieldSpecified = value;
            }
        }
    }
}
