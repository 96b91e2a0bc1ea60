/*
 * Logging contract that takes either a text message or an exception, each with a LogLevel.
 */
using System;

namespace CommonUtils.OsDebugLog
{
    public interface ILogger
    {
        void Log(LogLevel level, string msg);
        void Log(LogLevel level, Exception ex);
    }
}
