namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class CONSTITUTION_INFORMATION_ENTRY {
        
        private PRODUCT_NAME_ENTRY product_nameField;
        
        private INPUT_INFORMATION_ENTRY[] inputField;
        
        private OPTION_UNIT_INFORMATION_ENTRY[] option_unitField;
        
        private SCANNER_INFORMATION_ENTRY[] scanner_informationField;
        
        private TONER_INFORMATION_ENTRY[] consumable_unit_informationField;
        
        public PRODUCT_NAME_ENTRY product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("input")]
        public INPUT_INFORMATION_ENTRY[] input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("option_unit")]
        public OPTION_UNIT_INFORMATION_ENTRY[] option_unit {
            get {
                return this.option_unitField;
            }
            set {
                this.option_unitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scanner_information")]
        public SCANNER_INFORMATION_ENTRY[] scanner_information {
            get {
                return this.scanner_informationField;
            }
            set {
                this.scanner_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("consumable_unit_information")]
        public TONER_INFORMATION_ENTRY[] consumable_unit_information {
            get {
                return this.consumable_unit_informationField;
            }
            set {
                this.consumable_unit_informationField = value;
            }
        }
    }
}
