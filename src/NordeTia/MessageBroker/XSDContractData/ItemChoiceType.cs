namespace NordeTia.MessageBroker.XSDContractData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        exist,
        
        /// <remarks/>
        level,
        
        /// <remarks/>
        waste_toner_status,
    }
}
