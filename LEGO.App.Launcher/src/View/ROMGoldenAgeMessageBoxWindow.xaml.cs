/*
 * A modal message box with a confirm layout, OK and Cancel, or an alert layout, one centred OK.
 * Show maps the caller's close, yes and no callbacks to the Exit, OK and Cancel buttons, beeps and
 * blocks in ShowDialog. Each button runs its callback and then closes the window.
 * SetMessageBoxWindow must be called first, because the beep and the button layout both come from
 * the kind it stores.
 */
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

    public ROMGoldenAgeMessageBoxWindow()
    {
      InitializeComponent();
      // Both OK buttons share OnClickOk, and only one of them is visible for either kind.
      OkButton.Click += (sender, e) => CloseWith(OnClickOk);
      OkButtonCenter.Click += (sender, e) => CloseWith(OnClickOk);
      CancelButton.Click += (sender, e) => CloseWith(OnClickCancel);
      ExitButton.Click += (sender, e) => CloseWith(OnClickExit);
    }

    public void SetMessageBoxWindow(string message, MsgType type = MsgType.Alert, bool faq = false)
    {
      _message = message;
      Message.Text = _message;
      _type = type;
      // 확인 창은 확인, 취소 두 버튼을, 알림 창은 가운데 확인 버튼 하나를 보입니다.
      Visibility confirm = type == MsgType.Confirm ? Visibility.Visible : Visibility.Collapsed;
      OkButton.Visibility = confirm;
      CancelButton.Visibility = confirm;
      OkButtonCenter.Visibility = type == MsgType.Alert ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Show(Action onClose, Action onYes, Action onNo)
    {
      // onClose goes to Exit, onYes to OK and onNo to Cancel.
      OnClickExit = onClose;
      OnClickOk = onYes;
      OnClickCancel = onNo;
      MessageBeep(_type == MsgType.Confirm ? BeepType.Question : BeepType.Exclamation);
      ShowDialog();
    }

    private void CloseWith(Action onClick)
    {
      // The callback runs before Close, while the window is still open.
      onClick();
      Close();
    }

    /// <summary>
    /// This nested enum hides the Interface one inside the class, so MessageBeep here takes this
    /// type; it also adds Error.
    /// </summary>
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
