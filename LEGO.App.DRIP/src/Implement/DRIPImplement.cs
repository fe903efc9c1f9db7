/*
 * Collects machine details and event fields into a JSON body and posts it to the configured
 * endpoint in the background, logging any failure rather than returning it. Initialize must run
 * first: it stores the settings and seeds `_sendTask`, which every later call reads. The
 * four-argument Send gathers drive, CPU, memory and other machine values and passes them to the
 * five-argument Send. That overload validates its input, builds the body with CreateRequestBody
 * and chains the POST onto `_sendTask`, so requests go out one after another. ExitApplication
 * blocks for up to ten seconds while that chain drains.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LEGO.App.DRIP.Interface;

using LEGO.BCL;

namespace LEGO.App.DRIP.Implement
{
    internal class DRIPImplement : IImplement
    {
        /// <summary>
        /// Settings stored by Initialize and read by every later call, including the background
        /// POSTs that run after Send has returned.
        /// </summary>
        private DRIPInitializeParam _param;
        private const string _userAgent = "KGDRIP_LAUNCHER";
        /// <summary>
        /// The outer task completes at the continuation's first await, and its Result (the inner
        /// task) completes when that request's work is done; each Send extends this chain.
        /// </summary>
        private Task<Task> _sendTask;

        public uint Initialize(DRIPInitializeParam param)
        {
            string tag = $"DRIPImplement::Initialize";

            try
            {
                _param = param;
                // Seeds the chain with an already finished nested task, so the first Send has a
                // previous request to await and ExitApplication has something to wait on even if
                // nothing was sent.
                _sendTask = Task.Factory.StartNew(() => Task.Factory.StartNew(() => { return; }));
                return DRIP.Model.Error.DRIP_SUCCESS;
            }
            catch (Exception e)
            {
                _param.logger?.Error($"{tag} : {e.Message}");
                return DRIP.Model.Error.DRIP_ERROR_INIT;
            }
        }

        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError)
        {
            string tag = $"DRIPImplement::CreateRequestBody";

            try
            {
                // Lists ready fixed and removable drives as name_freeSpace entries joined by "|",
                // such as "C_x|D_y" where x and y are ToReadableSize output; an empty string means
                // no drive qualified.
                string driveList = string.Empty;
                var drives = DriveInfo.GetDrives();
                foreach (var drive in drives)
                {
                    if (drive.IsReady && (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable))
                    {
                        if (!string.IsNullOrEmpty(driveList))
                        {
                            driveList += "|";
                        }

                        // "C:\\" ends with ":\\", so TrimEnd strips both characters and gives "C";
                        // names in any other form are kept as they are.
                        string driveName = drive.Name.EndsWith(":\\") ? drive.Name.TrimEnd(':', '\\') : drive.Name;
                        string freedSpace = SystemEnv.FreeSpaceBytes(drive.Name).ToReadableSize();
                        driveList += $"{driveName}_{freedSpace}";
                    }
                }

                // Machine details travel in add_params; is_error is sent as 1 or 0, and pc_video
                // holds only the first graphics card name, or null when there is none.
                return Send(actionCode, actionResult, actionDescription, isError, new JObject()
                {
                    {"version", _param.version },
                    {"is_error", isError ? 1 : 0 },
                    {"pc_cpu", SystemEnv.ProcessorName },
                    {"pc_directx", SystemEnv.DirectXVersion },
                    {"pc_diskfree", driveList },
                    {"pc_os", SystemEnv.OS },
                    {"pc_ram", SystemEnv.PhysicalMemoryBytes.ToReadableSize() },
                    {"pc_video", SystemEnv.GraphicsCardName.FirstOrDefault() },
                    {"pc_dotnet", SystemEnv.HighestDotNetVersion },
                    {"launcherMode", _param.launcherMode },
                    {"provider", _param.provider },
                    {"language", _param.GetLanguage?.Invoke() }
                });
            }
            catch (Exception e)
            {
                _param.logger?.Error($"{tag} : {e.Message}");
                return DRIP.Model.Error.DRIP_ERROR_SEND_DATA;
            }
        }

        /// <summary>
        /// The return code only reports whether the request was queued; the POST runs later, and
        /// its outcome is only logged.
        /// </summary>
        public uint Send(string actionCode, string actionResult, string actionDescription, bool isError, JObject addParam)
        {
            string logPrefix = $"DRIPImplement::Send";

            try
            {
                _param.logger?.Debug($"{logPrefix}");

                if (!_param.IsValid())
                {
                    return DRIP.Model.Error.DRIP_ERROR_NOT_INIT;
                }

                if (string.IsNullOrEmpty(actionCode))
                {
                    return DRIP.Model.Error.DRIP_ERROR_INVALID_PARAM;
                }

                string url = _param.api;
                // CreateRequestBody returns an empty string when building the body throws, which
                // is reported here as DRIP_ERROR_INIT_BODY.
                string body = CreateRequestBody(_param, actionCode, actionResult, actionDescription, isError, addParam);
                if (string.IsNullOrEmpty(body))
                {
                    return DRIP.Model.Error.DRIP_ERROR_INIT_BODY;
                }

                _param.logger?.Debug($"{logPrefix} : Body = {body}");

                // Because the continuation is an async lambda, ContinueWith returns a Task<Task>;
                // storing it back in `_sendTask` lets the next Send and ExitApplication wait for
                // this request's whole body, not just its start.
                _sendTask = _sendTask.ContinueWith(async (x) =>
                {
                    try
                    {
                        // Waits for the previous request's inner task, so a POST never starts
                        // before the one queued ahead of it has finished.
                        await x.Result;

                        string result = await Http.RequestAsync(Http.Mode.POST, url, body, "application/json; charset=UTF-8", _userAgent, null, true, 0);
                        // An empty or null response is treated as a failed send and logged
                        // together with the URL and body.
                        if (string.IsNullOrEmpty(result))
                        {
                            _param.logger?.Error($"{logPrefix} : Failed to send! url = {url.ToReadableUrl()}, param = {body}");
                            return;
                        }

                        // The reply is parsed only to log its code and message; no value of code
                        // changes the outcome, and a reply that is not JSON ends in the
                        // JsonReaderException handler.
                        var jsonResult = JObject.Parse(result);
                        string resultCode = (string)jsonResult["code"];
                        string resultMessage = (string)jsonResult["message"];
                        _param.logger?.Debug($"{logPrefix} : result code = {resultCode}, result Message = {resultMessage}");
                    }
                    catch (JsonReaderException e)
                    {
                        _param.logger?.Error($"{logPrefix} : Failed to parse json! : {e.Message}");
                    }
                    catch (Exception e)
                    {
                        _param.logger?.Error($"{logPrefix} : Failed to send! url = {url.ToReadableUrl()}, param = {body} : {e.Message}");
                    }
                });

                return DRIP.Model.Error.DRIP_SUCCESS;
            }
            catch (Exception e)
            {
                _param.logger?.Error($"{logPrefix} : {e.Message}");
                return DRIP.Model.Error.DRIP_ERROR_SEND_DATA;
            }
        }

        /// <summary>
        /// Builds an envelope of topic, mode, service, product and member id around a data object
        /// that holds the event fields and addParams. It adds ip_range and log_url to the caller's
        /// addParams in place. JObject.Add throws if either key is already present, and a null
        /// addParams also throws; both end in the catch and return an empty string.
        /// </summary>
        private string CreateRequestBody(DRIPInitializeParam param, string actionCode, string actionResult, string actionDescription, bool isError, JObject addParams)
        {
            string tag = $"DRIPImplement::CreateRequestBody";

            try
            {
                if (param.useHash)
                {
                    // When hashing is on, the IP itself is sent hashed, so the range from
                    // Http.GetIpV4Range with "B" is added alongside it.
                    addParams.Add("ip_range", BCL.Http.GetIpV4Range(param.publicIp, "B"));
                }

                // GetLogUrl is invoked once for this check and again for the value, so the two
                // calls can return different results.
                if (!string.IsNullOrEmpty(param.GetLogUrl?.Invoke()))
                {
                    addParams.Add("log_url", param.GetLogUrl.Invoke());
                }


                JObject data = new JObject()
                {
                    {"ip", GetPublicIp(param) },
                    {"action_code", actionCode },
                    {"action_result", actionResult },
                    {"description", actionDescription },
                    {"sequence_key", param.sequenceKey },
                    {"is_pcroom", param.isPcRoom ? 1 : 0 },
                    {"add_params", addParams }
                };


                return new JObject()
                {
                    {"topic",param.kafkaTopic},
                    {"mode", param.mode },
                    {"service_code", param.serviceCode },
                    {"product_code", param.productCode },
                    {"mid", GetMemberId(param) },
                    {"data", data }
                }.ToString();
            }
            catch (Exception e)
            {
                param.logger?.Error($"{tag} : {e.Message}");
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the SHA-256 hash of the member id when hashing is on and the id is non-empty;
        /// otherwise it returns the raw id, or null when no delegate is set.
        /// </summary>
        private string GetMemberId(DRIPInitializeParam param)
        {
            if (param.useHash && !string.IsNullOrEmpty(param.GetMemberId?.Invoke()))
            {
                return Hash.ComputeSHA256Hash(param.GetMemberId?.Invoke(), true);
            }
            else
            {
                return param.GetMemberId?.Invoke();
            }
        }

        /// <summary>
        /// Same rule as GetMemberId: the IP is hashed only when hashing is on and the IP is
        /// non-empty; otherwise it is returned unchanged.
        /// </summary>
        private string GetPublicIp(DRIPInitializeParam param)
        {
            if (param.useHash && !string.IsNullOrEmpty(param.publicIp))
            {
                return Hash.ComputeSHA256Hash(param.publicIp, true);
            }
            else
            {
                return param.publicIp;
            }
        }

        /// <summary>
        /// Blocks the caller for up to the timeout while the queued POSTs finish. The first
        /// GetResult yields the inner task and the second waits for it. The wait runs on a delegate
        /// started with BeginInvoke, whose completion callback sets the event. If the timeout
        /// passes first, the method returns and leaves the remaining requests running.
        /// </summary>
        public void ExitApplication()
        {
            string logPrefix = $"DRIPImplement::ExitApplication";
            // 10 * 1000 = 10000 ms.
            int timeout = 10 * 1000;

            try
            {
                var evt = new ManualResetEvent(false);

                new Action(() =>
                {
                    try
                    {
                        _sendTask.GetAwaiter().GetResult().GetAwaiter().GetResult();
                    }
                    catch (Exception e)
                    {
                        _param.logger?.Error($"{logPrefix} : failed to wait drip api request! : {e.Message} : {e.StackTrace}");
                    }
                }).BeginInvoke(result =>
                {
                    try
                    {
                        evt.Set();
                    }
                    catch (Exception e)
                    {
                        _param.logger?.Error($"{logPrefix} : failed to wait drip api request! : {e.Message} : {e.StackTrace}");
                    }
                }, null);

                if (evt.WaitOne(timeout) == false)
                {
                    _param.logger?.Debug($"{logPrefix} : skip sending to drip api (timeout), timeout= {timeout}ms");
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                _param.logger?.Error($"{logPrefix} : timeout: {timeout}ms : {e.Message}");
            }
            catch (Exception e)
            {
                _param.logger?.Error($"{logPrefix} : failed to wait drip api request! : {e.Message} : {e.StackTrace}");
            }
        }
    }
}
