namespace KDJobManagement {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class change_number_of_copiesResponse {
        
        private string resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class increase_job_priorityRequest {
        
        private uint job_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint job_id {
            get {
                return this.job_idField;
            }
            set {
                this.job_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class increase_job_priorityResponse {
        
        private string resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class interrupt_print_jobRequest {
        
        private uint job_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint job_id {
            get {
                return this.job_idField;
            }
            set {
                this.job_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class interrupt_print_jobResponse {
        
        private string resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class job_status_informationEvent {
        
        private JOB_STATUS_INFORMATION_EVENT_ENTRY informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JOB_STATUS_INFORMATION_EVENT_ENTRY information {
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
    public class job_managementClient : System.ServiceModel.DuplexClientBase<KDJobManagement.job_management>, KDJobManagement.job_management {
        
        public job_managementClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public job_managementClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public job_managementClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public job_managementClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public job_managementClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_service_informationResponse1 KDJobManagement.job_management.get_service_information(KDJobManagement.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDJobManagement.get_service_informationResponse get_service_information(KDJobManagement.get_service_informationRequest get_service_informationRequest) {
            KDJobManagement.get_service_informationRequest1 inValue = new KDJobManagement.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDJobManagement.get_service_informationResponse1 retVal = ((KDJobManagement.job_management)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_print_job_status_countResponse1 KDJobManagement.job_management.get_print_job_status_count(KDJobManagement.get_print_job_status_countRequest1 request) {
            return base.Channel.get_print_job_status_count(request);
        }
        
        public KDJobManagement.get_print_job_status_countResponse get_print_job_status_count(KDJobManagement.get_print_job_status_countRequest get_print_job_status_countRequest) {
            KDJobManagement.get_print_job_status_countRequest1 inValue = new KDJobManagement.get_print_job_status_countRequest1();
            inValue.get_print_job_status_countRequest = get_print_job_status_countRequest;
            KDJobManagement.get_print_job_status_countResponse1 retVal = ((KDJobManagement.job_management)(this)).get_print_job_status_count(inValue);
            return retVal.get_print_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.create_print_job_status_enumerationResponse1 KDJobManagement.job_management.create_print_job_status_enumeration(KDJobManagement.create_print_job_status_enumerationRequest1 request) {
            return base.Channel.create_print_job_status_enumeration(request);
        }
        
        public KDJobManagement.create_print_job_status_enumerationResponse create_print_job_status_enumeration(KDJobManagement.create_print_job_status_enumerationRequest create_print_job_status_enumerationRequest) {
            KDJobManagement.create_print_job_status_enumerationRequest1 inValue = new KDJobManagement.create_print_job_status_enumerationRequest1();
            inValue.create_print_job_status_enumerationRequest = create_print_job_status_enumerationRequest;
            KDJobManagement.create_print_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).create_print_job_status_enumeration(inValue);
            return retVal.create_print_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_print_job_status_listResponse1 KDJobManagement.job_management.get_print_job_status_list(KDJobManagement.get_print_job_status_listRequest1 request) {
            return base.Channel.get_print_job_status_list(request);
        }
        
        public KDJobManagement.get_print_job_status_listResponse get_print_job_status_list(KDJobManagement.get_print_job_status_listRequest get_print_job_status_listRequest) {
            KDJobManagement.get_print_job_status_listRequest1 inValue = new KDJobManagement.get_print_job_status_listRequest1();
            inValue.get_print_job_status_listRequest = get_print_job_status_listRequest;
            KDJobManagement.get_print_job_status_listResponse1 retVal = ((KDJobManagement.job_management)(this)).get_print_job_status_list(inValue);
            return retVal.get_print_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.destroy_print_job_status_enumerationResponse1 KDJobManagement.job_management.destroy_print_job_status_enumeration(KDJobManagement.destroy_print_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_print_job_status_enumeration(request);
        }
        
        public KDJobManagement.destroy_print_job_status_enumerationResponse destroy_print_job_status_enumeration(KDJobManagement.destroy_print_job_status_enumerationRequest destroy_print_job_status_enumerationRequest) {
            KDJobManagement.destroy_print_job_status_enumerationRequest1 inValue = new KDJobManagement.destroy_print_job_status_enumerationRequest1();
            inValue.destroy_print_job_status_enumerationRequest = destroy_print_job_status_enumerationRequest;
            KDJobManagement.destroy_print_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).destroy_print_job_status_enumeration(inValue);
            return retVal.destroy_print_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.search_print_job_status_information_by_job_idResponse1 KDJobManagement.job_management.search_print_job_status_information_by_job_id(KDJobManagement.search_print_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_print_job_status_information_by_job_id(request);
        }
        
        public KDJobManagement.search_print_job_status_information_by_job_idResponse search_print_job_status_information_by_job_id(KDJobManagement.search_print_job_status_information_by_job_idRequest search_print_job_status_information_by_job_idRequest) {
            KDJobManagement.search_print_job_status_information_by_job_idRequest1 inValue = new KDJobManagement.search_print_job_status_information_by_job_idRequest1();
            inValue.search_print_job_status_information_by_job_idRequest = search_print_job_status_information_by_job_idRequest;
            KDJobManagement.search_print_job_status_information_by_job_idResponse1 retVal = ((KDJobManagement.job_management)(this)).search_print_job_status_information_by_job_id(inValue);
            return retVal.search_print_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_send_job_status_countResponse1 KDJobManagement.job_management.get_send_job_status_count(KDJobManagement.get_send_job_status_countRequest1 request) {
            return base.Channel.get_send_job_status_count(request);
        }
        
        public KDJobManagement.get_send_job_status_countResponse get_send_job_status_count(KDJobManagement.get_send_job_status_countRequest get_send_job_status_countRequest) {
            KDJobManagement.get_send_job_status_countRequest1 inValue = new KDJobManagement.get_send_job_status_countRequest1();
            inValue.get_send_job_status_countRequest = get_send_job_status_countRequest;
            KDJobManagement.get_send_job_status_countResponse1 retVal = ((KDJobManagement.job_management)(this)).get_send_job_status_count(inValue);
            return retVal.get_send_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.create_send_job_status_enumerationResponse1 KDJobManagement.job_management.create_send_job_status_enumeration(KDJobManagement.create_send_job_status_enumerationRequest1 request) {
            return base.Channel.create_send_job_status_enumeration(request);
        }
        
        public KDJobManagement.create_send_job_status_enumerationResponse create_send_job_status_enumeration(KDJobManagement.create_send_job_status_enumerationRequest create_send_job_status_enumerationRequest) {
            KDJobManagement.create_send_job_status_enumerationRequest1 inValue = new KDJobManagement.create_send_job_status_enumerationRequest1();
            inValue.create_send_job_status_enumerationRequest = create_send_job_status_enumerationRequest;
            KDJobManagement.create_send_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).create_send_job_status_enumeration(inValue);
            return retVal.create_send_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_send_job_status_listResponse1 KDJobManagement.job_management.get_send_job_status_list(KDJobManagement.get_send_job_status_listRequest1 request) {
            return base.Channel.get_send_job_status_list(request);
        }
        
        public KDJobManagement.get_send_job_status_listResponse get_send_job_status_list(KDJobManagement.get_send_job_status_listRequest get_send_job_status_listRequest) {
            KDJobManagement.get_send_job_status_listRequest1 inValue = new KDJobManagement.get_send_job_status_listRequest1();
            inValue.get_send_job_status_listRequest = get_send_job_status_listRequest;
            KDJobManagement.get_send_job_status_listResponse1 retVal = ((KDJobManagement.job_management)(this)).get_send_job_status_list(inValue);
            return retVal.get_send_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.destroy_send_job_status_enumerationResponse1 KDJobManagement.job_management.destroy_send_job_status_enumeration(KDJobManagement.destroy_send_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_send_job_status_enumeration(request);
        }
        
        public KDJobManagement.destroy_send_job_status_enumerationResponse destroy_send_job_status_enumeration(KDJobManagement.destroy_send_job_status_enumerationRequest destroy_send_job_status_enumerationRequest) {
            KDJobManagement.destroy_send_job_status_enumerationRequest1 inValue = new KDJobManagement.destroy_send_job_status_enumerationRequest1();
            inValue.destroy_send_job_status_enumerationRequest = destroy_send_job_status_enumerationRequest;
            KDJobManagement.destroy_send_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).destroy_send_job_status_enumeration(inValue);
            return retVal.destroy_send_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.search_send_job_status_information_by_job_idResponse1 KDJobManagement.job_management.search_send_job_status_information_by_job_id(KDJobManagement.search_send_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_send_job_status_information_by_job_id(request);
        }
        
        public KDJobManagement.search_send_job_status_information_by_job_idResponse search_send_job_status_information_by_job_id(KDJobManagement.search_send_job_status_information_by_job_idRequest search_send_job_status_information_by_job_idRequest) {
            KDJobManagement.search_send_job_status_information_by_job_idRequest1 inValue = new KDJobManagement.search_send_job_status_information_by_job_idRequest1();
            inValue.search_send_job_status_information_by_job_idRequest = search_send_job_status_information_by_job_idRequest;
            KDJobManagement.search_send_job_status_information_by_job_idResponse1 retVal = ((KDJobManagement.job_management)(this)).search_send_job_status_information_by_job_id(inValue);
            return retVal.search_send_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_store_job_status_countResponse1 KDJobManagement.job_management.get_store_job_status_count(KDJobManagement.get_store_job_status_countRequest1 request) {
            return base.Channel.get_store_job_status_count(request);
        }
        
        public KDJobManagement.get_store_job_status_countResponse get_store_job_status_count(KDJobManagement.get_store_job_status_countRequest get_store_job_status_countRequest) {
            KDJobManagement.get_store_job_status_countRequest1 inValue = new KDJobManagement.get_store_job_status_countRequest1();
            inValue.get_store_job_status_countRequest = get_store_job_status_countRequest;
            KDJobManagement.get_store_job_status_countResponse1 retVal = ((KDJobManagement.job_management)(this)).get_store_job_status_count(inValue);
            return retVal.get_store_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.create_store_job_status_enumerationResponse1 KDJobManagement.job_management.create_store_job_status_enumeration(KDJobManagement.create_store_job_status_enumerationRequest1 request) {
            return base.Channel.create_store_job_status_enumeration(request);
        }
        
        public KDJobManagement.create_store_job_status_enumerationResponse create_store_job_status_enumeration(KDJobManagement.create_store_job_status_enumerationRequest create_store_job_status_enumerationRequest) {
            KDJobManagement.create_store_job_status_enumerationRequest1 inValue = new KDJobManagement.create_store_job_status_enumerationRequest1();
            inValue.create_store_job_status_enumerationRequest = create_store_job_status_enumerationRequest;
            KDJobManagement.create_store_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).create_store_job_status_enumeration(inValue);
            return retVal.create_store_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_store_job_status_listResponse1 KDJobManagement.job_management.get_store_job_status_list(KDJobManagement.get_store_job_status_listRequest1 request) {
            return base.Channel.get_store_job_status_list(request);
        }
        
        public KDJobManagement.get_store_job_status_listResponse get_store_job_status_list(KDJobManagement.get_store_job_status_listRequest get_store_job_status_listRequest) {
            KDJobManagement.get_store_job_status_listRequest1 inValue = new KDJobManagement.get_store_job_status_listRequest1();
            inValue.get_store_job_status_listRequest = get_store_job_status_listRequest;
            KDJobManagement.get_store_job_status_listResponse1 retVal = ((KDJobManagement.job_management)(this)).get_store_job_status_list(inValue);
            return retVal.get_store_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.destroy_store_job_status_enumerationResponse1 KDJobManagement.job_management.destroy_store_job_status_enumeration(KDJobManagement.destroy_store_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_store_job_status_enumeration(request);
        }
        
        public KDJobManagement.destroy_store_job_status_enumerationResponse destroy_store_job_status_enumeration(KDJobManagement.destroy_store_job_status_enumerationRequest destroy_store_job_status_enumerationRequest) {
            KDJobManagement.destroy_store_job_status_enumerationRequest1 inValue = new KDJobManagement.destroy_store_job_status_enumerationRequest1();
            inValue.destroy_store_job_status_enumerationRequest = destroy_store_job_status_enumerationRequest;
            KDJobManagement.destroy_store_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).destroy_store_job_status_enumeration(inValue);
            return retVal.destroy_store_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.search_store_job_status_information_by_job_idResponse1 KDJobManagement.job_management.search_store_job_status_information_by_job_id(KDJobManagement.search_store_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_store_job_status_information_by_job_id(request);
        }
        
        public KDJobManagement.search_store_job_status_information_by_job_idResponse search_store_job_status_information_by_job_id(KDJobManagement.search_store_job_status_information_by_job_idRequest search_store_job_status_information_by_job_idRequest) {
            KDJobManagement.search_store_job_status_information_by_job_idRequest1 inValue = new KDJobManagement.search_store_job_status_information_by_job_idRequest1();
            inValue.search_store_job_status_information_by_job_idRequest = search_store_job_status_information_by_job_idRequest;
            KDJobManagement.search_store_job_status_information_by_job_idResponse1 retVal = ((KDJobManagement.job_management)(this)).search_store_job_status_information_by_job_id(inValue);
            return retVal.search_store_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_reservation_job_status_countResponse1 KDJobManagement.job_management.get_reservation_job_status_count(KDJobManagement.get_reservation_job_status_countRequest1 request) {
            return base.Channel.get_reservation_job_status_count(request);
        }
        
        public KDJobManagement.get_reservation_job_status_countResponse get_reservation_job_status_count(KDJobManagement.get_reservation_job_status_countRequest get_reservation_job_status_countRequest) {
            KDJobManagement.get_reservation_job_status_countRequest1 inValue = new KDJobManagement.get_reservation_job_status_countRequest1();
            inValue.get_reservation_job_status_countRequest = get_reservation_job_status_countRequest;
            KDJobManagement.get_reservation_job_status_countResponse1 retVal = ((KDJobManagement.job_management)(this)).get_reservation_job_status_count(inValue);
            return retVal.get_reservation_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.create_reservation_job_status_enumerationResponse1 KDJobManagement.job_management.create_reservation_job_status_enumeration(KDJobManagement.create_reservation_job_status_enumerationRequest1 request) {
            return base.Channel.create_reservation_job_status_enumeration(request);
        }
        
        public KDJobManagement.create_reservation_job_status_enumerationResponse create_reservation_job_status_enumeration(KDJobManagement.create_reservation_job_status_enumerationRequest create_reservation_job_status_enumerationRequest) {
            KDJobManagement.create_reservation_job_status_enumerationRequest1 inValue = new KDJobManagement.create_reservation_job_status_enumerationRequest1();
            inValue.create_reservation_job_status_enumerationRequest = create_reservation_job_status_enumerationRequest;
            KDJobManagement.create_reservation_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).create_reservation_job_status_enumeration(inValue);
            return retVal.create_reservation_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_reservation_job_status_listResponse1 KDJobManagement.job_management.get_reservation_job_status_list(KDJobManagement.get_reservation_job_status_listRequest1 request) {
            return base.Channel.get_reservation_job_status_list(request);
        }
        
        public KDJobManagement.get_reservation_job_status_listResponse get_reservation_job_status_list(KDJobManagement.get_reservation_job_status_listRequest get_reservation_job_status_listRequest) {
            KDJobManagement.get_reservation_job_status_listRequest1 inValue = new KDJobManagement.get_reservation_job_status_listRequest1();
            inValue.get_reservation_job_status_listRequest = get_reservation_job_status_listRequest;
            KDJobManagement.get_reservation_job_status_listResponse1 retVal = ((KDJobManagement.job_management)(this)).get_reservation_job_status_list(inValue);
            return retVal.get_reservation_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.destroy_reservation_job_status_enumerationResponse1 KDJobManagement.job_management.destroy_reservation_job_status_enumeration(KDJobManagement.destroy_reservation_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_reservation_job_status_enumeration(request);
        }
        
        public KDJobManagement.destroy_reservation_job_status_enumerationResponse destroy_reservation_job_status_enumeration(KDJobManagement.destroy_reservation_job_status_enumerationRequest destroy_reservation_job_status_enumerationRequest) {
            KDJobManagement.destroy_reservation_job_status_enumerationRequest1 inValue = new KDJobManagement.destroy_reservation_job_status_enumerationRequest1();
            inValue.destroy_reservation_job_status_enumerationRequest = destroy_reservation_job_status_enumerationRequest;
            KDJobManagement.destroy_reservation_job_status_enumerationResponse1 retVal = ((KDJobManagement.job_management)(this)).destroy_reservation_job_status_enumeration(inValue);
            return retVal.destroy_reservation_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.search_reservation_job_status_information_by_job_idResponse1 KDJobManagement.job_management.search_reservation_job_status_information_by_job_id(KDJobManagement.search_reservation_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_reservation_job_status_information_by_job_id(request);
        }
        
        public KDJobManagement.search_reservation_job_status_information_by_job_idResponse search_reservation_job_status_information_by_job_id(KDJobManagement.search_reservation_job_status_information_by_job_idRequest search_reservation_job_status_information_by_job_idRequest) {
            KDJobManagement.search_reservation_job_status_information_by_job_idRequest1 inValue = new KDJobManagement.search_reservation_job_status_information_by_job_idRequest1();
            inValue.search_reservation_job_status_information_by_job_idRequest = search_reservation_job_status_information_by_job_idRequest;
            KDJobManagement.search_reservation_job_status_information_by_job_idResponse1 retVal = ((KDJobManagement.job_management)(this)).search_reservation_job_status_information_by_job_id(inValue);
            return retVal.search_reservation_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.cancel_jobResponse1 KDJobManagement.job_management.cancel_job(KDJobManagement.cancel_jobRequest1 request) {
            return base.Channel.cancel_job(request);
        }
        
        public KDJobManagement.cancel_jobResponse cancel_job(KDJobManagement.cancel_jobRequest cancel_jobRequest) {
            KDJobManagement.cancel_jobRequest1 inValue = new KDJobManagement.cancel_jobRequest1();
            inValue.cancel_jobRequest = cancel_jobRequest;
            KDJobManagement.cancel_jobResponse1 retVal = ((KDJobManagement.job_management)(this)).cancel_job(inValue);
            return retVal.cancel_jobResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.execute_reservation_jobResponse1 KDJobManagement.job_management.execute_reservation_job(KDJobManagement.execute_reservation_jobRequest1 request) {
            return base.Channel.execute_reservation_job(request);
        }
        
        public KDJobManagement.execute_reservation_jobResponse execute_reservation_job(KDJobManagement.execute_reservation_jobRequest execute_reservation_jobRequest) {
            KDJobManagement.execute_reservation_jobRequest1 inValue = new KDJobManagement.execute_reservation_jobRequest1();
            inValue.execute_reservation_jobRequest = execute_reservation_jobRequest;
            KDJobManagement.execute_reservation_jobResponse1 retVal = ((KDJobManagement.job_management)(this)).execute_reservation_job(inValue);
            return retVal.execute_reservation_jobResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.get_sending_addressResponse1 KDJobManagement.job_management.get_sending_address(KDJobManagement.get_sending_addressRequest1 request) {
            return base.Channel.get_sending_address(request);
        }
        
        public KDJobManagement.get_sending_addressResponse get_sending_address(KDJobManagement.get_sending_addressRequest get_sending_addressRequest) {
            KDJobManagement.get_sending_addressRequest1 inValue = new KDJobManagement.get_sending_addressRequest1();
            inValue.get_sending_addressRequest = get_sending_addressRequest;
            KDJobManagement.get_sending_addressResponse1 retVal = ((KDJobManagement.job_management)(this)).get_sending_address(inValue);
            return retVal.get_sending_addressResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.change_sending_addressResponse1 KDJobManagement.job_management.change_sending_address(KDJobManagement.change_sending_addressRequest1 request) {
            return base.Channel.change_sending_address(request);
        }
        
        public KDJobManagement.change_sending_addressResponse change_sending_address(KDJobManagement.change_sending_addressRequest change_sending_addressRequest) {
            KDJobManagement.change_sending_addressRequest1 inValue = new KDJobManagement.change_sending_addressRequest1();
            inValue.change_sending_addressRequest = change_sending_addressRequest;
            KDJobManagement.change_sending_addressResponse1 retVal = ((KDJobManagement.job_management)(this)).change_sending_address(inValue);
            return retVal.change_sending_addressResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.change_number_of_copiesResponse1 KDJobManagement.job_management.change_number_of_copies(KDJobManagement.change_number_of_copiesRequest1 request) {
            return base.Channel.change_number_of_copies(request);
        }
        
        public KDJobManagement.change_number_of_copiesResponse change_number_of_copies(KDJobManagement.change_number_of_copiesRequest change_number_of_copiesRequest) {
            KDJobManagement.change_number_of_copiesRequest1 inValue = new KDJobManagement.change_number_of_copiesRequest1();
            inValue.change_number_of_copiesRequest = change_number_of_copiesRequest;
            KDJobManagement.change_number_of_copiesResponse1 retVal = ((KDJobManagement.job_management)(this)).change_number_of_copies(inValue);
            return retVal.change_number_of_copiesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.increase_job_priorityResponse1 KDJobManagement.job_management.increase_job_priority(KDJobManagement.increase_job_priorityRequest1 request) {
            return base.Channel.increase_job_priority(request);
        }
        
        public KDJobManagement.increase_job_priorityResponse increase_job_priority(KDJobManagement.increase_job_priorityRequest increase_job_priorityRequest) {
            KDJobManagement.increase_job_priorityRequest1 inValue = new KDJobManagement.increase_job_priorityRequest1();
            inValue.increase_job_priorityRequest = increase_job_priorityRequest;
            KDJobManagement.increase_job_priorityResponse1 retVal = ((KDJobManagement.job_management)(this)).increase_job_priority(inValue);
            return retVal.increase_job_priorityResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagement.interrupt_print_jobResponse1 KDJobManagement.job_management.interrupt_print_job(KDJobManagement.interrupt_print_jobRequest1 request) {
            return base.Channel.interrupt_print_job(request);
        }
        
        public KDJobManagement.interrupt_print_jobResponse interrupt_print_job(KDJobManagement.interrupt_print_jobRequest interrupt_print_jobRequest) {
            KDJobManagement.interrupt_print_jobRequest1 inValue = new KDJobManagement.interrupt_print_jobRequest1();
            inValue.interrupt_print_jobRequest = interrupt_print_jobRequest;
            KDJobManagement.interrupt_print_jobResponse1 retVal = ((KDJobManagement.job_management)(this)).interrupt_print_job(inValue);
            return retVal.interrupt_print_jobResponse;
        }
    }
}
