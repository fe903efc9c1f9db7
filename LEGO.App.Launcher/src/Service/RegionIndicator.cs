/*
 * An indicator with a logger, start info and a static flag shared across instances.
 */
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;

namespace LEGO.App.Launcher.Service
{
  class RegionIndicator : IIndicator
  {
    private ILogger _logger;
    private StartInfo _info;
    private static bool _sent = false;
  }
}
