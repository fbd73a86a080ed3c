namespace KDLogInformationNoEvent {
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_service_informationRequest {
        
        public get_service_informationRequest() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_service_informationResponse {
        
        public get_service_informationResponse() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_service_informationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_service_informationRequest get_service_informationRequest;
        
        public get_service_informationRequest1() {
        }
        
        public get_service_informationRequest1(KDLogInformationNoEvent.get_service_informationRequest get_service_informationRequest) {
            this.get_service_informationRequest = get_service_informationRequest;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_service_informationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_service_informationResponse get_service_informationResponse;
        
        public get_service_informationResponse1() {
        }
        
        public get_service_informationResponse1(KDLogInformationNoEvent.get_service_informationResponse get_service_informationResponse) {
            this.get_service_informationResponse = get_service_informationResponse;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_log_maximum_numberRequest {
        
        public get_log_maximum_numberRequest() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_log_maximum_numberResponse {
        
        public get_log_maximum_numberResponse() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_log_maximum_numberRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_log_maximum_numberRequest get_log_maximum_numberRequest;
        
        public get_log_maximum_numberRequest1() {
        }
        
        public get_log_maximum_numberRequest1(KDLogInformationNoEvent.get_log_maximum_numberRequest get_log_maximum_numberRequest) {
            this.get_log_maximum_numberRequest = get_log_maximum_numberRequest;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_log_maximum_numberResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_log_maximum_numberResponse get_log_maximum_numberResponse;
        
        public get_log_maximum_numberResponse1() {
        }
        
        public get_log_maximum_numberResponse1(KDLogInformationNoEvent.get_log_maximum_numberResponse get_log_maximum_numberResponse) {
            this.get_log_maximum_numberResponse = get_log_maximum_numberResponse;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_print_job_log_countRequest {
        
        public get_print_job_log_countRequest() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class get_print_job_log_countResponse {
        
        public get_print_job_log_countResponse() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_print_job_log_countRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_print_job_log_countRequest get_print_job_log_countRequest;
        
        public get_print_job_log_countRequest1() {
        }
        
        public get_print_job_log_countRequest1(KDLogInformationNoEvent.get_print_job_log_countRequest get_print_job_log_countRequest) {
            this.get_print_job_log_countRequest = get_print_job_log_countRequest;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class get_print_job_log_countResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.get_print_job_log_countResponse get_print_job_log_countResponse;
        
        public get_print_job_log_countResponse1() {
        }
        
        public get_print_job_log_countResponse1(KDLogInformationNoEvent.get_print_job_log_countResponse get_print_job_log_countResponse) {
            this.get_print_job_log_countResponse = get_print_job_log_countResponse;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class search_print_job_log_by_job_numberRequest {
        
        public search_print_job_log_by_job_numberRequest() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class search_print_job_log_by_job_numberResponse {
        
        public search_print_job_log_by_job_numberResponse() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class search_print_job_log_by_job_numberRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest search_print_job_log_by_job_numberRequest;
        
        public search_print_job_log_by_job_numberRequest1() {
        }
        
        public search_print_job_log_by_job_numberRequest1(KDLogInformationNoEvent.search_print_job_log_by_job_numberRequest search_print_job_log_by_job_numberRequest) {
            this.search_print_job_log_by_job_numberRequest = search_print_job_log_by_job_numberRequest;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class search_print_job_log_by_job_numberResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.search_print_job_log_by_job_numberResponse search_print_job_log_by_job_numberResponse;
        
        public search_print_job_log_by_job_numberResponse1() {
        }
        
        public search_print_job_log_by_job_numberResponse1(KDLogInformationNoEvent.search_print_job_log_by_job_numberResponse search_print_job_log_by_job_numberResponse) {
            this.search_print_job_log_by_job_numberResponse = search_print_job_log_by_job_numberResponse;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class create_print_job_log_enumerationRequest {
        
        public create_print_job_log_enumerationRequest() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", IsNullable=false)]
    public partial class create_print_job_log_enumerationResponse {
        
        public create_print_job_log_enumerationResponse() {
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class create_print_job_log_enumerationRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.create_print_job_log_enumerationRequest create_print_job_log_enumerationRequest;
        
        public create_print_job_log_enumerationRequest1() {
        }
        
        public create_print_job_log_enumerationRequest1(KDLogInformationNoEvent.create_print_job_log_enumerationRequest create_print_job_log_enumerationRequest) {
            this.create_print_job_log_enumerationRequest = create_print_job_log_enumerationRequest;
        }
    }
}
namespace KDLogInformationNoEvent {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.8.9240.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class create_print_job_log_enumerationResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information", Order=0)]
        public KDLogInformationNoEvent.create_print_job_log_enumerationResponse create_print_job_log_enumerationResponse;
        
        public create_print_job_log_enumerationResponse1() {
        }
        
        public create_print_job_log_enumerationResponse1(KDLogInformationNoEvent.create_print_job_log_enumerationResponse create_print_job_log_enumerationResponse) {
            this.create_print_job_log_enumerationResponse = create_print_job_log_enumerationResponse;
        }
    }
}
namespace KDLogInformationNoEvent {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    public partial class FINISHER_INFORMATION_ENTRY {
        
        private string output_trayField;
        
        private int offset_sheetField;
        
        private bool offset_sheetFieldSpecified;
        
        private string staple_positionField;
        
        private int staple_sheetField;
        
        private bool staple_sheetFieldSpecified;
        
        private string punch_positionField;
        
        private int punch_countField;
        
        private bool punch_countFieldSpecified;
        
        private int punch_page_numberField;
        
        private bool punch_page_numberFieldSpecified;
        
        private string bookletField;
        
        private int covering_sheet_numberField;
        
        private bool covering_sheet_numberFieldSpecified;
        
        private int max_sheet_numberField;
        
        private bool max_sheet_numberFieldSpecified;
        
        private string pre_layout_methodField;
        
        private int max_pre_layout_sheetField;
        
        private bool max_pre_layout_sheetFieldSpecified;
        
        private int max_folding_sheetField;
        
        private bool max_folding_sheetFieldSpecified;
        
        private int max_saddle_folding_sheetField;
        
        private bool max_saddle_folding_sheetFieldSpecified;
        
        private int perfect_letter_fold_in_sheetField;
        
        private bool perfect_letter_fold_in_sheetFieldSpecified;
        
        private int fold_in_amountField;
        
        private bool fold_in_amountFieldSpecified;
        
        private string trifold_typeField;
        
        private int covering_form_codeField;
        
        private bool covering_form_codeFieldSpecified;
        
        private int number_of_back_cover_printingField;
        
        private bool number_of_back_cover_printingFieldSpecified;
        
        private string half_folding_typeField;
        
        private int license_idField;
        
        private bool license_idFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string output_tray {
            get {
                return this.output_trayField;
            }
            set {
                this.output_trayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int offset_sheet {
            get {
                return this.offset_sheetField;
            }
            set {
                this.offset_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offset_sheetSpecified {
            get {
                return this.offset_sheetFieldSpecified;
            }
            set {
                this.offset_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string staple_position {
            get {
                return this.staple_positionField;
            }
            set {
                this.staple_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int staple_sheet {
            get {
                return this.staple_sheetField;
            }
            set {
                this.staple_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staple_sheetSpecified {
            get {
                return this.staple_sheetFieldSpecified;
            }
            set {
                this.staple_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string punch_position {
            get {
                return this.punch_positionField;
            }
            set {
                this.punch_positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int punch_count {
            get {
                return this.punch_countField;
            }
            set {
                this.punch_countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punch_countSpecified {
            get {
                return this.punch_countFieldSpecified;
            }
            set {
                this.punch_countFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int punch_page_number {
            get {
                return this.punch_page_numberField;
            }
            set {
                this.punch_page_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool punch_page_numberSpecified {
            get {
                return this.punch_page_numberFieldSpecified;
            }
            set {
                this.punch_page_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string booklet {
            get {
                return this.bookletField;
            }
            set {
                this.bookletField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int covering_sheet_number {
            get {
                return this.covering_sheet_numberField;
            }
            set {
                this.covering_sheet_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool covering_sheet_numberSpecified {
            get {
                return this.covering_sheet_numberFieldSpecified;
            }
            set {
                this.covering_sheet_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int max_sheet_number {
            get {
                return this.max_sheet_numberField;
            }
            set {
                this.max_sheet_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_sheet_numberSpecified {
            get {
                return this.max_sheet_numberFieldSpecified;
            }
            set {
                this.max_sheet_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string pre_layout_method {
            get {
                return this.pre_layout_methodField;
            }
            set {
                this.pre_layout_methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int max_pre_layout_sheet {
            get {
                return this.max_pre_layout_sheetField;
            }
            set {
                this.max_pre_layout_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_pre_layout_sheetSpecified {
            get {
                return this.max_pre_layout_sheetFieldSpecified;
            }
            set {
                this.max_pre_layout_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int max_folding_sheet {
            get {
                return this.max_folding_sheetField;
            }
            set {
                this.max_folding_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_folding_sheetSpecified {
            get {
                return this.max_folding_sheetFieldSpecified;
            }
            set {
                this.max_folding_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int max_saddle_folding_sheet {
            get {
                return this.max_saddle_folding_sheetField;
            }
            set {
                this.max_saddle_folding_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool max_saddle_folding_sheetSpecified {
            get {
                return this.max_saddle_folding_sheetFieldSpecified;
            }
            set {
                this.max_saddle_folding_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int perfect_letter_fold_in_sheet {
            get {
                return this.perfect_letter_fold_in_sheetField;
            }
            set {
                this.perfect_letter_fold_in_sheetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perfect_letter_fold_in_sheetSpecified {
            get {
                return this.perfect_letter_fold_in_sheetFieldSpecified;
            }
            set {
                this.perfect_letter_fold_in_sheetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int fold_in_amount {
            get {
                return this.fold_in_amountField;
            }
            set {
                this.fold_in_amountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fold_in_amountSpecified {
            get {
                return this.fold_in_amountFieldSpecified;
            }
            set {
                this.fold_in_amountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string trifold_type {
            get {
                return this.trifold_typeField;
            }
            set {
                this.trifold_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int covering_form_code {
            get {
                return this.covering_form_codeField;
            }
            set {
                this.covering_form_codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool covering_form_codeSpecified {
            get {
                return this.covering_form_codeFieldSpecified;
            }
            set {
                this.covering_form_codeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int number_of_back_cover_printing {
            get {
                return this.number_of_back_cover_printingField;
            }
            set {
                this.number_of_back_cover_printingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool number_of_back_cover_printingSpecified {
            get {
                return this.number_of_back_cover_printingFieldSpecified;
            }
            set {
                this.number_of_back_cover_printingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string half_folding_type {
            get {
                return this.half_folding_typeField;
            }
            set {
                this.half_folding_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int license_id {
            get {
                return this.license_idField;
            }
            set {
                this.license_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool license_idSpecified {
            get {
                return this.license_idFieldSpecified;
            }
            set {
                this.license_idFieldSpecified = value;
            }
        }
    }
}
namespace KDLogInformationNoEvent {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/job/log_information")]
    public partial class FAX_INFORMATION_ENTRY {
        
        private string fax_numberField;
        
        private int connection_begining_speedField;
        
        private bool connection_begining_speedFieldSpecified;
        
        private string ecmField;
        
        private string fcode_sub_addressField;
        
        private string fcode_passwordField;
        
        private int code_key_idField;
        
        private bool code_key_idFieldSpecified;
        
        private string code_send_settingField;
        
        private int code_box_numberField;
        
        private bool code_box_numberFieldSpecified;
        
        private string code_box_settingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fax_number {
            get {
                return this.fax_numberField;
            }
            set {
                this.fax_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int connection_begining_speed {
            get {
                return this.connection_begining_speedField;
            }
            set {
                this.connection_begining_speedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connection_begining_speedSpecified {
            get {
                return this.connection_begining_speedFieldSpecified;
            }
            set {
                this.connection_begining_speedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ecm {
            get {
                return this.ecmField;
            }
            set {
                this.ecmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string fcode_sub_address {
            get {
                return this.fcode_sub_addressField;
            }
            set {
                this.fcode_sub_addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string fcode_password {
            get {
                return this.fcode_passwordField;
            }
            set {
                this.fcode_passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int code_key_id {
            get {
                return this.code_key_idField;
            }
            set {
                this.code_key_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_key_idSpecified {
            get {
                return this.code_key_idFieldSpecified;
            }
            set {
                this.code_key_idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string code_send_setting {
            get {
                return this.code_send_settingField;
            }
            set {
                this.code_send_settingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int code_box_number {
            get {
                return this.code_box_numberField;
            }
            set {
                this.code_box_numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool code_box_numberSpecified {
            get {
                return this.code_box_numberFieldSpecified;
            }
            set {
                this.code_box_numberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string code_box_setting {
            get {
                return this.code_box_settingField;
            }
            set {
                this.code_box_settingField = value;
            }
        }
    }
}
