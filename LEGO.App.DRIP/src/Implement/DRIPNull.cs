using LEGO.App.DRIP.Interface;

using Newtonsoft.Json.Linq;

namespace LEGO.App.DRIP.Implement
{
    internal class DRIPNull : IImplement
    {
        public uint Initialize(DRIPInitializeParam param)
        {
            return DRIP.Model.Error.DRIP_SUCCESS;
        }

        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError)
        {
            return DRIP.Model.Error.DRIP_SUCCESS;
        }

        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError, JObject addParams)
        {
            return DRIP.Model.Error.DRIP_SUCCESS;
        }

        /// <summary>
        /// Returns at once, so shutting down never waits here.
        /// </summary>
        public void ExitApplication()
        {
        }
    }
}
