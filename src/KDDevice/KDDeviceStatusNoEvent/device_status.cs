namespace KDDeviceStatusNoEvent {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kyoceramita.com/ws/km-wsdl/status/device_status", ConfigurationName="device_status")]
public interface device_status {
[System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_service_information", ReplyAction="*")]
[System.ServiceModel.XmlSerializerFormatAttribute()]
get_service_informationResponse1 get_service_information(get_service_informationRequest1 request);

[System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_service_information", ReplyAction="*")]
System.Threading.Tasks.Task<get_service_informationResponse1> get_service_informationAsync(get_service_informationRequest1 request);

[System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_alert_information", ReplyAction="*")]
[System.ServiceModel.XmlSerializerFormatAttribute()]
get_alert_informationResponse1 get_alert_information(get_alert_informationRequest1 request);

[System.ServiceModel.OperationContractAttribute(Action="http://www.kyoceramita.com/ws/km-wsdl/status/device_status/get_alert_information", ReplyAction="*")]
System.Threading.Tasks.Task<get_alert_informationResponse1> get_alert_informationAsync(get_alert_informationRequest1 request);
}
}
