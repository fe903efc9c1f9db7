/*
 * Result codes returned as uint. Zero means success, and failures start at 0xE0000000. The 0xE001
 * group is labelled internal and 0xE002 external, and the low word tells codes apart within a
 * group.
 */
namespace LEGO.App.DRIP.Model
{
    public static class Error
    {
        /// <summary>
        /// DRIP Error Code
        /// </summary>

        // Success
        public const uint DRIP_SUCCESS = 0x00000000;

        // 2) Failed
        public const uint DRIP_FAILED = 0xE0000000;

        //0xE0010000  Internal
        public const uint DRIP_ERROR_INTERNAL                   = 0xE0010000;

        public const uint DRIP_ERROR_EXTERNAL                   = 0xE0020000;

        /// <summary>
        /// Codes from 0xE0010001 to 0xE0010007 come from parameter checks, body building and
        /// request setup inside this library.
        /// </summary>
        public const uint DRIP_ERROR_INIT                       = 0xE0010001;
        public const uint DRIP_ERROR_INVALID_PARAM              = 0xE0010003;
        public const uint DRIP_ERROR_NOT_INIT                   = 0xE0010004;
        public const uint DRIP_ERROR_INIT_BODY                  = 0xE0010006;
        public const uint DRIP_ERROR_SEND_DATA                  = 0xE0010007;

        public const uint DRIP_ERROR_SEND                       = 0xE0020008;

        public const uint DRIP_ERROR_IMPLEMENT_CLASS            = 0xE0020009;

        public const uint DRIP_ERROR_JSON_PARSING               = 0xE0020009;


    }
}
