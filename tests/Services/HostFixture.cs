/*
 * Shared fixture for every test class in the host collection. It starts the mail server and copies
 * the settings in the test assembly's config into the services' settings classes. It then invokes
 * the host program's private PublishWcfEndpoints to open the endpoints in this process, and logs
 * in once. The order matters: settings come before publishing, publishing before the channels, and
 * the channels before Connect.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.ServiceModel;
using elmeVio.BriraTro.Services.Interfaces;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Framework;
using MonoWcf;
using Smtp;
using Xunit;

namespace elmeVio.Tests.Services
{
    /// <summary>
    /// Publishes the services in-process with the host's own code (004 Program.PublishWcfEndpoints, settings from
    /// App.config: net.tcp://127.0.0.1:1248) on the database that test.sh loads, and logs in as the seed user.
    /// </summary>
    public class HostFixture
    {
        public const string Url = "net.tcp://127.0.0.1:1248/";
        /// <summary>
        /// The value passed to Connect, both here and in LoginTests.
        /// </summary>
        public const string Mac = "A000000000000F";
        public IFrameworkService Framework { get; }
        public IComponentsService Components { get; }
        public User User { get; }
        /// <summary>The SMTP stand-in (stubs/Smtp) on the port App.config gives the services; it keeps the mails they send.</summary>
        public SmtpServer Mail { get; } = SmtpServer.Start(int.Parse(XDocument.Load(typeof(HostFixture).Assembly.Location + ".config").Descendants("setting").First(s => (string)s.Attribute("name") == "EmailSMTPPort").Value));

        public HostFixture()
        {
            var program = Assembly.Load("elmeVio.BriraTro.Services.Host").GetType("elmeVio.BriraTro.Services.Host.Program");
            var assemblies = new[] { program.Assembly, typeof(IComponentsService).Assembly, Assembly.Load("elmeVio.CarRental") };
            // Mono's settings provider reads the config of the entry program, which the xunit runner's domain lacks
            foreach (var section in XDocument.Load(typeof(HostFixture).Assembly.Location + ".config").Descendants("setting").GroupBy(e => e.Parent.Name.LocalName))
            {
                // Each section is named after its settings class. The first of the three
                // assemblies that has that type supplies the static Default instance, and First
                // throws if none of them has it.
                var settings = (SettingsBase)assemblies.Select(a => a.GetType(section.Key)).First(t => t != null).GetProperty("Default").GetValue(null);
                foreach (var setting in section) settings[setting.Attribute("name").Value] = setting.Element("value").Value;
            }
            // The method is non-public and static, so it is reached by reflection.
            program.GetMethod("PublishWcfEndpoints", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Framework = Channel<IFrameworkService>("FrameworkService");
            Components = Channel<IComponentsService>("ComponentsService");
            User = Framework.Connect(Mac).Response;
        }

        public static T Channel<T>(string service, string userName = "admin", string password = "admin")
        {
            // Uses message security with a user name and password; the size limit is raised to
            // int.MaxValue so that large answers, such as downloaded files, fit.
            var binding = new NetTcpBinding { MaxReceivedMessageSize = int.MaxValue, Security = { Mode = SecurityMode.Message, Message = { ClientCredentialType = MessageCredentialType.UserName } } };
            var factory = new ChannelFactory<T>(binding, new EndpointAddress(Url + service));
            factory.Credentials.UserName.UserName = userName;
            factory.Credentials.UserName.Password = password;
            factory.Endpoint.Behaviors.Add(new CustomBehavior());
            MonoWcfSupport.Apply(factory);
            // Each call builds its own factory, so a channel opened with other credentials leaves
            // the shared channels untouched.
            return factory.CreateChannel();
        }

        public static List<object> In(params object[] values) => new List<object>(values);

        public static Dictionary<string, object> Form(params object[] pairs)
        {
            var d = new Dictionary<string, object>();
            // Pairs alternate key and value; a repeated key keeps the last value, and an odd count
            // throws.
            for (int i = 0; i < pairs.Length; i += 2) d[(string)pairs[i]] = pairs[i + 1];
            return d;
        }
    }

    /// <summary>
    /// xUnit creates one HostFixture for all classes in this collection and runs their tests one at
    /// a time.
    /// </summary>
    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }
}
