using System.ServiceModel;
using elmeVio.BriraTro.Services.Framework;


namespace elmeVio.BriraTro.Services.Implementations
{
    /// <summary>
    /// Base for services that act within the current user session.
    /// </summary>
    public class ELMEVIOService
    {
        /// <summary>
        /// Not set here; stays null until assigned.
        /// </summary>
        public Session Session { get; set; }
    }
}
