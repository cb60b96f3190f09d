/*
 * Forwards messages to System.Diagnostics.Trace only when debug output was requested at
 * construction and the object has not been disposed. After Dispose, WriteLine silently drops every
 * message.
 */
using System;
using System.Diagnostics;

namespace evrilix.ListLabel.Export
{
    /// <summary>
    /// A trace listener that logs messages in debug mode.
    /// </summary>
    public sealed class ExportTraceListener : IDisposable
    {
        private readonly bool _debug;
        private bool _disposed;
        public ExportTraceListener(bool debug)
        {
            _debug = debug;
        }

        public void WriteLine(string message)
        {
            // Both flags are checked on every call, so disposal takes effect at once.
            if (_debug && !_disposed)
            {
                System.Diagnostics.Trace.WriteLine(message);
            }
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }
}
