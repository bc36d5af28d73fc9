/*
 * Immutable pairing of a device with a username and password; ToString renders the device name and
 * both credentials as semicolon-separated key=value pairs.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DeploymentTool.Utilities
{
    public class DeviceCredentials
    {
        public DeviceCredentials (IDevice d, string username, string password)
        {
            Device = d;
            Username = username;
            Password = password;
        }

        public IDevice Device { get; }

        public string Username { get; }
        public string Password { get; }
        public override string ToString()
        {
            return $"Name={Device.Name};Username={Username};Password={Password}"; 
        }
    }
}
