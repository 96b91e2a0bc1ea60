/*
 * Checks that Logger writes both a plain message and an exception's text to standard error along
 * with the level name, by swapping Console.Error for a StringWriter.
 */
using System;
using System.IO;
using CommonUtils.OsDebugLog;
using Xunit;

namespace CommonUtils.Tests
{
    [Collection("Console")]
    public class LoggerTests
    {
        [Fact]
        public void Log_WritesLevelAndMessageToStandardError()
        {
            // Console.Error is restored in finally so that other tests in the Console collection
            // get the real stream back even if logging throws.
            TextWriter originalError = Console.Error;
            StringWriter error = new StringWriter();
            Console.SetError(error);
            try
            {
                Logger.Instance.Log(LogLevel.Error, "disk is full");
                Logger.Instance.Log(LogLevel.Debug, new InvalidOperationException("bad state"));
            }
            finally
            {
                Console.SetError(originalError);
            }

            string text = error.ToString();
            // Each level appears by name because the message is formatted with the enum value
            // itself.
            Assert.Contains("Error", text);
            Assert.Contains("disk is full", text);
            Assert.Contains("Debug", text);
            Assert.Contains("bad state", text);
        }
    }
}
