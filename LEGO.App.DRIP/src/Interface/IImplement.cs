/*
 * Contract that DRIP forwards to, met by both the posting implementation and the no-op one.
 */
using LEGO.App.DRIP.Interface;
using Newtonsoft.Json.Linq;

namespace LEGO.App.DRIP.Interface
{
    internal interface IImplement
    {
        uint Initialize(DRIPInitializeParam param);
        uint Send(string actionCode, string actionResult, string actionDescription, bool isError);
        uint Send(string actionCode, string actionResult, string actionDescription, bool isError, JObject addParams);
        void ExitApplication();
    }
}
