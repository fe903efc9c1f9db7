namespace LEGO.App.Launcher.Rule.Interface
{
    public enum LogLevel
    {
        /// <summary>
        /// The only member, so it is also the zero default value.
        /// </summary>
        Multiple
    }
}
