namespace KDLogInformationNoEvent {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class get_service_informationRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class SECURITY_COMMUNICATION_INSPECTION_LOG_ENTRY {
        private uint idField;
        
        private string communication_typeField;
        
        private DATE_TIME_ENTRY failure_timeField;
        
        private int failure_countField;
        
        private string ip_addressField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string communication_type {
            get {
                return this.communication_typeField;
            }
            set {
                this.communication_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DATE_TIME_ENTRY failure_time {
            get {
                return this.failure_timeField;
            }
            set {
                this.failure_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int failure_count {
            get {
                return this.failure_countField;
            }
            set {
                this.failure_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ip_address {
            get {
                return this.ip_addressField;
            }
            set {
                this.ip_addressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class DATE_TIME_ENTRY {
        private int secondField;
        
        private int minuteField;
        
        private int hourField;
        
        private int dayField;
        
        private int monthField;
        
        private int yearField;
        
        private int wdayField;
        
        private int ydayField;
        
        private int is_dstField;
        
        private int time_zoneField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int second {
            get {
                return this.secondField;
            }
            set {
                this.secondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int minute {
            get {
                return this.minuteField;
            }
            set {
                this.minuteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int hour {
            get {
                return this.hourField;
            }
            set {
                this.hourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int wday {
            get {
                return this.wdayField;
            }
            set {
                this.wdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int yday {
            get {
                return this.ydayField;
            }
            set {
                this.ydayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int is_dst {
            get {
                return this.is_dstField;
            }
            set {
                this.is_dstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int time_zone {
            get {
                return this.time_zoneField;
            }
            set {
                this.time_zoneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class OPERATION_INSPECTION_LOG_ENTRY {
        private uint idField;
        
        private DATE_TIME_ENTRY change_timeField;
        
        private int change_counterField;
        
        private string operation_executioner_login_idField;
        
        private string operation_executioner_domain_nameField;
        
        private string log_typeField;
        
        private string firmware_typeField;
        
        private string versionField;
        
        private string option_kit_typeField;
        
        private string toner_typeField;
        
        private string setting_itemField;
        
        private string operation_typeField;
        
        private string operation_resultField;
        
        private string box_operation_typeField;
        
        private string box_kindField;
        
        private int box_numberField;
        
        private bool box_numberFieldSpecified;
        
        private string box_document_nameField;
        
        private string user_information_operation_typeField;
        
        private string user_information_login_nameField;
        
        private string fax_memory_forward_nameField;
        
        private uint job_numberField;
        
        private bool job_numberFieldSpecified;
        
        private string import_operation_typeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DATE_TIME_ENTRY change_time {
            get {
                return this.change_timeField;
            }
            set {
                this.change_timeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int change_counter {
            get {
                return this.change_counterField;
            }
            set {
                this.change_counterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string operation_executioner_login_id {
            get {
                return this.operation_executioner_login_idField;
            }
            set {
                this.operation_executioner_login_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string operation_executioner_domain_name {
            get {
                return this.operation_executioner_domain_nameField;
            }
            set {
                this.operation_executioner_domain_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string log_type {
            get {
                return this.log_typeField;
            }
            set {
                this.log_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string firmware_type {
            get {
                return this.firmware_typeField;
            }
            set {
                this.firmware_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string option_kit_type {
            get {
                return this.option_kit_typeField;
            }
            set {
                this.option_kit_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string toner_type {
            get {
                return this.toner_typeField;
            }
            set {
                this.toner_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string setting_item {
            get {
                return this.setting_itemField;
            }
            set {
                this.setting_itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string operation_type {
            get {
                return this.operation_typeField;
            }
            set {
                this.operation_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string operation_result {
            get {
                return this.operation_resultField;
            }
            set {
                this.operation_resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string box_operation_type {
            get {
                return this.box_operation_typeField;
            }
            set {
                this.box_operation_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string box_kind {
            get {
                return this.box_kindField;
            }
            set {
                this.box_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int box_number {
            get {
                return this.box_numberField;
            }
            set {
                this.box_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool box_numberSpecified {
            get {
                return this.box_numberFieldSpecified;
            }
            set {
                this.box_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string box_document_name {
            get {
                return this.box_document_nameField;
            }
            set {
                this.box_document_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string user_information_operation_type {
            get {
                return this.user_information_operation_typeField;
            }
            set {
                this.user_information_operation_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string user_information_login_name {
            get {
                return this.user_information_login_nameField;
            }
            set {
                this.user_information_login_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string fax_memory_forward_name {
            get {
                return this.fax_memory_forward_nameField;
            }
            set {
                this.fax_memory_forward_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public uint job_number {
            get {
                return this.job_numberField;
            }
            set {
                this.job_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool job_numberSpecified {
            get {
                return this.job_numberFieldSpecified;
            }
            set {
                this.job_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string import_operation_type {
            get {
                return this.import_operation_typeField;
            }
            set {
                this.import_operation_typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class ACCESS_INSPECTION_LOG_ENTRY {
        private uint idField;
        
        private string authentication_modeField;
        
        private string login_idField;
        
        private string domain_nameField;
        
        private DATE_TIME_ENTRY login_timeField;
        
        private string login_typeField;
        
        private string login_resultField;
        
        private DATE_TIME_ENTRY logout_timeField;
        
        private string logout_typeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string authentication_mode {
            get {
                return this.authentication_modeField;
            }
            set {
                this.authentication_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string login_id {
            get {
                return this.login_idField;
            }
            set {
                this.login_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DATE_TIME_ENTRY login_time {
            get {
                return this.login_timeField;
            }
            set {
                this.login_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string login_type {
            get {
                return this.login_typeField;
            }
            set {
                this.login_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string login_result {
            get {
                return this.login_resultField;
            }
            set {
                this.login_resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DATE_TIME_ENTRY logout_time {
            get {
                return this.logout_timeField;
            }
            set {
                this.logout_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string logout_type {
            get {
                return this.logout_typeField;
            }
            set {
                this.logout_typeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class SSFC_LOG_ENTRY {
        private uint job_numberField;
        
        private string resultField;
        
        private string job_kindField;
        
        private uint data1Field;
        
        private string data2Field;
        
        private uint data3Field;
        
        private string data4Field;
        
        private uint data5Field;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint job_number {
            get {
                return this.job_numberField;
            }
            set {
                this.job_numberField = value;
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
        public string job_kind {
            get {
                return this.job_kindField;
            }
            set {
                this.job_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint data1 {
            get {
                return this.data1Field;
            }
            set {
                this.data1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string data2 {
            get {
                return this.data2Field;
            }
            set {
                this.data2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint data3 {
            get {
                return this.data3Field;
            }
            set {
                this.data3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string data4 {
            get {
                return this.data4Field;
            }
            set {
                this.data4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public uint data5 {
            get {
                return this.data5Field;
            }
            set {
                this.data5Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class REFERENCE_ID_ENTRY {
        private string job_reference_idField;
        
        private uint job_numberField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string job_reference_id {
            get {
                return this.job_reference_idField;
            }
            set {
                this.job_reference_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint job_number {
            get {
                return this.job_numberField;
            }
            set {
                this.job_numberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class STORE_JOB_LOG_DETAIL_ENTRY {
        private string scan_color_modeField;
        
        private DESTINATION_ENTRY receive_informationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string scan_color_mode {
            get {
                return this.scan_color_modeField;
            }
            set {
                this.scan_color_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DESTINATION_ENTRY receive_information {
            get {
                return this.receive_informationField;
            }
            set {
                this.receive_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class DESTINATION_ENTRY {
        private string destinationField;
        
        private string address_kindField;
        
        private string destination_resultField;
        
        private string fax_port_kindField;
        
        private string ifax_sending_modeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string address_kind {
            get {
                return this.address_kindField;
            }
            set {
                this.address_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string destination_result {
            get {
                return this.destination_resultField;
            }
            set {
                this.destination_resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string fax_port_kind {
            get {
                return this.fax_port_kindField;
            }
            set {
                this.fax_port_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ifax_sending_mode {
            get {
                return this.ifax_sending_modeField;
            }
            set {
                this.ifax_sending_modeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class STORE_JOB_LOG_ENTRY {
        private JOB_LOG_COMMON_ENTRY commonField;
        
        private STORE_JOB_LOG_DETAIL_ENTRY detailField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JOB_LOG_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public STORE_JOB_LOG_DETAIL_ENTRY detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class JOB_LOG_COMMON_ENTRY {
        private uint job_numberField;
        
        private string job_kindField;
        
        private string job_nameField;
        
        private string job_resultField;
        
        private string job_result_detailField;
        
        private DATE_TIME_ENTRY start_timeField;
        
        private DATE_TIME_ENTRY end_timeField;
        
        private string account_nameField;
        
        private string account_codeField;
        
        private int pagesField;
        
        private bool pagesFieldSpecified;
        
        private string user_nameField;
        
        private string login_idField;
        
        private string job_reference_idField;
        
        private string domain_nameField;
        
        private string operation_executioner_login_idField;
        
        private string operation_executioner_domain_nameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint job_number {
            get {
                return this.job_numberField;
            }
            set {
                this.job_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string job_kind {
            get {
                return this.job_kindField;
            }
            set {
                this.job_kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string job_name {
            get {
                return this.job_nameField;
            }
            set {
                this.job_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string job_result {
            get {
                return this.job_resultField;
            }
            set {
                this.job_resultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string job_result_detail {
            get {
                return this.job_result_detailField;
            }
            set {
                this.job_result_detailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DATE_TIME_ENTRY start_time {
            get {
                return this.start_timeField;
            }
            set {
                this.start_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public DATE_TIME_ENTRY end_time {
            get {
                return this.end_timeField;
            }
            set {
                this.end_timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string account_name {
            get {
                return this.account_nameField;
            }
            set {
                this.account_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string account_code {
            get {
                return this.account_codeField;
            }
            set {
                this.account_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pagesSpecified {
            get {
                return this.pagesFieldSpecified;
            }
            set {
                this.pagesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string user_name {
            get {
                return this.user_nameField;
            }
            set {
                this.user_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string login_id {
            get {
                return this.login_idField;
            }
            set {
                this.login_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string job_reference_id {
            get {
                return this.job_reference_idField;
            }
            set {
                this.job_reference_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string domain_name {
            get {
                return this.domain_nameField;
            }
            set {
                this.domain_nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string operation_executioner_login_id {
            get {
                return this.operation_executioner_login_idField;
            }
            set {
                this.operation_executioner_login_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string operation_executioner_domain_name {
            get {
                return this.operation_executioner_domain_nameField;
            }
            set {
                this.operation_executioner_domain_nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class SEND_JOB_LOG_DETAIL_ENTRY {
        private string scan_color_modeField;
        
        private DESTINATION_ENTRY receive_informationField;
        
        private DESTINATION_ENTRY[] destination_infomationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string scan_color_mode {
            get {
                return this.scan_color_modeField;
            }
            set {
                this.scan_color_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DESTINATION_ENTRY receive_information {
            get {
                return this.receive_informationField;
            }
            set {
                this.receive_informationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("destination_infomation", Order=2)]
        public DESTINATION_ENTRY[] destination_infomation {
            get {
                return this.destination_infomationField;
            }
            set {
                this.destination_infomationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class SEND_JOB_LOG_ENTRY {
        private JOB_LOG_COMMON_ENTRY commonField;
        
        private SEND_JOB_LOG_DETAIL_ENTRY detailField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JOB_LOG_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SEND_JOB_LOG_DETAIL_ENTRY detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class PRINT_JOB_LOG_DETAIL_ENTRY {
        private string print_color_modeField;
        
        private int complete_copiesField;
        
        private int copiesField;
        
        private int complete_pagesField;
        
        private DESTINATION_ENTRY[] receive_informationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string print_color_mode {
            get {
                return this.print_color_modeField;
            }
            set {
                this.print_color_modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int complete_copies {
            get {
                return this.complete_copiesField;
            }
            set {
                this.complete_copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int complete_pages {
            get {
                return this.complete_pagesField;
            }
            set {
                this.complete_pagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("receive_information", Order=4)]
        public DESTINATION_ENTRY[] receive_information {
            get {
                return this.receive_informationField;
            }
            set {
                this.receive_informationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class PRINT_JOB_LOG_ENTRY {
        private JOB_LOG_COMMON_ENTRY commonField;
        
        private PRINT_JOB_LOG_DETAIL_ENTRY detailField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public JOB_LOG_COMMON_ENTRY common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PRINT_JOB_LOG_DETAIL_ENTRY detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.cydalio.com/ws/km-wsdl/log/log_information")]
    public partial class LOG_MAXIMUM_NUMBER_ENTRY {
        private int print_job_log_countField;
        
        private bool print_job_log_countFieldSpecified;
        
        private int send_job_log_countField;
        
        private bool send_job_log_countFieldSpecified;
        
        private int store_job_log_countField;
        
        private bool store_job_log_countFieldSpecified;
        
        private int ssfc_print_log_countField;
        
        private bool ssfc_print_log_countFieldSpecified;
        
        private int ssfc_send_log_countField;
        
        private bool ssfc_send_log_countFieldSpecified;
        
        private int ssfc_store_log_countField;
        
        private bool ssfc_store_log_countFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int print_job_log_count {
            get {
                return this.print_job_log_countField;
            }
            set {
                this.print_job_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_job_log_countSpecified {
            get {
                return this.print_job_log_countFieldSpecified;
            }
            set {
                this.print_job_log_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int send_job_log_count {
            get {
                return this.send_job_log_countField;
            }
            set {
                this.send_job_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool send_job_log_countSpecified {
            get {
                return this.send_job_log_countFieldSpecified;
            }
            set {
                this.send_job_log_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int store_job_log_count {
            get {
                return this.store_job_log_countField;
            }
            set {
                this.store_job_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool store_job_log_countSpecified {
            get {
                return this.store_job_log_countFieldSpecified;
            }
            set {
                this.store_job_log_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ssfc_print_log_count {
            get {
                return this.ssfc_print_log_countField;
            }
            set {
                this.ssfc_print_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssfc_print_log_countSpecified {
            get {
                return this.ssfc_print_log_countFieldSpecified;
            }
            set {
                this.ssfc_print_log_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int ssfc_send_log_count {
            get {
                return this.ssfc_send_log_countField;
            }
            set {
                this.ssfc_send_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssfc_send_log_countSpecified {
            get {
                return this.ssfc_send_log_countFieldSpecified;
            }
            set {
                this.ssfc_send_log_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int ssfc_store_log_count {
            get {
                return this.ssfc_store_log_countField;
            }
            set {
                this.ssfc_store_log_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ssfc_store_log_countSpecified {
            get {
                return this.ssfc_store_log_countFieldSpecified;
            }
            set {
                this.ssfc_store_log_countFieldSpecified = value;
            }
        }
    }
}
