/*
 * Sends the reports' log messages to the Trace listeners: errors go out through TraceError,
 * prefixed with the full name of the source type (which must not be null), and info goes through
 * TraceInformation.
 */
using System;
using System.Diagnostics;

namespace Encore.Logger
{
    /// <summary>
    /// Writes the reports' log messages to <see cref="Trace"/>.
    /// </summary>
    public static class Log
    {
        public static void LogError(string message, Type source)
        {
            Trace.TraceError("{0}: {1}", source.FullName, message);
        }

        public static void LogError(string message, System.Exception exception, Type source)
        {
            Trace.TraceError("{0}: {1}{2}{3}", source.FullName, message, Environment.NewLine, exception);
        }

        public static void LogInfo(string message)
        {
            Trace.TraceInformation("{0}", message);
        }
    }
}
