/*
 * Message box contract: set text and kind first, then show with close, yes and no callbacks.
 */
using System;

namespace LEGO.App.Launcher.Interface
{
  internal interface IMessageBoxWindow
  {
    void SetMessageBoxWindow(string message, MsgType type = MsgType.Alert, bool faq = false);
    void Show(Action onClose, Action onYes, Action onNo);
  }
}
