// Stand-in for the outside library LEGO.App.NetMon, which can't be had here: only the type this project names.
namespace LEGO.App.NetMon.Interface
{
    public class NetMon
    {
    }
}
