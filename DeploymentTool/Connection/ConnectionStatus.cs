/*
 * Defines the connection contract the tool works through. ConnectionStatus and LastConnectionError
 * report state and the last failure, and IConnection extends INotifyPropertyChanged, so bound
 * views can watch them. The interface covers connecting, discovery, blinking, sending network
 * settings, firmware upload and adding devices, with found devices collected in Devices.
 */
namespace DeploymentTool.Connection
{
    public enum ConnectionStatus
    {
        /// <summary>
        /// None is 0 and therefore the value of an unset status.
        /// </summary>
        None,
        Connecting,
        Connected,
        Failed
    }

    public interface IConnection : System.ComponentModel.INotifyPropertyChanged
    {
        ConnectionStatus Status { get; }
        LastConnectionError LastError { get; }

        string CcmInterfaceVersion { get; }
        string DvrInterfaceVersion { get; }

        string IpAddress { get; set; }
        ConnectionInformation Information { get; }

        System.Collections.ObjectModel.ObservableCollection<Device> Devices { get; }
        NetworkInterfaceDescriptor CurrentNetworkInterface { get; set; }

        /// <summary>
        /// All three arguments are optional and default to null.
        /// </summary>
        void Connect(string username = null, string password = null, object additionalParams = null);
        void Disconnect();

        void StartDiscovery();
        System.Threading.Tasks.Task<System.Collections.Generic.List<Device>> DiscoveryStep(string ip, System.Threading.CancellationToken token);

        System.Threading.Tasks.Task<bool> SendBlinkCommand(System.Collections.Generic.IEnumerable<Device> devices);
        System.Threading.Tasks.Task<bool> SendNetworkConfiguration(Device device, string username = null, string password = null);
        /// <summary>
        /// Firmware upload has a start call that also hands back upgradeGuid and a chunk call that
        /// does not. Both report the HTTP status and error text through out parameters and return
        /// success as a bool.
        /// </summary>
        bool SendFirmwareUpgradeStart(System.Collections.Generic.Dictionary<string, string> httpParams, byte[] chunk, System.Threading.CancellationToken token, out int httpStatus, out string error, out string upgradeGuid);
        bool SendFirmwareUpgradeChunk(System.Collections.Generic.Dictionary<string, string> httpParams, byte[] chunk, System.Threading.CancellationToken token, out int httpStatus, out string error);
        System.Threading.Tasks.Task<string> AddDevices(System.Collections.Generic.IEnumerable<Device> devices);

        string CreateSetupPageUri(Device d);
    }

    public enum LastConnectionError
    {
        None,
        ErrorLoadingCCM,
        BadCredentials,
        UnsupportedDevice,
        UnsupportedDevice2,
        UnreachableDevice,
        IncompatibleVersion,
        Unauthorized,
        UnknowError,
    }
}
