using SHDocVw;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, Rule.Interface.ILanguageChangedListener
    {
    }
}
