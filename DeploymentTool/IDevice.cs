/*
 * Identity, default and current credentials, addresses and class of a device. Only Username and
 * Password can be set through this interface, and the Original members sit beside their current
 * values.
 */
using DeploymentTool.Utilities;

namespace DeploymentTool
{
    public interface IDevice
    {
        string OriginalName { get; }
        string Name { get; }

        string DefaultUsername { get; }
        string DefaultPassword { get; }

        int ModelID { get; }

        string Brand { get; }
        string Model { get; }

        int SubModelID { get; }

        int SigPort { get; }

        string Username { get; set; }
        string Password { get; set; }

        string IpAddress { get; }
        string OriginalIpAddress { get; }

        string DiscoveryProtocol { get; }

        DeviceClass DeviceClass { get; }
    }
}
