/*
 * Builds the option window and routes its three buttons to the OnClickSave, OnClickCancel and
 * OnClickExit fields.
 */
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for OptionWindow.xaml
    /// </summary>
    public partial class OptionWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        public OptionWindow()
        {
            InitializeComponent();

            // Each lambda reads its field at click time, so callbacks assigned after construction
            // still fire.
            SaveButton.Click += (sender, e) => OnClickSave();
            CancelButton.Click += (sender, e) => OnClickCancel();
            ExitButton.Click += (sender, e) => OnClickExit();
        }
    }
}
