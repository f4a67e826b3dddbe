using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;
using elmeVio.BriraTro.Shared.Framework;
using elmeVio.CarRental.Properties;
using MonoWcf;

namespace elmeVio.CarRental.Services
{
    /// <summary>
    /// The logged user's way to the services: one channel factory per service contract at the ServiceUrl
    /// setting (net.tcp, message security with the user's name and password, 006's session header).
    /// </summary>
    public sealed class ServicesUtils
    {
        private static readonly ServicesUtils _default = new ServicesUtils();
        private readonly Dictionary<Type, ChannelFactory> factories = new Dictionary<Type, ChannelFactory>();
        private string user, password;

        ServicesUtils() { }

        public static ServicesUtils Default { get { return _default; } }

        /// <summary>
        /// The login's "A" + MAC + "F" string that Connect sends.
        /// </summary>
        public string ClientId { get; private set; }

        /// <summary>
        /// Drops the previous login's factories and session; the next call connects with these credentials.
        /// </summary>
        public void Init(string user, string password, string clientId)
        {
            lock (factories)
            {
                foreach (var factory in factories.Values) factory.Abort();
                factories.Clear();
                this.user = user;
                this.password = password;
                ClientId = clientId;
                ClientContext.SessionId = null;
            }
        }

        /// <summary>
        /// A new channel to the service named as the contract (IComponentsService: {ServiceUrl}/ComponentsService).
        /// </summary>
        public TChannel CreateChannel<TChannel>()
        {
            ChannelFactory factory;
            lock (factories)
            {
                if (!factories.TryGetValue(typeof(TChannel), out factory))
                {
                    var binding = new NetTcpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
                    binding.Security.Mode = SecurityMode.Message;
                    binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    var name = typeof(TChannel).GetCustomAttribute<ServiceContractAttribute>().Name;
                    var channelFactory = new ChannelFactory<TChannel>(binding, new EndpointAddress(Settings.Default.ServiceUrl.TrimEnd('/') + "/" + name));
                    channelFactory.Credentials.UserName.UserName = user;
                    channelFactory.Credentials.UserName.Password = password;
                    channelFactory.Endpoint.Behaviors.Add(new CustomBehavior());
                    MonoWcfSupport.Apply(channelFactory);
                    // opened here, once: two first calls at a time (a combo's load and a query) would both open it
                    channelFactory.Open();
                    factories[typeof(TChannel)] = factory = channelFactory;
                }
            }
            return ((ChannelFactory<TChannel>)factory).CreateChannel();
        }

        /// <summary>
        /// Forgets the contract's factory after a failed call: under Mono a channel that is aborted takes its factory
        /// down with it. The next call opens a new factory with the same login; the session stays.
        /// </summary>
        public void DropFactory<TChannel>()
        {
            lock (factories) factories.Remove(typeof(TChannel));
        }
    }

    /// <summary>
    /// Calls an operation of TChannel by name, on a channel of its own. A fault or a lost connection is
    /// logged and shown to the user, and the call gives null.
    /// </summary>
    public class ServiceUtils<TChannel> where TChannel : class
    {
        public async Task CallAsync(string operation, params object[] arguments)
        {
            await InvokeAsync(operation, arguments, true);
        }

        protected object Invoke(string operation, object[] arguments, bool showFaults)
        {
            var answer = Send(operation, arguments);
            return Reported(answer.Item1, answer.Item2, showFaults);
        }

        /// <summary>
        /// A Task-based operation (QueryAsync) runs as its synchronous form (Query) on a worker thread:
        /// Mono's client sends a Task-based operation under the method's own name, which the service
        /// does not know. A fault is shown on the caller's thread.
        /// </summary>
        protected async Task<object> InvokeAsync(string operation, object[] arguments, bool showFaults)
        {
            var name = operation.EndsWith("Async") ? operation.Substring(0, operation.Length - "Async".Length) : operation;
            var answer = await Task.Run(() => Send(name, arguments));
            return Reported(answer.Item1, answer.Item2, showFaults);
        }

        /// <summary>
        /// The operation's result, or the failure of the call (fault, lost connection, time-out), logged.
        /// </summary>
        static Tuple<object, Exception> Send(string operation, object[] arguments)
        {
            var method = typeof(TChannel).GetMethod(operation) ?? throw new MissingMethodException(typeof(TChannel).Name, operation);
            IClientChannel channel = null;
            try
            {
                channel = (IClientChannel)ServicesUtils.Default.CreateChannel<TChannel>();
                var result = method.Invoke(channel, arguments);
                channel.Close();
                return Tuple.Create(result, (Exception)null);
            }
            catch (Exception e) when (Failed(e is TargetInvocationException ? e.InnerException : e))
            {
                var failure = e is TargetInvocationException ? e.InnerException : e;
                channel?.Abort();
                ServicesUtils.Default.DropFactory<TChannel>();
                elmeVio.BriraTro.Shared.Utils.Utils.Default.Log(LogLevel.Error, typeof(TChannel).Name + "." + operation, failure);
                return Tuple.Create((object)null, failure);
            }
        }

        /// <summary>
        /// A fault, a lost or refused connection, a time-out, or a factory another call's failure took down.
        /// </summary>
        static bool Failed(Exception e)
        {
            return e is CommunicationException || e is TimeoutException || e is SocketException || e is ObjectDisposedException;
        }

        static object Reported(object result, Exception fault, bool show)
        {
            if (fault != null && show)
                MessageBox.Show("Chyba komunikácie so serverom: " + fault.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }
    }

    /// <summary>
    /// Calls an operation that answers a ResponseContract: one with errors shows them and gives null.
    /// </summary>
    public class ServiceUtils<TChannel, TResult> : ServiceUtils<TChannel> where TChannel : class where TResult : class
    {
        public TResult Call(string operation, params object[] arguments)
        {
            return Checked(Invoke(operation, arguments, true));
        }

        public new async Task<TResult> CallAsync(string operation, params object[] arguments)
        {
            return Checked(await InvokeAsync(operation, arguments, true));
        }

        /// <summary>
        /// As CallAsync, but a fault or lost connection is only logged: the caller tells the user (the login does).
        /// </summary>
        public async Task<TResult> CallAsyncSimple(string operation, params object[] arguments)
        {
            return Checked(await InvokeAsync(operation, arguments, false));
        }

        static TResult Checked(object result)
        {
            if (result is ResponseContract response && response.Errors.Count > 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, response.Errors.Select(e => e.Message)), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return result as TResult;
        }
    }
}
