using System;
using System.Threading;
using LEGO.App.DRIP;
using LEGO.App.DRIP.Interface;
using LEGO.App.Launcher.Interface;
using LEGO.App.Launcher.Model;
using LEGO.App.Launcher.Rule.Interface;
using LEGO.App.Launcher.Rule.Model;
using IController = LEGO.App.Launcher.Rule.Interface.IController;
using Application = System.Windows.Application;
using ArgumentParser = LEGO.App.Launcher.Model.ArgumentParser;
using LEGO.App.Launcher.View;
using LEGO.App.Launcher.Service;
using Log = LEGO.App.Launcher.Service.Log;
using LEGO.App.NetMon;
using LEGO.App.NetMon.Interface;
using LEGO.BCL;
using StringResources = LEGO.App.Launcher.Properties.Strings;

namespace LEGO.App.Launcher
{
    public class App : Application
    {
        private const string ControllerAppKey = "Controller";
        private const string ViewAppKey = "View";
        private const string CreatorAppKey = "Creator";

        private string _languageFile;
        private StartInfo _info;
        private Mutex _mutex;
        private IMessageBoxWindow _messageBox;
        private ILoadingWindow _loadingWindow;
        private IController _ctr;
        private IViewController _viewCtr;

        /// <summary>
        /// The program's entry point: a WPF program without App.xaml gets none generated.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }

        /// <summary>
        /// Creates the view controller, whose main window is the first window created and so the
        /// application's MainWindow, and the controller, then shows the main window. Closing it
        /// ends the program.
        /// </summary>
        protected override void OnStartup(System.Windows.StartupEventArgs e)
        {
            base.OnStartup(e);

            ShutdownMode = System.Windows.ShutdownMode.OnMainWindowClose;
            _viewCtr = new ROMGoldenAge.View.ViewController();
            _ctr = new Controller.Controller();
            MainWindow.Show();
        }
    }
}
