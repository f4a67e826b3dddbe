/*
 * Holds one process-wide ServiceHeader, created by the static constructor so it is non-null when
 * first read.
 */
using elmeVio.BriraTro.Shared.DataContracts;

namespace elmeVio.BriraTro.Shared.Framework
{
    public static class ClientCustomHeaderContext
    {
        public static ServiceHeader HeaderInformation;

        static ClientCustomHeaderContext()
        {
            HeaderInformation = new ServiceHeader();
        }
    }
}
