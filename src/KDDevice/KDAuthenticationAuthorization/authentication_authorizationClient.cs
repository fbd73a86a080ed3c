#pragma warning disable 1591

namespace KDAuthenticationAuthorization {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class get_authentication_statusRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class get_authentication_statusResponse {
        
        private string authentication_methodField;
        
        private string resultField;
        
        private PASSWORD_POLICY_ENTRY password_policyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PASSWORD_POLICY_ENTRY password_policy {
            get {
                return this.password_policyField;
            }
            set {
                this.password_policyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_authentication_statusRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_authentication_statusRequest get_authentication_statusRequest;
        
        public get_authentication_statusRequest1() {
        }
        
        public get_authentication_statusRequest1(KDAuthenticationAuthorization.get_authentication_statusRequest get_authentication_statusRequest) {
            this.get_authentication_statusRequest = get_authentication_statusRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_authentication_statusResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_authentication_statusResponse get_authentication_statusResponse;
        
        public get_authentication_statusResponse1() {
        }
        
        public get_authentication_statusResponse1(KDAuthenticationAuthorization.get_authentication_statusResponse get_authentication_statusResponse) {
            this.get_authentication_statusResponse = get_authentication_statusResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class get_user_informationRequest {
        
        private USERTOKEN_ENTRY usertokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class get_user_informationResponse {
        
        private USER_INFORMATION_ENTRY user_informationField;
        
        private string resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public USER_INFORMATION_ENTRY user_information {
            get {
                return this.user_informationField;
            }
            set {
                this.user_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_user_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_user_informationRequest get_user_informationRequest;
        
        public get_user_informationRequest1() {
        }
        
        public get_user_informationRequest1(KDAuthenticationAuthorization.get_user_informationRequest get_user_informationRequest) {
            this.get_user_informationRequest = get_user_informationRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_user_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_user_informationResponse get_user_informationResponse;
        
        public get_user_informationResponse1() {
        }
        
        public get_user_informationResponse1(KDAuthenticationAuthorization.get_user_informationResponse get_user_informationResponse) {
            this.get_user_informationResponse = get_user_informationResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class authentication_authorizationClient : System.ServiceModel.ClientBase<KDAuthenticationAuthorization.authentication_authorization>, KDAuthenticationAuthorization.authentication_authorization {
        
        public authentication_authorizationClient() {
        }
        
        public authentication_authorizationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public authentication_authorizationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public authentication_authorizationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public authentication_authorizationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDAuthenticationAuthorization.get_service_informationResponse1 KDAuthenticationAuthorization.authentication_authorization.get_service_information(KDAuthenticationAuthorization.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDAuthenticationAuthorization.get_service_informationResponse get_service_information(KDAuthenticationAuthorization.get_service_informationRequest get_service_informationRequest) {
            KDAuthenticationAuthorization.get_service_informationRequest1 inValue = new KDAuthenticationAuthorization.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDAuthenticationAuthorization.get_service_informationResponse1 retVal = ((KDAuthenticationAuthorization.authentication_authorization)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDAuthenticationAuthorization.login_systemResponse1 KDAuthenticationAuthorization.authentication_authorization.login_system(KDAuthenticationAuthorization.login_systemRequest1 request) {
            return base.Channel.login_system(request);
        }
        
        public KDAuthenticationAuthorization.login_systemResponse login_system(KDAuthenticationAuthorization.login_systemRequest login_systemRequest) {
            KDAuthenticationAuthorization.login_systemRequest1 inValue = new KDAuthenticationAuthorization.login_systemRequest1();
            inValue.login_systemRequest = login_systemRequest;
            KDAuthenticationAuthorization.login_systemResponse1 retVal = ((KDAuthenticationAuthorization.authentication_authorization)(this)).login_system(inValue);
            return retVal.login_systemResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDAuthenticationAuthorization.logout_systemResponse1 KDAuthenticationAuthorization.authentication_authorization.logout_system(KDAuthenticationAuthorization.logout_systemRequest1 request) {
            return base.Channel.logout_system(request);
        }
        
        public KDAuthenticationAuthorization.logout_systemResponse logout_system(KDAuthenticationAuthorization.logout_systemRequest logout_systemRequest) {
            KDAuthenticationAuthorization.logout_systemRequest1 inValue = new KDAuthenticationAuthorization.logout_systemRequest1();
            inValue.logout_systemRequest = logout_systemRequest;
            KDAuthenticationAuthorization.logout_systemResponse1 retVal = ((KDAuthenticationAuthorization.authentication_authorization)(this)).logout_system(inValue);
            return retVal.logout_systemResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDAuthenticationAuthorization.get_authentication_statusResponse1 KDAuthenticationAuthorization.authentication_authorization.get_authentication_status(KDAuthenticationAuthorization.get_authentication_statusRequest1 request) {
            return base.Channel.get_authentication_status(request);
        }
        
        public KDAuthenticationAuthorization.get_authentication_statusResponse get_authentication_status(KDAuthenticationAuthorization.get_authentication_statusRequest get_authentication_statusRequest) {
            KDAuthenticationAuthorization.get_authentication_statusRequest1 inValue = new KDAuthenticationAuthorization.get_authentication_statusRequest1();
            inValue.get_authentication_statusRequest = get_authentication_statusRequest;
            KDAuthenticationAuthorization.get_authentication_statusResponse1 retVal = ((KDAuthenticationAuthorization.authentication_authorization)(this)).get_authentication_status(inValue);
            return retVal.get_authentication_statusResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDAuthenticationAuthorization.get_user_informationResponse1 KDAuthenticationAuthorization.authentication_authorization.get_user_information(KDAuthenticationAuthorization.get_user_informationRequest1 request) {
            return base.Channel.get_user_information(request);
        }
        
        public KDAuthenticationAuthorization.get_user_informationResponse get_user_information(KDAuthenticationAuthorization.get_user_informationRequest get_user_informationRequest) {
            KDAuthenticationAuthorization.get_user_informationRequest1 inValue = new KDAuthenticationAuthorization.get_user_informationRequest1();
            inValue.get_user_informationRequest = get_user_informationRequest;
            KDAuthenticationAuthorization.get_user_informationResponse1 retVal = ((KDAuthenticationAuthorization.authentication_authorization)(this)).get_user_information(inValue);
            return retVal.get_user_informationResponse;
        }
    }
}
#pragma warning restore 1591
