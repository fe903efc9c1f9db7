/*
 * Sound kinds that message boxes pass to the Win32 MessageBeep function.
 */
namespace LEGO.App.Launcher.Interface
{
  public enum BeepType : uint
  {
    SimpleBeep = 0xFFFFFFFF,
    Ok = 0x00000000,
    Question = 0x00000020,
    Exclamation = 0x00000030,
    Asterisk = 0x00000040
  }
}
