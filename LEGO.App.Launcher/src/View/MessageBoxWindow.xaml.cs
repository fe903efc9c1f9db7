/*
 * A modal message box whose buttons run caller callbacks before closing. SetMessageBoxWindow must
 * come before Show, because Show picks the beep from the stored kind. Show then stores the three
 * callbacks and blocks in ShowDialog. Yes, No and the FAQ link set DialogResult to true, which
 * closes the window, so the Closed handler runs the close callback only when the window is shut
 * some other way.
 */
using System;
using LEGO.App.Launcher.Interface;
using System.Windows;
using System.Runtime.InteropServices;

#pragma warning disable 1591 // --> 1591: 문서화되지 않은 public 멤버 경고

namespace LEGO.App.Launcher.View
{
  public partial class DefaultMessageBoxWindow : IMessageBoxWindow
  {
    /// <summary>
    /// These start as empty delegates, so a click before Show has no null delegate to call. Show
    /// never sets OnClickFaq, so it stays empty unless it is assigned directly.
    /// </summary>
    public Action OnClickClose = delegate { };
    public Action OnClickYes = delegate { };
    public Action OnClickNo = delegate { };
    public Action OnClickFaq = delegate { };
    private MsgType _type;
    private MsgResult _result;

    [DllImport("user32.dll", EntryPoint = "MessageBeep")]
    public static extern bool MessageBeep(BeepType beepType);

    public DefaultMessageBoxWindow()
    {
      InitializeComponent();
      // In an Alert the Yes button acts as Ok, and both cases run OnClickYes.
      BYes.Click += (sender, e) => Answer(_type == MsgType.Confirm ? MsgResult.Yes : MsgResult.Ok, OnClickYes);
      BNo.Click += (sender, e) => Answer(MsgResult.No, OnClickNo);
      LbFaq.MouseLeftButtonUp += (sender, e) =>
      {
        OnClickFaq();
        DialogResult = true;
      };
      // 버튼 없이 창을 닫았을 때만 닫기 콜백을 부릅니다. 버튼은 DialogResult를 true로 두고 닫습니다.
      Closed += (sender, e) =>
      {
        if (DialogResult != true)
        {
          OnClickClose();
        }
      };
    }

    public void SetMessageBoxWindow(string message, MsgType type = MsgType.Alert, bool faq = false)
    {
      LbMessage.Text = message;
      _type = type;
      // No is shown only for Confirm, so an Alert has a single answer button.
      BNo.Visibility = type == MsgType.Confirm ? Visibility.Visible : Visibility.Collapsed;
      LbFaq.Visibility = faq ? Visibility.Visible : Visibility.Collapsed;
    }

    public void Show(Action onClose, Action onYes, Action onNo)
    {
      OnClickClose = onClose;
      OnClickYes = onYes;
      OnClickNo = onNo;
      // Confirm beeps as a question, Alert as an exclamation.
      MessageBeep(_type == MsgType.Confirm ? BeepType.Question : BeepType.Exclamation);
      // ShowDialog blocks until the window closes.
      ShowDialog();
    }

    private void Answer(MsgResult result, Action onClick)
    {
      _result = result;
      onClick();
      DialogResult = true;
    }
  }
}
