using SHDocVw;
using System;
using System.Windows;
using System.Windows.Navigation;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        /// <summary>
        /// SID_SWebBrowserApp: the service that answers with the browser control itself.
        /// </summary>
        private static readonly Guid SWebBrowserAppService = new Guid("0002DF05-0000-0000-C000-000000000046");

        public MainWindow()
        {
            InitializeComponent();

            OptionButton.Click += (sender, e) => OnSettingButtonClicked();
            StartButton.Click += (sender, e) => OnStartButtonClicked();
            ExitButton.Click += (sender, e) => OnExitButtonClicked();
            RecoverButton.Click += (sender, e) => OnRecoverButtonClicked();
            MinimizeButton.Click += (sender, e) => WindowState = WindowState.Minimized;
            Closing += (sender, e) => OnClosingHandler();
            OnLaunchImmediatelyChecked = isChecked => LaunchImmediately.IsChecked = isChecked;
            Browser.Navigated += OnBrowserNavigated;
        }

        /// <summary>
        /// Once the first page has loaded, reaches the browser control through the page's
        /// IServiceProvider and hands each request for a new window to OnNewWindow instead of
        /// opening one.
        /// </summary>
        private void OnBrowserNavigated(object sender, NavigationEventArgs e)
        {
            Browser.Navigated -= OnBrowserNavigated;

            Guid service = SWebBrowserAppService;
            Guid iid = typeof(WebBrowser).GUID;
            var webBrowser = (WebBrowser)((IServiceProvider)Browser.Document).QueryService(ref service, ref iid);
            webBrowser.NewWindow3 += (ref object window, ref bool cancel, uint flags, string urlContext, string url) =>
            {
                cancel = true;
                OnNewWindow(url);
            };
        }
    }
}
