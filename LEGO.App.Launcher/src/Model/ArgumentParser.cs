/*
 * Argument parser holding only a static logger shared by all instances.
 */
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using StringResources = LEGO.App.Launcher.Rule.Properties.Strings;

namespace LEGO.App.Launcher.Model
{
  class ArgumentParser
  {
    private static ILogger _logger;
  }
}
