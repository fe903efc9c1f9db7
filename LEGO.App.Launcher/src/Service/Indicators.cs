/*
 * An indicator that also handles HTTP errors, created once through a lazy singleton and keeping
 * start info, a logger and a list of other indicators.
 */
using System;
using System.Collections.Generic;
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using LEGO.BCL;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;
using ILogger = LEGO.App.Launcher.Rule.Interface.ILogger;

namespace LEGO.App.Launcher.Service
{
  class Indicators : IIndicator, IHttpErrorHandler
  {
    /// <summary>
    /// Lazy creates the one shared instance on first use.
    /// </summary>
    private static readonly Lazy<Indicators> Lazy = new Lazy<Indicators>(() => new Indicators());
    /// <summary>
    /// Format slots: {0} is the host's first label, {1} the ip query value.
    /// </summary>
    private const string CheckPcRoomUrlFormat = "https://{0}.game.daum.net/common/api/pcbang/check?ip={1}";
    private StartInfo _info;
    private ILogger _logger;
    private readonly List<IIndicator> _indicators = new List<IIndicator>();
  }
}
