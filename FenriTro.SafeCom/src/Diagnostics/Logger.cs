using System;
using System.IO;

namespace FenriTro.Diagnostics
{
    /// <summary>
    /// Writes one line per message at or above the minimum level; calls from the poll timer and
    /// the host thread are serialized by a lock.
    /// </summary>
    public sealed class Logger : ILogger, IDisposable
    {
        private readonly object _gate = new object();
        private readonly TextWriter _writer;
        private readonly bool _ownsWriter;
        private bool _disposed;

        /// <param name="logPath">The file the writer appends to, when there is one.</param>
        public Logger(TextWriter writer, LogLevel minimumLevel, bool ownsWriter, string? logPath = null)
        {
            _writer = writer ?? throw new ArgumentNullException(nameof(writer));
            MinimumLevel = minimumLevel;
            _ownsWriter = ownsWriter;
        }

        public LogLevel MinimumLevel { get; }

        public void Log(LogLevel level, string message, Exception? exception = null)
        {
            if (level < MinimumLevel)
            {
                return;
            }

            var line = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] [{level.ToString().ToUpperInvariant()}] {message}";
            if (exception != null)
            {
                line += Environment.NewLine + exception;
            }

            lock (_gate)
            {
                if (!_disposed)
                {
                    _writer.WriteLine(line);
                }
            }
        }

        public void Dispose()
        {
            lock (_gate)
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
                if (_ownsWriter)
                {
                    _writer.Dispose();
                }
            }
        }
    }
}
