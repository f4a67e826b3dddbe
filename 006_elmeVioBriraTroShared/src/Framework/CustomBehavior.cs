/*
 * Carries a session id between a WCF client and service in a custom SOAP header. On the client,
 * each outgoing request gets a header holding the static ClientContext.SessionId, and each reply's
 * header, if present, overwrites that static value. On the service, the incoming header fills the
 * per-operation WcfOperationContext, and the reply sends that value back before the extension is
 * removed. CustomHeader both writes and reads the header, so the two sides must agree on its
 * layout.
 */
using System.IO;
using System.Xml;
using System.ServiceModel;
using System.Xml.Serialization;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using elmeVio.BriraTro.Shared.DataContracts;

namespace elmeVio.BriraTro.Shared.Framework
{
    /// <summary>
    /// Works as a service attribute (IServiceBehavior) or as an endpoint behavior. Each path adds
    /// its own server inspector, so applying both puts two inspectors on the same endpoint.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class CustomBehavior : System.Attribute, IEndpointBehavior, IServiceBehavior
    {
        #region IEndpointBehavior Members

        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        { }

        void IEndpointBehavior.ApplyClientBehavior
            (ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            CustomClientMessageInspector inspector = new CustomClientMessageInspector();
            clientRuntime.MessageInspectors.Add(inspector);
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // Adds an inspector to every endpoint of the channel dispatcher, not only to the
            // endpoint passed in.
            ChannelDispatcher channelDispatcher = endpointDispatcher.ChannelDispatcher;
            if (channelDispatcher != null)
            {
                foreach (EndpointDispatcher ed in channelDispatcher.Endpoints)
                {
                    CustomServerMessageInspector customServerMessageInspector = new CustomServerMessageInspector();
                    ed.DispatchRuntime.MessageInspectors.Add(customServerMessageInspector);
                }
            }
        }

        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        { }

        #endregion

        #region IServiceBehavior Members

        void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        { }

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription desc, ServiceHostBase host)
        {
            foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
            {
                foreach (EndpointDispatcher ed in dispatcher.Endpoints)
                { ed.DispatchRuntime.MessageInspectors.Add(new CustomServerMessageInspector()); }
            }
        }

        void IServiceBehavior.Validate(ServiceDescription desc, ServiceHostBase host)
        { }

        #endregion
    }

    internal class CustomClientMessageInspector : IClientMessageInspector
    {
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Buffering consumes the original message, so request is replaced with a fresh copy
            // that later stages can still read. The whole message is held in memory.
            MessageBuffer msgbuf = request.CreateBufferedCopy(int.MaxValue);
            request = msgbuf.CreateMessage();
            // A new header is built on each call, and only SessionId is set on it. The id is read
            // at send time, so a value stored after the proxy was created still goes out.
            ServiceHeader info = new ServiceHeader();
            info.SessionId = ClientContext.SessionId;
            CustomHeader header = new CustomHeader(info);
            request.Headers.Add(header);
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            MessageBuffer msgbuf = reply.CreateBufferedCopy(int.MaxValue);
            reply = msgbuf.CreateMessage();
            // ReadHeader returns null when the reply has no SessionHeader, and in that case the
            // stored session id is kept.
            ServiceHeader serviceHeader = CustomHeader.ReadHeader(reply);
            if (serviceHeader != null)
            {
                ClientContext.SessionId = serviceHeader.SessionId;
            }
            
        }
    }

    public class CustomHeader : MessageHeader
    {
        private const string CUSTOM_HEADER_NAME = "SessionHeader";
        private const string CUSTOM_HEADER_NAMESPACE = "http://services.example/Services";
        private ServiceHeader _customData;
        public ServiceHeader CustomData
        {
            get { return _customData; }
        }

        public CustomHeader() { }
        public CustomHeader(ServiceHeader customData)
        {
            _customData = customData;
        }

        public override string Name
        {
            get { return CUSTOM_HEADER_NAME; }
        }

        public override string Namespace
        {
            get { return CUSTOM_HEADER_NAMESPACE; }
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // The ServiceHeader is serialized to an XML string and written as escaped text inside
            // an inner element named SessionHeader in namespace "Key". ReadHeader relies on
            // exactly this nesting.
            XmlSerializer serializer = new XmlSerializer(typeof(ServiceHeader));
            StringWriter text_writer = new StringWriter();
            serializer.Serialize(text_writer, _customData);
            text_writer.Close();
            string customDataXmlString = text_writer.ToString();
            writer.WriteElementString(CUSTOM_HEADER_NAME, "Key", customDataXmlString.Trim());
        }

        public static ServiceHeader ReadHeader(Message request)
        {
            int headerIndex = request.Headers.FindHeader(CUSTOM_HEADER_NAME, CUSTOM_HEADER_NAMESPACE);
            if (headerIndex == -1) return null;
            // node[0] is that inner element. Its InnerText unescapes the stored XML string, which
            // is then deserialized back into a ServiceHeader. A header without an inner element
            // makes node[0] throw.
            var node = request.Headers.GetHeader<XmlNode[]>(headerIndex);
            string xml = node[0].InnerText;
            XmlSerializer serializer = new XmlSerializer(typeof(ServiceHeader));
            TextReader text_reader = new StringReader(xml);
            // The reader refuses DTDs and has no XmlResolver, so the header text can't pull in
            // external content.
            XmlReader xml_reader = XmlReader.Create(text_reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
            var info = (ServiceHeader)serializer.Deserialize(xml_reader);
            xml_reader.Close();
            text_reader.Close();
            return info;
        }

    }

    internal class CustomServerMessageInspector : System.ServiceModel.Dispatcher.IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            MessageBuffer msgbuf = request.CreateBufferedCopy(int.MaxValue);
            request = msgbuf.CreateMessage();
            ServiceHeader serviceHeader = CustomHeader.ReadHeader(request);
            // Reading Current attaches a new WcfOperationContext to this operation if none exists,
            // so one exists even when the header is missing. In that case its SessionId stays
            // null.
            var current = WcfOperationContext.Current;
            if (serviceHeader != null)
            {
                current.SessionId = serviceHeader.SessionId;
            }
            
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // When there is no reply message, as on a one-way call, no header is added, and the
            // extension removal below is skipped as well.
            if (reply == null) return;
            MessageBuffer msgbuf = reply.CreateBufferedCopy(int.MaxValue);
            reply = msgbuf.CreateMessage();
            var info = new ServiceHeader();
            // Current is null only outside an operation context. Otherwise it is found or created,
            // and the session id set in AfterReceiveRequest goes back to the client.
            if(WcfOperationContext.Current != null)
            {
                info.SessionId =  WcfOperationContext.Current.SessionId;
                CustomHeader chr = new CustomHeader(info);
                reply.Headers.Add(chr);
            }

            // Detaches the per-operation extension once the reply header is written. A later
            // Current in this operation would create a fresh one with no session id.
            OperationContext.Current.Extensions.Remove(WcfOperationContext.Current);
        }

    }


}
