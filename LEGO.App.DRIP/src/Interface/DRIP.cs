/*
 * Public entry point that forwards each call to an IImplement chosen at runtime. It starts with
 * DRIPNull, so Send and ExitApplication succeed without effect until Initialize succeeds.
 * Initialize rejects invalid settings, finds a type in this assembly whose simple name equals
 * implementClass, creates it and then initializes it. Any exception during that lookup or creation
 * is reported as DRIP_ERROR_IMPLEMENT_CLASS.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using LEGO.App.DRIP.Implement;

using LEGO.BCL;

namespace LEGO.App.DRIP.Interface
{
    public class DRIP
    {
        private IImplement _implement;

        public DRIP()
        {
            // Until Initialize swaps in another implementation, every call is a no-op that reports
            // success.
            _implement = new DRIPNull();
        }

        public uint Initialize(DRIPInitializeParam param)
        {
            string tag = $"DRIP::Initialize";

            try
            {
                if (param.IsValid() == false)
                {
                    return Model.Error.DRIP_ERROR_INVALID_PARAM;
                }

                if (string.IsNullOrEmpty(param.implementClass))
                {
                    return _implement.Initialize(param);
                }

                // Matches on the simple type name only and takes the first hit among all types in
                // this assembly. Activator.CreateInstance needs a parameterless constructor and
                // throws otherwise, which leads to the catch below.
                Type t = Assembly.GetExecutingAssembly().GetTypes().FirstOrDefault(x => x.Name == param.implementClass);
                if (t != null)
                {
                    // A type that does not implement IImplement is reported as an invalid
                    // parameter, and the previous implementation stays in place.
                    IImplement implement = Activator.CreateInstance(t) as IImplement;

                    if (implement == null)
                    {
                        return Model.Error.DRIP_ERROR_INVALID_PARAM;
                    }

                    _implement = implement;
                }
                else
                {
                    return Model.Error.DRIP_ERROR_INVALID_PARAM;
                }

                // Each successful call with a class name creates a fresh instance, so any send
                // chain held by the previous implementation is no longer reachable from here.
                return _implement.Initialize(param);
            }
            catch (Exception e)
            {
                param.logger?.Fatal($"{tag} : {e.Message}", e);
                return Model.Error.DRIP_ERROR_IMPLEMENT_CLASS;
            }
        }

        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError)
        {
            return _implement.Send(actionCode, actionResult, actionDescription, isError);
        }

        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError, JObject addParams)
        {
            return _implement.Send(actionCode, actionResult, actionDescription, isError, addParams);
        }

        public void ExitApplication()
        {
            _implement.ExitApplication();
        }
    }
}
