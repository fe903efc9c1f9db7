// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
namespace LEGO.BCL
{
    public class HttpServer
    {
    }
}
