namespace KDJobManagement {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_service_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDJobManagement.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_service_informationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDJobManagement.get_service_informationResponse get_service_informationResponse) {
            this.get_service_informationResponse = get_service_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_countRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_print_job_status_countRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_print_job_status_countRequest get_print_job_status_countRequest;
        
        public get_print_job_status_countRequest1() {
        }
        
        public get_print_job_status_countRequest1(KDJobManagement.get_print_job_status_countRequest get_print_job_status_countRequest) {
            this.get_print_job_status_countRequest = get_print_job_status_countRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_countResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_print_job_status_countResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_print_job_status_countResponse get_print_job_status_countResponse;
        
        public get_print_job_status_countResponse1() {
        }
        
        public get_print_job_status_countResponse1(KDJobManagement.get_print_job_status_countResponse get_print_job_status_countResponse) {
            this.get_print_job_status_countResponse = get_print_job_status_countResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_print_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_print_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_print_job_status_enumerationRequest create_print_job_status_enumerationRequest;
        
        public create_print_job_status_enumerationRequest1() {
        }
        
        public create_print_job_status_enumerationRequest1(KDJobManagement.create_print_job_status_enumerationRequest create_print_job_status_enumerationRequest) {
            this.create_print_job_status_enumerationRequest = create_print_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_print_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_print_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_print_job_status_enumerationResponse create_print_job_status_enumerationResponse;
        
        public create_print_job_status_enumerationResponse1() {
        }
        
        public create_print_job_status_enumerationResponse1(KDJobManagement.create_print_job_status_enumerationResponse create_print_job_status_enumerationResponse) {
            this.create_print_job_status_enumerationResponse = create_print_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_listRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_print_job_status_listRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_print_job_status_listRequest get_print_job_status_listRequest;
        
        public get_print_job_status_listRequest1() {
        }
        
        public get_print_job_status_listRequest1(KDJobManagement.get_print_job_status_listRequest get_print_job_status_listRequest) {
            this.get_print_job_status_listRequest = get_print_job_status_listRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_print_job_status_listResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_print_job_status_listResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_print_job_status_listResponse get_print_job_status_listResponse;
        
        public get_print_job_status_listResponse1() {
        }
        
        public get_print_job_status_listResponse1(KDJobManagement.get_print_job_status_listResponse get_print_job_status_listResponse) {
            this.get_print_job_status_listResponse = get_print_job_status_listResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_print_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_print_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_print_job_status_enumerationRequest destroy_print_job_status_enumerationRequest;
        
        public destroy_print_job_status_enumerationRequest1() {
        }
        
        public destroy_print_job_status_enumerationRequest1(KDJobManagement.destroy_print_job_status_enumerationRequest destroy_print_job_status_enumerationRequest) {
            this.destroy_print_job_status_enumerationRequest = destroy_print_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_print_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_print_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_print_job_status_enumerationResponse destroy_print_job_status_enumerationResponse;
        
        public destroy_print_job_status_enumerationResponse1() {
        }
        
        public destroy_print_job_status_enumerationResponse1(KDJobManagement.destroy_print_job_status_enumerationResponse destroy_print_job_status_enumerationResponse) {
            this.destroy_print_job_status_enumerationResponse = destroy_print_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_print_job_status_information_by_job_idRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_print_job_status_information_by_job_idRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_print_job_status_information_by_job_idRequest search_print_job_status_information_by_job_idRequest;
        
        public search_print_job_status_information_by_job_idRequest1() {
        }
        
        public search_print_job_status_information_by_job_idRequest1(KDJobManagement.search_print_job_status_information_by_job_idRequest search_print_job_status_information_by_job_idRequest) {
            this.search_print_job_status_information_by_job_idRequest = search_print_job_status_information_by_job_idRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_print_job_status_information_by_job_idResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_print_job_status_information_by_job_idResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_print_job_status_information_by_job_idResponse search_print_job_status_information_by_job_idResponse;
        
        public search_print_job_status_information_by_job_idResponse1() {
        }
        
        public search_print_job_status_information_by_job_idResponse1(KDJobManagement.search_print_job_status_information_by_job_idResponse search_print_job_status_information_by_job_idResponse) {
            this.search_print_job_status_information_by_job_idResponse = search_print_job_status_information_by_job_idResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_countRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_send_job_status_countRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_send_job_status_countRequest get_send_job_status_countRequest;
        
        public get_send_job_status_countRequest1() {
        }
        
        public get_send_job_status_countRequest1(KDJobManagement.get_send_job_status_countRequest get_send_job_status_countRequest) {
            this.get_send_job_status_countRequest = get_send_job_status_countRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_countResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_send_job_status_countResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_send_job_status_countResponse get_send_job_status_countResponse;
        
        public get_send_job_status_countResponse1() {
        }
        
        public get_send_job_status_countResponse1(KDJobManagement.get_send_job_status_countResponse get_send_job_status_countResponse) {
            this.get_send_job_status_countResponse = get_send_job_status_countResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_send_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_send_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_send_job_status_enumerationRequest create_send_job_status_enumerationRequest;
        
        public create_send_job_status_enumerationRequest1() {
        }
        
        public create_send_job_status_enumerationRequest1(KDJobManagement.create_send_job_status_enumerationRequest create_send_job_status_enumerationRequest) {
            this.create_send_job_status_enumerationRequest = create_send_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_send_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_send_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_send_job_status_enumerationResponse create_send_job_status_enumerationResponse;
        
        public create_send_job_status_enumerationResponse1() {
        }
        
        public create_send_job_status_enumerationResponse1(KDJobManagement.create_send_job_status_enumerationResponse create_send_job_status_enumerationResponse) {
            this.create_send_job_status_enumerationResponse = create_send_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_listRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_send_job_status_listRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_send_job_status_listRequest get_send_job_status_listRequest;
        
        public get_send_job_status_listRequest1() {
        }
        
        public get_send_job_status_listRequest1(KDJobManagement.get_send_job_status_listRequest get_send_job_status_listRequest) {
            this.get_send_job_status_listRequest = get_send_job_status_listRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_send_job_status_listResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_send_job_status_listResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_send_job_status_listResponse get_send_job_status_listResponse;
        
        public get_send_job_status_listResponse1() {
        }
        
        public get_send_job_status_listResponse1(KDJobManagement.get_send_job_status_listResponse get_send_job_status_listResponse) {
            this.get_send_job_status_listResponse = get_send_job_status_listResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_send_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_send_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_send_job_status_enumerationRequest destroy_send_job_status_enumerationRequest;
        
        public destroy_send_job_status_enumerationRequest1() {
        }
        
        public destroy_send_job_status_enumerationRequest1(KDJobManagement.destroy_send_job_status_enumerationRequest destroy_send_job_status_enumerationRequest) {
            this.destroy_send_job_status_enumerationRequest = destroy_send_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_send_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_send_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_send_job_status_enumerationResponse destroy_send_job_status_enumerationResponse;
        
        public destroy_send_job_status_enumerationResponse1() {
        }
        
        public destroy_send_job_status_enumerationResponse1(KDJobManagement.destroy_send_job_status_enumerationResponse destroy_send_job_status_enumerationResponse) {
            this.destroy_send_job_status_enumerationResponse = destroy_send_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_send_job_status_information_by_job_idRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_send_job_status_information_by_job_idRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_send_job_status_information_by_job_idRequest search_send_job_status_information_by_job_idRequest;
        
        public search_send_job_status_information_by_job_idRequest1() {
        }
        
        public search_send_job_status_information_by_job_idRequest1(KDJobManagement.search_send_job_status_information_by_job_idRequest search_send_job_status_information_by_job_idRequest) {
            this.search_send_job_status_information_by_job_idRequest = search_send_job_status_information_by_job_idRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_send_job_status_information_by_job_idResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_send_job_status_information_by_job_idResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_send_job_status_information_by_job_idResponse search_send_job_status_information_by_job_idResponse;
        
        public search_send_job_status_information_by_job_idResponse1() {
        }
        
        public search_send_job_status_information_by_job_idResponse1(KDJobManagement.search_send_job_status_information_by_job_idResponse search_send_job_status_information_by_job_idResponse) {
            this.search_send_job_status_information_by_job_idResponse = search_send_job_status_information_by_job_idResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_countRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_store_job_status_countRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_store_job_status_countRequest get_store_job_status_countRequest;
        
        public get_store_job_status_countRequest1() {
        }
        
        public get_store_job_status_countRequest1(KDJobManagement.get_store_job_status_countRequest get_store_job_status_countRequest) {
            this.get_store_job_status_countRequest = get_store_job_status_countRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_countResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_store_job_status_countResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_store_job_status_countResponse get_store_job_status_countResponse;
        
        public get_store_job_status_countResponse1() {
        }
        
        public get_store_job_status_countResponse1(KDJobManagement.get_store_job_status_countResponse get_store_job_status_countResponse) {
            this.get_store_job_status_countResponse = get_store_job_status_countResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_store_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_store_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_store_job_status_enumerationRequest create_store_job_status_enumerationRequest;
        
        public create_store_job_status_enumerationRequest1() {
        }
        
        public create_store_job_status_enumerationRequest1(KDJobManagement.create_store_job_status_enumerationRequest create_store_job_status_enumerationRequest) {
            this.create_store_job_status_enumerationRequest = create_store_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_store_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_store_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_store_job_status_enumerationResponse create_store_job_status_enumerationResponse;
        
        public create_store_job_status_enumerationResponse1() {
        }
        
        public create_store_job_status_enumerationResponse1(KDJobManagement.create_store_job_status_enumerationResponse create_store_job_status_enumerationResponse) {
            this.create_store_job_status_enumerationResponse = create_store_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_listRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_store_job_status_listRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_store_job_status_listRequest get_store_job_status_listRequest;
        
        public get_store_job_status_listRequest1() {
        }
        
        public get_store_job_status_listRequest1(KDJobManagement.get_store_job_status_listRequest get_store_job_status_listRequest) {
            this.get_store_job_status_listRequest = get_store_job_status_listRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_store_job_status_listResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_store_job_status_listResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_store_job_status_listResponse get_store_job_status_listResponse;
        
        public get_store_job_status_listResponse1() {
        }
        
        public get_store_job_status_listResponse1(KDJobManagement.get_store_job_status_listResponse get_store_job_status_listResponse) {
            this.get_store_job_status_listResponse = get_store_job_status_listResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_store_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_store_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_store_job_status_enumerationRequest destroy_store_job_status_enumerationRequest;
        
        public destroy_store_job_status_enumerationRequest1() {
        }
        
        public destroy_store_job_status_enumerationRequest1(KDJobManagement.destroy_store_job_status_enumerationRequest destroy_store_job_status_enumerationRequest) {
            this.destroy_store_job_status_enumerationRequest = destroy_store_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_store_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_store_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_store_job_status_enumerationResponse destroy_store_job_status_enumerationResponse;
        
        public destroy_store_job_status_enumerationResponse1() {
        }
        
        public destroy_store_job_status_enumerationResponse1(KDJobManagement.destroy_store_job_status_enumerationResponse destroy_store_job_status_enumerationResponse) {
            this.destroy_store_job_status_enumerationResponse = destroy_store_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_store_job_status_information_by_job_idRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_store_job_status_information_by_job_idRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_store_job_status_information_by_job_idRequest search_store_job_status_information_by_job_idRequest;
        
        public search_store_job_status_information_by_job_idRequest1() {
        }
        
        public search_store_job_status_information_by_job_idRequest1(KDJobManagement.search_store_job_status_information_by_job_idRequest search_store_job_status_information_by_job_idRequest) {
            this.search_store_job_status_information_by_job_idRequest = search_store_job_status_information_by_job_idRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_store_job_status_information_by_job_idResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_store_job_status_information_by_job_idResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_store_job_status_information_by_job_idResponse search_store_job_status_information_by_job_idResponse;
        
        public search_store_job_status_information_by_job_idResponse1() {
        }
        
        public search_store_job_status_information_by_job_idResponse1(KDJobManagement.search_store_job_status_information_by_job_idResponse search_store_job_status_information_by_job_idResponse) {
            this.search_store_job_status_information_by_job_idResponse = search_store_job_status_information_by_job_idResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_countRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_reservation_job_status_countRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_reservation_job_status_countRequest get_reservation_job_status_countRequest;
        
        public get_reservation_job_status_countRequest1() {
        }
        
        public get_reservation_job_status_countRequest1(KDJobManagement.get_reservation_job_status_countRequest get_reservation_job_status_countRequest) {
            this.get_reservation_job_status_countRequest = get_reservation_job_status_countRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_countResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_reservation_job_status_countResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_reservation_job_status_countResponse get_reservation_job_status_countResponse;
        
        public get_reservation_job_status_countResponse1() {
        }
        
        public get_reservation_job_status_countResponse1(KDJobManagement.get_reservation_job_status_countResponse get_reservation_job_status_countResponse) {
            this.get_reservation_job_status_countResponse = get_reservation_job_status_countResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_reservation_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_reservation_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_reservation_job_status_enumerationRequest create_reservation_job_status_enumerationRequest;
        
        public create_reservation_job_status_enumerationRequest1() {
        }
        
        public create_reservation_job_status_enumerationRequest1(KDJobManagement.create_reservation_job_status_enumerationRequest create_reservation_job_status_enumerationRequest) {
            this.create_reservation_job_status_enumerationRequest = create_reservation_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class create_reservation_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class create_reservation_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.create_reservation_job_status_enumerationResponse create_reservation_job_status_enumerationResponse;
        
        public create_reservation_job_status_enumerationResponse1() {
        }
        
        public create_reservation_job_status_enumerationResponse1(KDJobManagement.create_reservation_job_status_enumerationResponse create_reservation_job_status_enumerationResponse) {
            this.create_reservation_job_status_enumerationResponse = create_reservation_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_listRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_reservation_job_status_listRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_reservation_job_status_listRequest get_reservation_job_status_listRequest;
        
        public get_reservation_job_status_listRequest1() {
        }
        
        public get_reservation_job_status_listRequest1(KDJobManagement.get_reservation_job_status_listRequest get_reservation_job_status_listRequest) {
            this.get_reservation_job_status_listRequest = get_reservation_job_status_listRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_reservation_job_status_listResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_reservation_job_status_listResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_reservation_job_status_listResponse get_reservation_job_status_listResponse;
        
        public get_reservation_job_status_listResponse1() {
        }
        
        public get_reservation_job_status_listResponse1(KDJobManagement.get_reservation_job_status_listResponse get_reservation_job_status_listResponse) {
            this.get_reservation_job_status_listResponse = get_reservation_job_status_listResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_reservation_job_status_enumerationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_reservation_job_status_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_reservation_job_status_enumerationRequest destroy_reservation_job_status_enumerationRequest;
        
        public destroy_reservation_job_status_enumerationRequest1() {
        }
        
        public destroy_reservation_job_status_enumerationRequest1(KDJobManagement.destroy_reservation_job_status_enumerationRequest destroy_reservation_job_status_enumerationRequest) {
            this.destroy_reservation_job_status_enumerationRequest = destroy_reservation_job_status_enumerationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class destroy_reservation_job_status_enumerationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class destroy_reservation_job_status_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.destroy_reservation_job_status_enumerationResponse destroy_reservation_job_status_enumerationResponse;
        
        public destroy_reservation_job_status_enumerationResponse1() {
        }
        
        public destroy_reservation_job_status_enumerationResponse1(KDJobManagement.destroy_reservation_job_status_enumerationResponse destroy_reservation_job_status_enumerationResponse) {
            this.destroy_reservation_job_status_enumerationResponse = destroy_reservation_job_status_enumerationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_reservation_job_status_information_by_job_idRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_reservation_job_status_information_by_job_idRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_reservation_job_status_information_by_job_idRequest search_reservation_job_status_information_by_job_idRequest;
        
        public search_reservation_job_status_information_by_job_idRequest1() {
        }
        
        public search_reservation_job_status_information_by_job_idRequest1(KDJobManagement.search_reservation_job_status_information_by_job_idRequest search_reservation_job_status_information_by_job_idRequest) {
            this.search_reservation_job_status_information_by_job_idRequest = search_reservation_job_status_information_by_job_idRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class search_reservation_job_status_information_by_job_idResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class search_reservation_job_status_information_by_job_idResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.search_reservation_job_status_information_by_job_idResponse search_reservation_job_status_information_by_job_idResponse;
        
        public search_reservation_job_status_information_by_job_idResponse1() {
        }
        
        public search_reservation_job_status_information_by_job_idResponse1(KDJobManagement.search_reservation_job_status_information_by_job_idResponse search_reservation_job_status_information_by_job_idResponse) {
            this.search_reservation_job_status_information_by_job_idResponse = search_reservation_job_status_information_by_job_idResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class cancel_jobRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class cancel_jobRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.cancel_jobRequest cancel_jobRequest;
        
        public cancel_jobRequest1() {
        }
        
        public cancel_jobRequest1(KDJobManagement.cancel_jobRequest cancel_jobRequest) {
            this.cancel_jobRequest = cancel_jobRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class cancel_jobResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class cancel_jobResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.cancel_jobResponse cancel_jobResponse;
        
        public cancel_jobResponse1() {
        }
        
        public cancel_jobResponse1(KDJobManagement.cancel_jobResponse cancel_jobResponse) {
            this.cancel_jobResponse = cancel_jobResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class execute_reservation_jobRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class execute_reservation_jobRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.execute_reservation_jobRequest execute_reservation_jobRequest;
        
        public execute_reservation_jobRequest1() {
        }
        
        public execute_reservation_jobRequest1(KDJobManagement.execute_reservation_jobRequest execute_reservation_jobRequest) {
            this.execute_reservation_jobRequest = execute_reservation_jobRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class execute_reservation_jobResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class execute_reservation_jobResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.execute_reservation_jobResponse execute_reservation_jobResponse;
        
        public execute_reservation_jobResponse1() {
        }
        
        public execute_reservation_jobResponse1(KDJobManagement.execute_reservation_jobResponse execute_reservation_jobResponse) {
            this.execute_reservation_jobResponse = execute_reservation_jobResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_sending_addressRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_sending_addressRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_sending_addressRequest get_sending_addressRequest;
        
        public get_sending_addressRequest1() {
        }
        
        public get_sending_addressRequest1(KDJobManagement.get_sending_addressRequest get_sending_addressRequest) {
            this.get_sending_addressRequest = get_sending_addressRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class get_sending_addressResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_sending_addressResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.get_sending_addressResponse get_sending_addressResponse;
        
        public get_sending_addressResponse1() {
        }
        
        public get_sending_addressResponse1(KDJobManagement.get_sending_addressResponse get_sending_addressResponse) {
            this.get_sending_addressResponse = get_sending_addressResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class change_sending_addressRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class change_sending_addressRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.change_sending_addressRequest change_sending_addressRequest;
        
        public change_sending_addressRequest1() {
        }
        
        public change_sending_addressRequest1(KDJobManagement.change_sending_addressRequest change_sending_addressRequest) {
            this.change_sending_addressRequest = change_sending_addressRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class change_sending_addressResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class change_sending_addressResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.change_sending_addressResponse change_sending_addressResponse;
        
        public change_sending_addressResponse1() {
        }
        
        public change_sending_addressResponse1(KDJobManagement.change_sending_addressResponse change_sending_addressResponse) {
            this.change_sending_addressResponse = change_sending_addressResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class change_number_of_copiesRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class change_number_of_copiesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.change_number_of_copiesRequest change_number_of_copiesRequest;
        
        public change_number_of_copiesRequest1() {
        }
        
        public change_number_of_copiesRequest1(KDJobManagement.change_number_of_copiesRequest change_number_of_copiesRequest) {
            this.change_number_of_copiesRequest = change_number_of_copiesRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class change_number_of_copiesResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.change_number_of_copiesResponse change_number_of_copiesResponse;
        
        public change_number_of_copiesResponse1() {
        }
        
        public change_number_of_copiesResponse1(KDJobManagement.change_number_of_copiesResponse change_number_of_copiesResponse) {
            this.change_number_of_copiesResponse = change_number_of_copiesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class increase_job_priorityRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.increase_job_priorityRequest increase_job_priorityRequest;
        
        public increase_job_priorityRequest1() {
        }
        
        public increase_job_priorityRequest1(KDJobManagement.increase_job_priorityRequest increase_job_priorityRequest) {
            this.increase_job_priorityRequest = increase_job_priorityRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class increase_job_priorityResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.increase_job_priorityResponse increase_job_priorityResponse;
        
        public increase_job_priorityResponse1() {
        }
        
        public increase_job_priorityResponse1(KDJobManagement.increase_job_priorityResponse increase_job_priorityResponse) {
            this.increase_job_priorityResponse = increase_job_priorityResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class interrupt_print_jobRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.interrupt_print_jobRequest interrupt_print_jobRequest;
        
        public interrupt_print_jobRequest1() {
        }
        
        public interrupt_print_jobRequest1(KDJobManagement.interrupt_print_jobRequest interrupt_print_jobRequest) {
            this.interrupt_print_jobRequest = interrupt_print_jobRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class interrupt_print_jobResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.interrupt_print_jobResponse interrupt_print_jobResponse;
        
        public interrupt_print_jobResponse1() {
        }
        
        public interrupt_print_jobResponse1(KDJobManagement.interrupt_print_jobResponse interrupt_print_jobResponse) {
            this.interrupt_print_jobResponse = interrupt_print_jobResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class JOB_STATUS_INFORMATION_EVENT_ENTRY {
        
        private IDENTIFICATION_INFORMATION_ENTRY identification_informationField;
        
        private JOB_STATUS_ENTRY job_statusField;
        
        private OPTIONAL_INFORMATION_STATUS_ENTRY optional_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IDENTIFICATION_INFORMATION_ENTRY identification_information {
            get {
                return this.identification_informationField;
            }
            set {
                this.identification_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public JOB_STATUS_ENTRY job_status {
            get {
                return this.job_statusField;
            }
            set {
                this.job_statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public OPTIONAL_INFORMATION_STATUS_ENTRY optional_information {
            get {
                return this.optional_informationField;
            }
            set {
                this.optional_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class IDENTIFICATION_INFORMATION_ENTRY {
        
        private string serial_numberField;
        
        private string job_reference_idField;
        
        private uint job_numberField;
        
        private string job_nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serial_number {
            get {
                return this.serial_numberField;
            }
            set {
                this.serial_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string job_reference_id {
            get {
                return this.job_reference_idField;
            }
            set {
                this.job_reference_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint job_number {
            get {
                return this.job_numberField;
            }
            set {
                this.job_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class JOB_STATUS_ENTRY {
        
        private string statusField;
        
        private string complete_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string complete_information {
            get {
                return this.complete_informationField;
            }
            set {
                this.complete_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management")]
    public class OPTIONAL_INFORMATION_STATUS_ENTRY {
        
        private int printed_pagesField;
        
        private bool printed_pagesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int printed_pages {
            get {
                return this.printed_pagesField;
            }
            set {
                this.printed_pagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printed_pagesSpecified {
            get {
                return this.printed_pagesFieldSpecified;
            }
            set {
                this.printed_pagesFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class job_status_informationEvent1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/job/job_management", Order=0)]
        public KDJobManagement.job_status_informationEvent job_status_informationEvent;
        
        public job_status_informationEvent1() {
        }
        
        public job_status_informationEvent1(KDJobManagement.job_status_informationEvent job_status_informationEvent) {
            this.job_status_informationEvent = job_status_informationEvent;
        }
    }
}
