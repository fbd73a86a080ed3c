namespace KDJobManagementNoEvent {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class job_managementClient : System.ServiceModel.ClientBase<KDJobManagementNoEvent.job_management>, KDJobManagementNoEvent.job_management {
        
        public job_managementClient() {
        }
        
        public job_managementClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public job_managementClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public job_managementClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public job_managementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_service_informationResponse1 KDJobManagementNoEvent.job_management.get_service_information(KDJobManagementNoEvent.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDJobManagementNoEvent.get_service_informationResponse get_service_information(KDJobManagementNoEvent.get_service_informationRequest get_service_informationRequest) {
            KDJobManagementNoEvent.get_service_informationRequest1 inValue = new KDJobManagementNoEvent.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDJobManagementNoEvent.get_service_informationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_print_job_status_countResponse1 KDJobManagementNoEvent.job_management.get_print_job_status_count(KDJobManagementNoEvent.get_print_job_status_countRequest1 request) {
            return base.Channel.get_print_job_status_count(request);
        }
        
        public KDJobManagementNoEvent.get_print_job_status_countResponse get_print_job_status_count(KDJobManagementNoEvent.get_print_job_status_countRequest get_print_job_status_countRequest) {
            KDJobManagementNoEvent.get_print_job_status_countRequest1 inValue = new KDJobManagementNoEvent.get_print_job_status_countRequest1();
            inValue.get_print_job_status_countRequest = get_print_job_status_countRequest;
            KDJobManagementNoEvent.get_print_job_status_countResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_print_job_status_count(inValue);
            return retVal.get_print_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.create_print_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.create_print_job_status_enumeration(KDJobManagementNoEvent.create_print_job_status_enumerationRequest1 request) {
            return base.Channel.create_print_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.create_print_job_status_enumerationResponse create_print_job_status_enumeration(KDJobManagementNoEvent.create_print_job_status_enumerationRequest create_print_job_status_enumerationRequest) {
            KDJobManagementNoEvent.create_print_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.create_print_job_status_enumerationRequest1();
            inValue.create_print_job_status_enumerationRequest = create_print_job_status_enumerationRequest;
            KDJobManagementNoEvent.create_print_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).create_print_job_status_enumeration(inValue);
            return retVal.create_print_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_print_job_status_listResponse1 KDJobManagementNoEvent.job_management.get_print_job_status_list(KDJobManagementNoEvent.get_print_job_status_listRequest1 request) {
            return base.Channel.get_print_job_status_list(request);
        }
        
        public KDJobManagementNoEvent.get_print_job_status_listResponse get_print_job_status_list(KDJobManagementNoEvent.get_print_job_status_listRequest get_print_job_status_listRequest) {
            KDJobManagementNoEvent.get_print_job_status_listRequest1 inValue = new KDJobManagementNoEvent.get_print_job_status_listRequest1();
            inValue.get_print_job_status_listRequest = get_print_job_status_listRequest;
            KDJobManagementNoEvent.get_print_job_status_listResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_print_job_status_list(inValue);
            return retVal.get_print_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.destroy_print_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.destroy_print_job_status_enumeration(KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_print_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.destroy_print_job_status_enumerationResponse destroy_print_job_status_enumeration(KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest destroy_print_job_status_enumerationRequest) {
            KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.destroy_print_job_status_enumerationRequest1();
            inValue.destroy_print_job_status_enumerationRequest = destroy_print_job_status_enumerationRequest;
            KDJobManagementNoEvent.destroy_print_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).destroy_print_job_status_enumeration(inValue);
            return retVal.destroy_print_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.search_print_job_status_information_by_job_idResponse1 KDJobManagementNoEvent.job_management.search_print_job_status_information_by_job_id(KDJobManagementNoEvent.search_print_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_print_job_status_information_by_job_id(request);
        }
        
        public KDJobManagementNoEvent.search_print_job_status_information_by_job_idResponse search_print_job_status_information_by_job_id(KDJobManagementNoEvent.search_print_job_status_information_by_job_idRequest search_print_job_status_information_by_job_idRequest) {
            KDJobManagementNoEvent.search_print_job_status_information_by_job_idRequest1 inValue = new KDJobManagementNoEvent.search_print_job_status_information_by_job_idRequest1();
            inValue.search_print_job_status_information_by_job_idRequest = search_print_job_status_information_by_job_idRequest;
            KDJobManagementNoEvent.search_print_job_status_information_by_job_idResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).search_print_job_status_information_by_job_id(inValue);
            return retVal.search_print_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_send_job_status_countResponse1 KDJobManagementNoEvent.job_management.get_send_job_status_count(KDJobManagementNoEvent.get_send_job_status_countRequest1 request) {
            return base.Channel.get_send_job_status_count(request);
        }
        
        public KDJobManagementNoEvent.get_send_job_status_countResponse get_send_job_status_count(KDJobManagementNoEvent.get_send_job_status_countRequest get_send_job_status_countRequest) {
            KDJobManagementNoEvent.get_send_job_status_countRequest1 inValue = new KDJobManagementNoEvent.get_send_job_status_countRequest1();
            inValue.get_send_job_status_countRequest = get_send_job_status_countRequest;
            KDJobManagementNoEvent.get_send_job_status_countResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_send_job_status_count(inValue);
            return retVal.get_send_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.create_send_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.create_send_job_status_enumeration(KDJobManagementNoEvent.create_send_job_status_enumerationRequest1 request) {
            return base.Channel.create_send_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.create_send_job_status_enumerationResponse create_send_job_status_enumeration(KDJobManagementNoEvent.create_send_job_status_enumerationRequest create_send_job_status_enumerationRequest) {
            KDJobManagementNoEvent.create_send_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.create_send_job_status_enumerationRequest1();
            inValue.create_send_job_status_enumerationRequest = create_send_job_status_enumerationRequest;
            KDJobManagementNoEvent.create_send_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).create_send_job_status_enumeration(inValue);
            return retVal.create_send_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_send_job_status_listResponse1 KDJobManagementNoEvent.job_management.get_send_job_status_list(KDJobManagementNoEvent.get_send_job_status_listRequest1 request) {
            return base.Channel.get_send_job_status_list(request);
        }
        
        public KDJobManagementNoEvent.get_send_job_status_listResponse get_send_job_status_list(KDJobManagementNoEvent.get_send_job_status_listRequest get_send_job_status_listRequest) {
            KDJobManagementNoEvent.get_send_job_status_listRequest1 inValue = new KDJobManagementNoEvent.get_send_job_status_listRequest1();
            inValue.get_send_job_status_listRequest = get_send_job_status_listRequest;
            KDJobManagementNoEvent.get_send_job_status_listResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_send_job_status_list(inValue);
            return retVal.get_send_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.destroy_send_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.destroy_send_job_status_enumeration(KDJobManagementNoEvent.destroy_send_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_send_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.destroy_send_job_status_enumerationResponse destroy_send_job_status_enumeration(KDJobManagementNoEvent.destroy_send_job_status_enumerationRequest destroy_send_job_status_enumerationRequest) {
            KDJobManagementNoEvent.destroy_send_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.destroy_send_job_status_enumerationRequest1();
            inValue.destroy_send_job_status_enumerationRequest = destroy_send_job_status_enumerationRequest;
            KDJobManagementNoEvent.destroy_send_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).destroy_send_job_status_enumeration(inValue);
            return retVal.destroy_send_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.search_send_job_status_information_by_job_idResponse1 KDJobManagementNoEvent.job_management.search_send_job_status_information_by_job_id(KDJobManagementNoEvent.search_send_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_send_job_status_information_by_job_id(request);
        }
        
        public KDJobManagementNoEvent.search_send_job_status_information_by_job_idResponse search_send_job_status_information_by_job_id(KDJobManagementNoEvent.search_send_job_status_information_by_job_idRequest search_send_job_status_information_by_job_idRequest) {
            KDJobManagementNoEvent.search_send_job_status_information_by_job_idRequest1 inValue = new KDJobManagementNoEvent.search_send_job_status_information_by_job_idRequest1();
            inValue.search_send_job_status_information_by_job_idRequest = search_send_job_status_information_by_job_idRequest;
            KDJobManagementNoEvent.search_send_job_status_information_by_job_idResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).search_send_job_status_information_by_job_id(inValue);
            return retVal.search_send_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_store_job_status_countResponse1 KDJobManagementNoEvent.job_management.get_store_job_status_count(KDJobManagementNoEvent.get_store_job_status_countRequest1 request) {
            return base.Channel.get_store_job_status_count(request);
        }
        
        public KDJobManagementNoEvent.get_store_job_status_countResponse get_store_job_status_count(KDJobManagementNoEvent.get_store_job_status_countRequest get_store_job_status_countRequest) {
            KDJobManagementNoEvent.get_store_job_status_countRequest1 inValue = new KDJobManagementNoEvent.get_store_job_status_countRequest1();
            inValue.get_store_job_status_countRequest = get_store_job_status_countRequest;
            KDJobManagementNoEvent.get_store_job_status_countResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_store_job_status_count(inValue);
            return retVal.get_store_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.create_store_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.create_store_job_status_enumeration(KDJobManagementNoEvent.create_store_job_status_enumerationRequest1 request) {
            return base.Channel.create_store_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.create_store_job_status_enumerationResponse create_store_job_status_enumeration(KDJobManagementNoEvent.create_store_job_status_enumerationRequest create_store_job_status_enumerationRequest) {
            KDJobManagementNoEvent.create_store_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.create_store_job_status_enumerationRequest1();
            inValue.create_store_job_status_enumerationRequest = create_store_job_status_enumerationRequest;
            KDJobManagementNoEvent.create_store_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).create_store_job_status_enumeration(inValue);
            return retVal.create_store_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_store_job_status_listResponse1 KDJobManagementNoEvent.job_management.get_store_job_status_list(KDJobManagementNoEvent.get_store_job_status_listRequest1 request) {
            return base.Channel.get_store_job_status_list(request);
        }
        
        public KDJobManagementNoEvent.get_store_job_status_listResponse get_store_job_status_list(KDJobManagementNoEvent.get_store_job_status_listRequest get_store_job_status_listRequest) {
            KDJobManagementNoEvent.get_store_job_status_listRequest1 inValue = new KDJobManagementNoEvent.get_store_job_status_listRequest1();
            inValue.get_store_job_status_listRequest = get_store_job_status_listRequest;
            KDJobManagementNoEvent.get_store_job_status_listResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_store_job_status_list(inValue);
            return retVal.get_store_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.destroy_store_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.destroy_store_job_status_enumeration(KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_store_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.destroy_store_job_status_enumerationResponse destroy_store_job_status_enumeration(KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest destroy_store_job_status_enumerationRequest) {
            KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.destroy_store_job_status_enumerationRequest1();
            inValue.destroy_store_job_status_enumerationRequest = destroy_store_job_status_enumerationRequest;
            KDJobManagementNoEvent.destroy_store_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).destroy_store_job_status_enumeration(inValue);
            return retVal.destroy_store_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.search_store_job_status_information_by_job_idResponse1 KDJobManagementNoEvent.job_management.search_store_job_status_information_by_job_id(KDJobManagementNoEvent.search_store_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_store_job_status_information_by_job_id(request);
        }
        
        public KDJobManagementNoEvent.search_store_job_status_information_by_job_idResponse search_store_job_status_information_by_job_id(KDJobManagementNoEvent.search_store_job_status_information_by_job_idRequest search_store_job_status_information_by_job_idRequest) {
            KDJobManagementNoEvent.search_store_job_status_information_by_job_idRequest1 inValue = new KDJobManagementNoEvent.search_store_job_status_information_by_job_idRequest1();
            inValue.search_store_job_status_information_by_job_idRequest = search_store_job_status_information_by_job_idRequest;
            KDJobManagementNoEvent.search_store_job_status_information_by_job_idResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).search_store_job_status_information_by_job_id(inValue);
            return retVal.search_store_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_reservation_job_status_countResponse1 KDJobManagementNoEvent.job_management.get_reservation_job_status_count(KDJobManagementNoEvent.get_reservation_job_status_countRequest1 request) {
            return base.Channel.get_reservation_job_status_count(request);
        }
        
        public KDJobManagementNoEvent.get_reservation_job_status_countResponse get_reservation_job_status_count(KDJobManagementNoEvent.get_reservation_job_status_countRequest get_reservation_job_status_countRequest) {
            KDJobManagementNoEvent.get_reservation_job_status_countRequest1 inValue = new KDJobManagementNoEvent.get_reservation_job_status_countRequest1();
            inValue.get_reservation_job_status_countRequest = get_reservation_job_status_countRequest;
            KDJobManagementNoEvent.get_reservation_job_status_countResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_reservation_job_status_count(inValue);
            return retVal.get_reservation_job_status_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.create_reservation_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.create_reservation_job_status_enumeration(KDJobManagementNoEvent.create_reservation_job_status_enumerationRequest1 request) {
            return base.Channel.create_reservation_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.create_reservation_job_status_enumerationResponse create_reservation_job_status_enumeration(KDJobManagementNoEvent.create_reservation_job_status_enumerationRequest create_reservation_job_status_enumerationRequest) {
            KDJobManagementNoEvent.create_reservation_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.create_reservation_job_status_enumerationRequest1();
            inValue.create_reservation_job_status_enumerationRequest = create_reservation_job_status_enumerationRequest;
            KDJobManagementNoEvent.create_reservation_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).create_reservation_job_status_enumeration(inValue);
            return retVal.create_reservation_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_reservation_job_status_listResponse1 KDJobManagementNoEvent.job_management.get_reservation_job_status_list(KDJobManagementNoEvent.get_reservation_job_status_listRequest1 request) {
            return base.Channel.get_reservation_job_status_list(request);
        }
        
        public KDJobManagementNoEvent.get_reservation_job_status_listResponse get_reservation_job_status_list(KDJobManagementNoEvent.get_reservation_job_status_listRequest get_reservation_job_status_listRequest) {
            KDJobManagementNoEvent.get_reservation_job_status_listRequest1 inValue = new KDJobManagementNoEvent.get_reservation_job_status_listRequest1();
            inValue.get_reservation_job_status_listRequest = get_reservation_job_status_listRequest;
            KDJobManagementNoEvent.get_reservation_job_status_listResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_reservation_job_status_list(inValue);
            return retVal.get_reservation_job_status_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.destroy_reservation_job_status_enumerationResponse1 KDJobManagementNoEvent.job_management.destroy_reservation_job_status_enumeration(KDJobManagementNoEvent.destroy_reservation_job_status_enumerationRequest1 request) {
            return base.Channel.destroy_reservation_job_status_enumeration(request);
        }
        
        public KDJobManagementNoEvent.destroy_reservation_job_status_enumerationResponse destroy_reservation_job_status_enumeration(KDJobManagementNoEvent.destroy_reservation_job_status_enumerationRequest destroy_reservation_job_status_enumerationRequest) {
            KDJobManagementNoEvent.destroy_reservation_job_status_enumerationRequest1 inValue = new KDJobManagementNoEvent.destroy_reservation_job_status_enumerationRequest1();
            inValue.destroy_reservation_job_status_enumerationRequest = destroy_reservation_job_status_enumerationRequest;
            KDJobManagementNoEvent.destroy_reservation_job_status_enumerationResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).destroy_reservation_job_status_enumeration(inValue);
            return retVal.destroy_reservation_job_status_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idResponse1 KDJobManagementNoEvent.job_management.search_reservation_job_status_information_by_job_id(KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idRequest1 request) {
            return base.Channel.search_reservation_job_status_information_by_job_id(request);
        }
        
        public KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idResponse search_reservation_job_status_information_by_job_id(KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idRequest search_reservation_job_status_information_by_job_idRequest) {
            KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idRequest1 inValue = new KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idRequest1();
            inValue.search_reservation_job_status_information_by_job_idRequest = search_reservation_job_status_information_by_job_idRequest;
            KDJobManagementNoEvent.search_reservation_job_status_information_by_job_idResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).search_reservation_job_status_information_by_job_id(inValue);
            return retVal.search_reservation_job_status_information_by_job_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.cancel_jobResponse1 KDJobManagementNoEvent.job_management.cancel_job(KDJobManagementNoEvent.cancel_jobRequest1 request) {
            return base.Channel.cancel_job(request);
        }
        
        public KDJobManagementNoEvent.cancel_jobResponse cancel_job(KDJobManagementNoEvent.cancel_jobRequest cancel_jobRequest) {
            KDJobManagementNoEvent.cancel_jobRequest1 inValue = new KDJobManagementNoEvent.cancel_jobRequest1();
            inValue.cancel_jobRequest = cancel_jobRequest;
            KDJobManagementNoEvent.cancel_jobResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).cancel_job(inValue);
            return retVal.cancel_jobResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.execute_reservation_jobResponse1 KDJobManagementNoEvent.job_management.execute_reservation_job(KDJobManagementNoEvent.execute_reservation_jobRequest1 request) {
            return base.Channel.execute_reservation_job(request);
        }
        
        public KDJobManagementNoEvent.execute_reservation_jobResponse execute_reservation_job(KDJobManagementNoEvent.execute_reservation_jobRequest execute_reservation_jobRequest) {
            KDJobManagementNoEvent.execute_reservation_jobRequest1 inValue = new KDJobManagementNoEvent.execute_reservation_jobRequest1();
            inValue.execute_reservation_jobRequest = execute_reservation_jobRequest;
            KDJobManagementNoEvent.execute_reservation_jobResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).execute_reservation_job(inValue);
            return retVal.execute_reservation_jobResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.get_sending_addressResponse1 KDJobManagementNoEvent.job_management.get_sending_address(KDJobManagementNoEvent.get_sending_addressRequest1 request) {
            return base.Channel.get_sending_address(request);
        }
        
        public KDJobManagementNoEvent.get_sending_addressResponse get_sending_address(KDJobManagementNoEvent.get_sending_addressRequest get_sending_addressRequest) {
            KDJobManagementNoEvent.get_sending_addressRequest1 inValue = new KDJobManagementNoEvent.get_sending_addressRequest1();
            inValue.get_sending_addressRequest = get_sending_addressRequest;
            KDJobManagementNoEvent.get_sending_addressResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).get_sending_address(inValue);
            return retVal.get_sending_addressResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.change_sending_addressResponse1 KDJobManagementNoEvent.job_management.change_sending_address(KDJobManagementNoEvent.change_sending_addressRequest1 request) {
            return base.Channel.change_sending_address(request);
        }
        
        public KDJobManagementNoEvent.change_sending_addressResponse change_sending_address(KDJobManagementNoEvent.change_sending_addressRequest change_sending_addressRequest) {
            KDJobManagementNoEvent.change_sending_addressRequest1 inValue = new KDJobManagementNoEvent.change_sending_addressRequest1();
            inValue.change_sending_addressRequest = change_sending_addressRequest;
            KDJobManagementNoEvent.change_sending_addressResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).change_sending_address(inValue);
            return retVal.change_sending_addressResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.change_number_of_copiesResponse1 KDJobManagementNoEvent.job_management.change_number_of_copies(KDJobManagementNoEvent.change_number_of_copiesRequest1 request) {
            return base.Channel.change_number_of_copies(request);
        }
        
        public KDJobManagementNoEvent.change_number_of_copiesResponse change_number_of_copies(KDJobManagementNoEvent.change_number_of_copiesRequest change_number_of_copiesRequest) {
            KDJobManagementNoEvent.change_number_of_copiesRequest1 inValue = new KDJobManagementNoEvent.change_number_of_copiesRequest1();
            inValue.change_number_of_copiesRequest = change_number_of_copiesRequest;
            KDJobManagementNoEvent.change_number_of_copiesResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).change_number_of_copies(inValue);
            return retVal.change_number_of_copiesResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.increase_job_priorityResponse1 KDJobManagementNoEvent.job_management.increase_job_priority(KDJobManagementNoEvent.increase_job_priorityRequest1 request) {
            return base.Channel.increase_job_priority(request);
        }
        
        public KDJobManagementNoEvent.increase_job_priorityResponse increase_job_priority(KDJobManagementNoEvent.increase_job_priorityRequest increase_job_priorityRequest) {
            KDJobManagementNoEvent.increase_job_priorityRequest1 inValue = new KDJobManagementNoEvent.increase_job_priorityRequest1();
            inValue.increase_job_priorityRequest = increase_job_priorityRequest;
            KDJobManagementNoEvent.increase_job_priorityResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).increase_job_priority(inValue);
            return retVal.increase_job_priorityResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDJobManagementNoEvent.interrupt_print_jobResponse1 KDJobManagementNoEvent.job_management.interrupt_print_job(KDJobManagementNoEvent.interrupt_print_jobRequest1 request) {
            return base.Channel.interrupt_print_job(request);
        }
        
        public KDJobManagementNoEvent.interrupt_print_jobResponse interrupt_print_job(KDJobManagementNoEvent.interrupt_print_jobRequest interrupt_print_jobRequest) {
            KDJobManagementNoEvent.interrupt_print_jobRequest1 inValue = new KDJobManagementNoEvent.interrupt_print_jobRequest1();
            inValue.interrupt_print_jobRequest = interrupt_print_jobRequest;
            KDJobManagementNoEvent.interrupt_print_jobResponse1 retVal = ((KDJobManagementNoEvent.job_management)(this)).interrupt_print_job(inValue);
            return retVal.interrupt_print_jobResponse;
        }
    }
}
