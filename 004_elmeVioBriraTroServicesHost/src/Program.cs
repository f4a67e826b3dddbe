/*
 * Finds every service contract interface in the services Interfaces namespace and pairs it with
 * the first loaded class that implements it. For each pair it opens two net.tcp hosts. The first
 * uses message security, with username logins checked by a custom validator. The second sits at a
 * /test address with security off. Both hosts also publish HTTP metadata under the configured meta
 * URL. Main then arms a one-shot 5-second timer whose handler runs task generation and rearms
 * itself, so runs never overlap, and the main thread blocks on console input to keep the process
 * alive.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Framework;
using elmeVio.BriraTro.Services.Implementations;
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Services.Host.Properties;
using System.IdentityModel.Selectors;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using elmeVio.BriraTro.Shared.Enums;
using System.Timers;
using System.Reflection;
using MonoWcf;

#endregion Using Directives

namespace elmeVio.BriraTro.Services.Host
{
    internal class Program
    {
        /// <summary>
        /// Created once in TimerStart and restarted by OnTimer at the end of each run.
        /// </summary>
        public static System.Timers.Timer timer = null;

        #region Host START / STOP methods

        private static Type[] GetTypesInNamespace(Assembly assembly, string nameSpace)
        {
            // Ordinal exact match, so types in nested namespaces are left out; global types have a
            // null Namespace and never match.
            return assembly.GetTypes().Where(t => string.Equals(t.Namespace, nameSpace, StringComparison.Ordinal)).ToArray();
        }

        private static void PublishWcfEndpoints()
        {
            // Interfaces are read only from the assembly that contains ServicesUtils' type; if
            // that assembly has no such namespace, nothing is published.
            var interfaces = GetTypesInNamespace(ServicesUtils.Default.GetType().Assembly, "elmeVio.BriraTro.Services.Interfaces");
            var servicesDictionary = new Dictionary<Type, Type>();
            for (int i = 0; i < interfaces.Length; i++)
            {
                // The lazy query is enumerated by Count and First in the same iteration, so the
                // captured index i is still current. Only assemblies already loaded are scanned.
                // Abstract classes also pass IsClass, and with several implementers First takes
                // whichever comes first.
                var classList = AppDomain.CurrentDomain.GetAssemblies().SelectMany(s => s.GetTypes())
                              .Where(p => interfaces[i].IsAssignableFrom(p) && p.IsClass);
                // publish only interfaces with an implementing class, skipping the abstract base service
                if (classList.Count() > 0 && (!interfaces[i].Name.Equals("IBaseService"))) servicesDictionary.Add(interfaces[i], classList.First());
            }

            foreach (var item in servicesDictionary)
            {
                var wcfInterface = item.Key;
                var wcfClass = item.Value;

                // Host EndPoint
                var serviceHost = new ServiceHost(wcfClass);
                // Message security with UserName credentials means each call carries a username
                // and password, checked by the validator set below.
                var netTcpBinding = new NetTcpBinding
                {
                    ReceiveTimeout = new TimeSpan(0, 30, 0),
                    Security = { Mode = SecurityMode.Message, Message = { ClientCredentialType = MessageCredentialType.UserName } },
                    MaxBufferPoolSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue
                };
                // A session with no traffic for 10 minutes is closed.
                if (netTcpBinding.ReliableSession != null) { netTcpBinding.ReliableSession.Enabled = true; netTcpBinding.ReliableSession.InactivityTimeout = new TimeSpan(0, 10, 0); }

                var endpoint = serviceHost.AddServiceEndpoint(wcfInterface, netTcpBinding, $"{Settings.Default.ServiceUrl}/{wcfClass.Name}");

                // endpoint metadata
                var wmb = new ServiceMetadataBehavior
                {
                    HttpGetEnabled = true,
                    HttpGetUrl = new Uri($"{Settings.Default.ServiceMetaUrl}/meta/{wcfClass.Name}")
                };
                serviceHost.Description.Behaviors.Add(wmb);

                // Debugging
                var sdb = serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                // ServiceHost adds ServiceDebugBehavior and ServiceAuthorizationBehavior by
                // default, which is why Find returns an instance to modify here.
                sdb.IncludeExceptionDetailInFaults = true;

                // Authorization - check roles
                var sab = serviceHost.Description.Behaviors.Find<ServiceAuthorizationBehavior>();
                // Every call to this host passes through GlobalAuthorizationManager for the role
                // check.
                sab.ServiceAuthorizationManager = new GlobalAuthorizationManager();

                //Authentication - check login
                var serviceCredentials = new ServiceCredentials();
                serviceCredentials.UserNameAuthentication.CustomUserNamePasswordValidator = new UserAuthentication();
                // Custom mode makes WCF call the UserAuthentication validator instead of checking
                // Windows accounts.
                serviceCredentials.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
                // SetCertificate throws if no certificate with this subject name is in
                // LocalMachine\My, so startup stops before Open.
                serviceCredentials.ServiceCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectName, "elmeVioServicesServer");
                serviceCredentials.ClientCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;

                serviceHost.Description.Behaviors.Add(serviceCredentials);

                Console.WriteLine("Published Service endpoint: {0}", $"{Settings.Default.ServiceUrl}/{wcfClass.Name}");

                MonoWcfSupport.Apply(serviceHost);
                // All behaviors must be set before Open; changes to the description after opening
                // no longer take effect.
                serviceHost.Open();

                // Non-Host EndPoint
                var serviceHost2 = new ServiceHost(wcfClass);
                // A separate ServiceHost is used because behaviors such as ServiceCredentials
                // apply to a whole host; this host gets none and its binding uses
                // SecurityMode.None.
                var netTcpBinding2 = new NetTcpBinding { ReceiveTimeout = new TimeSpan(0, 30, 0), Security = { Mode = SecurityMode.None, Transport = { ClientCredentialType = TcpClientCredentialType.None } } };

                if (netTcpBinding2.ReliableSession != null) netTcpBinding2.ReliableSession.Enabled = false;

                var endpoint2 = serviceHost2.AddServiceEndpoint(wcfInterface, netTcpBinding2, $"{Settings.Default.ServiceUrl}/test/{wcfClass.Name}");

                // endpoint metadata
                var wmb2 = new ServiceMetadataBehavior
                {
                    HttpGetEnabled = true,
                    HttpGetUrl = new Uri($"{Settings.Default.ServiceMetaUrl}/test/meta/{wcfClass.Name}")
                };
                serviceHost2.Description.Behaviors.Add(wmb2);

                // Debugging
                var sdb2 = serviceHost2.Description.Behaviors.Find<ServiceDebugBehavior>();
                sdb2.IncludeExceptionDetailInFaults = true;

                // Authorization - check roles
                var sab2 = serviceHost2.Description.Behaviors.Find<ServiceAuthorizationBehavior>();
                // Role checks still run on this endpoint.
                sab2.ServiceAuthorizationManager = new GlobalAuthorizationManager();

                Console.WriteLine("Published TEST Service endpoint: {0}", $"{Settings.Default.ServiceUrl}/test/{wcfClass.Name}");

                MonoWcfSupport.Apply(serviceHost2);
                serviceHost2.Open();
            }
        }

        /// <summary>
        ///     Starts the WCF host.
        /// </summary>
        private static void Main(string[] args)
        {
            // start wcf hosting
            PublishWcfEndpoints();

            // Runs only after every host has opened; if any Open throws, Main ends before the
            // timer is armed.
            TimerStart();
            
            while (true) Console.ReadLine();
        }
        #endregion Host START / STOP methods

        #region Timer
        private static void TimerStart()
        {
            timer = new System.Timers.Timer();
            // With AutoReset off, each Start yields one Elapsed. The next run begins 5 seconds
            // after the previous run ends, not on a fixed 5-second beat.
            timer.AutoReset = false;
            timer.Interval = 5000;
            timer.Elapsed += OnTimer;
            timer.Start();
            ServicesUtils.Default.Log($"Starting timer - night processing", ServiceLogLevel.Debug);
        }

        /// <summary>
        /// Raised on a thread-pool thread, not the main thread.
        /// </summary>
        private static void OnTimer(Object sender, ElapsedEventArgs e)
        {
            ServicesUtils.Default.Log("Night processing start", BriraTro.Shared.Enums.ServiceLogLevel.Debug);
            try
            {
                ServicesUtils.Default.Log("Night processing - try", BriraTro.Shared.Enums.ServiceLogLevel.Debug);
                TaskInternalService.GenerateTasks(new List<object>());
                ServicesUtils.Default.Log("Night processing - done", BriraTro.Shared.Enums.ServiceLogLevel.Debug);
            }
            catch (Exception x)
            {
                // Catching here lets the timer.Start below still run; an escaping exception would
                // skip it and stop the cycle.
                ServicesUtils.Default.Log("Chyba pri behu", ServiceLogLevel.Exception, x);
            }
            // Rearms the one-shot timer for the next run.
            timer.Start();
        }
        #endregion Timer

    }
}
