namespace LEGO.App.Launcher.Rule.Model
{
    /// <summary>
    /// Declares no members, so an instance carries nothing but its identity.
    /// </summary>
    public class Result
    {
    }
}
