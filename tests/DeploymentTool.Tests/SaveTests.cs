/*
 * Builds SaveOperation objects for devices edited in a chosen way and checks which operations each
 * edit queues, in what order and with what timeouts. The tests then drive those operations by hand
 * with Start, SetCompleted, CheckTimeout and Abort, and let the operations manager settle them
 * through RemoveFinishedOperations. The manager's scheduling rules are read through
 * OperationCanBeExecuted and HasPendingUpgrade. The last test checks the parameter string built
 * for a network configuration send. No connection is passed to any SaveOperation, since none of
 * these tests send anything.
 */
using System.Collections.ObjectModel;
using DeploymentTool.Localization;
using DeploymentTool.Operations;
using DeploymentTool.Utilities;
using Xunit;

namespace DeploymentTool.Tests
{
    /// <summary>Save: the operations queued for a device, how the manager settles them, and what is sent.</summary>
    public class SaveTests
    {
        /// <summary>
        /// Starts from a default device with the given video source count and class number and
        /// applies a single edit, so each test states only what differs.
        /// </summary>
        static Device Changed(Action<Device> edit, int videoSources = 1, int cls = 2)
        {
            var d = T.Dev(videoSources: videoSources, cls: cls);
            edit(d);
            return d;
        }

        [Fact]
        public void ChangedDevice_GetsItsOperations_InOrder_WithTheirTimeouts()
        {
            var d = Changed(d => { d.IpAddress = "10.0.0.9"; d.FirmwareFilePath = "fw.zip"; d.AddDefaultCameraChannel(); });
            var save = new SaveOperation(d, null);
            // Network settings come first, firmware second and the DVR add last; once the first
            // operation runs, the next one to run is the firmware upgrade.
            Assert.Equal(new[] { OperationType.SendNetworkConfiguration, OperationType.FirmwareUpgrade, OperationType.AddToDvr }, save.Operations.Select(o => o.Type));
            Assert.Equal(OperationType.SendNetworkConfiguration, save.GetFirstOperation().Type);
            save.GetFirstOperation().Start();
            Assert.Equal(OperationType.FirmwareUpgrade, save.GetNextOperationToRun().Type);

            // SaveTimeoutTimer is a shared static, so it is set back to 1 in finally.
            CommandLineArgumentsHelper.SaveTimeoutTimer = 2;
            try
            {
                // With the setting at 2, the network send gets 2 min 20 s, while the firmware
                // upgrade and the DVR add each get 10 minutes.
                Assert.Equal(new[] { new TimeSpan(0, 2, 20), TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(10) }, save.Operations.Select(o => o.Timeout));
            }
            finally { CommandLineArgumentsHelper.SaveTimeoutTimer = 1; }

            // An unedited device queues nothing.
            Assert.Empty(new SaveOperation(T.Dev(), null).Operations);
            // A partly added camera queues no add, an encoder with a channel does.
            Assert.Empty(new SaveOperation(Changed(d => d.AddChannel(2), videoSources: 4), null).Operations);
            Assert.Single(new SaveOperation(Changed(d => d.AddChannel(2), videoSources: 4, cls: (int)DeviceClass.Encoder), null).Operations);
        }

        [Fact]
        public void TimedOutOperation_FailsTheDevice()
        {
            var d = Changed(d => d.IpAddress = "10.0.0.9");
            var save = new SaveOperation(d, null);
            var op = save.Operations[0];
            op.Start();
            op.CheckTimeout();
            Assert.True(op.IsRunning());

            // Backdates the private start time to one second past the timeout; the check made
            // right after Start had left the operation running.
            typeof(OperationBase).GetField("_timestamp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
                .SetValue(op, DateTime.Now - op.Timeout - TimeSpan.FromSeconds(1));
            op.CheckTimeout();
            Assert.Equal(OperationBaseStatus.Timeout, op.Status);

            var m = T.Manager(save);
            T.Call(m, "RemoveFinishedOperations");
            Assert.Empty(T.Queue(m));
            // The manager drops the timed-out operation, and the device ends in Error with the
            // timeout message.
            Assert.Equal(DeviceStatus.Error, d.Status);
            Assert.Equal(Strings.Operation_Error_Timeout, d.ErrorMessage);
        }

        [Fact]
        public void Abort_StopsWhatIsLeft_AndReportsIt()
        {
            var d = Changed(d => { d.IpAddress = "10.0.0.9"; d.FirmwareFilePath = "fw.zip"; d.AddDefaultCameraChannel(); });
            var save = new SaveOperation(d, null);
            save.Operations[0].Start();
            save.Operations[0].SetCompleted();
            save.Operations[1].Start();
            d.SetStatus(DeviceStatus.SendingFirmware);

            save.Abort();
            Assert.True(save.Token.IsCancellationRequested);
            // After the abort, the completed first operation does not count as stopped, while the
            // running upload and the add that never started do.
            Assert.Equal(new[] { false, true, true }, save.Operations.Select(o => o.IsStopped()));

            var m = T.Manager(save);
            T.Call(m, "RemoveFinishedOperations");
            Assert.Empty(T.Queue(m));
            // The aborted device keeps its firmware path, and the message includes the interrupted
            // firmware send together with the CfgUpdate and DVRAdd texts.
            Assert.Equal(DeviceStatus.Aborted, d.Status);
            Assert.Equal("fw.zip", d.FirmwareFilePath);
            Assert.Contains(Strings.Partial_SendingFirmware, d.ErrorMessage);
            Assert.Contains(Strings.Operation_CfgUpdate, d.ErrorMessage);
            Assert.Contains(Strings.Operation_DVRAdd, d.ErrorMessage);
        }

        [Fact]
        public void Uploads_AreCapped_AndAddsRunOneAtATime()
        {
            // A save whose first operation is already running and whose device shows the given
            // status, as the manager finds it in the middle of a run.
            SaveOperation Running(Action<Device> edit, DeviceStatus status)
            {
                var s = new SaveOperation(Changed(edit), null);
                s.Operations[0].Start();
                s.Device.SetStatus(status);
                return s;
            }
            var uploading = Running(d => d.FirmwareFilePath = "a.zip", DeviceStatus.SendingFirmware);
            var adding = Running(d => d.AddDefaultCameraChannel(), DeviceStatus.AddingToDvr);
            var m = T.Manager(uploading, adding);
            bool CanRun(OperationBase op) => (bool)T.Call(m, "OperationCanBeExecuted", op);
            var upload = new SaveOperation(Changed(d => d.FirmwareFilePath = "b.zip"), null).Operations[0];
            var add = new SaveOperation(Changed(d => d.AddDefaultCameraChannel()), null).Operations[0];
            var network = new SaveOperation(Changed(d => d.Name = "x"), null).Operations[0];

            // With one upload slot, a device still in SendingFirmware blocks a second upload, and
            // two slots admit it; once that device reaches FirmwareSent, one slot is enough again.
            m.SetUpgradeMaximumTaskNumber(1);
            Assert.False(CanRun(upload));
            m.SetUpgradeMaximumTaskNumber(2);
            Assert.True(CanRun(upload));
            m.SetUpgradeMaximumTaskNumber(1);
            uploading.Device.SetStatus(DeviceStatus.FirmwareSent);
            Assert.True(CanRun(upload));

            // A DVR add waits while another add is running, a network change does not, and
            // completing the running add lets the new add run.
            Assert.False(CanRun(add));
            Assert.True(CanRun(network));
            adding.Operations[0].SetCompleted();
            Assert.True(CanRun(add));
        }

        [Fact]
        public void Closing_WarnsWhileAnUploadIsPending()
        {
            var save = new SaveOperation(Changed(d => d.FirmwareFilePath = "fw.zip"), null);
            var m = T.Manager(save);
            // A queued upload counts as pending until its operation completes.
            Assert.True(m.HasPendingUpgrade());
            save.Operations[0].Start();
            save.Operations[0].SetCompleted();
            Assert.False(m.HasPendingUpgrade());

            var aborted = new SaveOperation(Changed(d => d.FirmwareFilePath = "fw.zip"), null);
            aborted.Abort();
            // An aborted upload does not count, and neither does a save without firmware.
            Assert.False(T.Manager(aborted, new SaveOperation(Changed(d => d.Name = "x"), null)).HasPendingUpgrade());
        }

        [Fact]
        public void SetAddress_Parameters_NameTheDeviceByItsOldValues()
        {
            var d = Changed(d => { d.IpAddress = "10.0.0.9"; d.MACAddress = "00:11:22:33:44:cc"; d.Gateway = ""; });
            var p = OperationsParametersHelper.CreateSendNetworkConfigurationDictParams(d, "10.0.0.100", null, null);
            Assert.Equal(
                "DiscoveryProtocol=IDCP&DVR_IP=10.0.0.100&MAC=0011223344AA&NEWMAC=00%3A11%3A22%3A33%3A44%3Acc&old_IP=10.0.0.5&Name=cam1&IP=10.0.0.9" +
                "&SubnetMask=255.255.255.0&port=80&username=admin&password=dflt&Gateway=&DNS1=10.0.0.2&DNS2=&DHCP=False&ModelName=AC-1" +
                "&NameChanged=False&SubnetMaskChanged=False&GatewayChanged=True&DNS1Changed=False&DNS2Changed=False&DHCPChanged=False",
                OperationsParametersHelper.DictToParametersString(p));

            d.DHCP = null;
            p = OperationsParametersHelper.CreateSendNetworkConfigurationDictParams(d, "10.0.0.100", "user", null);
            // With DHCP null the DHCP entry is null, and once a username is passed, a null
            // password stays null instead of taking the device's own password as in the first
            // call.
            Assert.Equal(("user", (string)null, (string)null), (p["username"], p["password"], p["DHCP"]));

            // A password with & or = stays one value.
            p = OperationsParametersHelper.CreateSendNetworkConfigurationDictParams(d, "10.0.0.100", "user", "p&w=1");
            // & and = come out as %26 and %3D.
            Assert.Contains("&username=user&password=p%26w%3D1&", OperationsParametersHelper.DictToParametersString(p));
        }
    }
}
