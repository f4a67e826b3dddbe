using System.ServiceProcess;
using System.ComponentModel;

namespace elmeVio.BriraTro.Services.Service
{
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private ServiceProcessInstaller process;
        private ServiceInstaller service;

        public ProjectInstaller()
        {
            process = new ServiceProcessInstaller();
            process.Account = ServiceAccount.LocalSystem;
            service = new ServiceInstaller();
            service.ServiceName = "BriraTroService";
            Installers.Add(process);
            Installers.Add(service);
        }
    }
}
