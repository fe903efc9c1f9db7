using System;
using LEGO.App.Launcher.Interface;
using System.Windows;
using System.Runtime.InteropServices;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class DefaultMessageBoxWindow : IMessageBoxWindow
  {
    public Action OnClickClose = delegate { };
    public Action OnClickYes = delegate { };
    public Action OnClickNo = delegate { };
    public Action OnClickFaq = delegate { };
    private MsgType _type;
    private MsgResult _result;

    [DllImport("user32.dll", EntryPoint = "MessageBeep")]
    public static extern bool MessageBeep(BeepType beepType);
  }
}
