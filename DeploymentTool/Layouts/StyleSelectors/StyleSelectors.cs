/*
 * Chooses grid styles for device rows and cells. CellStyleSelector picks a cell style per column
 * from a device's validity and changed-value flags, putting error ahead of pending and falling
 * back to the default style. GridViewRowStyleSelector builds a new row style on each call, based
 * on the default or highlighted style, and adds a tooltip setter that explains why a device row is
 * highlighted.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls.GridView;

namespace DeploymentTool.Layouts.StyleSelectors
{
    public class CellStyleSelector : StyleSelector
    {
        public Style DefaultStyle { get; set; }
        public Style PendingStyle { get; set; }
        public Style ErrorStyle { get; set; }

        /// <summary>
        /// Non-device items, and containers that are not grid cells, get DefaultStyle. Errors show
        /// only when OriginalAdded is false. For example, a device not yet added with an invalid,
        /// changed name gets ErrorStyle in the Name column, while an added device gets PendingStyle
        /// for the same cell.
        /// </summary>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is Device && container is GridViewCell)
            {
                var columnUniqueName = (container as GridViewCell).DataColumn.UniqueName;
                //if the device cannot process network settings
                if ((item as Device).OriginalAdded == false && IsError(item as Device, columnUniqueName))
                {
                    return ErrorStyle;
                }
                if (IsPending(item as Device, columnUniqueName))
                {
                    return PendingStyle;
                }
            }
            return DefaultStyle;
        }

        /// <summary>
        /// Maps a column's unique name to the device's matching validity flag. IpAddress also
        /// counts a duplicated address as an error, and columns without a check are never errors.
        /// </summary>
        private static bool IsError(Device d, string columnUniqueName)
        {
            switch (columnUniqueName)
            {
                case "Name":
                    return !d.IsNameValid;
                case "IpAddress":
                    return (!d.IsIpAddressValid || d.IsIpAddressDuplicated);
                case "Netmask":
                    return !d.IsNetmaskValid;
                case "Gateway":
                    return !d.IsGatewayValid;
                case "DNS1":
                    return !d.IsDNS1Valid;
                case "DNS2":
                    return !d.IsDNS2Valid;
                case "MACAddress":
                    return (!d.IsMACAddressValid);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps a column's unique name to its changed flag. Added, DHCP and Version can show as
        /// pending even though they have no error check, and unlisted columns never do.
        /// </summary>
        private static bool IsPending(Device d, string columnUniqueName)
        {
            //check if network settings have changed in order to display the column colors accordunglly
            switch (columnUniqueName)
            {
                case "Added":
                    return d.IsChannelsAddedChanged;
                case "Name":
                    return d.IsNameChanged;
                case "DHCP":
                    return d.IsDHCPChanged;
                case "IpAddress":
                    return (d.IsIpAddressChanged);
                case "Netmask":
                    return d.IsNetmaskChanged;
                case "Gateway":
                    return d.IsGatewayChanged;
                case "DNS1":
                    return d.IsDNS1Changed;
                case "DNS2":
                    return d.IsDNS2Changed;
                case "Version":
                    return d.IsVersionChanged;
                case "MACAddress":
                    return (d.IsMACAddressChanged);
                default:
                    return false;
            }
        }
    }

    public class GridViewRowStyleSelector : StyleSelector
    {
        public Style UnknownStyle { get; set; }
        public Style DefaultStyle { get; set; }
        public Style DeviceAddedToDvrStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            Style baseStyle = DefaultStyle;

            var d = item as Device;
            //if the device is not supported highlight the row
            //also if the device is already added to server highlight the row

            if (d != null)
            {
                // A row is highlighted when OriginalAdded is anything but false, when an operation
                // is running, or when network settings cannot be set.
                if (d.OriginalAdded != false || d.IsOperationRunning || !d.CanSetNetwork)
                {
                    baseStyle = DeviceAddedToDvrStyle;
                }

            }
            // A new style based on the chosen one is created on every call, so the tooltip setter
            // is never added to the shared base style.
            Style modifiedStyle = new Style(typeof(GridViewRow), baseStyle);

            //set the tooltip when the device is already added to server or it cannot process networks
            string tooltip = null;
            // Already-added takes priority over cannot-set-network. A device highlighted only for
            // a running operation, and every non-device item, gets a null tooltip.
            if (d != null && d.OriginalAdded != false)
            {
                tooltip = Localization.Strings.Device_already_added;
            }
            else if (d != null && !d.CanSetNetwork)
            {
                tooltip = Localization.Strings.Network_cannot_set;
            }
            modifiedStyle.Setters.Add(new Setter(ToolTipService.ToolTipProperty, tooltip));

            return modifiedStyle;
        }
    }
}
