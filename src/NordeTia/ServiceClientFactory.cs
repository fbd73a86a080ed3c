/*
 * Builds WCF clients for the device's SOAP web services, all reached over plain HTTP on port 9090
 * at fixed paths. Each client method forms the base URL through GetPrefix, which brackets IPv6
 * literals, and appends its own service path. It then pairs that endpoint with a fresh binding
 * from CreateCustomBinding, so no two clients share a binding instance.
 */
using System;
using System.ServiceModel.Channels;
using System.Text;
using NordeTia.FunctionDiscoveryNet;

namespace NordeTia
{
    /// <summary>
    /// The class holds no state; each call returns a new client instance that belongs to the
    /// caller.
    /// </summary>
    internal class ServiceClientFactory
    {
        /// <summary>
        /// Every size limit and reader quota is raised to Int32.MaxValue so that large device
        /// responses are not rejected by the default quotas. The system proxy is bypassed, so
        /// requests go directly to the device address.
        /// </summary>
        private static CustomBinding CreateCustomBinding()
        {
            HttpTransportBindingElement transport = new HttpTransportBindingElement();
            transport.TransferMode = System.ServiceModel.TransferMode.Buffered;
            transport.UseDefaultWebProxy = false;
            transport.MaxReceivedMessageSize = Int32.MaxValue;
            // Both sizes get the same value, as buffered transfer mode requires MaxBufferSize to
            // match MaxReceivedMessageSize.
            transport.MaxBufferSize = Int32.MaxValue;

            TextMessageEncodingBindingElement encoding = new TextMessageEncodingBindingElement();
            encoding.MessageVersion = MessageVersion.Soap12WSAddressingAugust2004;
            encoding.WriteEncoding = Encoding.UTF8;
            encoding.MaxReadPoolSize = Int32.MaxValue;
            encoding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            encoding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            encoding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;            
            encoding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            encoding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

            CustomBinding myBinding = new CustomBinding(encoding, transport);
            // These limits let an unresponsive device fail a call within seconds instead of
            // holding the caller for the default timeouts.
            myBinding.SendTimeout = new TimeSpan(0, 0, 25);
            myBinding.ReceiveTimeout = new TimeSpan(0, 0, 15);
            
            return myBinding;
        }

        /// <summary>
        /// Returns instance of DeviceStatus Service
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static KDDeviceStatusNoEvent.device_statusClient GetDeviceStatusClient(String address)
        {
            // The endpoint is the GetPrefix result for port 9090 followed by the device status
            // path.
            String uri = GetPrefix(address, "9090") + "/ws/km-wsdl/status/device_status";            
            return new KDDeviceStatusNoEvent.device_statusClient(CreateCustomBinding(), new System.ServiceModel.EndpointAddress(uri));
        }

        /// <summary>
        /// Returns instance of DeviceInformation Service
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static KDDeviceInformation.device_informationClient GetDeviceInformationClient(String address)
        {
            // Same binding settings and port as the other clients; only the service path differs.
            String uri = GetPrefix(address, "9090") + "/ws/km-wsdl/information/device_information";            
            return new KDDeviceInformation.device_informationClient(CreateCustomBinding(), new System.ServiceModel.EndpointAddress(uri));            
        }

        /// <summary>
        /// Returns instance of JobManagement Service
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static KDJobManagementNoEvent.job_managementClient GetJobManagementClient(String address)
        {
            // Same pattern, pointed at the job management path.
            String uri = GetPrefix(address, "9090") + "/ws/km-wsdl/job/job_management";            
            return new KDJobManagementNoEvent.job_managementClient(CreateCustomBinding(), new System.ServiceModel.EndpointAddress(uri));
        }

        /// <summary>
        /// Returns instance of Authentication service
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static KDAuthenticationAuthorization.authentication_authorizationClient GetAuthenticationAuthorizationClient(String address)
        {
            // Same pattern, pointed at the authentication and authorization path.
            String uri = GetPrefix(address, "9090") + "/ws/km-wsdl/security/authentication_authorization";
            return new KDAuthenticationAuthorization.authentication_authorizationClient(CreateCustomBinding(), new System.ServiceModel.EndpointAddress(uri));            
        }

        /// <summary>
        /// Returns instance of LogInformation service
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static KDLogInformationNoEvent.log_informationClient GetLogInformationClient(String address)
        {
            // Same pattern, pointed at the log information path.
            String uri = GetPrefix(address, "9090") + "/ws/km-wsdl/log/log_information";
            return new KDLogInformationNoEvent.log_informationClient(CreateCustomBinding(), new System.ServiceModel.EndpointAddress(uri));
        }

        /// <summary>
        /// Determines if the ip address if IPv4 or IPv6, if IPv6, the appropriate URL is created to be able to make an outbound connection
        /// </summary>
        /// <param name="i_IPAddress"></param>
        /// <param name="i_Port"></param>
        /// <returns></returns>
        public static string GetPrefix(string i_IPAddress, string i_Port)
        {
            // The URL is first built from the raw text. Only text that parses as an IPv6 address
            // is rebuilt with brackets, because its colons would otherwise run into the port
            // separator. IPv4 literals and host names pass through unchanged. Example: ::1 with
            // port 9090 gives a host part of [::1] followed by :9090.
            string prefix = GetURL(i_IPAddress, i_Port);

            System.Net.IPAddress address;
            bool isIP = System.Net.IPAddress.TryParse(i_IPAddress, out address);

            if (isIP && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
            {
                prefix = GetURL("[" + i_IPAddress + "]", i_Port);
            }

            return prefix;
        }
        
        private static string GetURL(string i_IPAddress, string i_Port)
        {
            // The inputs are joined exactly as given, so the address must already be in URL host
            // form.
            return "http://" + i_IPAddress + ":" + i_Port;
        }
    }
}
