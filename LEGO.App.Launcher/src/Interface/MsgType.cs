/*
 * Message box kind: Confirm asks yes or no, Alert only informs.
 */
namespace LEGO.App.Launcher.Interface
{
  public enum MsgType
  {
    Confirm, Alert
  }
}
