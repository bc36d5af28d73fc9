/*
 * Keeps an observable list of the devices found on one network interface up to date by running
 * discovery on a DispatcherTimer. Each run is a background task that repeatedly calls
 * Connection.DiscoveryStep and merges the results into Devices on the UI dispatcher. A run stops
 * after ten unproductive steps in a row or on cancellation, then prunes unmodified devices missing
 * from NHysteresis consecutive runs. A DiscoveryRunning flag guarded by a lock keeps only one run
 * active, and Devices is locked by both the worker and the UI-thread updates.
 */
using DeploymentTool.Connection;
using DeploymentTool.Messages;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace DeploymentTool.Utilities
{
    public class NicUtility
    {
        private CancellationTokenSource GlobalCancellationTokenSource;
        /// <summary>
        /// Read through this property at every check, so a run in progress follows whichever source
        /// is current, including one installed by a later Discovery call.
        /// </summary>
        private CancellationToken GlobalCancellationToken
        {
            get { return GlobalCancellationTokenSource.Token; }
        }

        public event EventHandler DiscoveryRunningChanged;

        private bool _DiscoveryRunning;
        /// <summary>
        /// The setter raises DiscoveryRunningChanged on every assignment, and the discovery task
        /// assigns it on its worker thread, so handlers run there.
        /// </summary>
        public bool DiscoveryRunning
        {
            get
            {
                return _DiscoveryRunning;
            }
            protected set
            {
                _DiscoveryRunning = value;
                DiscoveryRunningChanged?.Invoke(this, new EventArgs());
            }
        }

        public ObservableCollection<Device> Devices { get; } = new ObservableCollection<Device>();
        /// <summary>
        /// The interval, in seconds, is read from CommandLineArgumentsHelper.DiscoveryTimer when
        /// the instance is built, and ticks run on the dispatcher of the thread that built it.
        /// </summary>
        private DispatcherTimer Timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(CommandLineArgumentsHelper.DiscoveryTimer) };
        private object DiscoveryRunningLock = new object();
        private IConnection Connection;
        private NetworkInterfaceDescriptor NIC;

        /// <summary>
        /// Counts, for each device, how many runs in a row missed it; it is created at the first
        /// prune and only touched on the UI dispatcher.
        /// </summary>
        private Dictionary<Device, int> missingDevices;

        public NicUtility(IConnection connection, NetworkInterfaceDescriptor nic)
        {
            Connection = connection;
            NIC = nic;
            Timer.Tick += Timer_Tick;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // After a fatal connection error the timer stays stopped, and no run starts until
            // Start is called again.
            if (Utils.FatalConnectionError)
            {
                Timer.Stop();
                return;
            }

            Discovery();
        }

        public void Start()
        {
            // Calling Start while the timer runs does nothing. Otherwise one run starts at once
            // instead of after the first interval.
            if (Timer.IsEnabled)
                return;

            Discovery();
            Timer.Start();
        }

        public void Stop(bool force = false)
        {
            // If the user wants to leave Cameleon, DiscoveryBrowser requested the stop and there
            // are pending changes (IsModified), don't stop the discovery again, otherwise
            // the new MAC address received by discovery would be the different than the device.NewMAC
            // set by the user on the UI
            if (!force && Devices.Any(e => e.IsModified))
            {
                return;
            }
            Timer.Stop();

            // If no run has ever started, the source is null, the comparison is false and nothing
            // is cancelled.
            if (GlobalCancellationTokenSource?.IsCancellationRequested == false)
            {
                GlobalCancellationTokenSource.Cancel();
            }
        }

        public void Force()
        {
            // Restarting the timer makes the next tick come a full interval after this manual run.
            Timer.Stop();
            Timer.Start();
            Discovery();
        }

        private Task Discovery()
        {
            // A new source is made each run and the previous one is disposed; Stop cancels only the
            // latest one.
            var previousCancellationTokenSource = GlobalCancellationTokenSource;
            GlobalCancellationTokenSource = new CancellationTokenSource();
            previousCancellationTokenSource?.Dispose();
            // Because the token is passed here, a run whose source is cancelled before it is
            // scheduled never starts, and DiscoveryRunning is not touched.
            return Task.Factory.StartNew(() =>
            {
                bool lockTaken2 = false;
                try
                {
                    Monitor.Enter(DiscoveryRunningLock, ref lockTaken2);
                    // A run already in progress takes precedence and this task exits at once. The
                    // running loop still switches to the source this call installed.
                    if (DiscoveryRunning)
                        return;
                    DiscoveryRunning = true;
                }
                finally
                {
                    if (lockTaken2) Monitor.Exit(DiscoveryRunningLock);
                }

                var discoveredDevices = new List<Device>();
                try
                {
                    int missingCount = 0;
                    // missingCount counts steps in a row that failed or brought no change, and any
                    // change resets it. For example, a change at step 3 means ten more
                    // unproductive steps, each followed by a 300 ms pause, before the loop ends.
                    while (missingCount < 10 && !GlobalCancellationToken.IsCancellationRequested)
                    {
                        var task = Connection.DiscoveryStep(NIC.IP, GlobalCancellationToken);
                        // Unlike Wait, WaitAny does not throw when the step faults or is cancelled.
                        Task.WaitAny(task);
                        if (task.Status != TaskStatus.RanToCompletion)
                        {
                            missingCount++;
                        }
                        else
                        {
                            var devices = task.Result;
                            discoveredDevices.AddRange(devices);

                            var updates = new Tuple<List<Device>, List<Tuple<Device, Device>>, List<Tuple<Device, Device>>>(new List<Device>(), new List<Tuple<Device, Device>>(), new List<Tuple<Device, Device>>());

                            lock (Devices)
                            {
                                // As applied below, Item1 holds devices to add, Item2 holds pairs
                                // of an existing device and its fresh data, and Item3 holds pairs
                                // of a device and its replacement.
                                updates = Utils.UpdateExistingDevices(Devices, devices);
                            }

                            bool pendingChanges = updates.Item1.Any() || updates.Item2.Any() || updates.Item3.Any();

                            // Update devices (add if new or replace if its the case from the discovered ones) - This updates the UI
                            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                lock (Devices)
                                {
                                    foreach (var device in updates.Item1)
                                    {
                                        Devices.Add(device);
                                    }

                                    foreach (var device in updates.Item2)
                                    {
                                        // Both comparisons run before Update, so they see the
                                        // device as it was before merging.
                                        bool configurationChanged = device.Item1.ConfigurationIsDifferent(device.Item2);
                                        bool firmwareChanged = device.Item1.FirmwareIsDifferent(device.Item2);

                                        device.Item1.Update(device.Item2);

                                        // If the configuration has changed and the device is not been modified by the user,
                                        // mark status of the device to CONFIGURATION_CHANGED.
                                        if (configurationChanged)
                                        {
                                            Logger.Log(LogLevels.Debug, "[Discovery] configurationChanged");
                                            // While an operation runs on the device, its status is
                                            // not switched to ConfigurationChangedFromField.
                                            if (!device.Item1.IsOperationRunning)
                                            {
                                                Logger.Log(LogLevels.Debug, "[Discovery] setting status ConfigurationChangedFromField");
                                                device.Item1.SetStatus(DeviceStatus.ConfigurationChangedFromField);
                                            }
                                            else
                                            {
                                                Logger.Log(LogLevels.Debug, "[Discovery] SKIP setting status ConfigurationChangedFromField");
                                            }
                                        }

                                        if (firmwareChanged)
                                        {
                                            Logger.Log(LogLevels.Debug, "[Discovery] firmwareChanged");
                                            if (!device.Item1.IsOperationRunning)
                                            {
                                                Logger.Log(LogLevels.Debug, "[Discovery] setting status FirmwareChangedFromField");
                                                device.Item1.SetStatus(DeviceStatus.FirmwareChangedFromField);
                                            }
                                            else
                                            {
                                                Logger.Log(LogLevels.Debug, "[Discovery] SKIPPING setting status FirmwareChangedFromField");
                                            }
                                        }

                                        // If the configuration and the firmware has not change restore the device state
                                        if (!configurationChanged && !firmwareChanged)
                                        {
                                            // Reached only when neither comparison found a
                                            // difference, so any earlier status is cleared.
                                            device.Item1.SetStatus(DeviceStatus.None);
                                        }
                                    }

                                    foreach (var device in updates.Item3)
                                    {
                                        // Inserting at the old index before removing keeps the
                                        // position. An old device at index 2 moves to 3 and is
                                        // then removed, leaving the new one at 2.
                                        int index = Devices.IndexOf(device.Item1);
                                        Devices.Insert(index, device.Item2);
                                        Devices.Remove(device.Item1);
                                    }
                                }

                                // If some device has been added or replaced update the CurrentDuplicatedDevices list of devices
                                if (pendingChanges)
                                {
                                    // The notifications and the channel refresh from
                                    // Connection.Information.Cameras run only when this step
                                    // added, updated or replaced something.
                                    Messenger.Default.Send(new UpdateDuplicatedIpMessage());
                                    Messenger.Default.Send(new SelectedDevicesChangedMessage());
                                    Devices.SetChannelsAdded(Connection.Information.Cameras);
                                }
                            })).Wait();

                            // If some device has been added or replaced reset mmissingCount = 0, to try discover again
                            if (pendingChanges)
                            {
                                missingCount = 0;
                            }
                            else
                            {
                                missingCount++;
                            }
                        }

                        if (!GlobalCancellationToken.IsCancellationRequested)
                        {
                            // Waiting on the token's handle ends the pause early if the run is
                            // cancelled.
                            GlobalCancellationToken.WaitHandle.WaitOne(TimeSpan.FromMilliseconds(300));
                        }
                    }

                    // Pruning is queued without waiting, so DiscoveryRunning can be cleared before
                    // it runs. Devices the user modified are skipped entirely, and their missing
                    // counts are neither raised nor cleared.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        lock (Devices)
                        {
                            // A device is removed on the run where its count reaches NHysteresis;
                            // with 3, it goes on the third run in a row without a match. Any run
                            // that finds it clears the count.
                            var maxMissedRuns = CommandLineArgumentsHelper.NHysteresis;
                            if (missingDevices == null) missingDevices = new Dictionary<Device, int>();
                            // Iterates a copy because unmatched devices are removed from Devices
                            // inside the loop.
                            foreach (var d in Devices.ToList())
                            {
                                // If the device is not been modified by the user
                                if (!d.IsModified)
                                {
                                    // If the device has not been discovered remove it from the list.
                                    if (!discoveredDevices.Any(e => d.SameDevice(e)))
                                    {
                                        if (!missingDevices.ContainsKey(d))
                                        {
                                            missingDevices.Add(d, 1);
                                        }
                                        else
                                        {
                                            missingDevices[d]++;
                                        }

                                        if (missingDevices.ContainsKey(d) && missingDevices[d] == maxMissedRuns)
                                        {
                                            missingDevices.Remove(d);
                                            Devices.Remove(d);
                                        }
                                    }
                                    else
                                    {
                                        if (missingDevices.ContainsKey(d))
                                        {
                                            missingDevices.Remove(d);
                                        }
                                    }
                                }
                            }
                        }
                    }));
                }
                catch (Exception e)
                {
                    // An exception ends the steps of this run and skips pruning. If a remote
                    // connection reports it as a connection failure, the connection is also set
                    // offline.
                    Logger.LogException(e);

                    if (this.Connection is RemoteConnection && (this.Connection as RemoteConnection).IsConnectionFailure(e))
                    {
                        (this.Connection as RemoteConnection).SetOfflineState();
                    }
                }

                // Reached after success or a caught exception, so the flag is always cleared and
                // the next tick can start a new run.
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(DiscoveryRunningLock, ref lockTaken);
                    DiscoveryRunning = false;
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(DiscoveryRunningLock);
                }
            }, GlobalCancellationToken);
        }

        internal void RemoveDiscoveryRunningChangedHandler()
        {
            // Subtracting the event's own delegate from itself leaves it null, so every subscribed
            // handler is detached.
            DiscoveryRunningChanged -= DiscoveryRunningChanged;
        }
    }
}
