/*
 * Runs as a Windows service that publishes every service contract in the Interfaces namespace over
 * net.tcp and then repeatedly runs task generation. PublishWcfEndpoints pairs each contract with
 * an implementing class and opens two hosts for each pair: one using username message security
 * with a server certificate, and one under a test path. OnStart publishes the endpoints before
 * starting the timer, so a publishing failure leaves the timer unstarted. That failure is logged
 * and then rethrown.
 */
using elmeVio.BriraTro.Services.Framework;
using elmeVio.BriraTro.Services.Implementations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Diagnostics;
using System.IdentityModel.Selectors;
using System.ServiceProcess;
using MonoWcf;

namespace elmeVio.BriraTro.Services.Service
{
    class BriraTroService : ServiceBase
    {
        /// <summary>
        /// Hosts that OnStop closes before it clears the list.
        /// </summary>
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();
        private EventLog eventLog;
        /// <summary>
        /// Static so that the static OnTimer handler can restart it; TimerStart creates it.
        /// </summary>
        public static System.Timers.Timer timer;

        public BriraTroService()
        {

            // AutoLog makes ServiceBase log start and stop events itself; eventLog carries the
            // extra messages.
            this.AutoLog = true;
            this.eventLog = new EventLog();
            eventLog.Source = "BriraTroService";
        }

        private static Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            // Ordinal comparison makes the match exact and case-sensitive; a type whose Namespace
            // is null never matches.
            return assembly.GetTypes().Where(t => String.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
        }

        private static void PublishWcfEndpoints()
        {
            // Contracts come from the assembly defining ServicesUtils, and implementations from
            // any loaded assembly; GetTypes can throw ReflectionTypeLoadException, which OnStart
            // logs.
            var interfaces = GetTypesInNamespace(ServicesUtils.Default.GetType().Assembly, "elmeVio.BriraTro.Services.Interfaces");
            Dictionary<Type, Type> interfacesWithImplementations = new Dictionary<Type, Type>();
            for (int i = 0; i < interfaces.Length; ++i)
            {
                // The deferred query is read twice (Count, then First) inside the same iteration,
                // so the captured i still points at the current interface. If several classes
                // implement a contract, the first one enumerated wins. IBaseService is skipped,
                // and each interface occurs only once, so Add never meets a duplicate key.
                IEnumerable<Type> assignableInterfaces = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(s => s.GetTypes())
                    .Where(p => interfaces[i].IsAssignableFrom(p) && p.IsClass);
                if (assignableInterfaces.Count() > 0 && interfaces[i].Name.Equals("IBaseService") == false) interfacesWithImplementations.Add(interfaces[i], assignableInterfaces.First());
            }

            foreach (KeyValuePair<Type, Type> kv in interfacesWithImplementations)
            {
                Type interfaceType = kv.Key;
                Type implementation = kv.Value;

                ServiceHost host = new ServiceHost(implementation);
                NetTcpBinding eb = new NetTcpBinding();
                // Connections with no received message for 30 minutes are dropped, and reliable
                // sessions after 10 idle minutes, applied only when ReliableSession exists.
                eb.ReceiveTimeout = new TimeSpan(0, 30, 0);
                if (eb.ReliableSession != null) { eb.ReliableSession.Enabled = true; eb.ReliableSession.InactivityTimeout = new TimeSpan(0, 10, 0); }
                eb.Security.Mode = SecurityMode.Message;
                eb.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                eb.MaxBufferPoolSize = 2147483647;
                eb.MaxBufferSize = 2147483647;
                eb.MaxReceivedMessageSize = 2147483647;
                host.AddServiceEndpoint(interfaceType, eb, string.Format("{0}/{1}", Properties.Settings.Default.ServiceUrl, implementation.Name));

                ServiceMetadataBehavior smb = new ServiceMetadataBehavior
                {
                    HttpGetEnabled = true,
                    HttpGetUrl = new Uri(string.Format("{0}/meta/{1}", Properties.Settings.Default.ServiceMetaUrl, implementation.Name))
                };
                host.Description.Behaviors.Add(smb);

                // ServiceHost adds the debug and authorization behaviors by default, so Find
                // returns instances to modify rather than null.
                host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;

                host.Description.Behaviors.Find<ServiceAuthorizationBehavior>().ServiceAuthorizationManager = new GlobalAuthorizationManager();

                // UserAuthentication checks the client's username and password. The server
                // certificate is looked up by subject name in the local machine's personal store,
                // and SetCertificate throws if nothing matches.
                ServiceCredentials sb = new ServiceCredentials();
                sb.UserNameAuthentication.CustomUserNamePasswordValidator = new UserAuthentication();
                sb.UserNameAuthentication.UserNamePasswordValidationMode = System.ServiceModel.Security.UserNamePasswordValidationMode.Custom;

                sb.ServiceCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, "elmeVioServicesServer");
                sb.ClientCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.ChainTrust;

                host.Description.Behaviors.Add(sb);

                Console.WriteLine("Published Service endpoint: {0}", string.Format("{0}/{1}", Properties.Settings.Default.ServiceUrl, implementation.Name));

                // Applied before Open, since a host's description cannot change once opened.
                MonoWcfSupport.Apply(host);
                host.Open();

                ServiceHost hostTest = new ServiceHost(implementation);
                NetTcpBinding ebTest = new NetTcpBinding();
                ebTest.ReceiveTimeout = new TimeSpan(0, 30, 0);
                if (ebTest.ReliableSession != null) ebTest.ReliableSession.Enabled = false;
                ebTest.Security.Mode = SecurityMode.None;
                ebTest.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
                hostTest.AddServiceEndpoint(interfaceType, ebTest, string.Format("{0}/test/{1}", Properties.Settings.Default.ServiceUrl, implementation.Name));

                ServiceMetadataBehavior smbTest = new ServiceMetadataBehavior
                {
                    HttpGetEnabled = true,
                    HttpGetUrl = new Uri(string.Format("{0}/test/meta/{1}", Properties.Settings.Default.ServiceMetaUrl, implementation.Name))
                };
                hostTest.Description.Behaviors.Add(smbTest);

                hostTest.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;

                hostTest.Description.Behaviors.Find<ServiceAuthorizationBehavior>().ServiceAuthorizationManager = new GlobalAuthorizationManager();

                Console.WriteLine("Published TEST Service endpoint: {0}", string.Format("{0}/test/{1}", Properties.Settings.Default.ServiceUrl, implementation.Name));

                MonoWcfSupport.Apply(hostTest);
                hostTest.Open();
            }
        }

        /// <summary>
        /// With AutoReset false the timer fires once per Start. Restarting it in finally schedules
        /// the next run 5 seconds after GenerateTasks returns or throws, so runs never overlap.
        /// </summary>
        private static void OnTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                TaskInternalService.GenerateTasks(new List<object>());
            }
            finally
            {
                timer.Start();
            }
        }

        private static void TimerStart()
        {
            timer = new System.Timers.Timer();
            timer.AutoReset = false;
            timer.Interval = 5000;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
            timer.Start();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                eventLog.WriteEntry("Starting...");
                PublishWcfEndpoints();

                TimerStart();
            }
            catch (Exception ex)
            {
                // Rethrowing makes the service control manager see the start fail.
                eventLog.WriteEntry(ex.Message);
                if (ex is ReflectionTypeLoadException)
                {
                    eventLog.WriteEntry("ReflectionTypeLoadException");
                    Exception[] loaderExceptions = ((ReflectionTypeLoadException)ex).LoaderExceptions;
                    eventLog.WriteEntry(loaderExceptions.Length.ToString());
                    eventLog.WriteEntry(loaderExceptions.ElementAt(0).Message);

                    for (int i=0;i < loaderExceptions.Length; i++)
                    {
                        eventLog.WriteEntry(loaderExceptions[i].Message);
                    }
                }
                throw ex;
            }
        }

        protected override void OnStop()
        {
            // Closes each non-null host in hosts, then empties the list.
            eventLog.WriteEntry("Stopping...");
            foreach (ServiceHost host in hosts)
            {
                if (host != null)
                {
                    host.Close();
                }
            }
            hosts.Clear();
        }
    }
}
