using System;

namespace FenriTro.Diagnostics
{
    /// <summary>
    /// Log sink shared by the shim, the bootstrapper and the parts it starts.
    /// </summary>
    public interface ILogger
    {
        void Log(LogLevel level, string message, Exception? exception = null);
    }
}
