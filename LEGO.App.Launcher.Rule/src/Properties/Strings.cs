namespace LEGO.App.Launcher.Rule.Properties
{
    /// <summary>
    /// Declares no members; the launcher project has its own Strings class.
    /// </summary>
    public class Strings
    {
    }
}
