/*
 * An indicator keeping a DSN, a log endpoint, start info, a logger, and the last exception with
 * its message; its sent flag is static, so all instances share it.
 */
using System;
using Newtonsoft.Json;
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using LEGO.BCL;
using ILogger = LEGO.App.Launcher.Rule.Interface.ILogger;

namespace LEGO.App.Launcher.Service
{
  class SentryIndicator : IIndicator
  {
    private ILogger _logger;
    private StartInfo _info;
    private string _dsn;
    private string _logUrl= "https://log.example:4433";
    private string _lastExceptionMessage = null;
    private Exception _lastException = null;
    private static bool _sent = false;
  }
}
