/*
 * An indicator backed by a DRIP instance, keeping a logger and the last exception with its
 * message.
 */
using System;
using LEGO.App.Launcher.Rule.Interface;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;
using ILogger = LEGO.App.Launcher.Rule.Interface.ILogger;
using LEGO.BCL;
using LEGO.App.DRIP.Interface;
namespace LEGO.App.Launcher.Service
{
  class DRIPIndicator: IIndicator
  {
    private readonly LEGO.App.DRIP.Interface.DRIP _drip;
    private ILogger _logger;
    private string _lastExceptionMessage = null;
    private Exception _lastException = null;
    /// <summary>
    /// Static, so the sent flag is shared by every instance.
    /// </summary>
    private static bool _sent = false;
  }
}
