/*
 * Holds the message box's click callbacks for outside code to assign, plus a Win32 MessageBeep
 * import that plays the system sound picked by BeepType.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessageBox : Window, Rule.Interface.ILanguageChangedListener
    {
        public Action OnClickOk;
        public Action OnClickCancel;
        public Action OnClickExit;

        /// <summary>
        /// Values match the Win32 MessageBeep sound types; SimpleBeep's all-ones value requests the
        /// plain default beep.
        /// </summary>
        public enum BeepType : uint
        {
            SimpleBeep = 0xFFFFFFFF,
            Ok = 0,
            Error = 16,
            Question = 32,
            Exclamation = 48,
            Asterisk = 64
        }

        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        public static extern bool MessageBeep(BeepType beepType);
    }
}
