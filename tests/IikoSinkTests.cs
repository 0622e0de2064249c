/*
 * Tests a Serilog sink registered with WriteTo.IikoSink, which writes to the console. Each test
 * builds a fresh Verbose-level logger, runs one write action and compares the captured console
 * text. Together they check the level prefixes, which exceptions are appended and how the format
 * provider is used.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        private static string Log(Action<ILogger> write, IFormatProvider formatProvider = null)
        {
            var output = new StringWriter();
            var original = Console.Out;
            // Console.Out is swapped for a StringWriter so the sink's output can be read back. The
            // finally block restores the original writer even if logging throws.
            Console.SetOut(output);
            try
            {
                // Verbose as the minimum level lets every event reach the sink. The using block
                // ends before the output is read.
                using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger())
                {
                    write(logger);
                }
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }

        [Fact]
        public void PluginEventsReachTheHostLog()
        {
            var output = Log(logger =>
            {
                logger.Information("Plugin {Name} started", "Demo");
                logger.Error(new InvalidOperationException("Printer not ready"), "Receipt not printed");
            });

            var lines = output.Split(Environment.NewLine);
            Assert.Equal("INFO Plugin \"Demo\" started", lines[0]);
            Assert.StartsWith("ERROR Receipt not printed System.InvalidOperationException: Printer not ready", lines[1]);
        }

        [Theory]
        [InlineData(LogEventLevel.Verbose, "INFO")]
        [InlineData(LogEventLevel.Debug, "INFO")]
        [InlineData(LogEventLevel.Information, "INFO")]
        [InlineData(LogEventLevel.Warning, "WARN")]
        [InlineData(LogEventLevel.Error, "ERROR")]
        [InlineData(LogEventLevel.Fatal, "ERROR")]
        public void EachLevelLandsOnItsLogCall(LogEventLevel level, string logCall)
        {
            // Verbose and Debug map to INFO, and Fatal maps to ERROR. Each event ends with exactly
            // one NewLine.
            Assert.Equal(logCall + " message" + Environment.NewLine, Log(logger => logger.Write(level, "message")));
        }

        [Fact]
        public void OnlyErrorAndFatalPassTheirExceptionOn()
        {
            var exception = new InvalidOperationException("Printer not ready");

            Assert.Contains(exception.ToString(), Log(logger => logger.Error(exception, "message")));
            Assert.Contains(exception.ToString(), Log(logger => logger.Fatal(exception, "message")));
            // A Warning event drops its exception, so the output is only the prefix and the
            // message.
            Assert.Equal("WARN message" + Environment.NewLine, Log(logger => logger.Warning(exception, "message")));
        }

        [Fact]
        public void FormatProviderRendersTheMessage()
        {
            // Under ru-RU the value 1.5 renders as "1,5", which shows that the provider passed to
            // IikoSink formats the message values.
            Assert.Equal("INFO Total 1,5" + Environment.NewLine, Log(logger => logger.Information("Total {Total}", 1.5), new CultureInfo("ru-RU")));
        }
    }
}
