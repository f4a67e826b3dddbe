// Stand-in for the WCF features Mono 6.8 lacks: net.tcp Message security with UserName credentials (the user name and
// password travel in a header and are checked by the host's configured validator), several listeners on one TCP port
// (a small port-sharing relay), service-class attributes that are behaviours, the operations' known types, and .NET's
// session and call limits.
// On .NET nothing is changed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IdentityModel.Policy;
using System.IdentityModel.Selectors;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Xml;

namespace MonoWcf
{
    public static class MonoWcfSupport
    {
        public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>Call after the endpoints are added and before Open.</summary>
        public static void Apply(ServiceHost host)
        {
            if (!IsMono) return;
            foreach (var behavior in host.Description.ServiceType.GetCustomAttributes(true).OfType<IServiceBehavior>())
                if (!host.Description.Behaviors.Any(b => b.GetType() == behavior.GetType()))
                    host.Description.Behaviors.Add(behavior);
            // Mono's defaults allow 10 sessions at a time (.NET's 100 per processor): each call of the client is a session
            if (host.Description.Behaviors.Find<ServiceThrottlingBehavior>() == null)
                host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 100 * Environment.ProcessorCount, MaxConcurrentCalls = 16 * Environment.ProcessorCount });
            var validator = host.Description.Behaviors.Find<ServiceCredentials>()?.UserNameAuthentication.CustomUserNamePasswordValidator;
            foreach (var endpoint in host.Description.Endpoints)
            {
                if (endpoint.Binding is NetTcpBinding tcp)
                {
                    if (tcp.Security.Mode != SecurityMode.None)
                    {
                        // With None, the binding no longer carries or checks the user name, unlike
                        // WCF's Message mode with UserName credentials; the header added by
                        // CredentialsBehavior is the only place the credentials travel.
                        tcp.Security.Mode = SecurityMode.None;
                        endpoint.EndpointBehaviors.Add(new CredentialsBehavior(validator));
                    }
                    endpoint.Binding = PortSharing.Shared(tcp);
                }
                KnownTypes(endpoint);
            }
        }

        /// <summary>Call before the factory creates its first channel.</summary>
        public static void Apply(ChannelFactory factory)
        {
            if (!IsMono) return;
            if (factory.Endpoint.Binding is NetTcpBinding tcp && tcp.Security.Mode != SecurityMode.None)
            {
                tcp.Security.Mode = SecurityMode.None;
                factory.Endpoint.EndpointBehaviors.Add(new CredentialsBehavior(null));
            }
            KnownTypes(factory.Endpoint);
        }

        static void KnownTypes(ServiceEndpoint endpoint)
        {
            var contract = endpoint.Contract.ContractType;
            var types = contract.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true).Cast<ServiceKnownTypeAttribute>()
                .SelectMany(a => a.Type != null ? new[] { a.Type } : (IEnumerable<Type>)(a.DeclaringType ?? contract).GetMethod(a.MethodName).Invoke(null, new object[] { contract }))
                .ToList();
            foreach (var operation in endpoint.Contract.Operations)
                if (!operation.Behaviors.Contains(typeof(KnownTypesFormatter)))
                    operation.Behaviors.Add(new KnownTypesFormatter(operation, types));
        }
    }

    /// <summary>Reads and writes the operation's messages with serializers that know the contract's known types.</summary>
    class KnownTypesFormatter : IOperationBehavior, IDispatchMessageFormatter, IClientMessageFormatter
    {
        readonly OperationDescription operation;
        readonly List<Type> types;

        public KnownTypesFormatter(OperationDescription operation, IEnumerable<Type> types) { this.operation = operation; this.types = operation.KnownTypes.Concat(types).Distinct().ToList(); }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) => clientOperation.Formatter = this;
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) => dispatchOperation.Formatter = this;
        public void Validate(OperationDescription operationDescription) { }

        public void DeserializeRequest(Message message, object[] parameters) => Read(message, operation.Messages[0], parameters);
        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result) => Write(messageVersion, operation.Messages[1], parameters, result);
        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters) => Write(messageVersion, operation.Messages[0], parameters, null);
        public object DeserializeReply(Message message, object[] parameters) => Read(message, operation.Messages[1], parameters);

        XmlObjectSerializer Serializer(MessagePartDescription part) => new DataContractSerializer(part.Type, part.Name, part.Namespace, types);

        object Read(Message message, MessageDescription description, object[] parameters)
        {
            object result = null;
            using (var reader = message.GetReaderAtBodyContents())
            {
                reader.ReadStartElement(description.Body.WrapperName, description.Body.WrapperNamespace);
                var parts = description.Body.ReturnValue == null ? description.Body.Parts : new[] { description.Body.ReturnValue }.Concat(description.Body.Parts);
                foreach (var part in parts)
                {
                    reader.MoveToContent();
                    var value = reader.IsStartElement(part.Name, part.Namespace) ? Serializer(part).ReadObject(reader) : null;
                    if (part == description.Body.ReturnValue) result = value; else parameters[part.Index] = value;
                }
            }
            return result;
        }

        Message Write(MessageVersion version, MessageDescription description, object[] parameters, object result)
            => Message.CreateMessage(version, description.Action, new PartsWriter(this, description, parameters, result));

        class PartsWriter : BodyWriter
        {
            readonly KnownTypesFormatter formatter;
            readonly MessageDescription description;
            readonly object[] parameters;
            readonly object result;

            public PartsWriter(KnownTypesFormatter formatter, MessageDescription description, object[] parameters, object result) : base(true)
            { this.formatter = formatter; this.description = description; this.parameters = parameters; this.result = result; }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement(description.Body.WrapperName, description.Body.WrapperNamespace);
                if (description.Body.ReturnValue != null)
                    formatter.Serializer(description.Body.ReturnValue).WriteObject(writer, result);
                foreach (var part in description.Body.Parts)
                    formatter.Serializer(part).WriteObject(writer, parameters[part.Index]);
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>Client: sends the factory's user name and password in a header. Host: checks them with the validator and sets the call's security context.</summary>
    class CredentialsBehavior : IEndpointBehavior, IClientMessageInspector
    {
        internal const string HeaderName = "UserNameCredentials", HeaderNamespace = "urn:monowcf:credentials";
        readonly UserNamePasswordValidator validator;
        string userName, password;

        public CredentialsBehavior(UserNamePasswordValidator validator) { this.validator = validator; }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void Validate(ServiceEndpoint endpoint) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var credentials = endpoint.EndpointBehaviors.OfType<ClientCredentials>().FirstOrDefault()?.UserName;
            userName = credentials?.UserName;
            password = credentials?.Password;
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            foreach (var operation in endpointDispatcher.DispatchRuntime.Operations)
                operation.Invoker = new CredentialsInvoker(operation.Invoker, validator);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // With no user name set, the request goes out without the header and the host's
            // invoker faults it, whereas WCF's UserName credentials make the client throw before
            // sending.
            if (userName != null)
                request.Headers.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, new[] { userName, password ?? "" }));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }

    class CredentialsInvoker : IOperationInvoker
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly IOperationInvoker inner;
        readonly UserNamePasswordValidator validator;

        public CredentialsInvoker(IOperationInvoker inner, UserNamePasswordValidator validator) { this.inner = inner; this.validator = validator; }

        public bool IsSynchronous => inner.IsSynchronous;
        public object[] AllocateInputs() => inner.AllocateInputs();
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) => inner.InvokeBegin(instance, inputs, callback, state);
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) => inner.InvokeEnd(instance, out outputs, result);

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            int index = headers.FindHeader(CredentialsBehavior.HeaderName, CredentialsBehavior.HeaderNamespace);
            if (index < 0) throw new TargetInvocationException(new FaultException("Credentials are missing."));
            var pair = headers.GetHeader<string[]>(index);
            // With no custom validator configured, the pair is accepted unchecked, whereas WCF in
            // its default validation mode checks it against Windows accounts.
            try { validator?.Validate(pair[0], pair[1]); }
            // Mono's dispatcher expects an invoker's exception wrapped as by reflection, else it sends no reply
            catch (FaultException e) { throw new TargetInvocationException(e); }
            // With no authorization policies, this context carries none of the claims WCF would
            // build; only PrimaryIdentity is filled in below.
            var context = new ServiceSecurityContext(new ReadOnlyCollection<IAuthorizationPolicy>(new IAuthorizationPolicy[0]));
            // Mono's ServiceSecurityContext keeps its identity in a field and Current in one static field for the process
            typeof(ServiceSecurityContext).GetField("primary_identity", Private).SetValue(context, new GenericIdentity(pair[0], "MonoWcf"));
            typeof(ServiceSecurityContext).GetField("current", Private | BindingFlags.Static).SetValue(null, context);
            return inner.Invoke(instance, inputs, out outputs);
        }
    }
}
