namespace elmeVio.BriraTro.Shared.Framework
{
    /// <summary>
    /// Client's context shared for whole application
    /// </summary>
    public class ClientContext
    {
        /// <summary>
        /// Process-wide value read by the client inspector before each request and overwritten from
        /// each reply that carries the session header.
        /// </summary>
        public static string SessionId;
    }
}
