namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IsNullable=false)]
    public partial class status_monitorResponse {
        
        private string resultField;
        
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
