// Stand-in for the mail server the services' SmtpClient (EnableSsl) sends to: SMTP on 127.0.0.1 with STARTTLS under a
// certificate this machine trusts (certificate.sh) and AUTH; keeps every message it receives, in memory and as .eml files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Smtp
{
    /// <summary>One received message: the envelope, the login given with AUTH, whether it came over TLS, and its text.</summary>
    public class Mail
    {
        public string From, User, Data;
        public bool Secure;
        public List<string> To = new List<string>();

        /// <summary>The Subject header with its encoded words decoded.</summary>
        public string Subject => Regex.Replace(Regex.Match(Data ?? "", @"^Subject: ([^\r\n]*(\r\n[ \t][^\r\n]*)*)", RegexOptions.Multiline).Groups[1].Value.Replace("\r\n", ""),
            @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=\s*", m => Encoding.GetEncoding(m.Groups[1].Value).GetString(char.ToUpperInvariant(m.Groups[2].Value[0]) == 'B'
                ? Convert.FromBase64String(m.Groups[3].Value)
                : Encoding.GetEncoding(28591).GetBytes(Regex.Replace(m.Groups[3].Value.Replace('_', ' '), "=([0-9A-Fa-f]{2})", h => ((char)Convert.ToByte(h.Groups[1].Value, 16)).ToString()))));
    }

    public class SmtpServer
    {
        readonly TcpListener listener;
        readonly X509Certificate2 certificate;
        readonly string folder;
        readonly List<Mail> messages = new List<Mail>();

        SmtpServer(int port, string folder)
        {
            string pfx = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "elmevio", "smtp.pfx");
            if (!File.Exists(pfx))
                using (var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Path.GetDirectoryName(typeof(SmtpServer).Assembly.Location), "certificate.sh")}\" \"{pfx}\"") { UseShellExecute = false }))
                    p.WaitForExit();
            certificate = new X509Certificate2(pfx, "");
            this.folder = folder;
            if (folder != null) Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The messages received so far.</summary>
        public List<Mail> Messages { get { lock (messages) return new List<Mail>(messages); } }

        /// <summary>Listens on 127.0.0.1:port; with a folder, each message is also written there as an .eml file.</summary>
        public static SmtpServer Start(int port, string folder = null)
        {
            var server = new SmtpServer(port, folder);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true }.Start();
            return server;
        }

        /// <summary>Smtp.exe [port (2525)] [folder (.run/mail)]: runs until stopped.</summary>
        static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 2525, args.Length > 1 ? args[1] : ".run/mail");
            Console.WriteLine("SMTP stand-in on 127.0.0.1:{0}, messages in {1}", args.Length > 0 ? args[0] : "2525", args.Length > 1 ? args[1] : ".run/mail");
            Thread.Sleep(Timeout.Infinite);
        }

        void Accept()
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => { try { Session(client); } catch (IOException) { } catch (AuthenticationException) { } finally { client.Close(); } }) { IsBackground = true }.Start();
            }
        }

        void Session(TcpClient client)
        {
            Stream stream = client.GetStream();
            StreamReader reader = null;
            StreamWriter writer = null;
            void Open() { reader = new StreamReader(stream, Encoding.UTF8, false); writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true }; }
            Open();
            bool secure = false;
            string user = null, line;
            var mail = new Mail();
            writer.WriteLine("220 127.0.0.1 ESMTP");
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > verb.Length ? line.Substring(verb.Length + 1).Trim() : "";
                switch (verb)
                {
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine(secure ? "250-AUTH LOGIN PLAIN" : "250-STARTTLS");
                        writer.WriteLine("250 8BITMIME");
                        break;
                    case "HELO": writer.WriteLine("250 127.0.0.1"); break;
                    case "STARTTLS":
                        writer.WriteLine("220 Ready to start TLS");
                        var ssl = new SslStream(stream);
                        ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                        stream = ssl;
                        secure = true;
                        Open();
                        break;
                    case "AUTH":
                        string[] a = arg.Split(' ');
                        string Ask(string prompt) { writer.WriteLine("334 " + prompt); return Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine())); }
                        if (a[0].ToUpperInvariant() == "LOGIN")
                        {
                            user = a.Length > 1 ? Encoding.UTF8.GetString(Convert.FromBase64String(a[1])) : Ask("VXNlcm5hbWU6");
                            // Any login is accepted: the password is read and discarded and 235
                            // always follows, where a real server checks the pair and answers 535
                            // when it fails.
                            Ask("UGFzc3dvcmQ6");
                        }
                        else user = (a.Length > 1 ? Encoding.UTF8.GetString(Convert.FromBase64String(a[1])) : Ask("")).Split('\0')[1];
                        writer.WriteLine("235 Authentication successful");
                        break;
                    // MAIL needs neither EHLO, TLS nor AUTH before it; the state at that moment is
                    // only recorded in the Mail, where a server that requires a login would refuse
                    // the command.
                    case "MAIL": mail = new Mail { From = Address(arg), User = user, Secure = secure }; writer.WriteLine("250 OK"); break;
                    case "RCPT": mail.To.Add(Address(arg)); writer.WriteLine("250 OK"); break;
                    case "DATA":
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".") data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        mail.Data = data.ToString();
                        lock (messages)
                        {
                            messages.Add(mail);
                            if (folder != null) File.WriteAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-") + messages.Count + ".eml"), mail.Data);
                        }
                        writer.WriteLine("250 OK");
                        break;
                    case "RSET": mail = new Mail(); writer.WriteLine("250 OK"); break;
                    case "NOOP": writer.WriteLine("250 OK"); break;
                    case "QUIT": writer.WriteLine("221 Bye"); return;
                    default: writer.WriteLine("502 Command not implemented"); break;
                }
            }
        }

        static string Address(string arg) => Regex.Match(arg, "<([^>]*)>").Groups[1].Value;
    }
}
