using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace NordeTia
{
    /// <summary>
    /// WS-Security header carrying the user token (from login_system) on the calls of a device web-service client.
    /// </summary>
    internal static class WsseSecurity
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        /// <summary>
        /// From now on, the calls made on this thread through the channel carry the token in a wsse:Security header.
        /// </summary>
        public static void AttachSecurityHeader(string token, IClientChannel channel)
        {
            // The scope is not disposed, so it stays the current OperationContext on this thread,
            // and its headers go out with later calls through the channel.
            OperationContextScope scope = new OperationContextScope(channel);

            XmlDocument doc = new XmlDocument();
            XmlElement binaryToken = doc.CreateElement("wsse", "BinarySecurityToken", WsseNamespace);
            binaryToken.InnerText = token;

            MessageHeaders headers = OperationContext.Current.OutgoingMessageHeaders;
            // Any existing Security header is removed first, so calling this again replaces the
            // token instead of adding a second header.
            int index = headers.FindHeader("Security", WsseNamespace);
            if (index >= 0)
                headers.RemoveAt(index);
            headers.Add(MessageHeader.CreateHeader("Security", WsseNamespace, binaryToken));
        }
    }
}
