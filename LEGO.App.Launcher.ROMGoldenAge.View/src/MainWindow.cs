using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        /// <summary>
        /// Each click callback is a public delegate field, so one owner assigns it and invoking it
        /// while unassigned throws a NullReferenceException.
        /// </summary>
        public Action OnSettingButtonClicked;
        public Action OnStartButtonClicked;
        public Action OnExitButtonClicked;
        public Action OnRecoverButtonClicked;

        /// <summary>
        /// 창이 닫히려고 할 때 호출됩니다.
        /// </summary>
        public Action OnClosingHandler;

        /// <summary>
        /// JSOM 호출로 인해 변경된 즉시실행 변수를 갱신합니다. 이때 핸들러가 호출되지 않도록 조심해야 합니다.
        /// </summary>
        public Action<bool> OnLaunchImmediatelyChecked;

        /// <summary>
        /// Receives a string when the embedded page asks for a new window.
        /// </summary>
        public Action<string> OnNewWindow;

        /// <summary>
        /// COM IServiceProvider declared locally so a service can be queried from the WebBrowser's
        /// underlying ActiveX object.
        /// </summary>
        [ComImport]
        [Guid("6d5140c1-7436-11ce-8034-00aa006009fa")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        internal interface IServiceProvider
        {
            [return: MarshalAs(UnmanagedType.IUnknown)] object QueryService(ref Guid guidService, ref Guid riid);
        }
    }
}
