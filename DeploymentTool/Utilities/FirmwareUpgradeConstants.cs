/*
 * Error code strings for firmware upgrades, kept in one place so every comparison uses the same
 * spelling; the values mix underscores, a hyphen and capitals, so they must match exactly as
 * written.
 */
namespace DeploymentTool.Utilities
{
    internal class FirmwareUpgradeConstants
    {
        public const string Error_InvalidData = "invalid_data";
        public const string Error_CameraNotAuthorized = "camera-not-authorized";
        public const string Error_TooManyUpgradeInProgress = "too_many_upgrade_in_progress";
        public const string Error_InvalidFile = "invalid_file";
        public const string Error_CommunicationError = "communication_error";
        public const string Error_UnsupportedDevice = "unsupported_device";
        public const string Error_WrongChunkNumber = "wrong_chunk_number";
        public const string Error_WrongUpgradeGuid = "wrong_upgradeGuid";
        public const string Error_TimeoutError = "SendTimeout_expired";
        public const string Error_AbortedByUser = "Aborted_by_user";
    }
}
