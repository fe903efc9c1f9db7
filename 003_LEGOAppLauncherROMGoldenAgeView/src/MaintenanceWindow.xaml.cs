using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MaintenanceWindow.xaml
    /// </summary>
    public partial class MaintenanceWindow : Window, Rule.Interface.ILanguageChangedListener
    {
    }
}
