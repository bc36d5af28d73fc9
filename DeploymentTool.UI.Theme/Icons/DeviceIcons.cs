/*
 * Device icons share one pattern: each subclass passes a single path string to DeviceIcon, which
 * registers it under two states that differ only in brush. Icon falls back to its Normal look for
 * any state it has no entry for. So a device icon set to MouseOver, Warning or any other
 * IconStates value except InToolbar is drawn with the grey Normal look.
 */
using System.Windows.Media;

namespace ZensaLix.DeploymentTool.UI.Theme.Icons
{
    /// <summary>
    /// A device class: its shape grey in lists and dark InToolbar.
    /// </summary>
    public abstract class DeviceIcon : Icon
    {
        /// <summary>
        /// AddState parses the path with Geometry.Parse, so a malformed shape string throws here,
        /// while the icon is being constructed.
        /// </summary>
        protected DeviceIcon(string shape)
        {
            AddState(IconStates.Normal, shape, Brushes.Gray);
            // Each AddState call re-runs ShowState, so when the constructor returns the icon
            // already shows the look for its current State.
            AddState(IconStates.InToolbar, shape, Brushes.DimGray);
        }
    }

    // A box with an arrow through it.
    public class IconEncoder : DeviceIcon
    {
        public IconEncoder() : base("M1,4 L15,4 L15,12 L1,12 Z M4,7 L9,7 L9,5.5 L12,8 L9,10.5 L9,9 L4,9 Z")
        {
        }
    }

    public class IconCameraIp : DeviceIcon
    {
        public IconCameraIp() : base("M1,5 L11,5 L11,11 L1,11 Z M11,7 L15,5 L15,11 L11,9 Z")
        {
        }
    }

    public class IconCameraIpDome : DeviceIcon
    {
        public IconCameraIpDome() : base("M2,4 L14,4 L14,6 L2,6 Z M3,7 L13,7 A5,5 0 0 1 3,7 Z")
        {
        }
    }

    // A dome on its mount.
    public class IconPtzCamera : DeviceIcon
    {
        public IconPtzCamera() : base("M6,1 L10,1 L10,4 L6,4 Z M2,5 L14,5 L14,7 L2,7 Z M3,8 L13,8 A5,5 0 0 1 3,8 Z")
        {
        }
    }

    public class IconDvr : DeviceIcon
    {
        public IconDvr() : base("M1,5 L15,5 L15,11 L1,11 Z M3,7 L9,7 L9,9 L3,9 Z M11,7 L13,7 L13,9 L11,9 Z")
        {
        }
    }

    public class IconMonitor : DeviceIcon
    {
        public IconMonitor() : base("M1,2 L15,2 L15,11 L1,11 Z M3,4 L13,4 L13,9 L3,9 Z M7,11 L9,11 L9,13 L7,13 Z M4,13 L12,13 L12,14.5 L4,14.5 Z")
        {
        }
    }

    // A chip with two pins on each side.
    public class IconIOBoard : DeviceIcon
    {
        public IconIOBoard() : base("M3,3 L13,3 L13,13 L3,13 Z M5,5 L11,5 L11,11 L5,11 Z M1,5 L3,5 L3,6 L1,6 Z M1,10 L3,10 L3,11 L1,11 Z M13,5 L15,5 L15,6 L13,6 Z M13,10 L15,10 L15,11 L13,11 Z")
        {
        }
    }

    public class IconUnknownDevice : DeviceIcon
    {
        public IconUnknownDevice() : base("M2,2 L14,2 L14,14 L2,14 Z M4,4 L12,4 L12,12 L4,12 Z M7,5 L9,5 L9,8.5 L7,8.5 Z M7,9.5 L9,9.5 L9,11.5 L7,11.5 Z")
        {
        }
    }
}
