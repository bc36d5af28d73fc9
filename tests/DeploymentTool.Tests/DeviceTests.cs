using System.Collections.ObjectModel;
using DeploymentTool.Connection;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel;
using Xunit;

namespace DeploymentTool.Tests
{
    /// <summary>Editing network settings, and merging discovery results into the list.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Maps a short key to one Device setter. An unknown key sets nothing, so a misspelled key
        /// in the data below would leave the device unmodified and fail the IsModified check.
        /// </summary>
        static void Set(Device d, string field, string value)
        {
            switch (field)
            {
                case "ip": d.IpAddress = value; break;
                case "mask": d.Netmask = value; break;
                case "gw": d.Gateway = value; break;
                case "dns1": d.DNS1 = value; break;
                case "dns2": d.DNS2 = value; break;
                case "mac": d.MACAddress = value; break;
                case "name": d.Name = value; break;
            }
        }

        /// <summary>
        /// Each row is one malformed value. The edit must still count as a modification, but it
        /// must make the device invalid and unsavable. Names are refused when they are empty, start
        /// with a hyphen, contain a space or reach 16 characters.
        /// </summary>
        [Theory]
        [InlineData("ip", "10.0.0.255")]
        [InlineData("ip", "")]
        [InlineData("mask", "255.0.255.0")]
        [InlineData("gw", "10.0.0")]
        [InlineData("dns1", "dns.local")]
        [InlineData("dns2", "10.0.0.1.1")]
        [InlineData("mac", "00:11:22:33:44")]
        [InlineData("name", "-cam")]
        [InlineData("name", "cam 1")]
        [InlineData("name", "name-of-16-chars")]
        [InlineData("name", "")]
        public void InvalidValue_IsFlagged_AndBlocksSave(string field, string value)
        {
            var d = T.Dev();
            Set(d, field, value);
            Assert.True(d.IsModified);
            Assert.False(d.IsValid);
            Assert.False(d.IsSavable);
        }

        [Fact]
        public void ValidEdits_MarkModified_AndRevertRestoresAll()
        {
            // Clearing the gateway and DNS1 is accepted here, while clearing the IP address is
            // refused above.
            var d = T.Dev();
            d.IpAddress = "10.0.0.20";
            d.Netmask = "255.255.254.0";
            d.Gateway = "";
            d.DNS1 = "";
            d.Name = "cam_2.b";
            d.MACAddress = "00-11-22-33-44-CC";
            d.DHCP = true;
            d.FirmwareFilePath = "fw.zip";
            d.AddDefaultCameraChannel();
            Assert.True(d.IsValid && d.IsSavable && d.IsModified && d.IsNetworkConfigurationChanged && d.IsChannelsAddedChanged);

            // With false, the network settings, added channels and firmware choice go back to
            // their values before the edits, but the name and MAC keep their edits. The call with
            // no argument restores those two as well.
            d.RestoreOriginalValues(false);
            Assert.Equal(("cam_2.b", "10.0.0.5", "255.255.255.0", "10.0.0.1", "10.0.0.2", (bool?)false), (d.Name, d.IpAddress, d.Netmask, d.Gateway, d.DNS1, d.DHCP));
            Assert.Equal("00-11-22-33-44-CC", d.MACAddress);
            Assert.Empty(d.ChannelsAdded);
            Assert.False(d.IsFirmwareFileSelected);

            d.RestoreOriginalValues();
            Assert.Equal(("cam1", "00:11:22:33:44:aa"), (d.Name, d.MACAddress));
            Assert.False(d.IsModified);
            Assert.True(d.IsValid);
        }

        [Fact]
        public void DuplicatedIp_IsMarked_AndBlocksSaveOnlyOfTheDeviceMovedOntoIt()
        {
            var (a, b, c) = (T.Dev(), T.Dev("0011223344BB", "10.0.0.6"), T.Dev("0011223344CC", "10.0.0.7"));
            var vm = T.Bare<DeviceProvisioningViewModel>(("_discoveryVm", T.Bare<DiscoveryViewModel>(("_Devices", new ObservableCollection<Device> { a, b, c }))));
            // Duplicate flags change only when marking runs again, so every edit below is followed
            // by Mark().
            void Mark() => T.Call(vm, "MarkAllDuplicatedIp");

            // Both devices on the shared address are marked. Only b, whose address was edited onto
            // it, loses IsSavable.
            b.IpAddress = "10.0.0.5";
            Mark();
            Assert.Equal(new[] { true, true, false }, new[] { a, b, c }.Select(d => d.IsIpAddressDuplicated));
            Assert.True(a.IsSavable);
            Assert.False(b.IsSavable);

            // A device on DHCP is left out of the comparison, so this clears the mark on both
            // devices.
            b.DHCP = true;
            Mark();
            Assert.False(a.IsIpAddressDuplicated || b.IsIpAddressDuplicated);
            Assert.True(b.IsSavable);

            b.RestoreOriginalValues();
            Mark();
            Assert.DoesNotContain(new[] { a, b, c }, d => d.IsIpAddressDuplicated);
        }

        [Fact]
        public void IpSequence_SkipsAddressesInUse()
        {
            // The MACs end in 00, 01 and 02. The result is above the start address and held by no
            // device: from .10, .11 is taken, so .12; from .13, the next is .14.
            var devices = new ObservableCollection<Device>(new[] { "10.0.0.10", "10.0.0.11", "10.0.0.13" }
                .Select((ip, i) => T.Dev("00112233440" + i, ip)));
            Assert.Equal("10.0.0.12", Utils.GetNextFreeIp(devices, "10.0.0.10"));
            Assert.Equal("10.0.0.14", Utils.GetNextFreeIp(devices, "10.0.0.13"));
        }

        [Fact]
        public void Rediscovery_ReplacesAChangedDevice_KeepingTheUsersEdits()
        {
            var old = T.Dev();
            old.Name = "edited";
            var list = new ObservableCollection<Device> { old };

            // Item1 holds devices not yet in the list. Item2 pairs a listed device with a fresh
            // entry for the same MAC whose data differs. Identical data gives neither.
            var same = T.Parse(T.Cam("0011223344AA", "10.0.0.5"));
            Assert.Empty(Utils.UpdateExistingDevices(list, same).Item2);
            Assert.Empty(Utils.UpdateExistingDevices(list, same).Item1);

            var moved = T.Parse(T.Cam("0011223344AA", "10.0.0.7", version: "2.2"));
            var updates = Utils.UpdateExistingDevices(list, moved);
            Assert.Empty(updates.Item1);
            var (existing, fresh) = updates.Item2.Single();
            Assert.Same(old, existing);
            Assert.True(existing.ConfigurationIsDifferent(fresh) && existing.FirmwareIsDifferent(fresh));

            // Update adopts the discovered IP and version as unchanged values. The user's name
            // edit survives and stays marked as changed.
            existing.Update(fresh);
            Assert.Equal(("edited", "10.0.0.7", "2.2"), (old.Name, old.IpAddress, old.Version));
            Assert.True(old.IsNameChanged);
            Assert.False(old.IsIpAddressChanged || old.IsVersionChanged);
        }

        [Fact]
        public void OnvifAndVendorEntries_OfOneCamera_AreMerged()
        {
            // WS-Discovery entry first: the vendor entry for the same address replaces it.
            var ws = T.Dev("00AABBCCDD01", "10.0.0.8", "WS-Discovery");
            var vendor = T.Parse(T.Cam("00AABBCCDD02", "10.0.0.8", sigPort: 8000)).Single();
            var updates = Utils.UpdateExistingDevices(new ObservableCollection<Device> { ws }, new[] { vendor });
            Assert.Empty(updates.Item1);
            // Item3 pairs the listed WS-Discovery entry with the vendor entry that replaces it.
            // The vendor entry takes over ONVIF support on port 80.
            Assert.Equal(Tuple.Create(ws, vendor), updates.Item3.Single());
            Assert.True(vendor.SupportsOnvif);
            Assert.Equal(80, vendor.OnvifPort);

            // Vendor entry first: the WS-Discovery one is dropped and the vendor entry learns ONVIF.
            var known = T.Dev("00AABBCCDD02", "10.0.0.8");
            updates = Utils.UpdateExistingDevices(new ObservableCollection<Device> { known }, new[] { T.Dev("00AABBCCDD01", "10.0.0.8", "WS-Discovery") });
            // The WS-Discovery entry is neither added nor used as a replacement.
            Assert.Empty(updates.Item1.Concat(updates.Item3.Select(t => t.Item2)));
            Assert.True(known.SupportsOnvif);

            // Both in one scan: only the vendor entry is added.
            var batch = T.Parse(T.Cam("00AABBCCDD01", "10.0.0.9", "WS-Discovery"), T.Cam("00AABBCCDD02", "10.0.0.9"));
            // Within one batch the WS-Discovery entry is dropped even though it comes first,
            // because both entries share 10.0.0.9.
            Assert.Equal(batch[1], Utils.UpdateExistingDevices(new ObservableCollection<Device>(), batch).Item1.Single());
        }

        [Fact]
        public void RecorderCameras_MarkTheirDevicesAdded_KeepingUserAdditions()
        {
            var byMac = T.Dev("0011223344AA", "10.0.0.5", videoSources: 4);
            var byIp = T.Dev("0011223344BB", "10.0.0.6");
            var raised = new List<string>();
            byMac.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // Adding a channel must raise both notifications, or bindings on the modified state go
            // stale.
            byMac.AddChannel(3);
            Assert.Contains(nameof(Device.IsModified), raised);
            Assert.Contains(nameof(Device.IsChannelsAddedChanged), raised);
            var cams = new List<ConnectionInformationAddedCameras>
            {
                new("10.9.9.9", "00:11:22:33:44:AA", 1),
                new("10.0.0.6", "", 1),
            };
            // Recorder cameras match a device by MAC, in either format and case, even when the IP
            // differs. When the MAC is empty they match by IP. The recorder's channel 1 becomes
            // the original, and the user's channel 3 is kept as an addition. Added stays null
            // while the channels differ, and an untouched device matched by IP gets true.
            new[] { byMac, byIp }.SetChannelsAdded(cams);
            Assert.Equal(new[] { 1, 3 }, byMac.ChannelsAdded.OrderBy(c => c));
            Assert.Equal(new[] { 1 }, byMac.OriginalChannelsAdded);
            Assert.Null(byMac.Added);
            Assert.True(byMac.IsChannelsAddedChanged);
            Assert.Equal(true, byIp.Added);
            Assert.False(byIp.IsModified);
        }
    }
}
