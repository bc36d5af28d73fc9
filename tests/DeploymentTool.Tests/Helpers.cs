using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DeploymentTool;
using DeploymentTool.Operations;
using DeploymentTool.Utilities;
using Newtonsoft.Json;

// The program keeps its settings and log in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DeploymentTool.Tests
{
    /// <summary>
    /// Builds discovery replies in the plug-in's JSON form, and reaches the members the program's
    /// WPF-bound classes hold, which can't be constructed here.
    /// </summary>
    internal static class T
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "dt-tests-" + Environment.ProcessId);

        [ModuleInitializer]
        internal static void Init()
        {
            Directory.CreateDirectory(Dir);
            Logger.Init("tests", Dir, LogLevels.Debug);
        }

        /// <summary>One device as the plug-in's Scan lists it.</summary>
        public static Dictionary<string, object> Cam(string mac, string ip, string proto = "IDCP", string name = "cam1",
            string version = "2.1", int sigPort = 80, int videoSources = 1, int cls = 2, int model = 0x1A, int sub = 2)
        {
            return new Dictionary<string, object>
            {
                ["VendorName"] = "Acme", ["DisplayVendorName"] = "Acme Cams", ["ModelName"] = "AC-1",
                ["DefaultUsername"] = "admin", ["DefaultPassword"] = "dflt", ["ModelID"] = model, ["SubModelID"] = sub,
                ["SerialNumber"] = "SN-" + mac, ["MACaddress"] = mac, ["Version"] = version, ["DeviceClass"] = cls,
                ["DeviceName"] = name, ["DiscoveryProtocol"] = proto, ["canSetNetwork"] = 2, ["SigPort"] = sigPort,
                ["StationID"] = -1, ["DHCP"] = 0, ["IP"] = ip, ["Netmask"] = "255.255.255.0", ["Gateway"] = "10.0.0.1",
                ["DNS1"] = "10.0.0.2", ["DNS2"] = "", ["videoSources"] = videoSources, ["canSendBlink"] = true,
                ["SetupPage"] = "/setup.html", ["SetupIsHttps"] = false, ["ProxyHas2Port"] = false, ["CanSendFw"] = true,
                ["HasSetup"] = true, ["canSetDNS2"] = true,
            };
        }

        public static string Json(params Dictionary<string, object>[] devices) => JsonConvert.SerializeObject(new { devices });

        public static List<Device> Parse(params Dictionary<string, object>[] devices) => Utils.ParseJsonDevices(Json(devices)).ToList();

        public static Device Dev(string mac = "0011223344AA", string ip = "10.0.0.5", string proto = "IDCP", int videoSources = 1, int cls = 2)
            => Parse(Cam(mac, ip, proto, videoSources: videoSources, cls: cls)).Single();

        /// <summary>An instance whose constructor (which starts WPF timers) never ran.</summary>
        public static TObj Bare<TObj>(params (string field, object value)[] fields)
        {
            var o = (TObj)RuntimeHelpers.GetUninitializedObject(typeof(TObj));
            foreach (var (field, value) in fields)
                typeof(TObj).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(o, value);
            return o;
        }

        /// <summary>The save queue, without the dispatcher timer that drives it.</summary>
        public static OperationsManager Manager(params SaveOperation[] saves) => Bare<OperationsManager>(("_operations", saves.ToList()));

        public static List<SaveOperation> Queue(OperationsManager m) => (List<SaveOperation>)typeof(OperationsManager)
            .GetField("_operations", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(m)!;

        public static object Call(object o, string method, params object[] args)
            => o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(o, args);

        /// <summary>The native stand-in reads the process environment, which Environment.SetEnvironmentVariable leaves alone here.</summary>
        [DllImport("libc", EntryPoint = "setenv")]
        public static extern int SetNativeEnv(string name, string value, int overwrite);
    }
}
