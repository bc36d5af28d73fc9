using System;
using System.Collections.Generic;
using System.Net;

namespace CameraConfigurators.Common
{
    /// <summary>
    /// The page a configurator plug-in gives its host. The host hands it the cookies of its
    /// session and the devices to configure, calls Load, shows it, and calls Close when its own
    /// window closes.
    /// </summary>
    public interface IConfiguratorInterface
    {
        /// <summary>
        /// Raised when the page closes itself, so the host can close the window around it.
        /// </summary>
        event EventHandler CloseEvent;

        void SetCookie(CookieContainer cookie);

        void SetDevices(IEnumerable<DeviceConfiguration> devices);

        /// <summary>
        /// Starts reading the devices given by SetDevices.
        /// </summary>
        void Load();

        void Close();
    }
}
