/*
 * An indicator backed by a NetMon instance, with a logger for its reporting.
 */
using LEGO.App.Launcher.Rule.Interface;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;
using LEGO.App.NetMon.Interface;

namespace LEGO.App.Launcher.Service
{
  internal class NetMonIndicator: IIndicator
  {
    private readonly LEGO.App.NetMon.Interface.NetMon _netMon;
    private ILogger _logger;
  }
}
