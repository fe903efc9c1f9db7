using System;
using LEGO.App.Launcher.Interface;
using System.Windows;
using System.Runtime.InteropServices;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class ROMGoldenAgeMessageBoxWindow : IMessageBoxWindow
  {
    public Action OnClickOk = delegate { };
    public Action OnClickCancel = delegate { };
    public Action OnClickExit = delegate { };
    private MsgType _type;
    private string _message;

    [DllImport("User32.dll")]
    public static extern Boolean MessageBeep(BeepType beepType);

    public enum BeepType : uint
    {
      SimpleBeep = 0xFFFFFFFF, //--> 단순 스피커 BEEP
      Ok = 0x00000000, //--> SND_ALIAS_SYSTEMDEFAULT
      Error = 0x00000010, // --> SND_ALIAS_SYSTEMHAND
      Question = 0x00000020, // --> SND_ALIAS_SYSTEMQUESTION
      Exclamation = 0x00000030, // --> SND_ALIAS_SYSTEMEXCLAMATION
      Asterisk = 0x00000040, // --> SND_ALIAS_SYSTEMASTERISK
    }
  }
}
