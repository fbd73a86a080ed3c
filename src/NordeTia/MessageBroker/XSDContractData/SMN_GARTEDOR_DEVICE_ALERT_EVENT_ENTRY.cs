namespace NordeTia.MessageBroker.XSDContractData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class SMN_GARTEDOR_DEVICE_ALERT_EVENT_ENTRY {
        
        private IDENTIFICATION_ENTRY identification_informationField;
        
        private ALERT_INFORMATION_ENTRY[] informationField;
        
        private USB_ALERT_INFORMATION_ENTRY usb_informationField;
        
        private TONER_REMAIN_INFORMATION_ENTRY[] toner_remain_informationField;
        
        private INPUT_TRAY_REMAIN_INFORMATION_ENTRY[] input_tray_remain_informationField;
        
        public IDENTIFICATION_ENTRY identification_information {
            get {
                return this.identification_informationField;
            }
            set {
                this.identification_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("information")]
        public ALERT_INFORMATION_ENTRY[] information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        public USB_ALERT_INFORMATION_ENTRY usb_information {
            get {
                return this.usb_informationField;
            }
            set {
                this.usb_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("toner_remain_information")]
        public TONER_REMAIN_INFORMATION_ENTRY[] toner_remain_information {
            get {
                return this.toner_remain_informationField;
            }
            set {
                this.toner_remain_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("input_tray_remain_information")]
        public INPUT_TRAY_REMAIN_INFORMATION_ENTRY[] input_tray_remain_information {
            get {
                return this.input_tray_remain_informationField;
            }
            set {
                this.input_tray_remain_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/status_monitor/nordetia")]
    public partial class USB_ALERT_INFORMATION_ENTRY {
        
        private int code1Field;
        
        private bool code1FieldSpecified;
        
        private int code2Field;
        
        private bool code2FieldSpecified;
        
        public int code1 {
            get {
                return this.code1Field;
            }
            set {
                this.code1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code1Specified {
            get {
                return this.code1FieldSpecified;
            }
            set {
                this.code1FieldSpecified = value;
            }
        }
        
        public int code2 {
            get {
                return this.code2Field;
            }
            set {
                this.code2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code2Specified {
            get {
                return this.code2FieldSpecified;
            }
            set {
                this.code2FieldSpecified = value;
            }
        }
    }
}
