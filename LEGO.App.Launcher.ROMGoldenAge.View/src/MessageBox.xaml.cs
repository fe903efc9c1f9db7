/*
 * Builds the message box from its XAML and forwards button clicks to parameterless handlers;
 * OkButton and OkButtonCenter both call OnClickOk, so either Ok button gives the same result.
 */
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessageBox : Window, Rule.Interface.ILanguageChangedListener
    {
        public MessageBox()
        {
            InitializeComponent();

            OkButton.Click += (sender, e) => OnClickOk();
            OkButtonCenter.Click += (sender, e) => OnClickOk();
            CancelButton.Click += (sender, e) => OnClickCancel();
            ExitButton.Click += (sender, e) => OnClickExit();
        }
    }
}
