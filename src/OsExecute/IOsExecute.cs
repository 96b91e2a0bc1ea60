/*
 * Runs a file with an argument string and returns an int. The second overload also takes an
 * elevation flag, returns output text, and accepts a timeout that defaults to zero.
 */
namespace CommonUtils.OsExecute
{
    public interface IOsExecute
    {
        int Run(string sourceFile, string args);
        int Run(string sourceFile, string args, bool elevate, out string? output, int timeout = 0);
    }
}
