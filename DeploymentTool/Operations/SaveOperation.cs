/*
 * Builds one device's save job: the constructor turns the device's change flags into a list of
 * steps, and the query methods let the manager find the running, queued or next step by status and
 * Priority. One CancellationTokenSource per job gives the token that the firmware upload checks
 * between chunks, and Abort stops unfinished steps and cancels that token. The two step types here
 * each fix their Priority and Timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DeploymentTool.Connection;
using DeploymentTool.Utilities;
using GalaSoft.MvvmLight.Messaging;

namespace DeploymentTool.Operations
{
    public class SaveOperation
    {
        private CancellationTokenSource _cancellationTokenSource;
        public CancellationToken Token => _cancellationTokenSource.Token;
        public Device Device { get; }
        public List<OperationBase> Operations { get; }
        /// <summary>
        /// Steps are added in the order network, firmware, DVR. That order decides which step
        /// GetCurrentOperation returns and which stopped step heads the Aborted summary. With no
        /// flags set the list is empty.
        /// </summary>
        public SaveOperation(Device device, IConnection connection)
        {
            _cancellationTokenSource = new CancellationTokenSource();

            Device = device;

            Operations = new List<OperationBase>();

            if (Device.IsNetworkConfigurationChanged)
            {
                Operations.Add(new SendNetworkConfigurationOperation(connection: connection, device: device));
            }

            if (Device.IsFirmwareFileSelected)
            {
                Operations.Add(new SendFirmwareUpgradeOperation(connection: connection, device: device));
            }

            if (Device.IsChannelsAddedChanged)
            {
                // Encoders always get a DVR step when channels changed. Other devices get one only
                // when Added is true; null or false adds none.
                if (Device.IsEncoder())
                {
                    Operations.Add(new AddToDvrOperation(connection: connection, device: device));
                }
                else
                {
                    if (Device.Added != null)
                    {
                        if ((bool) Device.Added)
                        {
                            Operations.Add(new AddToDvrOperation(connection: connection, device: device));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the step with the lowest Priority, whatever its status; it is null for an empty
        /// list.
        /// </summary>
        internal OperationBase GetFirstOperation()
        {
            return Operations.OrderBy(o => o.Priority).FirstOrDefault();
        }

        internal OperationBase GetRunningOperation()
        {
            return GetRunningOperations().FirstOrDefault();
        }       

        internal IEnumerable<OperationBase> GetRunningOperations()
        {
            return Operations.Where(op => op.IsRunning());
        }

        internal OperationBase GetCurrentOperation()
        {
            return GetCurrentOperations().FirstOrDefault();
        }

        internal IEnumerable<OperationBase> GetCurrentOperations()
        {
            return Operations.Where(op => op.IsRunning() || op.IsQueued());
        }

        /// <summary>
        /// The lowest Priority value runs first, so the network step (1) precedes the firmware step
        /// (10).
        /// </summary>
        internal OperationBase GetNextOperationToRun()
        {
            return Operations.Where(o => o.Status == OperationBaseStatus.NotStarted).OrderBy(o => o.Priority).FirstOrDefault();
        }

        /// <summary>
        /// Steps that are completed or already stopped are left as they are; cancelling the token
        /// also ends a firmware upload that is in progress.
        /// </summary>
        internal void Abort()
        {
            foreach (var ops in Operations)
            {
                if (!(ops.IsCompleted()) && !(ops.IsStopped()))
                {
                    ops.Stop();
                }
            }

            _cancellationTokenSource?.Cancel();
        }
    }

    public class SendFirmwareUpgradeOperation : OperationBase
    {
        public SendFirmwareUpgradeOperation(IConnection connection, Device device)
            : base(connection, OperationType.FirmwareUpgrade, device)
        {
        }

        public override int Priority => 10;

        public override TimeSpan Timeout => TimeSpan.FromMinutes(10);

        public override string ToString()
        {
            return $"{this.GetType().Name}; Priority: {this.Priority}; Timeout: {this.Timeout};";
        }
    }

    public class SendNetworkConfigurationOperation : OperationBase
    {
        public SendNetworkConfigurationOperation(IConnection connection, Device device)
            : base(connection, OperationType.SendNetworkConfiguration, device)
        {
        }

        public override int Priority => 1;

        /// <summary>
        /// The minutes come from CommandLineArgumentsHelper.SaveTimeoutTimer, plus 20 seconds; for
        /// example, 2 gives 00:02:20.
        /// </summary>
        public override TimeSpan Timeout => new TimeSpan(0, CommandLineArgumentsHelper.SaveTimeoutTimer, 20);

        public override string ToString()
        {
            return $"{this.GetType().Name}; Priority: {this.Priority}; Timeout: {this.Timeout};";
        }
    }
}
