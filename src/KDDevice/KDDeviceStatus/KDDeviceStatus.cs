namespace KDDeviceStatus {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", ConfigurationName="device_status", CallbackContract=typeof(KDDeviceStatus.device_statusCallback))]
    public interface device_status {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_service_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDDeviceStatus.get_service_informationResponse1 get_service_information(KDDeviceStatus.get_service_informationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_alert_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDDeviceStatus.get_alert_informationResponse1 get_alert_information(KDDeviceStatus.get_alert_informationRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", ConfigurationName="device_status")]
    public interface device_statusCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/device_alert_information")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void device_alert_information(KDDeviceStatus.device_alert_informationEvent1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class get_service_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatus.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDDeviceStatus.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class get_service_informationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatus.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDDeviceStatus.get_service_informationResponse get_service_informationResponse) {
            this.get_service_informationResponse = get_service_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class get_alert_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_alert_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatus.get_alert_informationRequest get_alert_informationRequest;
        
        public get_alert_informationRequest1() {
        }
        
        public get_alert_informationRequest1(KDDeviceStatus.get_alert_informationRequest get_alert_informationRequest) {
            this.get_alert_informationRequest = get_alert_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class get_alert_informationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_alert_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatus.get_alert_informationResponse get_alert_informationResponse;
        
        public get_alert_informationResponse1() {
        }
        
        public get_alert_informationResponse1(KDDeviceStatus.get_alert_informationResponse get_alert_informationResponse) {
            this.get_alert_informationResponse = get_alert_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class device_alert_informationEvent {
        
        private DEVICE_ALERT_INFORMATION_EVENT_ENTRY informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DEVICE_ALERT_INFORMATION_EVENT_ENTRY information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class device_alert_informationEvent1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatus.device_alert_informationEvent device_alert_informationEvent;
        
        public device_alert_informationEvent1() {
        }
        
        public device_alert_informationEvent1(KDDeviceStatus.device_alert_informationEvent device_alert_informationEvent) {
            this.device_alert_informationEvent = device_alert_informationEvent;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class DEVICE_ALERT_INFORMATION_EVENT_ENTRY {
        
        private string serial_numberField;
        
        private ALERT_INFORMATION_ENTRY[] informationField;
        
        private INPUT_TRAY_REMAIN_INFORMATION_ENTRY[] input_tray_remain_informationField;
        
        private TONER_REMAIN_INFORMATION_ENTRY[] toner_remain_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serial_number {
            get {
                return this.serial_numberField;
            }
            set {
                this.serial_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("information", Order=1)]
        public ALERT_INFORMATION_ENTRY[] information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("input_tray_remain_information", Order=2)]
        public INPUT_TRAY_REMAIN_INFORMATION_ENTRY[] input_tray_remain_information {
            get {
                return this.input_tray_remain_informationField;
            }
            set {
                this.input_tray_remain_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("toner_remain_information", Order=3)]
        public TONER_REMAIN_INFORMATION_ENTRY[] toner_remain_information {
            get {
                return this.toner_remain_informationField;
            }
            set {
                this.toner_remain_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class ALERT_INFORMATION_ENTRY {
        
        private string status_identifierField;
        
        private string typeField;
        
        private int priorityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string status_identifier {
            get {
                return this.status_identifierField;
            }
            set {
                this.status_identifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class INPUT_TRAY_REMAIN_INFORMATION_ENTRY {
        
        private string nameField;
        
        private PAPER_REMAIN_ENTRY remainField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PAPER_REMAIN_ENTRY remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class PAPER_REMAIN_ENTRY {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("exist", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("level", typeof(int), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status")]
    public class TONER_REMAIN_INFORMATION_ENTRY {
        
        private string typeField;
        
        private int remainField;
        
        private bool remainFieldSpecified;
        
        private string hardware_low_detectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool remainSpecified {
            get {
                return this.remainFieldSpecified;
            }
            set {
                this.remainFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string hardware_low_detection {
            get {
                return this.hardware_low_detectionField;
            }
            set {
                this.hardware_low_detectionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class device_statusClient : System.ServiceModel.DuplexClientBase<KDDeviceStatus.device_status>, KDDeviceStatus.device_status {
        
        public device_statusClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public device_statusClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public device_statusClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public device_statusClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public device_statusClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceStatus.get_service_informationResponse1 KDDeviceStatus.device_status.get_service_information(KDDeviceStatus.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDDeviceStatus.get_service_informationResponse get_service_information(KDDeviceStatus.get_service_informationRequest get_service_informationRequest) {
            KDDeviceStatus.get_service_informationRequest1 inValue = new KDDeviceStatus.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDDeviceStatus.get_service_informationResponse1 retVal = ((KDDeviceStatus.device_status)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceStatus.get_alert_informationResponse1 KDDeviceStatus.device_status.get_alert_information(KDDeviceStatus.get_alert_informationRequest1 request) {
            return base.Channel.get_alert_information(request);
        }
        
        public KDDeviceStatus.get_alert_informationResponse get_alert_information(KDDeviceStatus.get_alert_informationRequest get_alert_informationRequest) {
            KDDeviceStatus.get_alert_informationRequest1 inValue = new KDDeviceStatus.get_alert_informationRequest1();
            inValue.get_alert_informationRequest = get_alert_informationRequest;
            KDDeviceStatus.get_alert_informationResponse1 retVal = ((KDDeviceStatus.device_status)(this)).get_alert_information(inValue);
            return retVal.get_alert_informationResponse;
        }
    }
}
