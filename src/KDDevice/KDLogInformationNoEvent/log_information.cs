namespace KDLogInformationNoEvent {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_print_job_log_listRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_print_job_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_print_job_log_listRequest get_print_job_log_listRequest;
        
        public get_print_job_log_listRequest1() {
        }
        
        public get_print_job_log_listRequest1(get_print_job_log_listRequest get_print_job_log_listRequest) {
            this.get_print_job_log_listRequest = get_print_job_log_listRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_print_job_log_listResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_print_job_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_print_job_log_listResponse get_print_job_log_listResponse;
        
        public get_print_job_log_listResponse1() {
        }
        
        public get_print_job_log_listResponse1(get_print_job_log_listResponse get_print_job_log_listResponse) {
            this.get_print_job_log_listResponse = get_print_job_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_print_job_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_print_job_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_print_job_log_enumerationRequest destroy_print_job_log_enumerationRequest;
        
        public destroy_print_job_log_enumerationRequest1() {
        }
        
        public destroy_print_job_log_enumerationRequest1(destroy_print_job_log_enumerationRequest destroy_print_job_log_enumerationRequest) {
            this.destroy_print_job_log_enumerationRequest = destroy_print_job_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_print_job_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_print_job_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_print_job_log_enumerationResponse destroy_print_job_log_enumerationResponse;
        
        public destroy_print_job_log_enumerationResponse1() {
        }
        
        public destroy_print_job_log_enumerationResponse1(destroy_print_job_log_enumerationResponse destroy_print_job_log_enumerationResponse) {
            this.destroy_print_job_log_enumerationResponse = destroy_print_job_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_send_job_log_countRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_send_job_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_send_job_log_countRequest get_send_job_log_countRequest;
        
        public get_send_job_log_countRequest1() {
        }
        
        public get_send_job_log_countRequest1(get_send_job_log_countRequest get_send_job_log_countRequest) {
            this.get_send_job_log_countRequest = get_send_job_log_countRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_send_job_log_countResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_send_job_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_send_job_log_countResponse get_send_job_log_countResponse;
        
        public get_send_job_log_countResponse1() {
        }
        
        public get_send_job_log_countResponse1(get_send_job_log_countResponse get_send_job_log_countResponse) {
            this.get_send_job_log_countResponse = get_send_job_log_countResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_send_job_log_by_job_numberRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_send_job_log_by_job_numberRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_send_job_log_by_job_numberRequest search_send_job_log_by_job_numberRequest;
        
        public search_send_job_log_by_job_numberRequest1() {
        }
        
        public search_send_job_log_by_job_numberRequest1(search_send_job_log_by_job_numberRequest search_send_job_log_by_job_numberRequest) {
            this.search_send_job_log_by_job_numberRequest = search_send_job_log_by_job_numberRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_send_job_log_by_job_numberResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_send_job_log_by_job_numberResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_send_job_log_by_job_numberResponse search_send_job_log_by_job_numberResponse;
        
        public search_send_job_log_by_job_numberResponse1() {
        }
        
        public search_send_job_log_by_job_numberResponse1(search_send_job_log_by_job_numberResponse search_send_job_log_by_job_numberResponse) {
            this.search_send_job_log_by_job_numberResponse = search_send_job_log_by_job_numberResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_send_job_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_send_job_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_send_job_log_enumerationRequest create_send_job_log_enumerationRequest;
        
        public create_send_job_log_enumerationRequest1() {
        }
        
        public create_send_job_log_enumerationRequest1(create_send_job_log_enumerationRequest create_send_job_log_enumerationRequest) {
            this.create_send_job_log_enumerationRequest = create_send_job_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_send_job_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_send_job_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_send_job_log_enumerationResponse create_send_job_log_enumerationResponse;
        
        public create_send_job_log_enumerationResponse1() {
        }
        
        public create_send_job_log_enumerationResponse1(create_send_job_log_enumerationResponse create_send_job_log_enumerationResponse) {
            this.create_send_job_log_enumerationResponse = create_send_job_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_send_job_log_listRequest {
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_store_job_log_by_job_numberRequest {
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_store_job_log_by_job_numberResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_store_job_log_by_job_numberResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_store_job_log_by_job_numberResponse search_store_job_log_by_job_numberResponse;
        
        public search_store_job_log_by_job_numberResponse1() {
        }
        
        public search_store_job_log_by_job_numberResponse1(search_store_job_log_by_job_numberResponse search_store_job_log_by_job_numberResponse) {
            this.search_store_job_log_by_job_numberResponse = search_store_job_log_by_job_numberResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_job_log_by_reference_idRequest {
        
        private REFERENCE_ID_ENTRY reference_idField;
        
        [XmlElement(Order=0)]
        public REFERENCE_ID_ENTRY reference_id {
            get {
                return this.reference_idField;
            }
            set {
                this.reference_idField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class search_job_log_by_reference_idResponse {
        
        private string resultField;
        
        private PRINT_JOB_LOG_ENTRY print_job_logField;
        
        private STORE_JOB_LOG_ENTRY store_job_logField;
        
        [XmlElement(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public PRINT_JOB_LOG_ENTRY print_job_log {
            get {
                return this.print_job_logField;
            }
            set {
                this.print_job_logField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public STORE_JOB_LOG_ENTRY store_job_log {
            get {
                return this.store_job_logField;
            }
            set {
                this.store_job_logField = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_job_log_by_reference_idResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_job_log_by_reference_idResponse search_job_log_by_reference_idResponse;
        
        public search_job_log_by_reference_idResponse1() {
        }
        
        public search_job_log_by_reference_idResponse1(search_job_log_by_reference_idResponse search_job_log_by_reference_idResponse) {
            this.search_job_log_by_reference_idResponse = search_job_log_by_reference_idResponse;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_ssfc_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_ssfc_log_enumerationResponse create_ssfc_log_enumerationResponse;
        
        public create_ssfc_log_enumerationResponse1() {
        }
        
        public create_ssfc_log_enumerationResponse1(create_ssfc_log_enumerationResponse create_ssfc_log_enumerationResponse) {
            this.create_ssfc_log_enumerationResponse = create_ssfc_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_ssfc_log_listRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_ssfc_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_ssfc_log_listRequest get_ssfc_log_listRequest;
        
        public get_ssfc_log_listRequest1() {
        }
        
        public get_ssfc_log_listRequest1(get_ssfc_log_listRequest get_ssfc_log_listRequest) {
            this.get_ssfc_log_listRequest = get_ssfc_log_listRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_ssfc_log_listResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_ssfc_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_ssfc_log_listResponse get_ssfc_log_listResponse;
        
        public get_ssfc_log_listResponse1() {
        }
        
        public get_ssfc_log_listResponse1(get_ssfc_log_listResponse get_ssfc_log_listResponse) {
            this.get_ssfc_log_listResponse = get_ssfc_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_ssfc_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_ssfc_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_ssfc_log_enumerationRequest destroy_ssfc_log_enumerationRequest;
        
        public destroy_ssfc_log_enumerationRequest1() {
        }
        
        public destroy_ssfc_log_enumerationRequest1(destroy_ssfc_log_enumerationRequest destroy_ssfc_log_enumerationRequest) {
            this.destroy_ssfc_log_enumerationRequest = destroy_ssfc_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_ssfc_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_ssfc_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_ssfc_log_enumerationResponse destroy_ssfc_log_enumerationResponse;
        
        public destroy_ssfc_log_enumerationResponse1() {
        }
        
        public destroy_ssfc_log_enumerationResponse1(destroy_ssfc_log_enumerationResponse destroy_ssfc_log_enumerationResponse) {
            this.destroy_ssfc_log_enumerationResponse = destroy_ssfc_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_access_inspection_log_countRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_access_inspection_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_access_inspection_log_countRequest get_access_inspection_log_countRequest;
        
        public get_access_inspection_log_countRequest1() {
        }
        
        public get_access_inspection_log_countRequest1(get_access_inspection_log_countRequest get_access_inspection_log_countRequest) {
            this.get_access_inspection_log_countRequest = get_access_inspection_log_countRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_access_inspection_log_countResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_access_inspection_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_access_inspection_log_countResponse get_access_inspection_log_countResponse;
        
        public get_access_inspection_log_countResponse1() {
        }
        
        public get_access_inspection_log_countResponse1(get_access_inspection_log_countResponse get_access_inspection_log_countResponse) {
            this.get_access_inspection_log_countResponse = get_access_inspection_log_countResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_access_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_access_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_access_inspection_log_enumerationRequest create_access_inspection_log_enumerationRequest;
        
        public create_access_inspection_log_enumerationRequest1() {
        }
        
        public create_access_inspection_log_enumerationRequest1(create_access_inspection_log_enumerationRequest create_access_inspection_log_enumerationRequest) {
            this.create_access_inspection_log_enumerationRequest = create_access_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_access_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_access_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_access_inspection_log_enumerationResponse create_access_inspection_log_enumerationResponse;
        
        public create_access_inspection_log_enumerationResponse1() {
        }
        
        public create_access_inspection_log_enumerationResponse1(create_access_inspection_log_enumerationResponse create_access_inspection_log_enumerationResponse) {
            this.create_access_inspection_log_enumerationResponse = create_access_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_access_inspection_log_listRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_access_inspection_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_access_inspection_log_listRequest get_access_inspection_log_listRequest;
        
        public get_access_inspection_log_listRequest1() {
        }
        
        public get_access_inspection_log_listRequest1(get_access_inspection_log_listRequest get_access_inspection_log_listRequest) {
            this.get_access_inspection_log_listRequest = get_access_inspection_log_listRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_access_inspection_log_listResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_access_inspection_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_access_inspection_log_listResponse get_access_inspection_log_listResponse;
        
        public get_access_inspection_log_listResponse1() {
        }
        
        public get_access_inspection_log_listResponse1(get_access_inspection_log_listResponse get_access_inspection_log_listResponse) {
            this.get_access_inspection_log_listResponse = get_access_inspection_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_access_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_access_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_access_inspection_log_enumerationRequest destroy_access_inspection_log_enumerationRequest;
        
        public destroy_access_inspection_log_enumerationRequest1() {
        }
        
        public destroy_access_inspection_log_enumerationRequest1(destroy_access_inspection_log_enumerationRequest destroy_access_inspection_log_enumerationRequest) {
            this.destroy_access_inspection_log_enumerationRequest = destroy_access_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_access_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_access_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_access_inspection_log_enumerationResponse destroy_access_inspection_log_enumerationResponse;
        
        public destroy_access_inspection_log_enumerationResponse1() {
        }
        
        public destroy_access_inspection_log_enumerationResponse1(destroy_access_inspection_log_enumerationResponse destroy_access_inspection_log_enumerationResponse) {
            this.destroy_access_inspection_log_enumerationResponse = destroy_access_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_operation_inspection_log_countRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_operation_inspection_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_operation_inspection_log_countRequest get_operation_inspection_log_countRequest;
        
        public get_operation_inspection_log_countRequest1() {
        }
        
        public get_operation_inspection_log_countRequest1(get_operation_inspection_log_countRequest get_operation_inspection_log_countRequest) {
            this.get_operation_inspection_log_countRequest = get_operation_inspection_log_countRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_operation_inspection_log_countResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_operation_inspection_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_operation_inspection_log_countResponse get_operation_inspection_log_countResponse;
        
        public get_operation_inspection_log_countResponse1() {
        }
        
        public get_operation_inspection_log_countResponse1(get_operation_inspection_log_countResponse get_operation_inspection_log_countResponse) {
            this.get_operation_inspection_log_countResponse = get_operation_inspection_log_countResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_operation_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_operation_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_operation_inspection_log_enumerationRequest create_operation_inspection_log_enumerationRequest;
        
        public create_operation_inspection_log_enumerationRequest1() {
        }
        
        public create_operation_inspection_log_enumerationRequest1(create_operation_inspection_log_enumerationRequest create_operation_inspection_log_enumerationRequest) {
            this.create_operation_inspection_log_enumerationRequest = create_operation_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_operation_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_operation_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_operation_inspection_log_enumerationResponse create_operation_inspection_log_enumerationResponse;
        
        public create_operation_inspection_log_enumerationResponse1() {
        }
        
        public create_operation_inspection_log_enumerationResponse1(create_operation_inspection_log_enumerationResponse create_operation_inspection_log_enumerationResponse) {
            this.create_operation_inspection_log_enumerationResponse = create_operation_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_operation_inspection_log_listRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_operation_inspection_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_operation_inspection_log_listRequest get_operation_inspection_log_listRequest;
        
        public get_operation_inspection_log_listRequest1() {
        }
        
        public get_operation_inspection_log_listRequest1(get_operation_inspection_log_listRequest get_operation_inspection_log_listRequest) {
            this.get_operation_inspection_log_listRequest = get_operation_inspection_log_listRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_operation_inspection_log_listResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_operation_inspection_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_operation_inspection_log_listResponse get_operation_inspection_log_listResponse;
        
        public get_operation_inspection_log_listResponse1() {
        }
        
        public get_operation_inspection_log_listResponse1(get_operation_inspection_log_listResponse get_operation_inspection_log_listResponse) {
            this.get_operation_inspection_log_listResponse = get_operation_inspection_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_operation_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_operation_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_operation_inspection_log_enumerationRequest destroy_operation_inspection_log_enumerationRequest;
        
        public destroy_operation_inspection_log_enumerationRequest1() {
        }
        
        public destroy_operation_inspection_log_enumerationRequest1(destroy_operation_inspection_log_enumerationRequest destroy_operation_inspection_log_enumerationRequest) {
            this.destroy_operation_inspection_log_enumerationRequest = destroy_operation_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_operation_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_operation_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_operation_inspection_log_enumerationResponse destroy_operation_inspection_log_enumerationResponse;
        
        public destroy_operation_inspection_log_enumerationResponse1() {
        }
        
        public destroy_operation_inspection_log_enumerationResponse1(destroy_operation_inspection_log_enumerationResponse destroy_operation_inspection_log_enumerationResponse) {
            this.destroy_operation_inspection_log_enumerationResponse = destroy_operation_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_security_communication_inspection_log_countRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_security_communication_inspection_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_security_communication_inspection_log_countRequest get_security_communication_inspection_log_countRequest;
        
        public get_security_communication_inspection_log_countRequest1() {
        }
        
        public get_security_communication_inspection_log_countRequest1(get_security_communication_inspection_log_countRequest get_security_communication_inspection_log_countRequest) {
            this.get_security_communication_inspection_log_countRequest = get_security_communication_inspection_log_countRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_security_communication_inspection_log_countResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_security_communication_inspection_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_security_communication_inspection_log_countResponse get_security_communication_inspection_log_countResponse;
        
        public get_security_communication_inspection_log_countResponse1() {
        }
        
        public get_security_communication_inspection_log_countResponse1(get_security_communication_inspection_log_countResponse get_security_communication_inspection_log_countResponse) {
            this.get_security_communication_inspection_log_countResponse = get_security_communication_inspection_log_countResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_security_communication_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_security_communication_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_security_communication_inspection_log_enumerationRequest create_security_communication_inspection_log_enumerationRequest;
        
        public create_security_communication_inspection_log_enumerationRequest1() {
        }
        
        public create_security_communication_inspection_log_enumerationRequest1(create_security_communication_inspection_log_enumerationRequest create_security_communication_inspection_log_enumerationRequest) {
            this.create_security_communication_inspection_log_enumerationRequest = create_security_communication_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_security_communication_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_security_communication_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_security_communication_inspection_log_enumerationResponse create_security_communication_inspection_log_enumerationResponse;
        
        public create_security_communication_inspection_log_enumerationResponse1() {
        }
        
        public create_security_communication_inspection_log_enumerationResponse1(create_security_communication_inspection_log_enumerationResponse create_security_communication_inspection_log_enumerationResponse) {
            this.create_security_communication_inspection_log_enumerationResponse = create_security_communication_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_security_communication_inspection_log_listRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_security_communication_inspection_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_security_communication_inspection_log_listRequest get_security_communication_inspection_log_listRequest;
        
        public get_security_communication_inspection_log_listRequest1() {
        }
        
        public get_security_communication_inspection_log_listRequest1(get_security_communication_inspection_log_listRequest get_security_communication_inspection_log_listRequest) {
            this.get_security_communication_inspection_log_listRequest = get_security_communication_inspection_log_listRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_security_communication_inspection_log_listResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_security_communication_inspection_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_security_communication_inspection_log_listResponse get_security_communication_inspection_log_listResponse;
        
        public get_security_communication_inspection_log_listResponse1() {
        }
        
        public get_security_communication_inspection_log_listResponse1(get_security_communication_inspection_log_listResponse get_security_communication_inspection_log_listResponse) {
            this.get_security_communication_inspection_log_listResponse = get_security_communication_inspection_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_security_communication_inspection_log_enumerationRequest {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_security_communication_inspection_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_security_communication_inspection_log_enumerationRequest destroy_security_communication_inspection_log_enumerationRequest;
        
        public destroy_security_communication_inspection_log_enumerationRequest1() {
        }
        
        public destroy_security_communication_inspection_log_enumerationRequest1(destroy_security_communication_inspection_log_enumerationRequest destroy_security_communication_inspection_log_enumerationRequest) {
            this.destroy_security_communication_inspection_log_enumerationRequest = destroy_security_communication_inspection_log_enumerationRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_security_communication_inspection_log_enumerationResponse {
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_security_communication_inspection_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_security_communication_inspection_log_enumerationResponse destroy_security_communication_inspection_log_enumerationResponse;
        
        public destroy_security_communication_inspection_log_enumerationResponse1() {
        }
        
        public destroy_security_communication_inspection_log_enumerationResponse1(destroy_security_communication_inspection_log_enumerationResponse destroy_security_communication_inspection_log_enumerationResponse) {
            this.destroy_security_communication_inspection_log_enumerationResponse = destroy_security_communication_inspection_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", ConfigurationName="log_information")]
    public interface log_information {
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_service_information", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_service_informationResponse1 get_service_information(get_service_informationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_log_maximum_number", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_log_maximum_numberResponse1 get_log_maximum_number(get_log_maximum_numberRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_print_job_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_print_job_log_countResponse1 get_print_job_log_count(get_print_job_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/search_print_job_log_by_job_number", ReplyAction="*")]
        [XmlSerializerFormat()]
        search_print_job_log_by_job_numberResponse1 search_print_job_log_by_job_number(search_print_job_log_by_job_numberRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_print_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_print_job_log_enumerationResponse1 create_print_job_log_enumeration(create_print_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_print_job_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_print_job_log_listResponse1 get_print_job_log_list(get_print_job_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_print_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_print_job_log_enumerationResponse1 destroy_print_job_log_enumeration(destroy_print_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_send_job_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_send_job_log_countResponse1 get_send_job_log_count(get_send_job_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/search_send_job_log_by_job_number", ReplyAction="*")]
        [XmlSerializerFormat()]
        search_send_job_log_by_job_numberResponse1 search_send_job_log_by_job_number(search_send_job_log_by_job_numberRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_send_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_send_job_log_enumerationResponse1 create_send_job_log_enumeration(create_send_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_send_job_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_send_job_log_listResponse1 get_send_job_log_list(get_send_job_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_send_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_send_job_log_enumerationResponse1 destroy_send_job_log_enumeration(destroy_send_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_store_job_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_store_job_log_countResponse1 get_store_job_log_count(get_store_job_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/search_store_job_log_by_job_number", ReplyAction="*")]
        [XmlSerializerFormat()]
        search_store_job_log_by_job_numberResponse1 search_store_job_log_by_job_number(search_store_job_log_by_job_numberRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_store_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_store_job_log_enumerationResponse1 create_store_job_log_enumeration(create_store_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_store_job_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_store_job_log_listResponse1 get_store_job_log_list(get_store_job_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_store_job_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_store_job_log_enumerationResponse1 destroy_store_job_log_enumeration(destroy_store_job_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/search_job_log_by_reference_id", ReplyAction="*")]
        [XmlSerializerFormat()]
        search_job_log_by_reference_idResponse1 search_job_log_by_reference_id(search_job_log_by_reference_idRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_ssfc_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_ssfc_log_countResponse1 get_ssfc_log_count(get_ssfc_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_ssfc_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_ssfc_log_enumerationResponse1 create_ssfc_log_enumeration(create_ssfc_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_ssfc_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_ssfc_log_listResponse1 get_ssfc_log_list(get_ssfc_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_ssfc_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_ssfc_log_enumerationResponse1 destroy_ssfc_log_enumeration(destroy_ssfc_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_access_inspection_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_access_inspection_log_countResponse1 get_access_inspection_log_count(get_access_inspection_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_access_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_access_inspection_log_enumerationResponse1 create_access_inspection_log_enumeration(create_access_inspection_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_access_inspection_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_access_inspection_log_listResponse1 get_access_inspection_log_list(get_access_inspection_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_access_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_access_inspection_log_enumerationResponse1 destroy_access_inspection_log_enumeration(destroy_access_inspection_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_operation_inspection_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_operation_inspection_log_countResponse1 get_operation_inspection_log_count(get_operation_inspection_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_operation_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_operation_inspection_log_enumerationResponse1 create_operation_inspection_log_enumeration(create_operation_inspection_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_operation_inspection_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_operation_inspection_log_listResponse1 get_operation_inspection_log_list(get_operation_inspection_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_operation_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_operation_inspection_log_enumerationResponse1 destroy_operation_inspection_log_enumeration(destroy_operation_inspection_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_security_communication_inspection_log_count", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_security_communication_inspection_log_countResponse1 get_security_communication_inspection_log_count(get_security_communication_inspection_log_countRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/create_security_communication_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        create_security_communication_inspection_log_enumerationResponse1 create_security_communication_inspection_log_enumeration(create_security_communication_inspection_log_enumerationRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/get_security_communication_inspection_log_list", ReplyAction="*")]
        [XmlSerializerFormat()]
        get_security_communication_inspection_log_listResponse1 get_security_communication_inspection_log_list(get_security_communication_inspection_log_listRequest1 request);
        
        [OperationContract(Action="http://www.cydalio.com/ws/km-wsdl/log/log_information/destroy_security_communication_inspection_log_enumeration", ReplyAction="*")]
        [XmlSerializerFormat()]
        destroy_security_communication_inspection_log_enumerationResponse1 destroy_security_communication_inspection_log_enumeration(destroy_security_communication_inspection_log_enumerationRequest1 request);
    }
}
