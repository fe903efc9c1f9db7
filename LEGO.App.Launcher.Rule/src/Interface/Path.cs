namespace LEGO.App.Launcher.Rule.Interface
{
    /// <summary>
    /// Has no members; Log.cs aliases it to pick this Path explicitly.
    /// </summary>
    public static class Path
    {
    }
}
