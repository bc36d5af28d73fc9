namespace CameraConfigurators.Common
{
    /// <summary>
    /// How a configurator reaches one device: directly at Address, or through the recorder at
    /// ProxyURL.
    /// </summary>
    public class DeviceConfiguration
    {
        public string DeviceName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Host and port of the device, for example "192.168.0.10:80"; used when ProxyURL is null.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Base URL that forwards to the device; null to reach it at Address.
        /// </summary>
        public string ProxyURL { get; set; }

        /// <summary>
        /// True when ProxyURL answers with a redirect to the URL that is to be used instead.
        /// </summary>
        public bool ResolveProxyURL { get; set; }

        /// <summary>
        /// Receive timeout of the calls to the device; zero or less keeps the configurator's own.
        /// </summary>
        public int ConnectionTimeoutSecs { get; set; }
    }
}
