using System;
using System.Diagnostics;

namespace FenriTro.Diagnostics
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// Logs the operation with its elapsed time when the returned scope is disposed; details
        /// are appended as given and are only evaluated then. A null logger times nothing.
        /// </summary>
        public static IDisposable TimeOperation(this ILogger? logger, LogLevel level, string operation, Func<string>? details = null)
        {
            return new OperationTimer(logger, level, operation, details);
        }

        private sealed class OperationTimer : IDisposable
        {
            private readonly ILogger? _logger;
            private readonly LogLevel _level;
            private readonly string _operation;
            private readonly Func<string>? _details;
            private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

            public OperationTimer(ILogger? logger, LogLevel level, string operation, Func<string>? details)
            {
                _logger = logger;
                _level = level;
                _operation = operation;
                _details = details;
            }

            public void Dispose()
            {
                _logger?.Log(_level, $"{_operation} took {_stopwatch.ElapsedMilliseconds} ms{_details?.Invoke()}");
            }
        }
    }
}
