/*
 * Defines the message payloads passed between parts of the tool. Each type carries at most a few
 * values that are fixed at construction and read back through getters. Most derive from the empty
 * MessageBase, so they share one base type; OnvifDevicesMessage, SearchingChangedMessage and
 * DvrInformationsLoadedMessage do not. Types with no members, such as DeviceGridFilteredMessage,
 * carry meaning through their type alone.
 */
using System.Collections.Generic;
using System.Linq;

namespace DeploymentTool.Messages
{
    public class OpenConfigMessage : MessageBase
    {
        public Device Device { get; }

        public OpenConfigMessage(Device device)
        {
            Device = device;
        }
    }

    public class AddDeviceCheckedMessage : MessageBase
    {
        /// <summary>
        /// Nullable, so a third, unset state can be passed through unchanged besides true and
        /// false.
        /// </summary>
        public bool? IsChecked { get; }

        public AddDeviceCheckedMessage(bool? isChecked)
        {
            IsChecked = isChecked;
        }
    }

    public class ChannelsAddedChangedMessage : MessageBase
    {
        public Device Device { get; }

        public ChannelsAddedChangedMessage(Device device)
        {
            Device = device;
        }
    }

    public class CurrentConnectionChangedMessage : MessageBase
    {
        public DeploymentTool.Connection.IConnection CurrentConnection { get; }

        public CurrentConnectionChangedMessage(DeploymentTool.Connection.IConnection connection)
        {
            CurrentConnection = connection;
        }
    }

    /// <summary>
    /// Has no members; receiving an instance of this type is the whole signal.
    /// </summary>
    public class DeviceGridFilteredMessage : MessageBase
    {

    }

    internal class RefreshChannelsAddedTreeMessage : MessageBase
    {
        public System.Collections.ObjectModel.ObservableCollection<Device> Devices { get; }

        public RefreshChannelsAddedTreeMessage(System.Collections.ObjectModel.ObservableCollection<Device> devices)
        {
            // Keeps the caller's collection itself, not a copy, so later edits to that collection
            // show through this message.
            Devices = devices;
        }
    }

    public class OnvifDevicesMessage
    {
        /// <summary>
        /// Unlike the message types, its properties all have public setters and can be filled in
        /// after construction.
        /// </summary>
        public class OnvifDeviceConfiguration
        {
            public string Name { get; set; }

            public string IpAddress { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public int Port { get; set; }
            public string Id { get; set; }
        }

        /// <summary>
        /// The second constructor replaces both defaults; a null cookie or device list is not
        /// guarded against.
        /// </summary>
        public List<OnvifDeviceConfiguration> OnvifDevices { get; } =
            new List<OnvifDeviceConfiguration>();

        public System.Net.CookieContainer Cookie { get; } = new System.Net.CookieContainer();

        public OnvifDevicesMessage()
        {
        }

        public OnvifDevicesMessage(System.Net.CookieContainer cookie, IEnumerable<OnvifDeviceConfiguration> onvifDevices)
        {
            Cookie = cookie;
            // ToList copies the sequence into a new list, so later changes to the source sequence
            // do not reach the message.
            OnvifDevices = onvifDevices.ToList();
        }
    }

    public class SearchingChangedMessage
    {
        public bool Searching { get; }

        public SearchingChangedMessage(bool searching)
        {
            Searching = searching;
        }
    }

    public class DvrInformationsLoadedMessage
    {
        public DeploymentTool.Connection.ConnectionInformation Informations { get; }

        public DvrInformationsLoadedMessage(DeploymentTool.Connection.ConnectionInformation informations)
        {
            Informations = informations;
        }
    }

    public class SelectedChannelsChangedMessage : MessageBase
    {
        public DeploymentTool.ViewModel.AddDevices.AddDevicesViewModelBase Sender { get; }

        public SelectedChannelsChangedMessage(DeploymentTool.ViewModel.AddDevices.AddDevicesViewModelBase sender)
        {
            Sender = sender;
        }
    }

    internal class SelectedDevicesChangedMessage : MessageBase { }

    public class StringMessage : MessageBase
    {
        /// <summary>
        /// The setter is private, but only the constructor assigns it here.
        /// </summary>
        public string Message { get; private set; }

        public StringMessage(string message)
        {
            Message = message;
        }
    }

    internal class UpdateDuplicatedIpMessage : MessageBase
    {
    }

    /// <summary>
    /// Declares no members; deriving from it only gives the messages one common base type.
    /// </summary>
    public class MessageBase
    {
    }
}
