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
        /// The session of the current call, kept by ServicesUtils.
        /// </summary>
        public Session Session { get { return ServicesUtils.Default.Session; } }
    }
}
