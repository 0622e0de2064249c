/*
 * Builds a Serilog logger that writes through IikoSink, then logs one event each at Information,
 * Warning, Debug and Error, the last carrying an exception.
 */
using System;
using System.Globalization;
using Plugin.Extension;
using Serilog;

// Debug is set because Serilog's default minimum level is Information, which would drop the Debug
// event below.
var logger = new LoggerConfiguration()
    .MinimumLevel.Debug()
    .WriteTo.IikoSink(CultureInfo.InvariantCulture)
    .CreateLogger();

logger.Information("Plugin {Name} started, version {Version}", Consts.PluginName, Consts.ReleaseVersion);
logger.Warning("Order total {Total} is above the limit", 1234.5m);
logger.Debug("Debug events reach the host log as info");
logger.Error(new InvalidOperationException("Printer not ready"), "Receipt was not printed");
