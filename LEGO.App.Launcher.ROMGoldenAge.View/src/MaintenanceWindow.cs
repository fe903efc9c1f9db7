/*
 * Public Action fields through which the maintenance window passes its clicks to whatever code
 * assigns them.
 */
using System;
using System.Windows;

namespace LEGO.App.Launcher.ROMGoldenAge.View
{
    /// <summary>
    /// Interaction logic for MaintenanceWindow.xaml
    /// </summary>
    public partial class MaintenanceWindow : Window, Rule.Interface.ILanguageChangedListener
    {
        public Action OnClickGo;
        public Action OnClickOk;
        public Action OnClickExit;
    }
}
