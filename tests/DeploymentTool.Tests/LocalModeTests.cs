/*
 * Exercises LocalConnection against the plug-in loaded from the NCPlugins folder beside the test
 * binaries. Each test describes the cameras a scan should find by writing them to a JSON file and
 * putting that file's path in the NETCAMMNG_DEVICES environment variable. It then calls the
 * connection's discovery, network, blink and firmware methods on a fresh connection. The send and
 * blink calls return true on failure, so a success asserts false. Scan results go through
 * Utils.UpdateExistingDevices, and one test drives a queued save through SaveOperation and the
 * operations manager to show that the next scan confirms it.
 */
using System.Collections.ObjectModel;
using DeploymentTool.Connection;
using DeploymentTool.Operations;
using DeploymentTool.Utilities;
using Xunit;

namespace DeploymentTool.Tests
{
    /// <summary>Local mode: LocalConnection's plug-in calls against the netcammng stand-in.</summary>
    public class LocalModeTests
    {
        static LocalConnection Connection() => T.Bare<LocalConnection>(
            ("NetCamMng", new NetCamMng(AppDomain.CurrentDomain.BaseDirectory + @"\NCPlugins")),
            ("CancellationTokenSource", new CancellationTokenSource()),
            ("m_CurrentNetworkInterface", new NetworkInterfaceDescriptor("eth0 (10.0.0.100)", "10.0.0.100", "255.255.255.0", "02:00:00:00:00:01", true)));

        /// <summary>The cameras the stand-in's Scan finds.</summary>
        static void OnNetwork(params Dictionary<string, object>[] cams)
        {
            var file = Path.Combine(T.Dir, "devices.json");
            File.WriteAllText(file, T.Json(cams));
            // The variable holds the file path, not the JSON, so rewriting the same file is enough
            // to change what a later scan finds.
            T.SetNativeEnv("NETCAMMNG_DEVICES", file, 1);
        }

        /// <summary>
        /// Discovery runs from the interface's own address with no cancellation.
        /// </summary>
        static Task<List<Device>> Scan(LocalConnection conn) => conn.DiscoveryStep("10.0.0.100", CancellationToken.None);

        [Fact]
        public void Connect_ReadsPluginVersion_AndAcceptsOnly_1_0()
        {
            var conn = Connection();
            // The version read by ReadCcmVersion is passed as the assertion message, so a refused
            // version shows up in the failure text.
            Assert.True((bool)T.Call(conn, "ReadCcmVersion"));
            Assert.True(Utils.CheckCcmVersion(conn.CcmInterfaceVersion), conn.CcmInterfaceVersion);

            Assert.True(Utils.CheckCcmVersion("1.0.7.3"));
            foreach (var refused in new[] { "1.1.0.0", "2.0.0.0", "1.0.0", "1.0.x.0" })
                Assert.False(Utils.CheckCcmVersion(refused), refused);
        }

        [Fact]
        public async Task Scan_ListsDevices_ThatJoinAnEmptyList()
        {
            // The second camera's MAC uses dashes and it is found over WS-Discovery with its own
            // name; the first gives only MAC and IP.
            OnNetwork(T.Cam("0011223344AA", "10.0.0.5"), T.Cam("00-11-22-33-44-BB", "10.0.0.6", "WS-Discovery", "cam2"));

            var found = await Scan(Connection());

            Assert.Equal(new[] { "10.0.0.5", "10.0.0.6" }, found.Select(d => d.IpAddress));
            var a = found[0];
            // MACAddress is normalised to lower-case colon form while CcmMacAddress keeps the
            // plug-in's 12 hex digits, e.g. 0011223344AA becomes 00:11:22:33:44:aa.
            Assert.Equal("00:11:22:33:44:aa", a.MACAddress);
            Assert.Equal("0011223344AA", a.CcmMacAddress);
            Assert.Equal(false, a.DHCP);
            Assert.True(a.CanSetNetwork && a.CanSetDHCP && a.IsValid);
            Assert.False(a.IsModified || a.SupportsOnvif);
            Assert.Equal(15, a.MaxNameLength);
            // Only the camera found over WS-Discovery reports ONVIF support.
            Assert.True(found[1].SupportsOnvif);

            // Against an empty list every scanned device comes back in Item1, and there are no
            // update pairs in Item2.
            var updates = Utils.UpdateExistingDevices(new ObservableCollection<Device>(), found);
            Assert.Equal(found, updates.Item1);
            Assert.Empty(updates.Item2);
            Assert.Empty(updates.Item3);
        }

        [Fact]
        public async Task SavedNetworkSettings_AreConfirmedByTheNextScan()
        {
            OnNetwork(T.Cam("0011223344AA", "10.0.0.5"));
            var conn = Connection();
            var list = new ObservableCollection<Device>(await Scan(conn));
            var d = list.Single();
            // Changing IP and name makes the device modified; the later scan has to confirm both.
            d.IpAddress = "10.0.0.9";
            d.Name = "door";

            // What OperationsManager does for a queued save, short of its dispatcher timer.
            var save = new SaveOperation(d, conn);
            var m = T.Manager(save);
            save.GetFirstOperation().Start();
            d.SetStatus(DeviceStatus.SendingNetworkParameters);
            // False means the plug-in accepted the settings, yet the manager leaves the device in
            // SendingNetworkParameters until a scan shows the new values.
            Assert.False(await conn.SendNetworkConfiguration(d, d.Username, d.Password));
            T.Call(m, "RemoveFinishedOperations");
            Assert.Equal(DeviceStatus.SendingNetworkParameters, d.Status);

            // The rescan finds the camera at its new address, so it returns as an old/new pair
            // rather than a new device; applying each pair with Update lets the second
            // RemoveFinishedOperations see the confirmed values and finish the save.
            var updates = Utils.UpdateExistingDevices(list, await Scan(conn));
            Assert.Empty(updates.Item1);
            foreach (var (old, fresh) in updates.Item2)
                old.Update(fresh);
            T.Call(m, "RemoveFinishedOperations");

            Assert.Empty(T.Queue(m));
            Assert.Equal(("door", "10.0.0.9", "10.0.0.9"), (d.Name, d.IpAddress, d.OriginalIpAddress));
            Assert.False(d.IsModified);
            Assert.Equal(DeviceStatus.Completed, d.Status);
            Assert.Equal(new[] { OperationType.SendNetworkConfiguration }, d.CompletedOperations);

            // A camera the plug-in can't reach is reported.
            Assert.True(await conn.SendNetworkConfiguration(T.Dev("00AA00AA00AA"), null, null));
        }

        [Fact]
        public async Task Blink_ReachesThePlugin()
        {
            OnNetwork(T.Cam("0011223344AA", "10.0.0.5"));
            // A device matching the scanned camera blinks without error; an unknown MAC returns
            // true.
            Assert.False(await Connection().SendBlinkCommand(new[] { T.Dev() }));
            Assert.True(await Connection().SendBlinkCommand(new[] { T.Dev("00AA00AA00AA") }));
        }

        [Fact]
        public void FirmwareUpload_StartsASession_ThenSendsTheOtherChunks()
        {
            var fw = Path.Combine(T.Dir, "fw.bin");
            // Ten bytes 0..9 split into chunks of 4 give lengths 4, 4 and 2; the last chunk holds
            // 8 and 9, so chunks[2][1] is 9.
            File.WriteAllBytes(fw, Enumerable.Range(0, 10).Select(i => (byte)i).ToArray());
            Assert.True(Utils.TryReadFirmwareFile(fw, 4, out var chunks, out _));
            Assert.Equal(new[] { 4, 4, 2 }, chunks.Select(c => c.Length));
            Assert.Equal((byte)9, chunks[2][1]);

            var conn = Connection();
            var d = T.Dev();
            d.Username = "u";
            d.Password = "p";
            // The first round declares the real file size (10), the second one byte more (11);
            // every chunk but the last is still accepted, and the last fails with invalid_file.
            foreach (var (size, ok) in new[] { (10L, true), (11L, false) })
            {
                var start = OperationsParametersHelper.CreateFirmwareUpgradeStartOperationDictParams(d, size, chunks[0].Length);
                Assert.True(conn.SendFirmwareUpgradeStart(start, chunks[0], CancellationToken.None, out var status, out _, out var guid));
                Assert.Equal(200, status);
                string error = null;
                // Chunk numbers are one-based and start at 2 because the first chunk goes out with
                // the start request; the guid from the start ties them to that session, and the
                // final chunk is flagged.
                for (int i = 2; i <= chunks.Count; i++)
                {
                    var p = OperationsParametersHelper.CreateFirmwareUpgradeChunkOperationDictParams(guid, chunks[i - 1].Length, i, i == chunks.Count);
                    Assert.Equal(ok || i < chunks.Count, conn.SendFirmwareUpgradeChunk(p, chunks[i - 1], CancellationToken.None, out status, out error));
                }
                Assert.Equal(ok ? null : "invalid_file", error);
            }
            // A missing file makes TryReadFirmwareFile return false rather than throw.
            Assert.False(Utils.TryReadFirmwareFile(fw + ".missing", 4, out _, out _));
        }
    }
}
