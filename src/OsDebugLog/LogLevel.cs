/*
 * Log severity levels, numbered from zero in declaration order, with None first and Error last.
 */
namespace CommonUtils.OsDebugLog
{
    public enum LogLevel
    {
        None,
        Standard,
        Verbose,
        Debug,
        Error,
    }
}
