using LEGO.App.Launcher.Rule.Interface;
using LEGO.BCL;
using System.Collections.Generic;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    public partial class ViewController : IViewController
    {
        public ViewController()
        {
            LOG.INFO("Initialize ViewController.");

            // Must be created before any window registers for language changes.
            _languageChangedListeners = new List<ILanguageChangedListener>();

            // The first window created becomes the application's MainWindow.
            _mainWnd = new MainWindow();
            _optionWindow = new OptionWindow();
            _messageBox = new MessageBox();
        }

        /// <summary>
        /// Forwards the checked state straight to the main window callback, which sets its check box.
        /// </summary>
        public void SetLaunchImmediately(bool isChecked)
        {
            LOG.INFO("Call SetLaunchImmediately(" + isChecked + ")");
            // JSOM에 의해 체크가 변경되었을 때 호출됩니다.

            _mainWnd.OnLaunchImmediatelyChecked(isChecked);
        }
    }
}
