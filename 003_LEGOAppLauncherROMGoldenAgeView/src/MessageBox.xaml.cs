using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessageBox : Window, Rule.Interface.ILanguageChangedListener
    {
    }
}
