namespace LEGO.App.Launcher.Properties
{
  /// <summary>
  /// Declares no members; distinct from the Rule project's Strings class.
  /// </summary>
  public class Strings
  {
  }
}
