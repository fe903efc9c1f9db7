/*
 * Builds the maintenance window from its XAML, then forwards each Go, Ok and Exit button click to
 * its own parameterless handler, dropping the sender and event arguments.
 */
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MaintenanceWindow.xaml
    /// </summary>
    public partial class MaintenanceWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        public MaintenanceWindow()
        {
            InitializeComponent();

            GoButton.Click += (sender, e) => OnClickGo();
            OkButton.Click += (sender, e) => OnClickOk();
            ExitButton.Click += (sender, e) => OnClickExit();
        }
    }
}
