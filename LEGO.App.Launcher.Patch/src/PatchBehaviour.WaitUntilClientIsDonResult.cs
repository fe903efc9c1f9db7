/*
 * Private three-value result nested in PatchBehaviour, where zero means SUCCEED.
 */
namespace LEGO.App.Launcher.Patch
{
    public partial class PatchBehaviour
    {
        private enum WaitUntilClientIsDonResult
        {
            SUCCEED = 0,
            CANCEL = 1,
            ERROR = 2
        }
    }
}
