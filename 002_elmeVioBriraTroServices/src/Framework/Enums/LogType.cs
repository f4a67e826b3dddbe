/*
 * Numeric log categories, with Exception set apart at 99.
 */
namespace elmeVio.BriraTro.Services.Framework.Enums
{
    public enum LogType : int
    {
        LogStart = 0,
        LogEnd = 1,
        Debug = 2,
        Audit = 3,
        Security = 4,
        Exception = 99,
    }
}
