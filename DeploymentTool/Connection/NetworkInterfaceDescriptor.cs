/*
 * Describes one network interface (label, IP, netmask, MAC and whether it is preferred) and tells
 * bound listeners when those values change. Every property except MACAddress reads and writes its
 * backing field under its own lock, and all setters are private, so only the constructor and
 * Update change them. Update compares each incoming value with the current one, writes only those
 * that differ and raises PropertyChanged once per changed property, so refreshing with identical
 * data raises nothing. The constructor sets the values without raising any event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DeploymentTool.Connection
{
    public class NetworkInterfaceDescriptor : INotifyPropertyChanged
    {
        /// <summary>
        /// Each property has a separate lock, so a read of one never waits on another; Update is
        /// not atomic across properties, so a reader between its steps can see a new Label with the
        /// old IP.
        /// </summary>
        private object labelLock = new object();
        private string _label;
        public string Label
        {
            get
            {
                lock (labelLock)
                {
                    return _label;
                }
            }
            private set
            {
                lock (labelLock)
                {
                    _label = value;
                }
            }
        }

        private object ipLock = new object();
        private string _ip;
        public string IP
        {
            get
            {
                lock (ipLock)
                {
                    return _ip;
                }
            }
            private set
            {
                lock (ipLock)
                {
                    _ip = value;
                }
            }
        }

        private object netmaskLock = new object();
        private string _netmask;
        public string Netmask
        {
            get
            {
                lock (netmaskLock)
                {
                    return _netmask;
                }
            }
            private set
            {
                lock (netmaskLock)
                {
                    _netmask = value;
                }
            }
        }

        /// <summary>
        /// Set only in the constructor, and not compared or changed by Update.
        /// </summary>
        public string MACAddress { get; private set; }

        private object isPreferredLock = new object();
        private bool _isPreferred;
        public bool IsPreferred
        {
            get
            {
                lock (isPreferredLock)
                {
                    return _isPreferred;
                }
            }
            private set
            {
                lock (isPreferredLock)
                {
                    _isPreferred = value;
                }
            }
        }

        public NetworkInterfaceDescriptor(string label, string ip, string netmask, string macAddress, bool isPreferred)
        {
            Label = label;
            IP = ip;
            Netmask = netmask;
            MACAddress = macAddress;
            IsPreferred = isPreferred;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The names passed are the literal property names, so bindings on those properties
        /// refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Update(string label, string ip, string netmask, bool isPreferred)
        {
            // A non-zero CompareTo result means the texts differ, e.g. "eth0" updated with "eth0"
            // raises nothing, while "eth1" stores it and raises "Label".
            if (Label.CompareTo(label) != 0)
            {
                Label = label;
                OnPropertyChanged("Label");
            }

            if (IP.CompareTo(ip) != 0)
            {
                IP = ip;
                OnPropertyChanged("IP");
            }

            if (Netmask.CompareTo(netmask) != 0)
            {
                Netmask = netmask;
                OnPropertyChanged("Netmask");
            }

            // Booleans are compared directly; only a real flip raises "IsPreferred".
            if (IsPreferred != isPreferred)
            {
                IsPreferred = isPreferred;
                OnPropertyChanged("IsPreferred");
            }
        }
    }
}
