/*
 * A logger that implements both the launcher's and the shared library's logger interfaces, created
 * lazily as one instance. Each Debug, Error and Fatal call goes, in list order, to every logger in
 * _loggers; with an empty list nothing is written.
 */
using System;
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Interface;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;
using Path = LEGO.App.Launcher.Rule.Interface.Path;


namespace LEGO.App.Launcher.Service
{
  using ILogger = BCL.ILogger;

  sealed class Log : Rule.Interface.ILogger, ILogger
  {
    private static readonly Lazy<Log> Lazy = new Lazy<Log>(() => new Log());
    private readonly LogLevel _logLevel = LogLevel.Multiple;
    private readonly List<ILogger> _loggers = new List<ILogger>();
    private readonly List<IIndicator> _indicators = new List<IIndicator>();

    public void Debug(string message)
    {
      _loggers.ForEach(logger => logger.Debug(message));
    }

    public void Error(string message)
    {
      _loggers.ForEach(logger => logger.Error(message));
    }

    public void Fatal(string message, Exception exception)
    {
      // The exception is passed unchanged to each logger together with the message.
      _loggers.ForEach(logger => logger.Fatal(message, exception));
    }
  }
}
