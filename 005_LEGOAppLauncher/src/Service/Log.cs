using System;
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Interface;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;
using Path = LEGO.App.Launcher.Rule.Interface.Path;


namespace LEGO.App.Launcher.Service
{
  using LEGO.App.Launcher.Rule.Exception;
  using ILogger = BCL.ILogger;

  sealed class Log : Rule.Interface.ILogger, ILogger
  {
    private static readonly Lazy<Log> Lazy = new Lazy<Log>(() => new Log());
    private readonly LogLevel _logLevel = LogLevel.Multiple;
    private readonly List<ILogger> _loggers = new List<ILogger>();
    private readonly List<IIndicator> _indicators = new List<IIndicator>();
  }
}
