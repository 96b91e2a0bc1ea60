/*
 * Writes log lines to standard error through one shared instance, putting the level in brackets
 * before each message and logging exceptions by their ToString text.
 */
using System;

namespace CommonUtils.OsDebugLog
{
    public class Logger : ILogger
    {
        public static Logger Instance { get; } = new Logger();

        private Logger()
        {
        }

        public void Log(LogLevel level, string msg)
        {
            Console.Error.WriteLine($"[{level}] {msg}");
        }

        public void Log(LogLevel level, Exception ex)
        {
            Log(level, ex.ToString());
        }
    }
}
