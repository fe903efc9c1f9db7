// Stand-in for SHDocVw, the web browser control's COM interop, which no machine here has: only what this project uses.
namespace SHDocVw
{
    /// <summary>
    /// Raised when a page asks for a new window; setting cancel keeps the control from opening it.
    /// </summary>
    public delegate void NewWindow3EventHandler(ref object window, ref bool cancel, uint flags, string urlContext, string url);

    public interface WebBrowser
    {
        event NewWindow3EventHandler NewWindow3;
    }
}
