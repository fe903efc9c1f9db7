// Stand-in for the outside library LEGO.Service.Deploy, which can't be had here: only the types this project names.
namespace LEGO.Service.Deploy
{
    public enum Status
    {
    }
}
