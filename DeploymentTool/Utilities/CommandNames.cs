/*
 * Collects the string constants of a device command protocol. There are two URL prefixes, then for
 * each command its operation name, its parameter keys (marked Par) and its output keys (marked
 * Out). Every member is a const, so each value is fixed at compile time. Keys are compared as
 * plain strings, so their spelling and mixed case must stay exactly as written.
 */
using System;

namespace DeploymentTool.Utilities
{
    /// <summary>
    /// Has only internal const members, which callers read through the class name without creating
    /// an instance.
    /// </summary>
    class CommandNames
    {
        /// <summary>
        /// Both prefixes end with a dot, so appending an operation name gives a full path:
        /// GetDiscoveryUrl followed by ScanOperation is "/rawdevice/CCM.Discovery.Scan".
        /// </summary>
        internal const string GetDiscoveryUrl = "/rawdevice/CCM.Discovery.";
        internal const string GetProvisioningUrl = "/rawdevice/Provisioning.";

        /// <summary>
        /// Output key not tied to any one command group, unlike the prefixed keys below it.
        /// </summary>
        internal const string OutParameterError = "error";

        //GetVersion Command
        internal const string GetVersionOperation = "GetVersion";
        /// <summary>
        /// Output key of GetVersion. GetDvrVersionOperation has the same operation string but reads
        /// its result under a different key.
        /// </summary>
        internal const string GetVersion_OutVersion = "version";

        //Scan Command
        internal const string ScanOperation = "Scan";
        /// <summary>
        /// Scan takes this one parameter. Every other Scan_ key names a field describing a found
        /// device.
        /// </summary>
        internal const string Scan_ParInterface = "interface";
        internal const string Scan_OutVendorName = "VendorName";
        internal const string Scan_OutDisplayVendorName = "DisplayVendorName";
        internal const string Scan_OutModelName = "ModelName";
        internal const string Scan_OutDefaultUsername = "DefaultUsername";
        internal const string Scan_OutDefaultPassword = "DefaultPassword";
        internal const string Scan_OutModelID = "ModelID";
        internal const string Scan_OutSubModelID = "SubModelID";
        internal const string Scan_OutSerialNumber = "SerialNumber";
        internal const string Scan_OutMACaddress = "MACaddress";
        internal const string Scan_OutVersion = "Version";
        internal const string Scan_OutDeviceClass = "DeviceClass";
        internal const string Scan_OutDeviceName = "DeviceName";
        internal const string Scan_OutDiscoveryProtocol = "DiscoveryProtocol";
        /// <summary>
        /// Capability keys such as canSetNetwork, canSendBlink and canSetDNS1 start lowercase,
        /// while CanSendFw and HasSetup start uppercase, and each must be matched exactly.
        /// </summary>
        internal const string Scan_OutCanSetNetwork = "canSetNetwork";
        internal const string Scan_OutSigPort = "SigPort";
        internal const string Scan_OutStationID = "StationID";
        internal const string Scan_OutDHCP = "DHCP";
        internal const string Scan_OutIP = "IP";
        internal const string Scan_OutNetmask = "Netmask";
        internal const string Scan_OutGateway = "Gateway";
        internal const string Scan_OutDNS1 = "DNS1";
        internal const string Scan_OutDNS2 = "DNS2";
        internal const string Scan_OutVideoSources = "videoSources";
        internal const string Scan_OutCanSendBlink = "canSendBlink";
        internal const string Scan_OutSetupPage = "SetupPage";
        internal const string Scan_OutSetupIsHttps = "SetupIsHttps";
        internal const string Scan_OutProxyHas2Port = "ProxyHas2Port";
        internal const string Scan_OutCanSendFw = "CanSendFw";
        internal const string Scan_OutHasSetup = "HasSetup";
        internal const string Scan_OutCanSetDNS1 = "canSetDNS1";
        internal const string Scan_OutCanSetDNS2 = "canSetDNS2";
        internal const string Scan_OutCanSetMACAddress = "canSetMAC";
        internal const string Scan_MaxNameLength = "MaxNameLength";

        //UpgradeStart Command
        internal const string FwUpgradeStartOperation = "UpgradeStart";
        internal const string FwUpgradeStart_ParBrand = "brand";
        internal const string FwUpgradeStart_ParModel = "model";
        internal const string FwUpgradeStart_ParUsername = "username";
        internal const string FwUpgradeStart_ParPassword = "password";
        /// <summary>
        /// Same string as Scan_OutIP and SetAddress_ParIP.
        /// </summary>
        internal const string FwUpgradeStart_ParIp = "IP";
        internal const string FwUpgradeStart_ParPort = "port";
        internal const string FwUpgradeStart_ParFileSize = "filesize";
        internal const string FwUpgradeStart_ParChunkSize = "chunkSize";
        /// <summary>
        /// UpgradeStart returns its value under this key, and FwUpgradeChunk_ParUpgradeGuid is the
        /// same string "upgradeGuid".
        /// </summary>
        internal const string FwUpgradeStart_OutUpgradeGuid = "upgradeGuid";

        //UpgradeChunk Command
        internal const string FwUpgradeChunkOperation = "UpgradeChunk";
        internal const string FwUpgradeChunk_ParUpgradeGuid = "upgradeGuid";
        /// <summary>
        /// Same key string as FwUpgradeStart_ParChunkSize.
        /// </summary>
        internal const string FwUpgradeChunk_ParChunkSize = "chunkSize";
        internal const string FwUpgradeChunk_ParChunkNumber = "chunkNumber";
        internal const string FwUpgradeChunk_ParFinalChunk = "finalChunk";

        //Blink Command
        internal const string BlinkOperation = "Blink";
        internal const string Blink_ParDiscoveryProtocol = "DiscoveryProtocol";
        /// <summary>
        /// DVR_IP and DiscoveryProtocol have the same string values as the matching SetAddress
        /// keys.
        /// </summary>
        internal const string Blink_ParDvrIp = "DVR_IP";
        internal const string Blink_ParMac = "MAC";
        internal const string Blink_ParIpAddress = "IPAddress";

        //SetAddress Command
        internal const string SetAddressOperation = "SetAddress";
        internal const string SetAddress_ParDiscoveryProtocol = "DiscoveryProtocol";
        internal const string SetAddress_ParDvrIP = "DVR_IP";
        internal const string SetAddress_ParMAC = "MAC";
        internal const string SetAddress_ParNEWMAC = "NEWMAC";
        internal const string SetAddress_ParOldIP = "old_IP";
        internal const string SetAddress_ParName = "Name";
        internal const string SetAddress_ParIP = "IP";
        internal const string SetAddress_ParSubnetMask = "SubnetMask";
        internal const string SetAddress_ParPort = "port";
        internal const string SetAddress_ParUsername = "username";
        internal const string SetAddress_ParPassword = "password";
        internal const string SetAddress_ParGateway = "Gateway";
        internal const string SetAddress_ParDNS1 = "DNS1";
        internal const string SetAddress_ParDNS2 = "DNS2";
        internal const string SetAddress_ParDHCP = "DHCP";
        internal const string SetAddress_ParModelName = "ModelName";
        /// <summary>
        /// Name, SubnetMask, Gateway, DNS1, DNS2 and DHCP each have a matching Changed key. IP,
        /// port, MAC, NEWMAC, old_IP, ModelName, username and password have none.
        /// </summary>
        internal const string SetAddress_ParNameChanged = "NameChanged";
        internal const string SetAddress_ParSubnetMaskChanged = "SubnetMaskChanged";
        internal const string SetAddress_ParGatewayChanged = "GatewayChanged";
        internal const string SetAddress_ParDNS1Changed = "DNS1Changed";
        internal const string SetAddress_ParDNS2Changed = "DNS2Changed";
        internal const string SetAddress_ParDHCPChanged = "DHCPChanged";

        //GetVersion Command
        internal const string GetDvrVersionOperation = "GetVersion";
        internal const string GetDvrVersion_OutVersion = "Provisioning";

        //GetInfo command
        internal const string GetInfoOperation = "GetInfo";
        internal const string GetInfo_OutDeviceName = "deviceName";
        /// <summary>
        /// "addedCameras" is also the string of AddCameras_OutAddedCameras, so GetInfo and
        /// AddCameras outputs share this key.
        /// </summary>
        internal const string GetInfo_OutAddedCameras = "addedCameras";
        internal const string GetInfo_OutAvailableIPSlots = "availableIPSlots";
        internal const string GetInfo_OutAvailableHybridSlots = "availableHybridSlots";
        /// <summary>
        /// "ipAddr" and "hwAddr" are used both for added-camera entries and for interface entries
        /// (GetInfo_OutInterfaceIpAddr and GetInfo_OutInterfaceHwAddr).
        /// </summary>
        internal const string GetInfo_OutAddedCameraIpAddr = "ipAddr";
        internal const string GetInfo_OutAddedCameraHwAddr = "hwAddr";
        internal const string GetInfo_OutAddedCameraChannel = "channel";
        internal const string GetInfo_OutInterfaces = "interfaces";
        internal const string GetInfo_OutInterfaceId = "id";
        internal const string GetInfo_OutInterfaceIpAddr = "ipAddr";
        internal const string GetInfo_OutInterfaceNetmask = "netmask";
        internal const string GetInfo_OutInterfaceHwAddr = "hwAddr";
        internal const string GetInfo_OutInterfaceIsCameraNetwork = "isCameraNetwork";

        //AddCamera Command
        internal const string AddCamerasOperation = "AddCameras";
        internal const string AddCameras_OutExpectedWait = "expectedWait";
        internal const string AddCameras_OutAddedCameras = "addedCameras";
    }
}
