/*
 * Declares the data shapes for a fetch-and-response exchange: a Fetcher with lock, timer, timeout
 * and attempt state and nested response classes, a serializable ResponseData record, a Requester
 * singleton field grouping a Fetcher with server, config, status and timer objects, an error-code
 * enum, a helper with a static table, and fixed-layout structs. No methods appear, so no data path
 * or call order is defined here; the structs only fix field order and packing through
 * StructLayout.
 */
using LEGO.BCL;
using LEGO.Service.Deploy;
using System;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace LEGO.App.Launcher.ROMGoldenAge.Creator
{
    /// <summary>
    /// Readonly fields _timeoutMs and requestHash can be set only by an initializer or constructor;
    /// the other fields stay mutable.
    /// </summary>
    public class Fetcher
    {
        private ProductState _state;
        private byte[] _rgbaTea;
        /// <summary>
        /// A dedicated object for lock statements; being readonly, the lock identity cannot be
        /// swapped while threads hold it.
        /// </summary>
        private readonly object _fetchLock = new object();
        private uint _heartbeatTimer;
        /// <summary>
        /// Unsigned 64-bit, so it never goes negative; subtracting a larger value wraps around
        /// instead of giving a negative span.
        /// </summary>
        private ulong _timeoutTicks;
        private readonly int _timeoutMs;
        private int _attempts;
        /// <summary>
        /// Only the reference is readonly; the array's elements can still be written.
        /// </summary>
        private readonly byte[] requestHash;
        
        /// <summary>
        /// Derives from the nested ResponseBase, so each instance also carries the base's _status
        /// and _errorMessage storage.
        /// </summary>
        public class Response : Fetcher.ResponseBase
        {
            private string _responseType;
        }
        
        public class ResponseBase
        {
            private string _status;
            private string _errorMessage;
        }
    }
    
    /// <summary>
    /// Formatters that honour this attribute write all public fields; unset DateTime fields hold
    /// DateTime.MinValue and unset strings and arrays are null.
    /// </summary>
    [Serializable]
    public class ResponseData
    {
        public int RunningTime;
        public DateTime MaxBuild;
        public string UserName;
        public DateTime Expires;
        public byte[] UserData;
        public string EMail;
        public ProductState State;
    }
    
    public class Requester
    {
        private Fetcher _fetcher;
        private HttpServer _httpServer;
        private Config _config;
        private Status _status;
        private Timer _timer;
        
        /// <summary>
        /// Static readonly, so it can be assigned only in its declaration or a static constructor,
        /// and every caller shares it.
        /// </summary>
        public static readonly Requester Instance;
    }
    
    /// <summary>
    /// Backed by uint. Member suffixes do not follow their values (Msg5 is 1, Msg0 is 4), so match
    /// by name, not suffix; None is 0, the value of an unset field.
    /// </summary>
    public enum EnumErrorMessage : uint
    {
        Msg3 = 5,
        Msg1 = 2,
        Msg2 = 3,
        None = 0,
        Msg0 = 4,
        Msg4 = 6,
        Msg5 = 1
    }
    
    public static class HelperTool
    {
        /// <summary>
        /// One array shared by all callers; with no initializer it is null until assigned.
        /// </summary>
        private static uint[] _table;
    }
    
    /// <summary>
    /// Structs marked Pack = 1 get no padding, so each size is the plain sum of its fields.
    /// </summary>
    internal static class NativeStructs
    {
        /// <summary>
        /// Packed to 24 bytes: the 4-byte Token, then the 20-byte header starting at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Ai
        {
            public uint Token;
            public ResponsePackageHeader Header;
        }
        
        /// <summary>
        /// Without a StructLayout attribute default alignment applies: the long sits at offset 0
        /// and the fields end at byte 36, which can be padded to 40 to keep the long aligned in
        /// arrays.
        /// </summary>
        public struct Amessages
        {
            public long Heartbeat;
            public uint DeviceTypeIndex;
            public uint DLCTypeIndex;
            public uint RemoteControlTypeIndex;
            public uint AppTypeIndex;
            public uint Idea_LightTypeIndex;
            public uint C_Com_AptTypeIndex;
            public ushort AppId;
            public ushort UISDKVer;
            public uint Dummy;
        }
        
        /// <summary>
        /// Packed to 224 bytes: 96 bytes of scalar fields, then sixteen 8-byte Timestamp entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AppInfos_V2
        {
            public ushort CampaignTermsOrder;
            public byte HtmlScrollingBarHelper;
            public byte HybridApp;
            public uint Version;
            public uint m58_version;
            public uint m58_version2;
            public uint OverrideUI;
            public uint Pathway;
            public uint uiVersion;
            public uint uiVersion2;
            public uint runningUI;
            public uint UiFlags;
            public ushort LanguageHelper;
            public ushort CountryHelper;
            public ushort ResolutionHelper;
            public ushort RemoteFlagHelper;
            public ushort ProgressCode;
            public ushort RemoteRetrigger;
            public uint EnergyCefActive;
            public uint EnergyCefInactive;
            public uint EnergyLimitActive;
            public uint EnergyLimitInactive;
            public ushort ResolutionWidth;
            public ushort ResolutionHeight;
            public uint RunningUIinSleepMode;
            public uint GamelogicBytePerSecond;
            public uint GamelogicInitCycle;
            public uint Tag;
            public uint RootingFlags;
            public uint BundleAdvertisements;
            public Timestamp DefaultDisabledRules;
            public Timestamp DeveloperDisabledRules;
            public Timestamp RemoteDisabledRules;
            public Timestamp UiSettings;
            public Timestamp LaunchSettings;
            public Timestamp RuleSettings;
            public Timestamp CommandSetting;
            public Timestamp CommandSetting2;
            public Timestamp CommandSetting3;
            public Timestamp CommandSetting4;
            public Timestamp BLEInitSetting;
            public Timestamp BLEInitSetting2;
            public Timestamp ReloadSetting;
            public Timestamp ReloadSetting2;
            public Timestamp RemoteReloadSetting;
            public Timestamp RemoteReloadSetting2;
        }
        
        /// <summary>
        /// Packed to 64 bytes: thirty ushorts fill offsets 0 to 59, so Crc starts at offset 60.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AppInfosHeader
        {
            public ushort Id;
            public ushort EnergyAware;
            public ushort PauseWhenInactive;
            public ushort Build;
            public ushort Build2;
            public ushort ReleaseDate;
            public ushort MinimumFirmwareVersion;
            public ushort MinimumAppVersion;
            public ushort UnitySpecificOffset;
            public ushort LocaleVersion;
            public ushort AssetVersion;
            public ushort MinimumHardwareVersion;
            public ushort MinimumHubVersion;
            public ushort MinimumBootLoaderZone1Version;
            public ushort MinimumBootLoaderZone2Version;
            public ushort MinimumRFChipVersion;
            public ushort MinimumRFStackVersion;
            public ushort AppMcuFlashingVersion;
            public ushort DBoardMcuFlashingVersion;
            public ushort FileVersion;
            public ushort FileSize;
            public ushort AppNameOffset;
            public ushort AppFileNameOffset;
            public ushort LookupTableOffset;
            public ushort A_GPS_BlobSize;
            public ushort MinimumSdkVersion;
            public ushort MaximumSdkVersion;
            public ushort PreLoaderImageSize;
            public ushort AccumulatedCrc;
            public ushort DeniedUsageFlags;
            public uint Crc;
        }
        
        /// <summary>
        /// No StructLayout attribute, but every field is naturally aligned, so the 40 bytes carry
        /// no padding; the Timestamp member here is a uint, not the Timestamp struct.
        /// </summary>
        public struct ResponsePackage
        {
            public uint Dummy;
            public uint HashCode;
            public ushort Handle;
            public ushort Version;
            public uint MessageIdentification;
            public uint MessageSize;
            public uint JsonDataSize;
            public uint CountryId;
            public uint Compression;
            public uint Reserved;
            public uint Timestamp;
        }
        
        /// <summary>
        /// Two uints, so each Timestamp member adds exactly 8 bytes to its packed struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Timestamp
        {
            public uint TimeStampR;
            public uint TimeStampC;
        }
        
        /// <summary>
        /// Packed to 20 bytes; MessageSize is a ushort here, unlike the uint in ResponsePackage, so
        /// sizes above 65535 do not fit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ResponsePackageHeader
        {
            public ushort Version;
            public ushort MessageSize;
            public uint MessageIdentification;
            public uint ExpirationTime;
            public uint Checksum;
            public ushort Method;
            public ushort ResponseParam;
        }
        
        /// <summary>
        /// Packed to 240 bytes: 112 bytes of scalar fields, then sixteen 8-byte Timestamp entries;
        /// the two single-byte fields put RunningTime at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct HeartBeat
        {
            public ushort AppId;
            public byte EnergyAware;
            public byte PauseWhenInactive;
            public uint RunningTime;
            public uint TotalMemory;
            public uint UsedMemory;
            public uint FreeMemory;
            public uint DeviceMemory;
            public ulong ServerTime;
            public uint SystemMemoryMB;
            public uint DeviceUpTime;
            public ushort Campaign;
            public ushort Locale;
            public ushort Country;
            public ushort Resolution;
            public ushort CommandResponse;
            public ushort Flags;
            public uint RootingFlags;
            public uint BundleAdvertisements;
            public uint CameraPreparationTime;
            public uint MGUniqueNumber;
            public ushort AppFreeze;
            public ushort AppFreezeClassification;
            public ulong MasterClock;
            public ulong MasterClockCycles;
            public ulong AppTimeSystemTick;
            public ulong AbsoluteTime;
            public uint NumberProps;
            public uint Tag;
            public Timestamp ByteGrabber;
            public Timestamp RemoveSDK;
            public Timestamp RuleEngine;
            public Timestamp Gamelogic;
            public Timestamp GamelogicInit;
            public Timestamp GamelogicBytesGrabber;
            public Timestamp ChallengeBricksCreation;
            public Timestamp ChallengeBricksSorting;
            public Timestamp ChallengeBricksPicture;
            public Timestamp ChallengeBricksVizDebug;
            public Timestamp ChallengeBricksDebug;
            public Timestamp ChallengeBricksClassification;
            public Timestamp Launcher;
            public Timestamp Customization;
            public Timestamp Interface;
            public Timestamp ObjectRecognition;
        }
    }
}
