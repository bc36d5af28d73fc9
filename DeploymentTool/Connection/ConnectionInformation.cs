/*
 * Holds what a connection reports about the device: cameras already added, free IP and hybrid
 * slots, network interfaces, the device name and the limits used for firmware upgrades.
 * ConnectionInformationAddedCameras is a read-only record of one camera, and ConnectionInformation
 * gathers a list of them together with the interface descriptors. The cap on parallel upgrade
 * tasks is fixed when the object is built, from the command-line option.
 */
using DeploymentTool.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DeploymentTool.Connection
{
    public class ConnectionInformationAddedCameras
    {
        public string IP { get; }
        public string MACAddress { get; }
        public int Channel { get; }
        public ConnectionInformationAddedCameras(String ip, String macAddress, int channel)
        {
            IP = ip;
            MACAddress = macAddress;
            Channel = channel;
        }
        public override string ToString()
        {
            return string.Format("IP={0};MAC={1};Channel={2}",
                IP,
                MACAddress,
                Channel);
        }
    }

    public class ConnectionInformation
    {
        public int TotalAvailableSlots
        {
            get
            {
                // Computed on each read, so it follows later changes to either setter, e.g. 4 IP +
                // 2 hybrid = 6.
                return AvailableIPSlots + AvailableHybridSlots;
            }
        }
        
        public int AvailableIPSlots { get; set; }
        public int AvailableHybridSlots { get; set; }
        public bool CanAddCameras { get; }

        public ObservableCollection<NetworkInterfaceDescriptor> Interfaces { get; } =
            new ObservableCollection<NetworkInterfaceDescriptor>();        
        public string DeviceName { get; set; } = "";
        public List<ConnectionInformationAddedCameras> Cameras { get; } = new List<ConnectionInformationAddedCameras>();

        /// <summary>
        /// Default of 5 * 1024 * 1024 = 5,242,880.
        /// </summary>
        public int UpgradeMaximumChunkSize { get; set; } = 5 * 1024 * 1024;

        public int UpgradeMaximumTaskNumber { get; set; } = 100;


        public ConnectionInformation(bool canAddCameras)
        {            
            // Uses MaxUpgrades only when it is between 1 and 99, otherwise 100, e.g. 20 gives 20
            // while 0, -3 or 150 give 100; this replaces the initializer value above.
            UpgradeMaximumTaskNumber = CommandLineArgumentsHelper.MaxUpgrades > 0 && CommandLineArgumentsHelper.MaxUpgrades < 100 ? CommandLineArgumentsHelper.MaxUpgrades : 100;
            CanAddCameras = canAddCameras;
        }
    }
}
