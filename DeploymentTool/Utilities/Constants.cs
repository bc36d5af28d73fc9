/*
 * Shared constants: a 15-character name limit, key and error strings for AddDevices results,
 * three-octet MAC prefixes, and a prefix marking placeholder MACs for ONVIF devices.
 */
namespace DeploymentTool.Utilities
{
    public static class Constants
    {
        public const int MaxNameLengthOldDevices = 15;

        /// <summary>
        /// Result keys are lower camel case, while the error codes below are snake_case. Each is an
        /// exact string, so its spelling must match the text it is compared against.
        /// </summary>
        public const string AddDevices_RetValues_Success = "success";
        public const string AddDevices_RetValues_FailReason = "failReason";
        public const string AddDevices_RetValues_Duplicate = "duplicate";
        public const string AddDevices_RetValues_Valid = "valid";
        public const string AddDevices_RetValues_OutOfRange = "outOfRange";

        public const string AddDevices_Errors_TooManyCameras = "too_many_cameras";
        public const string AddDevices_Errors_ConfigLocked = "config_locked";
        public const string AddDevices_Errors_UnsupportedModel = "unsupported_model";
        public const string AddDevices_Errors_NotAuthorized = "not_authorized";
        public const string AddDevices_Errors_NotReachable = "not_reachable";
        public const string AddDevices_Errors_AlreadyAdded = "already_added";
        public const string AddDevices_Errors_OutOfRange = "out_of_range";

        /// <summary>
        /// Each prefix is the first three octets as colon-separated uppercase hex, so comparing
        /// against them needs MAC text in the same form.
        /// </summary>
        public const string VmWarePhysicalAddress1 = "00:05:69";
        public const string VmWarePhysicalAddress2 = "00:0C:29";
        public const string VmWarePhysicalAddress3 = "00:50:56";
        public const string ParallelsPhysicalAddress = "00:1C:42";
        public const string MicrosoftVirtualPCPhysicalAddress = "00:03:FF";
        public const string VirtualIronPhysicalAddress = "00:0F:4B";
        public const string RedHatPhysicalAddress = "00:16:3E";
        public const string VirtualBoxPhysicalAddress = "08:00:27";
        public const string VirtualBoxPhysicalAddress2 = "0A:00:27";

        /// <summary>
        /// Fake MAC Address assigned to ONVIF devices
        /// </summary>
        public const string FakeMacAddressPrefixOnvif = "Onvif_";
    }
}
