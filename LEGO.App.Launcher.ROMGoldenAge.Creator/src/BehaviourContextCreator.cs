/*
 * Declares an IBehaviourContextCreator implementation that holds only a logger and an install
 * path.
 */
using LEGO.App.Launcher.Rule.Interface;

namespace LEGO.App.Launcher.ROMGoldenAge.Creator
{
    public class BehaviourContextCreator : IBehaviourContextCreator
    {
        private ILogger _logger;
        private string _installPath;
    }
}
