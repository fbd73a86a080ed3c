namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class log_informationClient : System.ServiceModel.ClientBase<KDLogInformationNoEvent.log_information>, KDLogInformationNoEvent.log_information {

        public log_informationClient() {
        }
        
        public log_informationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public log_informationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public log_informationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public log_informationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_service_informationResponse1 KDLogInformationNoEvent.log_information.get_service_information(KDLogInformationNoEvent.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDLogInformationNoEvent.get_service_informationResponse get_service_information(KDLogInformationNoEvent.get_service_informationRequest get_service_informationRequest) {
            KDLogInformationNoEvent.get_service_informationRequest1 inValue = new KDLogInformationNoEvent.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDLogInformationNoEvent.get_service_informationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_log_maximum_numberResponse1 KDLogInformationNoEvent.log_information.get_log_maximum_number(KDLogInformationNoEvent.get_log_maximum_numberRequest1 request) {
            return base.Channel.get_log_maximum_number(request);
        }
        
        public KDLogInformationNoEvent.get_log_maximum_numberResponse get_log_maximum_number(KDLogInformationNoEvent.get_log_maximum_numberRequest get_log_maximum_numberRequest) {
            KDLogInformationNoEvent.get_log_maximum_numberRequest1 inValue = new KDLogInformationNoEvent.get_log_maximum_numberRequest1();
            inValue.get_log_maximum_numberRequest = get_log_maximum_numberRequest;
            KDLogInformationNoEvent.get_log_maximum_numberResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_log_maximum_number(inValue);
            return retVal.get_log_maximum_numberResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_print_job_log_countResponse1 KDLogInformationNoEvent.log_information.get_print_job_log_count(KDLogInformationNoEvent.get_print_job_log_countRequest1 request) {
            return base.Channel.get_print_job_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_print_job_log_countResponse get_print_job_log_count(KDLogInformationNoEvent.get_print_job_log_countRequest get_print_job_log_countRequest) {
            KDLogInformationNoEvent.get_print_job_log_countRequest1 inValue = new KDLogInformationNoEvent.get_print_job_log_countRequest1();
            inValue.get_print_job_log_countRequest = get_print_job_log_countRequest;
            KDLogInformationNoEvent.get_print_job_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_print_job_log_count(inValue);
            return retVal.get_print_job_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.search_print_job_log_by_job_numberResponse1 KDLogInformationNoEvent.log_information.search_print_job_log_by_job_number(KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest1 request) {
            return base.Channel.search_print_job_log_by_job_number(request);
        }
        
        public KDLogInformationNoEvent.search_print_job_log_by_job_numberResponse search_print_job_log_by_job_number(KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest search_print_job_log_by_job_numberRequest) {
            KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest1 inValue = new KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest1();
            inValue.search_print_job_log_by_job_numberRequest = search_print_job_log_by_job_numberRequest;
            KDLogInformationNoEvent.search_print_job_log_by_job_numberResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).search_print_job_log_by_job_number(inValue);
            return retVal.search_print_job_log_by_job_numberResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_print_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_print_job_log_enumeration(KDLogInformationNoEvent.create_print_job_log_enumerationRequest1 request) {
            return base.Channel.create_print_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_print_job_log_enumerationResponse create_print_job_log_enumeration(KDLogInformationNoEvent.create_print_job_log_enumerationRequest create_print_job_log_enumerationRequest) {
            KDLogInformationNoEvent.create_print_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_print_job_log_enumerationRequest1();
            inValue.create_print_job_log_enumerationRequest = create_print_job_log_enumerationRequest;
            KDLogInformationNoEvent.create_print_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_print_job_log_enumeration(inValue);
            return retVal.create_print_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_print_job_log_listResponse1 KDLogInformationNoEvent.log_information.get_print_job_log_list(KDLogInformationNoEvent.get_print_job_log_listRequest1 request) {
            return base.Channel.get_print_job_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_print_job_log_listResponse get_print_job_log_list(KDLogInformationNoEvent.get_print_job_log_listRequest get_print_job_log_listRequest) {
            KDLogInformationNoEvent.get_print_job_log_listRequest1 inValue = new KDLogInformationNoEvent.get_print_job_log_listRequest1();
            inValue.get_print_job_log_listRequest = get_print_job_log_listRequest;
            KDLogInformationNoEvent.get_print_job_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_print_job_log_list(inValue);
            return retVal.get_print_job_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_print_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_print_job_log_enumeration(KDLogInformationNoEvent.destroy_print_job_log_enumerationRequest1 request) {
            return base.Channel.destroy_print_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_print_job_log_enumerationResponse destroy_print_job_log_enumeration(KDLogInformationNoEvent.destroy_print_job_log_enumerationRequest destroy_print_job_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_print_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_print_job_log_enumerationRequest1();
            inValue.destroy_print_job_log_enumerationRequest = destroy_print_job_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_print_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_print_job_log_enumeration(inValue);
            return retVal.destroy_print_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_send_job_log_countResponse1 KDLogInformationNoEvent.log_information.get_send_job_log_count(KDLogInformationNoEvent.get_send_job_log_countRequest1 request) {
            return base.Channel.get_send_job_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_send_job_log_countResponse get_send_job_log_count(KDLogInformationNoEvent.get_send_job_log_countRequest get_send_job_log_countRequest) {
            KDLogInformationNoEvent.get_send_job_log_countRequest1 inValue = new KDLogInformationNoEvent.get_send_job_log_countRequest1();
            inValue.get_send_job_log_countRequest = get_send_job_log_countRequest;
            KDLogInformationNoEvent.get_send_job_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_send_job_log_count(inValue);
            return retVal.get_send_job_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.search_send_job_log_by_job_numberResponse1 KDLogInformationNoEvent.log_information.search_send_job_log_by_job_number(KDLogInformationNoEvent.search_send_job_log_by_job_numberRequest1 request) {
            return base.Channel.search_send_job_log_by_job_number(request);
        }
        
        public KDLogInformationNoEvent.search_send_job_log_by_job_numberResponse search_send_job_log_by_job_number(KDLogInformationNoEvent.search_send_job_log_by_job_numberRequest search_send_job_log_by_job_numberRequest) {
            KDLogInformationNoEvent.search_send_job_log_by_job_numberRequest1 inValue = new KDLogInformationNoEvent.search_send_job_log_by_job_numberRequest1();
            inValue.search_send_job_log_by_job_numberRequest = search_send_job_log_by_job_numberRequest;
            KDLogInformationNoEvent.search_send_job_log_by_job_numberResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).search_send_job_log_by_job_number(inValue);
            return retVal.search_send_job_log_by_job_numberResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_send_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_send_job_log_enumeration(KDLogInformationNoEvent.create_send_job_log_enumerationRequest1 request) {
            return base.Channel.create_send_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_send_job_log_enumerationResponse create_send_job_log_enumeration(KDLogInformationNoEvent.create_send_job_log_enumerationRequest create_send_job_log_enumerationRequest) {
            KDLogInformationNoEvent.create_send_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_send_job_log_enumerationRequest1();
            inValue.create_send_job_log_enumerationRequest = create_send_job_log_enumerationRequest;
            KDLogInformationNoEvent.create_send_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_send_job_log_enumeration(inValue);
            return retVal.create_send_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_send_job_log_listResponse1 KDLogInformationNoEvent.log_information.get_send_job_log_list(KDLogInformationNoEvent.get_send_job_log_listRequest1 request) {
            return base.Channel.get_send_job_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_send_job_log_listResponse get_send_job_log_list(KDLogInformationNoEvent.get_send_job_log_listRequest get_send_job_log_listRequest) {
            KDLogInformationNoEvent.get_send_job_log_listRequest1 inValue = new KDLogInformationNoEvent.get_send_job_log_listRequest1();
            inValue.get_send_job_log_listRequest = get_send_job_log_listRequest;
            KDLogInformationNoEvent.get_send_job_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_send_job_log_list(inValue);
            return retVal.get_send_job_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_send_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_send_job_log_enumeration(KDLogInformationNoEvent.destroy_send_job_log_enumerationRequest1 request) {
            return base.Channel.destroy_send_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_send_job_log_enumerationResponse destroy_send_job_log_enumeration(KDLogInformationNoEvent.destroy_send_job_log_enumerationRequest destroy_send_job_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_send_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_send_job_log_enumerationRequest1();
            inValue.destroy_send_job_log_enumerationRequest = destroy_send_job_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_send_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_send_job_log_enumeration(inValue);
            return retVal.destroy_send_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_store_job_log_countResponse1 KDLogInformationNoEvent.log_information.get_store_job_log_count(KDLogInformationNoEvent.get_store_job_log_countRequest1 request) {
            return base.Channel.get_store_job_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_store_job_log_countResponse get_store_job_log_count(KDLogInformationNoEvent.get_store_job_log_countRequest get_store_job_log_countRequest) {
            KDLogInformationNoEvent.get_store_job_log_countRequest1 inValue = new KDLogInformationNoEvent.get_store_job_log_countRequest1();
            inValue.get_store_job_log_countRequest = get_store_job_log_countRequest;
            KDLogInformationNoEvent.get_store_job_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_store_job_log_count(inValue);
            return retVal.get_store_job_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.search_store_job_log_by_job_numberResponse1 KDLogInformationNoEvent.log_information.search_store_job_log_by_job_number(KDLogInformationNoEvent.search_store_job_log_by_job_numberRequest1 request) {
            return base.Channel.search_store_job_log_by_job_number(request);
        }
        
        public KDLogInformationNoEvent.search_store_job_log_by_job_numberResponse search_store_job_log_by_job_number(KDLogInformationNoEvent.search_store_job_log_by_job_numberRequest search_store_job_log_by_job_numberRequest) {
            KDLogInformationNoEvent.search_store_job_log_by_job_numberRequest1 inValue = new KDLogInformationNoEvent.search_store_job_log_by_job_numberRequest1();
            inValue.search_store_job_log_by_job_numberRequest = search_store_job_log_by_job_numberRequest;
            KDLogInformationNoEvent.search_store_job_log_by_job_numberResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).search_store_job_log_by_job_number(inValue);
            return retVal.search_store_job_log_by_job_numberResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_store_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_store_job_log_enumeration(KDLogInformationNoEvent.create_store_job_log_enumerationRequest1 request) {
            return base.Channel.create_store_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_store_job_log_enumerationResponse create_store_job_log_enumeration(KDLogInformationNoEvent.create_store_job_log_enumerationRequest create_store_job_log_enumerationRequest) {
            KDLogInformationNoEvent.create_store_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_store_job_log_enumerationRequest1();
            inValue.create_store_job_log_enumerationRequest = create_store_job_log_enumerationRequest;
            KDLogInformationNoEvent.create_store_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_store_job_log_enumeration(inValue);
            return retVal.create_store_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_store_job_log_listResponse1 KDLogInformationNoEvent.log_information.get_store_job_log_list(KDLogInformationNoEvent.get_store_job_log_listRequest1 request) {
            return base.Channel.get_store_job_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_store_job_log_listResponse get_store_job_log_list(KDLogInformationNoEvent.get_store_job_log_listRequest get_store_job_log_listRequest) {
            KDLogInformationNoEvent.get_store_job_log_listRequest1 inValue = new KDLogInformationNoEvent.get_store_job_log_listRequest1();
            inValue.get_store_job_log_listRequest = get_store_job_log_listRequest;
            KDLogInformationNoEvent.get_store_job_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_store_job_log_list(inValue);
            return retVal.get_store_job_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_store_job_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_store_job_log_enumeration(KDLogInformationNoEvent.destroy_store_job_log_enumerationRequest1 request) {
            return base.Channel.destroy_store_job_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_store_job_log_enumerationResponse destroy_store_job_log_enumeration(KDLogInformationNoEvent.destroy_store_job_log_enumerationRequest destroy_store_job_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_store_job_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_store_job_log_enumerationRequest1();
            inValue.destroy_store_job_log_enumerationRequest = destroy_store_job_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_store_job_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_store_job_log_enumeration(inValue);
            return retVal.destroy_store_job_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.search_job_log_by_reference_idResponse1 KDLogInformationNoEvent.log_information.search_job_log_by_reference_id(KDLogInformationNoEvent.search_job_log_by_reference_idRequest1 request) {
            return base.Channel.search_job_log_by_reference_id(request);
        }
        
        public KDLogInformationNoEvent.search_job_log_by_reference_idResponse search_job_log_by_reference_id(KDLogInformationNoEvent.search_job_log_by_reference_idRequest search_job_log_by_reference_idRequest) {
            KDLogInformationNoEvent.search_job_log_by_reference_idRequest1 inValue = new KDLogInformationNoEvent.search_job_log_by_reference_idRequest1();
            inValue.search_job_log_by_reference_idRequest = search_job_log_by_reference_idRequest;
            KDLogInformationNoEvent.search_job_log_by_reference_idResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).search_job_log_by_reference_id(inValue);
            return retVal.search_job_log_by_reference_idResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_ssfc_log_countResponse1 KDLogInformationNoEvent.log_information.get_ssfc_log_count(KDLogInformationNoEvent.get_ssfc_log_countRequest1 request) {
            return base.Channel.get_ssfc_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_ssfc_log_countResponse get_ssfc_log_count(KDLogInformationNoEvent.get_ssfc_log_countRequest get_ssfc_log_countRequest) {
            KDLogInformationNoEvent.get_ssfc_log_countRequest1 inValue = new KDLogInformationNoEvent.get_ssfc_log_countRequest1();
            inValue.get_ssfc_log_countRequest = get_ssfc_log_countRequest;
            KDLogInformationNoEvent.get_ssfc_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_ssfc_log_count(inValue);
            return retVal.get_ssfc_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_ssfc_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_ssfc_log_enumeration(KDLogInformationNoEvent.create_ssfc_log_enumerationRequest1 request) {
            return base.Channel.create_ssfc_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_ssfc_log_enumerationResponse create_ssfc_log_enumeration(KDLogInformationNoEvent.create_ssfc_log_enumerationRequest create_ssfc_log_enumerationRequest) {
            KDLogInformationNoEvent.create_ssfc_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_ssfc_log_enumerationRequest1();
            inValue.create_ssfc_log_enumerationRequest = create_ssfc_log_enumerationRequest;
            KDLogInformationNoEvent.create_ssfc_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_ssfc_log_enumeration(inValue);
            return retVal.create_ssfc_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_ssfc_log_listResponse1 KDLogInformationNoEvent.log_information.get_ssfc_log_list(KDLogInformationNoEvent.get_ssfc_log_listRequest1 request) {
            return base.Channel.get_ssfc_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_ssfc_log_listResponse get_ssfc_log_list(KDLogInformationNoEvent.get_ssfc_log_listRequest get_ssfc_log_listRequest) {
            KDLogInformationNoEvent.get_ssfc_log_listRequest1 inValue = new KDLogInformationNoEvent.get_ssfc_log_listRequest1();
            inValue.get_ssfc_log_listRequest = get_ssfc_log_listRequest;
            KDLogInformationNoEvent.get_ssfc_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_ssfc_log_list(inValue);
            return retVal.get_ssfc_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_ssfc_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_ssfc_log_enumeration(KDLogInformationNoEvent.destroy_ssfc_log_enumerationRequest1 request) {
            return base.Channel.destroy_ssfc_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_ssfc_log_enumerationResponse destroy_ssfc_log_enumeration(KDLogInformationNoEvent.destroy_ssfc_log_enumerationRequest destroy_ssfc_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_ssfc_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_ssfc_log_enumerationRequest1();
            inValue.destroy_ssfc_log_enumerationRequest = destroy_ssfc_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_ssfc_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_ssfc_log_enumeration(inValue);
            return retVal.destroy_ssfc_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_access_inspection_log_countResponse1 KDLogInformationNoEvent.log_information.get_access_inspection_log_count(KDLogInformationNoEvent.get_access_inspection_log_countRequest1 request) {
            return base.Channel.get_access_inspection_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_access_inspection_log_countResponse get_access_inspection_log_count(KDLogInformationNoEvent.get_access_inspection_log_countRequest get_access_inspection_log_countRequest) {
            KDLogInformationNoEvent.get_access_inspection_log_countRequest1 inValue = new KDLogInformationNoEvent.get_access_inspection_log_countRequest1();
            inValue.get_access_inspection_log_countRequest = get_access_inspection_log_countRequest;
            KDLogInformationNoEvent.get_access_inspection_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_access_inspection_log_count(inValue);
            return retVal.get_access_inspection_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_access_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_access_inspection_log_enumeration(KDLogInformationNoEvent.create_access_inspection_log_enumerationRequest1 request) {
            return base.Channel.create_access_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_access_inspection_log_enumerationResponse create_access_inspection_log_enumeration(KDLogInformationNoEvent.create_access_inspection_log_enumerationRequest create_access_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.create_access_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_access_inspection_log_enumerationRequest1();
            inValue.create_access_inspection_log_enumerationRequest = create_access_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.create_access_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_access_inspection_log_enumeration(inValue);
            return retVal.create_access_inspection_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_access_inspection_log_listResponse1 KDLogInformationNoEvent.log_information.get_access_inspection_log_list(KDLogInformationNoEvent.get_access_inspection_log_listRequest1 request) {
            return base.Channel.get_access_inspection_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_access_inspection_log_listResponse get_access_inspection_log_list(KDLogInformationNoEvent.get_access_inspection_log_listRequest get_access_inspection_log_listRequest) {
            KDLogInformationNoEvent.get_access_inspection_log_listRequest1 inValue = new KDLogInformationNoEvent.get_access_inspection_log_listRequest1();
            inValue.get_access_inspection_log_listRequest = get_access_inspection_log_listRequest;
            KDLogInformationNoEvent.get_access_inspection_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_access_inspection_log_list(inValue);
            return retVal.get_access_inspection_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_access_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_access_inspection_log_enumeration(KDLogInformationNoEvent.destroy_access_inspection_log_enumerationRequest1 request) {
            return base.Channel.destroy_access_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_access_inspection_log_enumerationResponse destroy_access_inspection_log_enumeration(KDLogInformationNoEvent.destroy_access_inspection_log_enumerationRequest destroy_access_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_access_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_access_inspection_log_enumerationRequest1();
            inValue.destroy_access_inspection_log_enumerationRequest = destroy_access_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_access_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_access_inspection_log_enumeration(inValue);
            return retVal.destroy_access_inspection_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_operation_inspection_log_countResponse1 KDLogInformationNoEvent.log_information.get_operation_inspection_log_count(KDLogInformationNoEvent.get_operation_inspection_log_countRequest1 request) {
            return base.Channel.get_operation_inspection_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_operation_inspection_log_countResponse get_operation_inspection_log_count(KDLogInformationNoEvent.get_operation_inspection_log_countRequest get_operation_inspection_log_countRequest) {
            KDLogInformationNoEvent.get_operation_inspection_log_countRequest1 inValue = new KDLogInformationNoEvent.get_operation_inspection_log_countRequest1();
            inValue.get_operation_inspection_log_countRequest = get_operation_inspection_log_countRequest;
            KDLogInformationNoEvent.get_operation_inspection_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_operation_inspection_log_count(inValue);
            return retVal.get_operation_inspection_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_operation_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_operation_inspection_log_enumeration(KDLogInformationNoEvent.create_operation_inspection_log_enumerationRequest1 request) {
            return base.Channel.create_operation_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_operation_inspection_log_enumerationResponse create_operation_inspection_log_enumeration(KDLogInformationNoEvent.create_operation_inspection_log_enumerationRequest create_operation_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.create_operation_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_operation_inspection_log_enumerationRequest1();
            inValue.create_operation_inspection_log_enumerationRequest = create_operation_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.create_operation_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_operation_inspection_log_enumeration(inValue);
            return retVal.create_operation_inspection_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_operation_inspection_log_listResponse1 KDLogInformationNoEvent.log_information.get_operation_inspection_log_list(KDLogInformationNoEvent.get_operation_inspection_log_listRequest1 request) {
            return base.Channel.get_operation_inspection_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_operation_inspection_log_listResponse get_operation_inspection_log_list(KDLogInformationNoEvent.get_operation_inspection_log_listRequest get_operation_inspection_log_listRequest) {
            KDLogInformationNoEvent.get_operation_inspection_log_listRequest1 inValue = new KDLogInformationNoEvent.get_operation_inspection_log_listRequest1();
            inValue.get_operation_inspection_log_listRequest = get_operation_inspection_log_listRequest;
            KDLogInformationNoEvent.get_operation_inspection_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_operation_inspection_log_list(inValue);
            return retVal.get_operation_inspection_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_operation_inspection_log_enumeration(KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationRequest1 request) {
            return base.Channel.destroy_operation_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationResponse destroy_operation_inspection_log_enumeration(KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationRequest destroy_operation_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationRequest1();
            inValue.destroy_operation_inspection_log_enumerationRequest = destroy_operation_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_operation_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_operation_inspection_log_enumeration(inValue);
            return retVal.destroy_operation_inspection_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_security_communication_inspection_log_countResponse1 KDLogInformationNoEvent.log_information.get_security_communication_inspection_log_count(KDLogInformationNoEvent.get_security_communication_inspection_log_countRequest1 request) {
            return base.Channel.get_security_communication_inspection_log_count(request);
        }
        
        public KDLogInformationNoEvent.get_security_communication_inspection_log_countResponse get_security_communication_inspection_log_count(KDLogInformationNoEvent.get_security_communication_inspection_log_countRequest get_security_communication_inspection_log_countRequest) {
            KDLogInformationNoEvent.get_security_communication_inspection_log_countRequest1 inValue = new KDLogInformationNoEvent.get_security_communication_inspection_log_countRequest1();
            inValue.get_security_communication_inspection_log_countRequest = get_security_communication_inspection_log_countRequest;
            KDLogInformationNoEvent.get_security_communication_inspection_log_countResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_security_communication_inspection_log_count(inValue);
            return retVal.get_security_communication_inspection_log_countResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.create_security_communication_inspection_log_enumeration(KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationRequest1 request) {
            return base.Channel.create_security_communication_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationResponse create_security_communication_inspection_log_enumeration(KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationRequest create_security_communication_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationRequest1();
            inValue.create_security_communication_inspection_log_enumerationRequest = create_security_communication_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.create_security_communication_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).create_security_communication_inspection_log_enumeration(inValue);
            return retVal.create_security_communication_inspection_log_enumerationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.get_security_communication_inspection_log_listResponse1 KDLogInformationNoEvent.log_information.get_security_communication_inspection_log_list(KDLogInformationNoEvent.get_security_communication_inspection_log_listRequest1 request) {
            return base.Channel.get_security_communication_inspection_log_list(request);
        }
        
        public KDLogInformationNoEvent.get_security_communication_inspection_log_listResponse get_security_communication_inspection_log_list(KDLogInformationNoEvent.get_security_communication_inspection_log_listRequest get_security_communication_inspection_log_listRequest) {
            KDLogInformationNoEvent.get_security_communication_inspection_log_listRequest1 inValue = new KDLogInformationNoEvent.get_security_communication_inspection_log_listRequest1();
            inValue.get_security_communication_inspection_log_listRequest = get_security_communication_inspection_log_listRequest;
            KDLogInformationNoEvent.get_security_communication_inspection_log_listResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).get_security_communication_inspection_log_list(inValue);
            return retVal.get_security_communication_inspection_log_listResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationResponse1 KDLogInformationNoEvent.log_information.destroy_security_communication_inspection_log_enumeration(KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationRequest1 request) {
            return base.Channel.destroy_security_communication_inspection_log_enumeration(request);
        }
        
        public KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationResponse destroy_security_communication_inspection_log_enumeration(KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationRequest destroy_security_communication_inspection_log_enumerationRequest) {
            KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationRequest1 inValue = new KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationRequest1();
            inValue.destroy_security_communication_inspection_log_enumerationRequest = destroy_security_communication_inspection_log_enumerationRequest;
            KDLogInformationNoEvent.destroy_security_communication_inspection_log_enumerationResponse1 retVal = ((KDLogInformationNoEvent.log_information)(this)).destroy_security_communication_inspection_log_enumeration(inValue);
            return retVal.destroy_security_communication_inspection_log_enumerationResponse;
        }
    }
}
