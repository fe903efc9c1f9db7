// Stand-in for SHDocVw, the web browser control's COM interop, which no machine here has: only what this project uses.
namespace SHDocVw
{
    public interface WebBrowser
    {
    }
}
