// Stand-in for net.tcp port sharing, which Mono lacks: one relay listens on the public port, reads the Via of each
// connection's preamble and hands the connection to the listener of that address in this process.
// The listeners are the stand-in's own, on Mono's net.tcp channel: Mono's TcpChannelListener keeps the connections it
// accepts in a queue that its accepting thread and its socket callback use unsynchronised, and loses connections that
// come in at once, whose clients then wait for the preamble's answer for ever.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace MonoWcf
{
    static class PortSharing
    {
        static readonly Dictionary<int, Dictionary<string, SharedPortListener>> relays = new Dictionary<int, Dictionary<string, SharedPortListener>>();

        /// <summary>The binding with a transport whose listener takes its connections from the relay on the address's port.</summary>
        public static Binding Shared(NetTcpBinding binding)
        {
            var elements = binding.CreateBindingElements();
            elements.Add(new SharedPortTransport(elements.Remove<TcpTransportBindingElement>()));
            return new CustomBinding(elements)
            {
                Name = binding.Name, Namespace = binding.Namespace,
                OpenTimeout = binding.OpenTimeout, CloseTimeout = binding.CloseTimeout, SendTimeout = binding.SendTimeout, ReceiveTimeout = binding.ReceiveTimeout
            };
        }

        /// <summary>The relay on the address's port passes the connections to that address on to the listener.</summary>
        public static void Register(Uri address, SharedPortListener listener)
        {
            lock (relays)
            {
                if (!relays.TryGetValue(address.Port, out var routes))
                {
                    relays[address.Port] = routes = new Dictionary<string, SharedPortListener>(StringComparer.OrdinalIgnoreCase);
                    var relay = new TcpListener(address.IsLoopback || address.Host == "localhost" ? IPAddress.Loopback : IPAddress.Any, address.Port);
                    relay.Start();
                    new Thread(() => Accept(relay, routes)) { IsBackground = true, Name = "net.tcp relay " + address.Port }.Start();
                }
                routes[address.AbsolutePath.TrimEnd('/')] = listener;
            }
        }

        static void Accept(TcpListener relay, Dictionary<string, SharedPortListener> routes)
        {
            while (true)
            {
                var client = relay.AcceptTcpClient();
                // a thread of its own until the client sends its preamble, which it may do long after it connects
                new Thread(() =>
                {
                    SharedPortListener listener = null;
                    try
                    {
                        var via = PeekVia(client.Client);
                        if (via != null) lock (relays) routes.TryGetValue(new Uri(via).AbsolutePath.TrimEnd('/'), out listener);
                    }
                    // a connection closed early just ends
                    catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is UriFormatException) { }
                    if (listener == null || !listener.Add(client)) client.Close();
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>The Via of the connection's preamble, left in the socket for the channel that reads the whole preamble; null if the connection ends first or sends no net.tcp preamble.</summary>
        static string PeekVia(Socket socket)
        {
            var buffer = new byte[4096];
            for (int n; (n = socket.Receive(buffer, SocketFlags.Peek)) > 0; Thread.Sleep(10))
            {
                // version record (0, major, minor), mode record (1, mode), via record (2, length in 7-bit groups, UTF-8 text)
                if (buffer[0] != 0 || n > 3 && buffer[3] != 1 || n > 5 && buffer[5] != 2) return null;
                int length = 0, at = 6;
                for (int shift = 0; at < n; shift += 7)
                {
                    length |= (buffer[at] & 0x7f) << shift;
                    if ((buffer[at++] & 0x80) == 0)
                    {
                        if (at + length <= n) return Encoding.UTF8.GetString(buffer, at, length);
                        break;
                    }
                }
                if (n == buffer.Length) return null;
            }
            return null;
        }
    }

    /// <summary>Mono's net.tcp transport, whose service side listens through the port's relay.</summary>
    class SharedPortTransport : TcpTransportBindingElement
    {
        public SharedPortTransport(TcpTransportBindingElement transport) : base(transport) { }

        public override BindingElement Clone() => new SharedPortTransport(this);

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
            => typeof(TChannel) == typeof(IDuplexSessionChannel) ? (IChannelListener<TChannel>)new SharedPortListener(this, context) : base.BuildChannelListener<TChannel>(context);
    }

    /// <summary>Accepts the relay's connections in turn, each as Mono's own net.tcp session channel.</summary>
    class SharedPortListener : ChannelListenerBase<IDuplexSessionChannel>
    {
        static readonly Type channelType = typeof(TcpTransportBindingElement).Assembly.GetType("System.ServiceModel.Channels.NetTcp.TcpDuplexSessionChannel");
        static readonly Type infoType = typeof(TcpTransportBindingElement).Assembly.GetType("System.ServiceModel.Channels.NetTcp.TcpChannelInfo");
        readonly BlockingCollection<TcpClient> connections = new BlockingCollection<TcpClient>();
        readonly object info;

        public SharedPortListener(TcpTransportBindingElement transport, BindingContext context) : base(context.Binding)
        {
            Uri = new Uri(context.ListenUriBaseAddress, context.ListenUriRelativeAddress);
            var encoding = context.Binding.Elements.Find<MessageEncodingBindingElement>();
            info = Activator.CreateInstance(infoType, transport, encoding.CreateMessageEncoderFactory().CreateSessionEncoder(), encoding.GetProperty<XmlDictionaryReaderQuotas>(context));
        }

        public override Uri Uri { get; }

        /// <summary>Queues a connection of the relay; false once the listener is closed.</summary>
        public bool Add(TcpClient client)
        {
            try { connections.Add(client); return true; }
            catch (InvalidOperationException) { return false; }
        }

        protected override IDuplexSessionChannel OnAcceptChannel(TimeSpan timeout)
            => connections.TryTake(out var client, (int)Math.Min(timeout.TotalMilliseconds, int.MaxValue)) ? (IDuplexSessionChannel)Activator.CreateInstance(channelType, this, info, client) : null;

        /// <summary>Waits on a thread of its own: Mono's pool adds a thread only every half second or more, and its WCF keeps pool threads waiting.</summary>
        protected override IAsyncResult OnBeginAcceptChannel(TimeSpan timeout, AsyncCallback callback, object state)
        {
            var accepted = Task.Factory.StartNew(_ => OnAcceptChannel(timeout), state, TaskCreationOptions.LongRunning);
            accepted.ContinueWith(task => callback?.Invoke(task), TaskContinuationOptions.ExecuteSynchronously);
            return accepted;
        }

        protected override IDuplexSessionChannel OnEndAcceptChannel(IAsyncResult result) => ((Task<IDuplexSessionChannel>)result).GetAwaiter().GetResult();
        protected override void OnOpen(TimeSpan timeout) => PortSharing.Register(Uri, this);
        protected override void OnClose(TimeSpan timeout) => connections.CompleteAdding();
        protected override void OnAbort() => connections.CompleteAdding();

        // Mono's dispatcher opens and closes its listener synchronously and waits for no channel
        protected override bool OnWaitForChannel(TimeSpan timeout) => throw new NotSupportedException();
        protected override IAsyncResult OnBeginWaitForChannel(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
        protected override bool OnEndWaitForChannel(IAsyncResult result) => throw new NotSupportedException();
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
        protected override void OnEndOpen(IAsyncResult result) => throw new NotSupportedException();
        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
        protected override void OnEndClose(IAsyncResult result) => throw new NotSupportedException();
    }
}
