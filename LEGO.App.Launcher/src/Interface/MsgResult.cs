/*
 * Records which button answered a message box: Ok, Yes or No.
 */
namespace LEGO.App.Launcher.Interface
{
  public enum MsgResult
  {
    Ok,
    Yes,
    No
  }
}
