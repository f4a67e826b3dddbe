/*
 * Entry point that hands one BriraTroService to ServiceBase.Run, which blocks while the service
 * runs.
 */
using elmeVio.BriraTro.Services.Framework;
using elmeVio.BriraTro.Services.Implementations;
using System.ServiceProcess;

namespace elmeVio.BriraTro.Services.Service
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new ServiceBase[]
    {
        new BriraTroService()
    });
        }
    }
}
