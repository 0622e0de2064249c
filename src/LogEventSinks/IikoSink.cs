/*
 * Forwards Serilog events to the iiko front plugin log, rendering each message with the given
 * format provider and mapping its level onto that log's Error, Info and Warn methods.
 */
using System;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        /// <summary>
        /// Passed straight to RenderMessage; the extension method leaves it null unless a caller
        /// supplies one.
        /// </summary>
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }
        
        public void Emit(LogEvent logEvent)
        {
            var renderMessage = logEvent.RenderMessage(_formatProvider);
            // Only Error and Fatal events that carry an exception pass it on; every other level is
            // logged as message text alone.
            if (logEvent.Level >= LogEventLevel.Error && logEvent.Exception != null)
            {
                Resto.Front.Api.PluginContext.Log.Error(renderMessage, logEvent.Exception);
            }

            else if (logEvent.Level >= LogEventLevel.Error)
            {
                Resto.Front.Api.PluginContext.Log.Error(renderMessage);
            }
            
            else if (logEvent.Level <= LogEventLevel.Information)
            {
                // Verbose, Debug and Information all land here, so only Warning reaches the Warn
                // call below.
                Resto.Front.Api.PluginContext.Log.Info(renderMessage);
            }

            else
            {
                Resto.Front.Api.PluginContext.Log.Warn(renderMessage);
            }
        }
    }
}
