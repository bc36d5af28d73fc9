/*
 * Extension helpers over Device objects for the deployment UI. They filter and describe device
 * lists, collect login credentials through a dialog, and merge camera channel data from the
 * connection into each device. They also hold the identity rules that decide whether two discovery
 * results are one physical unit. ConfigurationIsDifferent and FirmwareIsDifferent compare only
 * Original* values, so user edits never count as a field change, and the name checks only apply
 * once the name has been edited.
 */
using DeploymentTool.Connection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DeploymentTool.Utilities
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Deferred: IsModified is read when the result is enumerated, not when this method is
        /// called.
        /// </summary>
        public static IEnumerable<Device> GetDevicesWithPendingChanges(this IEnumerable<Device> devices)
        {
            return devices.Where(d => d.IsModified);
        }

        public static bool ContainsEncoder(this IEnumerable<Device> devices)
        {
            return devices.Any(d => d.IsEncoder());
        }

        /// <summary>
        /// Joins names with the separator followed by a space, so names A and B give "A, B" by
        /// default, and an empty sequence gives an empty string.
        /// </summary>
        public static string GetDevicesDescription(this IEnumerable<Device> devices, string separator = ",")
        {
            return string.Join(separator + " ", devices.Select(d => d.Name));
        }

        /// <summary>
        /// Shows the authentication dialog once per device until the user ticks remember, and after
        /// that the last answer is reused for the rest. The foreach casts each element of the
        /// non-generic list to IDevice, so any other element type throws. An empty list, or
        /// cancelling the first dialog, returns false with null credentials. A later cancel stops
        /// the loop but keeps earlier entries: accepting device 1 and cancelling device 2 of three
        /// returns true with one entry.
        /// </summary>
        public static bool TryGetDevicesCredentials(this IList devices, ContentControl authenticationWindowOwner, out List<DeviceCredentials> credentials)
        {
            credentials = new List<DeviceCredentials>();
            bool display = true;
            bool multiple = devices.Count > 1;
            bool firstTime = true;
            string username = null;
            string password = null;
            bool deviceUseDefaultCredentials = true;
            foreach (IDevice device in devices)
            {
                if (display)
                {
                    bool accepted;
                    bool rememberCheckboxChecked;
                    string usernameBox, passwordBox;
                    bool useDefaultCredentials;
                    // The second argument is true only for the first dialog, and only when more
                    // than one device is processed.
                    PopupHelper.ShowAuthenticationDialog(authenticationWindowOwner, multiple && firstTime, device.OriginalName, out accepted, out rememberCheckboxChecked, out useDefaultCredentials, out usernameBox, out passwordBox);
                    if (!accepted)
                    {
                        break;
                    }
                    if (rememberCheckboxChecked)
                    {
                        display = false;
                    }
                    username = usernameBox;
                    deviceUseDefaultCredentials = useDefaultCredentials;
                    password = passwordBox;
                }
                firstTime = false;
                // When default credentials are chosen, each device gets its own DefaultUsername
                // and DefaultPassword, even if that choice was remembered from an earlier device.
                credentials.Add(new DeviceCredentials(device, deviceUseDefaultCredentials ? device.DefaultUsername : username, deviceUseDefaultCredentials ? device.DefaultPassword : password));
            }
            if (credentials.Count > 0)
            {
                return true;
            }
            credentials = null;
            return false;
        }

        /// <summary>
        /// For each device, gathers the channels of the camera entries that match it. Only when
        /// that set differs from OriginalChannelsAdded is the device refreshed and its status reset
        /// to None. Channels the user added on top of the old original set are kept: original
        /// [1,2], user edits [1,2,3] and new data [1,4] leave ChannelsAdded [1,4,3] and
        /// OriginalChannelsAdded [1,4].
        /// </summary>
        public static void SetChannelsAdded(this IEnumerable<Device> devices, List<ConnectionInformationAddedCameras> cameras)
        {
            foreach (Device device in devices)
            {
                List<int> channels = new List<int>();
                // A camera matches on a case-insensitive MAC when both MACs are non-empty, or on
                // an equal IP when at least one side has a MAC. When both MACs are empty, nothing
                // matches, even if the IPs are equal.
                foreach (var camera in from e in cameras
                                  where
                    (e.MACAddress != string.Empty && device.MACAddress != string.Empty && e.MACAddress.ToLower() == device.MACAddress.ToLower()) ||
                    ((e.MACAddress != string.Empty || device.MACAddress != string.Empty) && device.IpAddress == e.IP)
                                  select e)
                {
                    channels.Add(camera.Channel);
                }

                // Both lists are sorted before comparing, so order is ignored but repeated
                // channels still count.
                if (!channels.OrderBy(x => x).SequenceEqual(device.OriginalChannelsAdded.OrderBy(x => x)))
                {
                    device.SetStatus(DeviceStatus.None);

                    if (!device.IsChannelsAddedChanged)
                    {
                        device.ChannelsAdded = new List<int>(channels);
                    }
                    else
                    {
                        var newCameras = device.ChannelsAdded.Except(device.OriginalChannelsAdded);
                        device.ChannelsAdded = new List<int>(channels);
                        foreach (int cam in newCameras)
                        {
                            if (!device.ChannelsAdded.Contains(cam))
                            {
                                device.ChannelsAdded.Add(cam);
                            }
                        }
                    }
                    device.OriginalChannelsAdded = new List<int>(channels);
                }
            }
        }

        public static bool ExistsDeviceWithIp(this IEnumerable<Device> devices, string ip)
        {
            return devices.Any(d => d.IpAddress == ip);
        }

        /// <summary>
        /// Reads only the Original* values, so a user edit that is not yet applied does not make
        /// two snapshots differ.
        /// </summary>
        public static bool ConfigurationIsDifferent(this Device device1, Device device2)
        {
            return device1.OriginalName != device2.OriginalName || device1.OriginalIpAddress != device2.OriginalIpAddress || device1.OriginalNetmask != device2.OriginalNetmask
                   || device1.OriginalGateway != device2.OriginalGateway || device1.OriginalDNS1 != device2.OriginalDNS1 || device1.OriginalDNS2 != device2.OriginalDNS2
                   || device1.OriginalDHCP != device2.OriginalDHCP || device1.OriginalMACAddress != device2.OriginalMACAddress;
        }

        public static bool FirmwareIsDifferent(this Device device1, Device device2)
        {
            return device1.OriginalVersion != device2.OriginalVersion;
        }

        /// <summary>
        /// An unchanged name passes whatever its content. An edited name must be non-empty, no
        /// longer than MaxNameLength and accepted by Utils.IsValidHostname.
        /// </summary>
        public static bool IsNameValid(this Device device)
        {
            return !device.IsNameChanged ||
                   (!device.IsNameEmpty() &&
                    !device.IsNameLong() &&
                    !device.IsNameIllegal());
        }

        public static bool IsNameEmpty(this Device device)
        {
            return device.Name == string.Empty;
        }

        public static bool IsNameLong(this Device device)
        {
            // A name exactly MaxNameLength long is still accepted.
            return device.Name.Length > device.MaxNameLength;
        }

        public static bool IsNameIllegal(this Device device)
        {
            return !Utils.IsValidHostname(device.Name);
        }

        /// <summary>
        /// Checks run from strongest to weakest. The protocol must match, then original MAC plus
        /// serial is tried. With FullControl only, a user-changed MAC against the other's original
        /// MAC with the same serial is tried next. Last, original MAC alone counts when either
        /// serial is null or empty.
        /// </summary>
        public static bool SameDevice(this Device d1, Device d2)
        {
            // It must have the same DiscoveryProtocol always.
            if (d1.DiscoveryProtocol != d2.DiscoveryProtocol)
            {
                return false;
            }

            // If the OriginalMacAddress and the SerialNumber coincide means it's the SAME device.
            if (d1.OriginalMACAddress == d2.OriginalMACAddress && d1.SerialNumber == d2.SerialNumber)
            {
                return true;
            }

            // Mass configuration change MAC feature
            if (CommandLineArgumentsHelper.FullControl)
            {
                // For device1 (modified already)
                if (d1.IsMACAddressChanged)
                {
                    if (d1.MACAddress == d2.OriginalMACAddress && d1.SerialNumber == d2.SerialNumber)
                    {
                        return true;
                    }
                }

                // For device2 (modified already)
                if (d2.IsMACAddressChanged)
                {
                    if (d2.MACAddress == d1.OriginalMACAddress && d2.SerialNumber == d1.SerialNumber)
                    {
                        return true;
                    }
                }
            }

            // If OriginalMacAdress coincide, and at least one of them doesn't have SerialNumber, means is the SAME device.
            if (d1.OriginalMACAddress == d2.OriginalMACAddress)
            {
                if (string.IsNullOrEmpty(d1.SerialNumber) || string.IsNullOrEmpty(d2.SerialNumber))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null unless the two entries use different discovery protocols, share an IP
        /// (original on both, or one side's edited IP equals the other's original) and one of them
        /// is WS-Discovery.
        /// </summary>
        public static Device PreferredDevice(this Device d1, Device d2)
        {
            // 1) Find the same physical device
            if (d1.DiscoveryProtocol != d2.DiscoveryProtocol &&
                 (d1.OriginalIpAddress == d2.OriginalIpAddress ||
                  (d1.IsIpAddressChanged && d1.IpAddress == d2.OriginalIpAddress) ||
                  (d2.IsIpAddressChanged && d2.IpAddress == d1.OriginalIpAddress)
                 )
                )
            {
                // 1.2) If one of the devices has WS-Discovery protocol, then
                // 1.2.1) Get the WS-Dev
                // 1.2.2) Update the SIGPORT of the ONVIF-Dev as the ONVIFPORT of the WS-Dev
                // 1.2.3) Update the WS-Dev to work always with the ONVIF-protocol (using ONVIFPORT)
                // 1.2.4) Delete the ONVIF-Dev
                if (d1.DiscoveryProtocol == "WS-Discovery" || d2.DiscoveryProtocol == "WS-Discovery")
                {
                    // This picks the entry whose protocol is not WS-Discovery; the WS-Discovery one
                    // supplies its SigPort. The returned object is mutated in place.
                    Device preferredDevice = d1.DiscoveryProtocol == "WS-Discovery" ? d2 : d1;
                    Device wsDiscoveryDevice = preferredDevice == d1 ? d2 : d1;
                    preferredDevice.SupportsOnvif = true;
                    preferredDevice.OnvifPort = wsDiscoveryDevice.SigPort;
                    return preferredDevice;
                }
            }

            return null;
        }

        public static bool CanAddDeviceType(this Device device)
        {
            // Returns false only for the Nvr_vms, Monitor and IoBoard classes.
            return device.DeviceClass != DeviceClass.Nvr_vms && device.DeviceClass != DeviceClass.Monitor && device.DeviceClass != DeviceClass.IoBoard;
        }
    }
}
