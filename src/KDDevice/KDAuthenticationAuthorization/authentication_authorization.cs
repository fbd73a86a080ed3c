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
    public class get_service_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDAuthenticationAuthorization.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class get_service_informationResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDAuthenticationAuthorization.get_service_informationResponse get_service_informationResponse) {
            this.get_service_informationResponse = get_service_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class login_systemRequest {
        
        private string useridField;
        
        private string passwordField;
        
        private string authentication_methodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string authentication_method {
            get {
                return this.authentication_methodField;
            }
            set {
                this.authentication_methodField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class login_systemRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.login_systemRequest login_systemRequest;
        
        public login_systemRequest1() {
        }
        
        public login_systemRequest1(KDAuthenticationAuthorization.login_systemRequest login_systemRequest) {
            this.login_systemRequest = login_systemRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class login_systemResponse {
        
        private USERTOKEN_ENTRY usertokenField;
        
        private string resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public USERTOKEN_ENTRY usertoken {
            get {
                return this.usertokenField;
            }
            set {
                this.usertokenField = value;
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
    public class login_systemResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.login_systemResponse login_systemResponse;
        
        public login_systemResponse1() {
        }
        
        public login_systemResponse1(KDAuthenticationAuthorization.login_systemResponse login_systemResponse) {
            this.login_systemResponse = login_systemResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class logout_systemRequest {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class logout_systemRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.logout_systemRequest logout_systemRequest;
        
        public logout_systemRequest1() {
        }
        
        public logout_systemRequest1(KDAuthenticationAuthorization.logout_systemRequest logout_systemRequest) {
            this.logout_systemRequest = logout_systemRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class logout_systemResponse {
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class logout_systemResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
            "on", Order=0)]
        public KDAuthenticationAuthorization.logout_systemResponse logout_systemResponse;
        
        public logout_systemResponse1() {
        }
        
        public logout_systemResponse1(KDAuthenticationAuthorization.logout_systemResponse logout_systemResponse) {
            this.logout_systemResponse = logout_systemResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class USERTOKEN_ENTRY {
        
        private string tokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class PASSWORD_POLICY_ENTRY {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorizati" +
        "on")]
    public class USER_INFORMATION_ENTRY {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization", ConfigurationName="authentication_authorization")]
    public interface authentication_authorization {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_service_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDAuthenticationAuthorization.get_service_informationResponse1 get_service_information(KDAuthenticationAuthorization.get_service_informationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/login_system", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDAuthenticationAuthorization.login_systemResponse1 login_system(KDAuthenticationAuthorization.login_systemRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/logout_system", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDAuthenticationAuthorization.logout_systemResponse1 logout_system(KDAuthenticationAuthorization.logout_systemRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_authentication_status", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDAuthenticationAuthorization.get_authentication_statusResponse1 get_authentication_status(KDAuthenticationAuthorization.get_authentication_statusRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.cydalio.com/ws/km-wsdl/security/authentication_authorization/get_user_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDAuthenticationAuthorization.get_user_informationResponse1 get_user_information(KDAuthenticationAuthorization.get_user_informationRequest1 request);
    }
}
#pragma warning restore 1591
