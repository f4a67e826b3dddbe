// Stand-in for net.tcp port sharing, which Mono lacks: one relay listens on the public port, reads the Via of each
// connection's preamble and passes the connection on to the listener of that address on a private loopback port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MonoWcf
{
    static class PortSharing
    {
        static readonly Dictionary<int, Dictionary<string, Uri>> relays = new Dictionary<int, Dictionary<string, Uri>>();

        /// <summary>Returns the private address the endpoint listens on; the relay on the public port passes its connections on.</summary>
        public static Uri Register(Uri address)
        {
            lock (relays)
            {
                if (!relays.TryGetValue(address.Port, out var routes))
                {
                    relays[address.Port] = routes = new Dictionary<string, Uri>(StringComparer.OrdinalIgnoreCase);
                    var listener = new TcpListener(address.IsLoopback || address.Host == "localhost" ? IPAddress.Loopback : IPAddress.Any, address.Port);
                    listener.Start();
                    new Thread(() => Accept(listener, routes)) { IsBackground = true, Name = "net.tcp relay " + address.Port }.Start();
                }
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                return routes[address.AbsolutePath.TrimEnd('/')] = new Uri($"net.tcp://127.0.0.1:{port}{address.AbsolutePath}");
            }
        }

        static void Accept(TcpListener listener, Dictionary<string, Uri> routes)
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                // a thread of its own: the relay blocks as long as the connection lives, and the client keeps its connections open in a pool
                new Thread(() =>
                {
                    // a connection closed early (either side) just ends its relay
                    try { Relay(client, routes); } catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }
        }

        static void Relay(TcpClient client, Dictionary<string, Uri> routes)
        {
            using (client)
            {
                var input = client.GetStream();
                // version record (0, major, minor), mode record (1, mode), via record (2, length, UTF-8 text)
                var head = ReadExactly(input, 6);
                if (head[0] != 0 || head[3] != 1 || head[5] != 2) return;
                var via = new Uri(Encoding.UTF8.GetString(ReadExactly(input, ReadLength(input))));
                Uri target;
                lock (relays)
                    if (!routes.TryGetValue(via.AbsolutePath.TrimEnd('/'), out target)) return;
                using (var server = new TcpClient(target.Host, target.Port))
                {
                    var output = server.GetStream();
                    var text = Encoding.UTF8.GetBytes(target.ToString());
                    var preamble = new MemoryStream();
                    preamble.Write(head, 0, head.Length);
                    for (int n = text.Length; ; n >>= 7)
                    {
                        preamble.WriteByte((byte)(n > 0x7f ? (n & 0x7f) | 0x80 : n));
                        if (n <= 0x7f) break;
                    }
                    preamble.Write(text, 0, text.Length);
                    output.Write(preamble.ToArray(), 0, (int)preamble.Length);
                    // the way back on a thread of its own too: an asynchronous copy waits for a pool thread, which the service's own loops can keep busy
                    var back = new Thread(() => { try { output.CopyTo(input); } catch (Exception e) when (e is IOException || e is ObjectDisposedException) { } }) { IsBackground = true };
                    back.Start();
                    try { input.CopyTo(output); } catch (IOException) { }
                    server.Client.Shutdown(SocketShutdown.Send);
                    back.Join();
                }
            }
        }

        static int ReadLength(Stream s)
        {
            int value = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = s.ReadByte();
                if (b < 0) throw new EndOfStreamException();
                value |= (b & 0x7f) << shift;
                if ((b & 0x80) == 0) return value;
            }
        }

        static byte[] ReadExactly(Stream s, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = s.Read(buffer, read, count - read)) == 0) throw new EndOfStreamException();
            return buffer;
        }
    }
}
