/*
 * Lets a Serilog configuration add the iiko sink through WriteTo.IikoSink(), with an optional
 * format provider that defaults to null.
 */
using System;
using Serilog;
using Serilog.Configuration;
using Plugin.Extension.LogEventSinks;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = default)
        {
            return loggerConfiguration.Sink(new IikoSink(formatProvider));
        }
    }
}
