namespace KDDeviceStatusNoEvent {
    
    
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
        public KDDeviceStatusNoEvent.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDDeviceStatusNoEvent.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatusNoEvent.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDDeviceStatusNoEvent.get_service_informationResponse get_service_informationResponse) {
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
        public KDDeviceStatusNoEvent.get_alert_informationRequest get_alert_informationRequest;
        
        public get_alert_informationRequest1() {
        }
        
        public get_alert_informationRequest1(KDDeviceStatusNoEvent.get_alert_informationRequest get_alert_informationRequest) {
            this.get_alert_informationRequest = get_alert_informationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_alert_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", Order=0)]
        public KDDeviceStatusNoEvent.get_alert_informationResponse get_alert_informationResponse;
        
        public get_alert_informationResponse1() {
        }
        
        public get_alert_informationResponse1(KDDeviceStatusNoEvent.get_alert_informationResponse get_alert_informationResponse) {
            this.get_alert_informationResponse = get_alert_informationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class device_statusClient : System.ServiceModel.ClientBase<KDDeviceStatusNoEvent.device_status>, KDDeviceStatusNoEvent.device_status {
        
        public device_statusClient() {
        }
        
        public device_statusClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public device_statusClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public device_statusClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public device_statusClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceStatusNoEvent.get_service_informationResponse1 KDDeviceStatusNoEvent.device_status.get_service_information(KDDeviceStatusNoEvent.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDDeviceStatusNoEvent.get_service_informationResponse get_service_information(KDDeviceStatusNoEvent.get_service_informationRequest get_service_informationRequest) {
            KDDeviceStatusNoEvent.get_service_informationRequest1 inValue = new KDDeviceStatusNoEvent.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDDeviceStatusNoEvent.get_service_informationResponse1 retVal = ((KDDeviceStatusNoEvent.device_status)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<KDDeviceStatusNoEvent.get_service_informationResponse1> KDDeviceStatusNoEvent.device_status.get_service_informationAsync(KDDeviceStatusNoEvent.get_service_informationRequest1 request) {
            return base.Channel.get_service_informationAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceStatusNoEvent.get_alert_informationResponse1 KDDeviceStatusNoEvent.device_status.get_alert_information(KDDeviceStatusNoEvent.get_alert_informationRequest1 request) {
            return base.Channel.get_alert_information(request);
        }
        
        public KDDeviceStatusNoEvent.get_alert_informationResponse get_alert_information(KDDeviceStatusNoEvent.get_alert_informationRequest get_alert_informationRequest) {
            KDDeviceStatusNoEvent.get_alert_informationRequest1 inValue = new KDDeviceStatusNoEvent.get_alert_informationRequest1();
            inValue.get_alert_informationRequest = get_alert_informationRequest;
            KDDeviceStatusNoEvent.get_alert_informationResponse1 retVal = ((KDDeviceStatusNoEvent.device_status)(this)).get_alert_information(inValue);
            return retVal.get_alert_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<KDDeviceStatusNoEvent.get_alert_informationResponse1> KDDeviceStatusNoEvent.device_status.get_alert_informationAsync(KDDeviceStatusNoEvent.get_alert_informationRequest1 request) {
            return base.Channel.get_alert_informationAsync(request);
        }
    }
}
