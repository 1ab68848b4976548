/*
 * Checks that Logger filters by a minimum level (with alias levels sharing their level's tag),
 * that TimeOperation writes only on dispose and accepts a null logger, and that a Logger disposes
 * only a writer it owns.
 */
using System.IO;
using FenriTro.Diagnostics;
using Xunit;

namespace FenriTro.Tests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void Logger_WritesOnlyAtOrAboveMinimumLevel_AndAliasesShareTheirLevel()
        {
            var writer = new StringWriter();
            // Minimum Warn: Debug and Information are dropped, Warning prints with the WARN tag.
            var logger = new Logger(writer, LogLevel.Warn, ownsWriter: false);

            logger.Log(LogLevel.Debug, "debug line");
            logger.Log(LogLevel.Information, "info line");
            logger.Log(LogLevel.Warning, "warning line");
            // The exception is written after the message, as its type and message.
            logger.Log(LogLevel.Error, "error line", new IOException("disk"));

            var text = writer.ToString();
            Assert.DoesNotContain("debug line", text);
            Assert.DoesNotContain("info line", text);
            Assert.Contains("[WARN] warning line", text);
            Assert.Contains("[ERROR] error line", text);
            Assert.Contains("System.IO.IOException: disk", text);
        }

        [Fact]
        public void TimeOperation_LogsOperationElapsedTimeAndDetailsOnDispose()
        {
            var writer = new StringWriter();
            ILogger logger = new Logger(writer, LogLevel.Info, ownsWriter: false);

            // Nothing is written until the returned object is disposed; then the elapsed time and
            // the details text follow the operation name.
            using (logger.TimeOperation(LogLevel.Info, "WriteModuleContent", () => " (doc=P.M)"))
            {
                Assert.Equal(string.Empty, writer.ToString());
            }

            Assert.Matches(@"\[INFO\] WriteModuleContent took \d+ ms \(doc=P\.M\)", writer.ToString());
            ILogger? none = null;
            // TimeOperation is callable on a null ILogger and returns something whose Dispose does
            // nothing.
            none.TimeOperation(LogLevel.Info, "no logger").Dispose();
        }

        [Fact]
        public void Logger_DisposesOnlyAWriterItOwns()
        {
            var owned = new StringWriter();
            new Logger(owned, LogLevel.Info, ownsWriter: true).Dispose();
            // An owned StringWriter is disposed with the logger, so writing to it throws; a
            // borrowed one stays usable.
            Assert.Throws<System.ObjectDisposedException>(() => owned.Write("x"));

            var borrowed = new StringWriter();
            new Logger(borrowed, LogLevel.Info, ownsWriter: false).Dispose();
            borrowed.Write("x");
        }
    }
}
