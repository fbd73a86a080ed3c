namespace KDDeviceInformation {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", ConfigurationName="device_information")]
    public interface device_information {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/information/device_information/get_service_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDDeviceInformation.get_service_informationResponse1 get_service_information(KDDeviceInformation.get_service_informationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/information/device_information/get_device_identification_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDDeviceInformation.get_device_identification_informationResponse1 get_device_identification_information(KDDeviceInformation.get_device_identification_informationRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/information/device_information/get_device_constitution_information", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        KDDeviceInformation.get_device_constitution_informationResponse1 get_device_constitution_information(KDDeviceInformation.get_device_constitution_informationRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_service_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDDeviceInformation.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_service_informationResponse {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDDeviceInformation.get_service_informationResponse get_service_informationResponse) {
            this.get_service_informationResponse = get_service_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_device_identification_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_device_identification_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_device_identification_informationRequest get_device_identification_informationRequest;
        
        public get_device_identification_informationRequest1() {
        }
        
        public get_device_identification_informationRequest1(KDDeviceInformation.get_device_identification_informationRequest get_device_identification_informationRequest) {
            this.get_device_identification_informationRequest = get_device_identification_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_device_identification_informationResponse {
        
        private string resultField;
        
        private IDENTIFICATION_INFORMATION_ENTRY informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IDENTIFICATION_INFORMATION_ENTRY information {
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
    public class get_device_identification_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_device_identification_informationResponse get_device_identification_informationResponse;
        
        public get_device_identification_informationResponse1() {
        }
        
        public get_device_identification_informationResponse1(KDDeviceInformation.get_device_identification_informationResponse get_device_identification_informationResponse) {
            this.get_device_identification_informationResponse = get_device_identification_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_device_constitution_informationRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class get_device_constitution_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_device_constitution_informationRequest get_device_constitution_informationRequest;
        
        public get_device_constitution_informationRequest1() {
        }
        
        public get_device_constitution_informationRequest1(KDDeviceInformation.get_device_constitution_informationRequest get_device_constitution_informationRequest) {
            this.get_device_constitution_informationRequest = get_device_constitution_informationRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class get_device_constitution_informationResponse {
        
        private string resultField;
        
        private CONSTITUTION_INFORMATION_ENTRY informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CONSTITUTION_INFORMATION_ENTRY information {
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
    public class get_device_constitution_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", Order=0)]
        public KDDeviceInformation.get_device_constitution_informationResponse get_device_constitution_informationResponse;
        
        public get_device_constitution_informationResponse1() {
        }
        
        public get_device_constitution_informationResponse1(KDDeviceInformation.get_device_constitution_informationResponse get_device_constitution_informationResponse) {
            this.get_device_constitution_informationResponse = get_device_constitution_informationResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class IDENTIFICATION_INFORMATION_ENTRY {
        
        private PRODUCT_NAME_ENTRY product_nameField;
        
        private UNIQUE_INFORMATION_ENTRY unique_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PRODUCT_NAME_ENTRY product_name {
            get {
                return this.product_nameField;
            }
            set {
                this.product_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public UNIQUE_INFORMATION_ENTRY unique_information {
            get {
                return this.unique_informationField;
            }
            set {
                this.unique_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class PRODUCT_NAME_ENTRY {
        
        private string nameField;
        
        private string absolute_nameField;
        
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
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class UNIQUE_INFORMATION_ENTRY {
        
        private string serial_numberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serial_number {
            get {
                return this.serial_numberField;
            }
            set {
                this.serial_numberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class CONSTITUTION_INFORMATION_ENTRY {
        
        private INPUT_INFORMATION_ENTRY[] input_informationField;
        
        private OUTPUT_INFORMATION_ENTRY output_informationField;
        
        private SCANNER_INFORMATION_ENTRY[] scanner_informationField;
        
        private TONER_INFORMATION_ENTRY[] toner_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute("input_information", Order=0)]
        public INPUT_INFORMATION_ENTRY[] input_information {
            get {
                return this.input_informationField;
            }
            set {
                this.input_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public OUTPUT_INFORMATION_ENTRY output_information {
            get {
                return this.output_informationField;
            }
            set {
                this.output_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scanner_information", Order=2)]
        public SCANNER_INFORMATION_ENTRY[] scanner_information {
            get {
                return this.scanner_informationField;
            }
            set {
                this.scanner_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("toner_information", Order=3)]
        public TONER_INFORMATION_ENTRY[] toner_information {
            get {
                return this.toner_informationField;
            }
            set {
                this.toner_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class INPUT_INFORMATION_ENTRY {
        
        private string nameField;
        
        private string absolute_nameField;
        
        private string media_sizeField;
        
        private string media_typeField;
        
        private int max_capacityField;
        
        private bool max_capacityFieldSpecified;
        
        private PAPER_REMAIN_ENTRY remainField;
        
        private string disable_statusField;
        
        private string open_close_statusField;
        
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
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string media_size {
            get {
                return this.media_sizeField;
            }
            set {
                this.media_sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string media_type {
            get {
                return this.media_typeField;
            }
            set {
                this.media_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int max_capacity {
            get {
                return this.max_capacityField;
            }
            set {
                this.max_capacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_capacitySpecified {
            get {
                return this.max_capacityFieldSpecified;
            }
            set {
                this.max_capacityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PAPER_REMAIN_ENTRY remain {
            get {
                return this.remainField;
            }
            set {
                this.remainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string disable_status {
            get {
                return this.disable_statusField;
            }
            set {
                this.disable_statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string open_close_status {
            get {
                return this.open_close_statusField;
            }
            set {
                this.open_close_statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class OUTPUT_INFORMATION_ENTRY {
        
        private OPTION_UNIT_INFORMATION_ENTRY[] output_option_unit_informationField;
        
        [System.Xml.Serialization.XmlElementAttribute("output_option_unit_information", Order=0)]
        public OPTION_UNIT_INFORMATION_ENTRY[] output_option_unit_information {
            get {
                return this.output_option_unit_informationField;
            }
            set {
                this.output_option_unit_informationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class OPTION_UNIT_INFORMATION_ENTRY {
        
        private string nameField;
        
        private string absolute_nameField;
        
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
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class SCANNER_INFORMATION_ENTRY {
        
        private string nameField;
        
        private string absolute_nameField;
        
        private int max_capacityField;
        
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
        public string absolute_name {
            get {
                return this.absolute_nameField;
            }
            set {
                this.absolute_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int max_capacity {
            get {
                return this.max_capacityField;
            }
            set {
                this.max_capacityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class TONER_INFORMATION_ENTRY {
        
        private string typeField;
        
        private string nameField;
        
        private TONER_STATUS_ENTRY statusField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TONER_STATUS_ENTRY status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information")]
    public class TONER_STATUS_ENTRY {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("exist", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("level", typeof(int), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("waste_toner_status", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/information/device_information", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        exist,
        
        level,
        
        waste_toner_status,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class device_informationClient : System.ServiceModel.ClientBase<KDDeviceInformation.device_information>, KDDeviceInformation.device_information {
        
        public device_informationClient() {
        }
        
        public device_informationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public device_informationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public device_informationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public device_informationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceInformation.get_service_informationResponse1 KDDeviceInformation.device_information.get_service_information(KDDeviceInformation.get_service_informationRequest1 request) {
            return base.Channel.get_service_information(request);
        }
        
        public KDDeviceInformation.get_service_informationResponse get_service_information(KDDeviceInformation.get_service_informationRequest get_service_informationRequest) {
            KDDeviceInformation.get_service_informationRequest1 inValue = new KDDeviceInformation.get_service_informationRequest1();
            inValue.get_service_informationRequest = get_service_informationRequest;
            KDDeviceInformation.get_service_informationResponse1 retVal = ((KDDeviceInformation.device_information)(this)).get_service_information(inValue);
            return retVal.get_service_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceInformation.get_device_identification_informationResponse1 KDDeviceInformation.device_information.get_device_identification_information(KDDeviceInformation.get_device_identification_informationRequest1 request) {
            return base.Channel.get_device_identification_information(request);
        }
        
        public KDDeviceInformation.get_device_identification_informationResponse get_device_identification_information(KDDeviceInformation.get_device_identification_informationRequest get_device_identification_informationRequest) {
            KDDeviceInformation.get_device_identification_informationRequest1 inValue = new KDDeviceInformation.get_device_identification_informationRequest1();
            inValue.get_device_identification_informationRequest = get_device_identification_informationRequest;
            KDDeviceInformation.get_device_identification_informationResponse1 retVal = ((KDDeviceInformation.device_information)(this)).get_device_identification_information(inValue);
            return retVal.get_device_identification_informationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        KDDeviceInformation.get_device_constitution_informationResponse1 KDDeviceInformation.device_information.get_device_constitution_information(KDDeviceInformation.get_device_constitution_informationRequest1 request) {
            return base.Channel.get_device_constitution_information(request);
        }
        
        public KDDeviceInformation.get_device_constitution_informationResponse get_device_constitution_information(KDDeviceInformation.get_device_constitution_informationRequest get_device_constitution_informationRequest) {
            KDDeviceInformation.get_device_constitution_informationRequest1 inValue = new KDDeviceInformation.get_device_constitution_informationRequest1();
            inValue.get_device_constitution_informationRequest = get_device_constitution_informationRequest;
            KDDeviceInformation.get_device_constitution_informationResponse1 retVal = ((KDDeviceInformation.device_information)(this)).get_device_constitution_information(inValue);
            return retVal.get_device_constitution_informationResponse;
        }
    }
}
