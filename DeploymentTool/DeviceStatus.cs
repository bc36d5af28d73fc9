/*
 * Progress and outcome states of a device's operations. None is first, so an unset status defaults
 * to it.
 */
namespace DeploymentTool
{
    public enum DeviceStatus
    {
        None,
        OpeningFirmware,
        SendingNetworkParameters,
        NetworkParametersSent,
        SendingFirmware,
        FirmwareSent,
        AddingToDvr,
        AddedToDvr,
        FirmwareInstalled,
        Completed,
        FirmwareQueued,
        AddToDvrQueued,
        Aborted,
        Error,
        ConfigurationChangedFromField,
        FirmwareChangedFromField
    }
}
