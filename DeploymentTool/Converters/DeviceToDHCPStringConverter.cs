using DeploymentTool.Localization;

namespace DeploymentTool.Converters
{
    /// <summary>
    /// Gives the text shown (and filtered on) for a device's DHCP setting.
    /// </summary>
    public static class DeviceToDHCPStringConverter
    {
        /// <summary>
        /// True and false give Yes and No; null, a device that does not report DHCP, gives Not
        /// available.
        /// </summary>
        public static string ConvertNullableBool(bool? dhcp)
        {
            if (!dhcp.HasValue)
                return Strings.Not_available;
            return dhcp.Value ? Strings.Yes : Strings.No;
        }
    }
}
