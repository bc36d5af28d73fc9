/*
 * Static helpers for the deployment tool. They check interface version strings, turn a JSON device
 * list into Device objects and merge them with the shown collection, map device classes to icons
 * and labels, and validate and format IP, subnet, MAC and hostname text. They also choose
 * addresses by stepping the last IPv4 octet and read zipped firmware packages into an
 * UpgradeFileDescriptor. AnalyzeFirmwarePackage does the zip work on a worker thread through
 * GetUpgFileAndDetailsFromZip, and TryReadFirmwareFile turns an upgrade file into chunks. The only
 * static state is the FatalConnectionError flag and the two fixed reference versions used by the
 * version checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Xml;
using DeploymentTool.Localization;
using DeploymentTool.Properties;
using Ionic.Zip;
using ZensaLix.DeploymentTool.UI.Theme.Icons;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings = DeploymentTool.Localization.Strings;
using System.Threading;
using System.Threading.Tasks;

namespace DeploymentTool.Utilities
{
    public static class Utils
    {
        /// <summary>
        /// Can be set only from inside this assembly; nothing in this class reads or writes it.
        /// </summary>
        public static bool FatalConnectionError { get; internal set; }

        /// <summary>
        /// A four-part dotted version with a flag telling whether it was built from well-formed
        /// input.
        /// </summary>
        class InterfaceVersion
        {
            public int Major, Minor, Build, Revision;

            public bool IsValid { get; protected set; }

            public InterfaceVersion(int major, int minor, int build, int revision)
            {
                Major = major;
                Minor = minor;
                Build = build;
                Revision = revision;
                IsValid = true;
            }

            /// <summary>
            /// Parses strictly: anything other than exactly four integer parts leaves IsValid
            /// false. TryParse writes 0 on failure, so "1.2.x.4" ends with Major 1, Minor 2, Build
            /// 0, Revision 0 and IsValid false. A null string throws at Split.
            /// </summary>
            public InterfaceVersion(string version)
            {
                IsValid = false;
                Major = Minor = Build = Revision = 0;
                var versionParts = version.Split('.');
                if (versionParts.Count() != 4)
                    return;
                if (!int.TryParse(versionParts[0], out Major))
                    return;
                if (!int.TryParse(versionParts[1], out Minor))
                    return;
                if (!int.TryParse(versionParts[2], out Build))
                    return;
                if (!int.TryParse(versionParts[3], out Revision))
                    return;
                IsValid = true;
            }

            public bool IsInterfaceCompatible(InterfaceVersion v2)
            {
                return (Major == v2.Major && Minor == v2.Minor && Build <= v2.Build);
            }
        }

        /// <summary>
        /// Both references have Build 0, so any well-formed 1.0.x.y string is accepted by the
        /// checks below.
        /// </summary>
        private static InterfaceVersion CcmVersion = new InterfaceVersion(1, 0, 0, 0);
        private static InterfaceVersion DvrVersion = new InterfaceVersion(1, 0, 0, 0);

        /// <summary>
        /// A malformed string returns false before any comparison, because IsValid is tested first.
        /// </summary>
        public static bool CheckCcmVersion(string version)
        {
            var ver = new InterfaceVersion(version);
            return ver.IsValid && CcmVersion.IsInterfaceCompatible(ver);
        }
        public static bool CheckDvrVersion(string version)
        {
            var ver = new InterfaceVersion(version);
            return ver.IsValid && DvrVersion.IsInterfaceCompatible(ver);
        }

        /// <summary>
        /// A missing file and any exception both give size -1 and the same not-found message. Only
        /// the exception is logged. On success errorMessage is null.
        /// </summary>
        public static bool GetFileSize(string filePath, out long sizeInBytes, out string errorMessage)
        {
            try {
                var fileInfo = new FileInfo(filePath);

                if (!fileInfo.Exists) {
                    errorMessage = string.Format(Strings.FwUpgradeError_FileNotFound, filePath);
                    sizeInBytes = -1;
                    return false;
                }
                sizeInBytes = fileInfo.Length;
                errorMessage = null;
                return true;
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                errorMessage = string.Format(Strings.FwUpgradeError_FileNotFound, filePath);
                sizeInBytes = -1;
                return false;
            }
        }

        /// <summary>
        /// There is no try/catch, so one bad entry makes the whole call throw. A missing required
        /// key yields a null token, and calling ToString on it throws. Int32.Parse and bool.Parse
        /// throw on text they can't read.
        /// </summary>
        public static IEnumerable<Device> ParseJsonDevices(string json)
        {
            var devices = new List<Device>();
            // The JSON root must be an object with a "devices" array. Without that key the chained
            // Children call fails on null.
            var deviceList = JObject.Parse(json)["devices"].Children().ToList();
            foreach (var device in deviceList) {
                var brand = device["VendorName"].ToString();
                var displayBrand = device["DisplayVendorName"].ToString();
                var type = device["ModelName"].ToString();
                var username = device["DefaultUsername"].ToString();
                var password = device["DefaultPassword"].ToString();
                var model = Int32.Parse(device["ModelID"].ToString());
                var subModel = Int32.Parse(device["SubModelID"].ToString());
                var serialNumber = device["SerialNumber"].ToString();
                var mac = device["MACaddress"].ToString();
                var version = device["Version"].ToString();
                var deviceClass = Int32.Parse(device["DeviceClass"].ToString());
                var name = device["DeviceName"].ToString();
                var discoveryMethod = device["DiscoveryProtocol"].ToString();
                var canSetNetwork = int.Parse(device["canSetNetwork"].ToString());
                var sigPort = int.Parse(device["SigPort"].ToString());
                var stationID = int.Parse(device["StationID"].ToString());
                var dhcp = int.Parse(device["DHCP"].ToString());
                var ip = device["IP"].ToString();
                var netmask = device["Netmask"].ToString();
                var gateway = device["Gateway"].ToString();
                var dns1 = device["DNS1"].ToString();
                var dns2 = device["DNS2"].ToString();
                var videoSources = int.Parse(device["videoSources"].ToString());
                var canSendBlink = bool.Parse(device["canSendBlink"].ToString());
                var setupPage = device["SetupPage"].ToString();
                var setupIsHttps = bool.Parse(device["SetupIsHttps"].ToString());
                var proxyHas2Port = bool.Parse(device["ProxyHas2Port"].ToString());
                var canSendFw = bool.Parse(device["CanSendFw"].ToString());
                var hasSetup = bool.Parse(device["HasSetup"].ToString());
                bool canSetDns2 = bool.Parse(device["canSetDNS2"].ToString());
                bool canSetMAC = false;
                // canSetMAC, MaxNameLength and canSetDNS1 are the only optional keys. When absent
                // they default to false, Constants.MaxNameLengthOldDevices and false.
                if (device["canSetMAC"] != null)
                    canSetMAC = bool.Parse(device["canSetMAC"].ToString());
                int maxNameLength = Constants.MaxNameLengthOldDevices;
                if (device["MaxNameLength"] != null)
                    maxNameLength = int.Parse(device["MaxNameLength"].ToString());
                bool canSetDns1 = false;
                if (device["canSetDNS1"] != null)
                    canSetDns1 = bool.Parse(device["canSetDNS1"].ToString());

                // The argument order differs from the read order (canSetDns1 comes before
                // canSetDns2, then maxNameLength and canSetMAC), so keep the positions in step
                // with the Device constructor.
                var discoveredDevice = new Device(brand, displayBrand, type, username, password, model, subModel, serialNumber, mac, version, deviceClass, name, discoveryMethod, canSetNetwork, sigPort, stationID, dhcp, ip, netmask, gateway, dns1, dns2, videoSources, canSendBlink, setupPage, setupIsHttps, proxyHas2Port, canSendFw, hasSetup, canSetDns1, canSetDns2, maxNameLength, canSetMAC);
                devices.Add(discoveredDevice);
            }

            return devices;
        }

        /// <summary>
        /// Sorts incoming devices into three lists and leaves the collection untouched: devices to
        /// add, (old, new) pairs to replace, and (existing, new) pairs recorded as duplicates. A
        /// non-null PreferredDevice result is treated as the two devices overlapping, and comparing
        /// it with newDevice tells which side wins.
        /// </summary>
        public static Tuple<List<Device>, List<Tuple<Device, Device>>, List<Tuple<Device, Device>>>
            UpdateExistingDevices(ObservableCollection<Device> devices, IEnumerable<Device> newDevices)
        {
            var devicesToAdd = new List<Device>();
            var devicesToReplace = new List<Tuple<Device, Device>>();
            var duplicatedDevices = new List<Tuple<Device, Device>>();
            // Each new device takes the first branch that applies: exact match, new device
            // preferred over an existing one, existing one preferred, or overlap within this
            // batch.
            foreach (var newDevice in newDevices.ToList()) {
                var oldDevice = devices.FirstOrDefault(e => e.SameDevice(newDevice));
                var existingDevice = devices.FirstOrDefault(e => e.PreferredDevice(newDevice) != null);
                var preferredDevice = existingDevice == null ? null : existingDevice.PreferredDevice(newDevice);

                // An exact match is replaced only when IsDifferent says so; unchanged devices are
                // skipped. A pending addition that overlaps the new device is dropped, so the
                // replacement doesn't also appear as an add.
                if (oldDevice != null) {
                    if (oldDevice.IsDifferent(newDevice)) {
                        devicesToReplace.Add(new Tuple<Device, Device>(oldDevice, newDevice));
                        var toRemove = devicesToAdd.FirstOrDefault(e => e.PreferredDevice(newDevice) != null);
                        if (toRemove != null)
                            devicesToAdd.Remove(toRemove);
                    }
                    continue;
                }
                // The new device beats an existing one, so it goes to the duplicates list rather
                // than being added. The lookup on the next line repeats the earlier search, so the
                // pair holds existingDevice.
                if (preferredDevice == newDevice) {
                    var duplicatedDevice = devices.FirstOrDefault(e => e.PreferredDevice(newDevice) != null);
                    duplicatedDevices.Add(new Tuple<Device, Device>(duplicatedDevice, newDevice));
                    continue;
                }
                // An existing device is preferred, so the new one is dropped.
                if (preferredDevice != null)
                    continue;

                // Removes duplicates within the batch. The first overlapping device stays queued
                // unless a later one is preferred, in which case the later one takes its place.
                var alreadyInCollection = devicesToAdd.FirstOrDefault(e => e.PreferredDevice(newDevice) != null);
                if (alreadyInCollection == null) {
                    devicesToAdd.Add(newDevice);
                    continue;
                }
                if (alreadyInCollection.PreferredDevice(newDevice) == newDevice) {
                    devicesToAdd.Remove(alreadyInCollection);
                    devicesToAdd.Add(newDevice);
                }
            }
            return new Tuple<List<Device>, List<Tuple<Device, Device>>, List<Tuple<Device, Device>>>(devicesToAdd, devicesToReplace, duplicatedDevices);
        }

        /// <summary>
        /// The state string is passed on to the icon unchanged. An enum value not listed here
        /// returns null, so callers must allow for a missing icon.
        /// </summary>
        public static Icon GetIconByDeviceClass(DeviceClass deviceClass, string state = "")
        {
            switch (deviceClass) {
                case DeviceClass.Encoder:
                    return new IconEncoder { State = state };
                case DeviceClass.Camera:
                    return new IconCameraIp { State = state };
                case DeviceClass.Nvr_vms:
                    return new IconDvr { State = state };
                case DeviceClass.Monitor:
                    return new IconMonitor { State = state };
                case DeviceClass.IoBoard:
                    return new IconIOBoard { State = state };
                case DeviceClass.FixedDome:
                    return new IconCameraIpDome { State = state };
                case DeviceClass.PtzDome:
                    return new IconPtzCamera { State = state };
                case DeviceClass.Unknown:
                    return new IconUnknownDevice { State = state };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unknown maps to the "not available" text, while a value not listed returns null.
        /// </summary>
        public static string GetDeviceClassDescription(DeviceClass deviceClass)
        {
            switch (deviceClass) {
                case DeviceClass.Unknown:
                    return Strings.Not_available;
                case DeviceClass.Encoder:
                    return Strings.Encoder;
                case DeviceClass.Camera:
                    return Strings.Camera;
                case DeviceClass.Nvr_vms:
                    return Strings.Nvr_vms;
                case DeviceClass.Monitor:
                    return Strings.Monitor;
                case DeviceClass.IoBoard:
                    return Strings.IO_board;
                case DeviceClass.FixedDome:
                    return Strings.Fixed_dome;
                case DeviceClass.PtzDome:
                    return Strings.Ptz_dome;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Field names are compared exactly and case-sensitively. MACAddress gets a watermark only
        /// in full-control mode.
        /// </summary>
        public static bool HasWatermark(string field)
        {
            if ((field == "Name") || (field == "IpAddress") || (field == "Netmask") || (field == "Gateway") || (field == "DNS1") || (field == "DNS2"))
                return true;
            if (CommandLineArgumentsHelper.FullControl && (field == "MACAddress"))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the placeholder shown when several selected devices hold different values. DNS
        /// and MAC fields reuse the address text. It covers more fields than HasWatermark accepts,
        /// and any other name gives an empty string.
        /// </summary>
        public static string GetWatermarkMultipleValues(string field)
        {
            if (field == "Name")
                return Strings.Multiple_names;
            if (field == "IpAddress")
                return Strings.Multiple_addresses;
            if (field == "Netmask")
                return Strings.Multiple_netmasks;
            if (field == "Gateway")
                return Strings.Multiple_gateways;
            if (field == "DNS1")
                return Strings.Multiple_addresses;
            if (field == "DNS2")
                return Strings.Multiple_addresses;
            if (field == "MACAddress")
                return Strings.Multiple_addresses;
            if (field == "Model")
                return Strings.Multiple_models;
            if (field == "DeviceClass")
                return Strings.Multiple_types;
            if (field == "DisplayBrand")
                return Strings.Multiple_brands;
            if (field == "Version")
                return Strings.Multiple_versions;
            if (field == "StationID")
                return Strings.Multiple_stationids;
            if (field == "SerialNumber")
                return Strings.Multiple_Serial_Numbers;
            // unknown field...
            return "";
        }

        /// <summary>
        /// Builds a sort key by zero-padding each run of digits to 10 characters, so ordinal string
        /// order matches numeric order. "v2.10" splits into "v", "2", ".", "10" and becomes
        /// "v0000000002.0000000010". Runs longer than 10 digits stay as they are, and an empty
        /// input gives "".
        /// </summary>
        public static string ToAlphaNumericString(this String value)
        {
            var list = new List<String>();
            // Starts as null so the first character always differs from it and opens a new segment
            // without emitting an empty one.
            bool? segmentType = null;

            string segment = "";
            string rank = "";

            for (int i = 0; i < value.Length; i++)
            {
                if (segmentType != char.IsDigit(value[i]))
                {
                    if (segment != "")
                    {
                        list.Add(segment);
                        segment = ""; 
                    }
                    segmentType = char.IsDigit(value[i]);
                }
                segment += value[i].ToString();
            }

            // The last segment is flushed after the loop. For an empty input this adds "", which
            // later gets no padding.
            list.Add(segment);

            foreach(String segment2 in list)
            {
                segment = segment2;

                if(segment.Length > 0 && char.IsDigit(segment[0]))
                {
                    // padding necessary, so prepend zeros to 10 chars 
                    // to ensure alphanumeric ordering is equal to numeric ordering
                    while(segment.Length < 10)
                    {
                        segment = "0" + segment;
                    }
                }

                rank += segment;
            }

            return rank;
        }

        /// <summary>
        /// Checks that the file exists before chunking, so a missing file reports the not-found
        /// message. On that early exit chunks is an empty list. Errors from TryGetChunks are passed
        /// through, and a chunk list with no entries also counts as failure.
        /// </summary>
        public static bool TryReadFirmwareFile(string path, int upgradeMaximumChunkSize, out List<byte[]> chunks, out string errorMessage)
        {
            chunks = new List<byte[]>();
            long fileSize;
            if (!GetFileSize(path, out fileSize, out errorMessage))
                return false;

            if(!FwUpgradeUtils.TryGetChunks(path, upgradeMaximumChunkSize, out chunks, out errorMessage))
                return false;

            if (chunks.Count <= 0) {
                errorMessage = string.Format(Strings.FwUpgradeError_NoChunks, path);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The return value says only whether the user confirmed a file. isValidFile says whether
        /// it may be used: a non-zip is accepted only when legacy upgrade files are allowed on the
        /// command line.
        /// </summary>
        public static bool TrySelectFirmwareFile(out string fileName, out bool isValidFile, out bool isZipFile)
        {  
            var openFileDialog = new OpenFileDialog { Multiselect = false };
            isValidFile = false;
            isZipFile = false;

            // Without the legacy option the dialog offers only the zip filter.
            if (CommandLineArgumentsHelper.AllowLegacyUpgFiles)
                openFileDialog.Filter = "ZIP Files (*.zip)|*.zip|All Files (*.*)|*.*";
            else
                openFileDialog.Filter = "ZIP Files (*.zip)|*.zip";

            // ShowDialog returns a nullable bool, so comparing with true treats both cancel
            // (false) and null as no selection.
            if (openFileDialog.ShowDialog() != true) {
                fileName = null;
                return false;
            }

            fileName = openFileDialog.FileName;
            // The extension check is exact and case-sensitive, so "fw.ZIP" does not set isZipFile.
            if(Path.GetExtension(fileName) == ".zip")
                isZipFile = true;

            if (!CommandLineArgumentsHelper.AllowLegacyUpgFiles && !isZipFile) {
                isValidFile = false;
                return true;
            }

            isValidFile = true;
            return true;
        }

        /// <summary>
        /// Holds what a package's upgrade.xml declares. Idcp and Ccm stay null when their sections
        /// are absent. UpgradeFileName is the full path of the extracted upgrade file.
        /// </summary>
        public class UpgradeFileDescriptor
        {
            public string Filename { get; set; }
            public string Version { get; set; }
            public IdcpNode Idcp { get; set; }
            public CcmNode Ccm { get; set; }
            public string UpgradeFileName { get; internal set; }
            public bool IsZipFileFormat { get; internal set; }

            public class IdcpNode
            {
                public int Model { get; set; }
                public int Type { get; set; }

                public IdcpNode(int model, int type)
                {
                    Model = model;
                    Type = type;
                }
            }

            public class CcmNode
            {
                public string VendorName { get; set; }
                public string ManufacturerId { get; set; }
                public List<DeviceIdentification> CompatibilityList;

                /// <summary>
                /// The vendor name must match exactly, case included, and then any listed entry
                /// must match both the model and submodel ids. An empty compatibility list always
                /// gives false.
                /// </summary>
                public bool IsCompatible(Device d)
                {
                    if (d.Brand != this.VendorName)                     
                        return false;

                    foreach (DeviceIdentification i in this.CompatibilityList)
                    {
                        if (d.ModelID == i.ModelId && d.SubModelID == i.SubmodelId) 
                            return true;
                    }
                    return false;
                }

                public CcmNode(string vendorName, string manufacturerId)
                {
                    this.VendorName = vendorName;
                    this.ManufacturerId = manufacturerId;
                    this.CompatibilityList = new List<DeviceIdentification>();
                }

                public void AddDeviceCompatible(string modelName, int modelId, int submodelId)
                {
                    DeviceIdentification d = new DeviceIdentification(modelName, modelId, submodelId);
                    this.CompatibilityList.Add(d);
                }

                public class DeviceIdentification
                {
                    public string ModelName { get; } 
                    public int ModelId { get; } 
                    public int SubmodelId { get;  } 

                    public DeviceIdentification(string modelName, int modelId, int submodelId)
                    {
                        this.ModelName = modelName;
                        this.ModelId = modelId;
                        this.SubmodelId = submodelId;
                    }
                }
            }

            public UpgradeFileDescriptor() { }

            public UpgradeFileDescriptor(string filename, string version)
            {
                Filename = filename;
                Version = version;
                Idcp = null;
                Ccm = null;
            }
        }

        /// <summary>
        /// Runs the extraction and parsing on the thread pool so the caller isn't blocked. Every
        /// failure path in GetUpgFileAndDetailsFromZip leaves the descriptor null, so a null result
        /// is the only sign of failure; its bool result is ignored.
        /// </summary>
        public static async Task<UpgradeFileDescriptor> AnalyzeFirmwarePackage(string inFileName)
        {
            UpgradeFileDescriptor descriptor = null;

            await Task.Run(() => {

                string upgFileName;
                GetUpgFileAndDetailsFromZip(inFileName, out upgFileName, out descriptor);  

                if (descriptor!=null)
                {
                    descriptor.UpgradeFileName = upgFileName;
                }
            });

            return descriptor;
        }

        public static bool IsValidIP(this string ip)
        {
            if (ip == null)
                return true;

            var regex = new Regex(@"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-4]|2[0-4][0-9]|[01]?[0-9][0-9]?)$");
            var match = regex.Match(ip);

            if (match.Success)
                return true;
            return false;
        }

        /// <summary>
        /// Null counts as valid. Six hex pairs are required, and each separator may be a colon or a
        /// hyphen on its own, so "aa:bb-cc:dd-ee:ff" also matches.
        /// </summary>
        public static bool IsValidMACAddress(this string mac)
        {
            if (mac == null)
                return true;

            var regex = new Regex(@"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$");
            var match = regex.Match(mac);

            if (match.Success)
                return true;
            return false;
        }

        /// <summary>
        /// Normalizes to lower case. "001A2B3C4D5E" first becomes "00:1A:2B:3C:4D:5E" and then
        /// "00:1a:2b:3c:4d:5e". Hyphenated input keeps its hyphens, other lengths come back
        /// unchanged, and null throws on Length.
        /// </summary>
        public static string FormatMacAddress(string macAddress)
        {
            if ((macAddress.Length == 12) && IsMACAddressWithoutSeparators(macAddress))
                macAddress = AddMACAddressColons(macAddress);
            if ((macAddress.Length == 17) && IsValidMACAddress(macAddress))
                macAddress = macAddress.ToLower();
            return macAddress;
        }

        public static bool IsMACAddressWithoutSeparators(string mac)
        {
            var regex = new Regex(@"^([0-9A-Fa-f]{12})$");
            var match = regex.Match(mac);

            if (match.Success)
                return true;
            return false;
        }

        /// <summary>
        /// Any length other than 12 gives an empty string, and hex digits are not checked here.
        /// </summary>
        public static string AddMACAddressColons(string mac)
        {
            if (mac.Length != 12)
                return "";
            return mac.Substring(0, 2) + ":" + mac.Substring(2, 2) + ":" + mac.Substring(4, 2) + ":" +
                   mac.Substring(6, 2) + ":" + mac.Substring(8, 2) + ":" + mac.Substring(10, 2);
        }

        /// <summary>
        /// Uses the same rules as IsValidIP, so null and a last octet of 255 are handled the same
        /// way.
        /// </summary>
        public static bool IsValidGateway(string gw)
        {
            return IsValidIP(gw);

        }

        public static bool IsValidSubnet(this string sm)
        {
            var octet = @"(255|254|252|248|240|224|192|128|0)";
            var ffPart = @"(255\.)";
            var regex = new Regex(@"^((" + ffPart + "{3}" + octet + ")|(" + ffPart + "{2}" + octet + "\\.0)|(" + ffPart + octet + "(\\.0){2})|(" + octet + "(\\.0){3}))$");
            var match = regex.Match(sm);
            return match.Success;

        }

        /// <summary>
        /// Allows letters, digits, hyphen, dot and underscore, with no leading or trailing hyphen.
        /// Because the pattern uses *, an empty string passes. Null throws.
        /// </summary>
        public static bool IsValidHostname(string hn)
        {
            var regex = new Regex("^([A-Za-z0-9\\-\\._]*)$");
            var match = regex.Match(hn);
            return !(hn.StartsWith("-") || hn.EndsWith("-")) && match.Success;
        }

        public static int GetAddressPart(string ip)
        {
            //e.g. GetAddressPart("192.168.0.15");
            //will return 15
            try {
                var lastDot = ip.LastIndexOf(".");
                string netPart = ip.Substring(0, lastDot);
                string addressPart = ip.Substring(lastDot + 1, ip.Length - (lastDot + 1));
                return Convert.ToInt32(addressPart);
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return -1;
            }
        }

        /// <summary>
        /// Returns the text before the last dot, or "" when there is no dot or ip is null.
        /// </summary>
        public static string GetNetworkPart(string ip)
        {
            try {
                var lastDot = ip.LastIndexOf(".");
                return ip.Substring(0, lastDot);
            }
            catch (Exception ex) {
                Logger.LogException(ex);
                return "";
            }
        }

        public static bool WillIpStayInRange(ObservableCollection<Device> devices, string ip, int count)
        {
            //stay in the valid range from 1-254...so the device.IpPart does not exceed 255 as the count goes up 
            var startAtPart = GetAddressPart(ip);

            if (startAtPart + count - 1 > 254)
                return false;

            var networkPart = GetNetworkPart(ip);
            var increment = 0;

            for (var i = startAtPart; i < startAtPart + count; i++) {
                var candidateIp = networkPart + "." + (i + increment);
                while (IsIpAlreadyInUse(devices, candidateIp)) {
                    increment++;
                    if (i + increment > 254)
                        return false;
                    candidateIp = networkPart + "." + (i + increment);
                }
            }

            return true;
        }

        public static bool IsIpAlreadyInUse(ObservableCollection<Device> devices, string ip)
        {
            foreach (var device in devices) {
                if (device.IpAddress == ip)
                    return true;
            }
            return false;
        }

        public static string GetNextFreeIp(ObservableCollection<Device> devices, string ip)
        {
            var networkPart = GetNetworkPart(ip);
            var addressPart = GetAddressPart(ip) + 1;
            var nextIp = networkPart + "." + addressPart;
            while (IsIpAlreadyInUse(devices, nextIp)) {
                addressPart++;
                nextIp = networkPart + "." + addressPart;
            }
            return nextIp;
        }

        public static void WriteToOutputWindow(string message)
        {
        }

        public static void WriteToOutputWindow(string className, string methodName, string message)
        {
        }

        /// <summary>
        /// Extracts the zip into a new GUID-named folder under the temp path. It then reads
        /// upgrade.xml from that folder's root and fills a descriptor. It returns the full path of
        /// the upgrade file that the XML names.
        /// </summary>
        public static bool GetUpgFileAndDetailsFromZip(string ZipPath, out string UpgFilePath, out UpgradeFileDescriptor descriptor)
        {
            try {
                var tempPath = Path.GetTempPath();
                using var zip = ZipFile.Read(ZipPath);

                var path = Path.Combine(tempPath, "DiscoveryBrowser_upgradeFiles", Guid.NewGuid().ToString());
                Directory.CreateDirectory(path);

                // Every entry path is checked before anything is written, so an entry such as
                // "../x" rejects the whole archive with nothing extracted.
                if (zip.Entries.Any(entry => !IsInsideFolder(path, entry.FileName))) {
                    UpgFilePath = "";
                    descriptor = null;
                    return false;
                }

                zip.ExtractAll(path, ExtractExistingFileAction.OverwriteSilently);
                var doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(path + "\\upgrade.xml");

                var upgradeFileNode = doc.DocumentElement.SelectSingleNode("/upgrade/filename");
                var versionNode = doc.DocumentElement.SelectSingleNode("/upgrade/version");

                descriptor = new UpgradeFileDescriptor(upgradeFileNode.InnerText, versionNode.InnerText);
                descriptor.IsZipFileFormat = true;

                // Model and type are read as hex, so "1A" becomes 26. Text that fails to parse
                // leaves 0 without raising an error.
                if (doc.DocumentElement.SelectSingleNode("/upgrade/IDCP") != null) {
                    var modelNode = doc.DocumentElement.SelectSingleNode("/upgrade/IDCP/model");
                    var typeNode = doc.DocumentElement.SelectSingleNode("/upgrade/IDCP/type");

                    int model;
                    int.TryParse(modelNode.InnerText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out model);

                    int type;
                    int.TryParse(typeNode.InnerText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out type);

                    descriptor.Idcp = new UpgradeFileDescriptor.IdcpNode(model, type);
                }

                if (doc.DocumentElement.SelectSingleNode("/upgrade/CCM") != null)
                {
                    var vendorNode = doc.DocumentElement.SelectSingleNode("/upgrade/CCM/vendorName");
                    var manufacturerIdNode = doc.DocumentElement.SelectSingleNode("/upgrade/CCM/manufacturerId");

                    // vendorName and manufacturerId must both be present; a missing node throws
                    // and sends the method to its catch.
                    descriptor.Ccm = new UpgradeFileDescriptor.CcmNode(vendorNode.InnerText, manufacturerIdNode.InnerText);

                    XmlNodeList compatibleDeviceNodes = doc.DocumentElement.SelectNodes("/upgrade/CCM/compatibilityList/device");

                    // Each device node needs modelName, modelId and submodelId children. Without
                    // one, reading InnerText throws and the whole package is rejected. Ids are
                    // parsed as hex, as above.
                    for (int i = 0; i < compatibleDeviceNodes.Count; i++)
                    {
                        var deviceNode = compatibleDeviceNodes[i];

                        var modelNameNode = deviceNode.SelectSingleNode("modelName");   
                        var modelIdNode = deviceNode.SelectSingleNode("modelId");
                        var subModelIdNode = deviceNode.SelectSingleNode("submodelId");

                        int modelId;
                        int.TryParse(modelIdNode.InnerText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out modelId);

                        int subModelId;
                        int.TryParse(subModelIdNode.InnerText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out subModelId);

                        descriptor.Ccm.AddDeviceCompatible(modelNameNode.InnerText, modelId, subModelId);
                    }
                }

                // The filename from the XML is checked against the folder as well, so "..\\fw.upg"
                // or an absolute path makes the method return false. The descriptor built so far
                // is discarded.
                if (!IsInsideFolder(path, upgradeFileNode.InnerText)) {
                    UpgFilePath = "";
                    descriptor = null;
                    return false;
                }

                UpgFilePath = path + "\\" + upgradeFileNode.InnerText;
                return true;
            }
            catch (Exception) {
                UpgFilePath = "";
                descriptor = null;
                return false;
            }
        }

        /// <summary>
        /// Resolves both paths to full form and requires the target to start with the folder plus a
        /// separator, ignoring case. The added separator stops a sibling such as "...abc2" from
        /// matching "...abc". A path that resolves to the folder itself does not count as inside.
        /// </summary>
        private static bool IsInsideFolder(string folder, string relativePath)
        {
            var basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(folder, relativePath));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// With the command-line option to show virtual interfaces, every interface is accepted.
        /// Otherwise the hardware address is written as uppercase hex pairs joined by colons (bytes
        /// 0x0A, 0xFF give "0A:FF"). The interface is rejected if that text starts with any of the
        /// virtual-adapter prefixes in Constants, so those constants must use the same format.
        /// </summary>
        public static bool IsValidNetworkInterface(NetworkInterface networkInterface)
        {
            if (CommandLineArgumentsHelper.ShowVirtualInterfaces)
                return true;
            var physicalAddress = string.Join(":", networkInterface.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));

            return !(physicalAddress.StartsWith(Constants.VmWarePhysicalAddress1) || physicalAddress.StartsWith(Constants.VmWarePhysicalAddress2) || physicalAddress.StartsWith(Constants.VmWarePhysicalAddress3) ||
                     physicalAddress.StartsWith(Constants.ParallelsPhysicalAddress) || physicalAddress.StartsWith(Constants.MicrosoftVirtualPCPhysicalAddress) || physicalAddress.StartsWith(Constants.VirtualIronPhysicalAddress) ||
                     physicalAddress.StartsWith(Constants.RedHatPhysicalAddress) || physicalAddress.StartsWith(Constants.VirtualBoxPhysicalAddress) || physicalAddress.StartsWith(Constants.VirtualBoxPhysicalAddress2));
        }

        /// <summary>
        /// Idle, finished, failed, aborted and changed-from-field states count as not running; any
        /// other status value returns true.
        /// </summary>
        public static bool IsOperationRunning(DeviceStatus status)
        {
            switch (status) {
                case DeviceStatus.None:
                case DeviceStatus.Completed:
                case DeviceStatus.Error:
                case DeviceStatus.Aborted:
                case DeviceStatus.ConfigurationChangedFromField:
                case DeviceStatus.FirmwareChangedFromField:
                    return false;
                default:
                    return true;
            }
        }
    }
}
