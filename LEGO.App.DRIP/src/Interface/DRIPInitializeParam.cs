/*
 * Holds the settings passed to Initialize. IsValid requires eight string fields to be non-empty.
 * The delegates are invoked on each send, so member id, language and log URL are read when an
 * event is built, not when it is stored.
 */
using System;

using LEGO.BCL;

namespace LEGO.App.DRIP.Interface
{
    /// <summary>
    /// Initialize param
    /// </summary>
    public class DRIPInitializeParam
    {
        // 1) DRIP Initialize Param.
        public string kafkaTopic;
        public string mode;
        public string serviceCode;
        public string productCode;
        /// <summary>
        /// Invoked on every send; when useHash is set, a non-empty result is sent as its SHA-256
        /// hash.
        /// </summary>
        public Func<string> GetMemberId;
        public Func<string> GetLanguage;
        public Func<string> GetLogUrl;

        // 2) Server Log Format.
        public string sequenceKey;
        public string api;
        public string version;
        public string implementClass;
        public string launcherMode;
        public string publicIp;
        public bool isPcRoom;
        public string provider;
        /// <summary>
        /// When set, member id and public IP are sent hashed and an ip_range entry is added to
        /// add_params.
        /// </summary>
        public bool useHash;

        // 3) Logger.
        public ILogger logger;

        /// <summary>
        /// The delegates, launcherMode, publicIp, isPcRoom, provider, useHash and logger are not
        /// checked, so any of them may be unset on a valid instance.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(kafkaTopic) &&
                   !string.IsNullOrEmpty(mode) &&
                   !string.IsNullOrEmpty(serviceCode) &&
                   !string.IsNullOrEmpty(productCode) &&
                   !string.IsNullOrEmpty(sequenceKey) &&
                   !string.IsNullOrEmpty(api) &&
                   !string.IsNullOrEmpty(version) &&
                   !string.IsNullOrEmpty(implementClass);
        }
    }
}
