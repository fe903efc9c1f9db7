namespace LEGO.App.Launcher.Rule.Interface
{
    /// <summary>
    /// Declares no members; SentryIndicator implements it without any required methods.
    /// </summary>
    public interface IIndicator
    {
    }
}
