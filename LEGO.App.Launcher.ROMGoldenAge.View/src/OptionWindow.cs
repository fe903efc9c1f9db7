/*
 * Declares the option window's save, cancel and exit callbacks as public Action fields that
 * outside code fills in.
 */
using System;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for OptionWindow.xaml
    /// </summary>
    public partial class OptionWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        public Action OnClickSave;
        public Action OnClickCancel;
        public Action OnClickExit;
    }
}
