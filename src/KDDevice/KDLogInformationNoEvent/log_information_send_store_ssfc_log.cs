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
    public class get_send_job_log_listResponse {
        
        private string resultField;
        
        private SEND_JOB_LOG_ENTRY[] job_logField;
        
        [XmlElement(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [XmlElement("job_log", Order=1)]
        public SEND_JOB_LOG_ENTRY[] job_log {
            get {
                return this.job_logField;
            }
            set {
                this.job_logField = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_send_job_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_send_job_log_listRequest get_send_job_log_listRequest;
        
        public get_send_job_log_listRequest1() {
        }
        
        public get_send_job_log_listRequest1(get_send_job_log_listRequest get_send_job_log_listRequest) {
            this.get_send_job_log_listRequest = get_send_job_log_listRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_send_job_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_send_job_log_listResponse get_send_job_log_listResponse;
        
        public get_send_job_log_listResponse1() {
        }
        
        public get_send_job_log_listResponse1(get_send_job_log_listResponse get_send_job_log_listResponse) {
            this.get_send_job_log_listResponse = get_send_job_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_send_job_log_enumerationRequest {
        
        private int enumerationField;
        
        [XmlElement(Order=0)]
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_send_job_log_enumerationResponse {
        
        private string resultField;
        
        [XmlElement(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_send_job_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_send_job_log_enumerationRequest destroy_send_job_log_enumerationRequest;
        
        public destroy_send_job_log_enumerationRequest1() {
        }
        
        public destroy_send_job_log_enumerationRequest1(destroy_send_job_log_enumerationRequest destroy_send_job_log_enumerationRequest) {
            this.destroy_send_job_log_enumerationRequest = destroy_send_job_log_enumerationRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_send_job_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_send_job_log_enumerationResponse destroy_send_job_log_enumerationResponse;
        
        public destroy_send_job_log_enumerationResponse1() {
        }
        
        public destroy_send_job_log_enumerationResponse1(destroy_send_job_log_enumerationResponse destroy_send_job_log_enumerationResponse) {
            this.destroy_send_job_log_enumerationResponse = destroy_send_job_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_store_job_log_countRequest {
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_store_job_log_countResponse {
        
        private string resultField;
        
        private int countField;
        
        private bool countFieldSpecified;
        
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
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore()]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_store_job_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_store_job_log_countRequest get_store_job_log_countRequest;
        
        public get_store_job_log_countRequest1() {
        }
        
        public get_store_job_log_countRequest1(get_store_job_log_countRequest get_store_job_log_countRequest) {
            this.get_store_job_log_countRequest = get_store_job_log_countRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_store_job_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_store_job_log_countResponse get_store_job_log_countResponse;
        
        public get_store_job_log_countResponse1() {
        }
        
        public get_store_job_log_countResponse1(get_store_job_log_countResponse get_store_job_log_countResponse) {
            this.get_store_job_log_countResponse = get_store_job_log_countResponse;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_store_job_log_by_job_numberRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_store_job_log_by_job_numberRequest search_store_job_log_by_job_numberRequest;
        
        public search_store_job_log_by_job_numberRequest1() {
        }
        
        public search_store_job_log_by_job_numberRequest1(search_store_job_log_by_job_numberRequest search_store_job_log_by_job_numberRequest) {
            this.search_store_job_log_by_job_numberRequest = search_store_job_log_by_job_numberRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_store_job_log_enumerationRequest {
        
        private int numberField;
        
        [XmlElement(Order=0)]
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_store_job_log_enumerationResponse {
        
        private string resultField;
        
        private int enumerationField;
        
        private bool enumerationFieldSpecified;
        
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
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enumerationSpecified {
            get {
                return this.enumerationFieldSpecified;
            }
            set {
                this.enumerationFieldSpecified = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_store_job_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_store_job_log_enumerationRequest create_store_job_log_enumerationRequest;
        
        public create_store_job_log_enumerationRequest1() {
        }
        
        public create_store_job_log_enumerationRequest1(create_store_job_log_enumerationRequest create_store_job_log_enumerationRequest) {
            this.create_store_job_log_enumerationRequest = create_store_job_log_enumerationRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_store_job_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_store_job_log_enumerationResponse create_store_job_log_enumerationResponse;
        
        public create_store_job_log_enumerationResponse1() {
        }
        
        public create_store_job_log_enumerationResponse1(create_store_job_log_enumerationResponse create_store_job_log_enumerationResponse) {
            this.create_store_job_log_enumerationResponse = create_store_job_log_enumerationResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_store_job_log_listRequest {
        
        private int enumerationField;
        
        [XmlElement(Order=0)]
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_store_job_log_listResponse {
        
        private string resultField;
        
        private STORE_JOB_LOG_ENTRY[] job_logField;
        
        [XmlElement(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [XmlElement("job_log", Order=1)]
        public STORE_JOB_LOG_ENTRY[] job_log {
            get {
                return this.job_logField;
            }
            set {
                this.job_logField = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_store_job_log_listRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_store_job_log_listRequest get_store_job_log_listRequest;
        
        public get_store_job_log_listRequest1() {
        }
        
        public get_store_job_log_listRequest1(get_store_job_log_listRequest get_store_job_log_listRequest) {
            this.get_store_job_log_listRequest = get_store_job_log_listRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_store_job_log_listResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_store_job_log_listResponse get_store_job_log_listResponse;
        
        public get_store_job_log_listResponse1() {
        }
        
        public get_store_job_log_listResponse1(get_store_job_log_listResponse get_store_job_log_listResponse) {
            this.get_store_job_log_listResponse = get_store_job_log_listResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_store_job_log_enumerationRequest {
        
        private int enumerationField;
        
        [XmlElement(Order=0)]
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class destroy_store_job_log_enumerationResponse {
        
        private string resultField;
        
        [XmlElement(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_store_job_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_store_job_log_enumerationRequest destroy_store_job_log_enumerationRequest;
        
        public destroy_store_job_log_enumerationRequest1() {
        }
        
        public destroy_store_job_log_enumerationRequest1(destroy_store_job_log_enumerationRequest destroy_store_job_log_enumerationRequest) {
            this.destroy_store_job_log_enumerationRequest = destroy_store_job_log_enumerationRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class destroy_store_job_log_enumerationResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public destroy_store_job_log_enumerationResponse destroy_store_job_log_enumerationResponse;
        
        public destroy_store_job_log_enumerationResponse1() {
        }
        
        public destroy_store_job_log_enumerationResponse1(destroy_store_job_log_enumerationResponse destroy_store_job_log_enumerationResponse) {
            this.destroy_store_job_log_enumerationResponse = destroy_store_job_log_enumerationResponse;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class search_job_log_by_reference_idRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public search_job_log_by_reference_idRequest search_job_log_by_reference_idRequest;
        
        public search_job_log_by_reference_idRequest1() {
        }
        
        public search_job_log_by_reference_idRequest1(search_job_log_by_reference_idRequest search_job_log_by_reference_idRequest) {
            this.search_job_log_by_reference_idRequest = search_job_log_by_reference_idRequest;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_ssfc_log_countRequest {
        
        private string categoryField;
        
        [XmlElement(Order=0)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class get_ssfc_log_countResponse {
        
        private string resultField;
        
        private int countField;
        
        private bool countFieldSpecified;
        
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
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore()]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_ssfc_log_countRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_ssfc_log_countRequest get_ssfc_log_countRequest;
        
        public get_ssfc_log_countRequest1() {
        }
        
        public get_ssfc_log_countRequest1(get_ssfc_log_countRequest get_ssfc_log_countRequest) {
            this.get_ssfc_log_countRequest = get_ssfc_log_countRequest;
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class get_ssfc_log_countResponse1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public get_ssfc_log_countResponse get_ssfc_log_countResponse;
        
        public get_ssfc_log_countResponse1() {
        }
        
        public get_ssfc_log_countResponse1(get_ssfc_log_countResponse get_ssfc_log_countResponse) {
            this.get_ssfc_log_countResponse = get_ssfc_log_countResponse;
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_ssfc_log_enumerationRequest {
        
        private string categoryField;
        
        private int numberField;
        
        [XmlElement(Order=0)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public class create_ssfc_log_enumerationResponse {
        
        private string resultField;
        
        private int enumerationField;
        
        private bool enumerationFieldSpecified;
        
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
        public int enumeration {
            get {
                return this.enumerationField;
            }
            set {
                this.enumerationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enumerationSpecified {
            get {
                return this.enumerationFieldSpecified;
            }
            set {
                this.enumerationFieldSpecified = value;
            }
        }
    }
    
    [MessageContract(IsWrapped=false)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class create_ssfc_log_enumerationRequest1 {
        
        [MessageBodyMember(Namespace="http://www.cydalio.com/ws/km-wsdl/log/log_information", Order=0)]
        public create_ssfc_log_enumerationRequest create_ssfc_log_enumerationRequest;
        
        public create_ssfc_log_enumerationRequest1() {
        }
        
        public create_ssfc_log_enumerationRequest1(create_ssfc_log_enumerationRequest create_ssfc_log_enumerationRequest) {
            this.create_ssfc_log_enumerationRequest = create_ssfc_log_enumerationRequest;
        }
    }
}
