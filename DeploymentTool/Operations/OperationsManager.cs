/*
 * Runs device save jobs on a DispatcherTimer. AddOperation stores a SaveOperation and starts the
 * timer. Each tick first settles the jobs that have finished: it sets the device to Aborted, Error
 * or Completed and drops the job. It then starts at most one step for each remaining job. Firmware
 * uploads are capped by a configurable count, and add-to-DVR steps run one at a time across all
 * jobs; a step whose slot is taken is marked Queued and retried on later ticks. Firmware chunks
 * are sent from worker tasks that share a file cache guarded by a lock, and the timer stops once
 * no jobs remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DeploymentTool.Connection;
using DeploymentTool.Localization;
using DeploymentTool.Utilities;
using DeploymentTool.ViewModel;

namespace DeploymentTool.Operations
{
    /// <summary>
    /// Only GetInstance can create it, because the constructor is private.
    /// </summary>
    internal class OperationsManager
    {
        #region ** fields **

        /// <summary>
        /// Interval used for the first tick after a start, so that new jobs are handled at once;
        /// that first tick then switches the timer to TimeSpanDefault.
        /// </summary>
        private TimeSpan TimeSpanZero=new TimeSpan(0,0,0,0,0);
        /// <summary>
        /// Spaces the later ticks 2000 ms apart. It can use the constant declared below because a
        /// const is fixed at compile time.
        /// </summary>
        private TimeSpan TimeSpanDefault=new TimeSpan(0,0,0,0,_timerIntervalInMilliSeconds);
        private const int _timerIntervalInMilliSeconds=2000;
        /// <summary>
        /// Jobs still in progress. Only RemoveFinishedOperations takes a job out of this list.
        /// </summary>
        private readonly List<SaveOperation> _operations;
        private readonly DispatcherTimer _timer;
        /// <summary>
        /// Firmware files that have been read, keyed by path, so that devices flashed from the same
        /// file reuse one read. Worker tasks fill it, so every access is under lock on this
        /// dictionary.
        /// </summary>
        private readonly Dictionary<string, FirmwareFile> _firmwareFiles;
        /// <summary>
        /// Limit on devices that are in SendingFirmware at the same time. It stays 0 until
        /// SetUpgradeMaximumTaskNumber is called, and at 0 every firmware step is queued because
        /// the count of uploads is never below it.
        /// </summary>
        private int _maximumNumberOfConcurrentFwUpgrades;
        #endregion fields

        #region ** singleton **
        /// <summary>
        /// It is volatile so that the check outside the lock in GetInstance never sees a half-built
        /// instance.
        /// </summary>
        private static volatile OperationsManager _instance;
        private static object _lockObject = new object();

        private OperationsManager()
        {
            _firmwareFiles = new Dictionary<string, FirmwareFile>();

            _operations = new List<SaveOperation>();
            _timer=new DispatcherTimer();
            _timer.Interval=TimeSpanZero;
            _timer.Tick+=_timer_Tick;
        }

        private void Dispose()
        {
        }

        public bool IsBusy { get; private set; }

        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists, and the second
        /// check stops two threads from each creating one.
        /// </summary>
        public static OperationsManager GetInstance()
        {
            if( _instance == null )
            {
                lock( _lockObject )
                {
                    if( _instance == null )
                        _instance = new OperationsManager();
                }
            }

            return _instance;
        }

        /// <summary>
        /// After this call, the next GetInstance builds a new manager with empty job and cache
        /// lists.
        /// </summary>
        public static void ReleaseInstance()
        {
            if( _instance != null )
            {
                _instance.Dispose();
                _instance = null;
            }
        } 
        #endregion singleton

        #region ** internal logic **

#region ** timer handling **
        /// <summary>
        /// After the first tick the timer is re-armed at 2000 ms. Finished jobs are removed before
        /// ExecuteOperations, so freed upload and DVR slots are counted and no step starts for a
        /// job that has just been closed. When the list is empty the timer stops; AddOperation
        /// starts it again.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_timer.Interval==TimeSpanZero)
            {
                WriteToOutputWindow("_timer_Tick","timer set to default");
                _timer.Stop();
                _timer.Interval= TimeSpanDefault;
                _timer.Start();

            }

            WriteToOutputWindow("_timer_Tick","processing operations...");
            RemoveFinishedOperations();
            RefreshBusyStatus();

            if (_operations.Count == 0)
            {
                WriteToOutputWindow("_timer_Tick","No more operations. Stopping timer.");
                _timer.Stop();
                // Update status for operation manager
                RefreshBusyStatus();
                return;
            }

            ExecuteOperations();
        }

        /// <summary>
        /// Finds the "Locator" resource and asks both view models to refresh their bindings. If the
        /// resource is not found, nothing is refreshed.
        /// </summary>
        private static void RefreshBusyStatus()
        {
            Utils.WriteToOutputWindow("OperationsManager", "RefreshBusyStatus",
                $"updating status...");
            ViewModelLocator viewModelLocator = (ViewModelLocator)Application.Current.TryFindResource("Locator");

            // Update DeviceProvisioningViewModel Binding
            viewModelLocator?.DeviceProvisioningViewModel.RefreshBindings();
            if (viewModelLocator != null)
            {
                if (viewModelLocator != null) 
                    viewModelLocator.DiscoveryViewModel.RefreshBindings();
            }
        }

        /// <summary>
        /// Works on a copy of the list because it removes jobs while looping. A stopped step takes
        /// precedence: the device becomes Aborted with a summary. Otherwise a failed step makes it
        /// Error with the first failure's description. Otherwise completions are settled, and the
        /// job closes when every step is Completed.
        /// </summary>
        private void RemoveFinishedOperations()
        {
            foreach (var operation in _operations.ToList())
            {
                var failedOps = operation.Operations.Where(o => o.isFinishedWithErrors());
                var stoppedOps = operation.Operations.Where(o => o.IsStopped());
                var completedSuccOps = operation.Operations.Where(o => o.IsCompleted());

                // Example: the steps are network, firmware and DVR; the network step completed,
                // then the job was aborted during firmware. Firmware is the first stopped step and
                // is reported with the partial text for SendingFirmware, network is listed as
                // completed, and DVR as not executed.
                if (stoppedOps.Any())
                {
                    List<string> completedOperations = new List<string>();
                    foreach (var crt in completedSuccOps)
                    {
                        completedOperations.Add(crt.GetDescription());
                    }

                    var firstStoppedOperation = stoppedOps.First();
                    // Uses the device status at the time of the check, so the message tells which
                    // phase the first stopped step had reached.
                    var partialStatus = GetPartiallyDoneOperationStatusDescription(firstStoppedOperation.Device.Status);

                    List<string> notExecutedOps = new List<string>();
                    var noExecutedOps = stoppedOps.Where(el => el != firstStoppedOperation);
                    if (noExecutedOps.Any())
                    {
                        foreach (var crt in noExecutedOps)
                        {
                            notExecutedOps.Add(crt.GetDescription());
                        }
                    }
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format(Strings.StopBehavior_Aborted, firstStoppedOperation.GetDescription(), partialStatus));
                    if (completedSuccOps.Any())
                    {
                        sb.AppendLine(string.Format(Strings.StopBehavior_Completed, string.Join(",", completedOperations)));
                    }
                    if (noExecutedOps.Any())
                    {
                        sb.AppendLine(string.Format(Strings.StopBehavior_NotExecuted, string.Join(",", notExecutedOps)));
                    }
                    // Trim drops the line break that the last AppendLine leaves at the end.
                    operation.Device.ErrorMessage = sb.ToString().Trim();
                    operation.Device.SetStatus(DeviceStatus.Aborted);
                    _operations.Remove(operation);
                }
                else
                {
                    if (failedOps.Any())
                    {
                        var op = failedOps.FirstOrDefault();
                        operation.Device.SetStatus(DeviceStatus.Error);
                        operation.Device.ErrorMessage = op.GetErrorDescription();
                        _operations.Remove(operation);
                    }
                    else
                    {
                        // Update device status
                        CheckBaseOperationsCompleted(operation);

                        // This runs after CheckBaseOperationsCompleted, so steps it has just
                        // completed count here. A job with no steps has nothing that is not
                        // Completed, so it closes as Completed on its first tick.
                        if (!operation.Operations.Any(o => o.Status != OperationBaseStatus.Completed))
                        {
                            operation.Device.SetStatus(DeviceStatus.Completed);
                            _operations.Remove(operation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the text for the phase the device had reached; any other status gives an empty
        /// string, which fills the placeholder in the Aborted message.
        /// </summary>
        private string GetPartiallyDoneOperationStatusDescription(DeviceStatus status)
        {
            switch (status)
            {
                case DeviceStatus.SendingNetworkParameters: return Strings.Partial_SendingNetworkParameters;
                case DeviceStatus.SendingFirmware: return Strings.Partial_SendingFirmware;
                case DeviceStatus.FirmwareSent: return Strings.Partial_FirmwareSent;
                case DeviceStatus.AddingToDvr: return Strings.Partial_AddingToDvr;                
            }

            return string.Empty;
        }

        /// <summary>
        /// A step that is Started is marked completed once the matching device flag shows no
        /// pending change. Each such step sets the device status and records the step type on the
        /// device. This is how network, firmware and DVR steps finish successfully.
        /// </summary>
        private void CheckBaseOperationsCompleted(SaveOperation op)
        {
            // Behaviour changes for SendNetworkConfiguration, if the IP (name, port) was not changed, just complete the operation.
            if (op.Operations.Any(o => o is SendNetworkConfigurationOperation))
            {
                WriteToOutputWindow("CheckBaseOperationsCompleted",
                    $"Checking end of Send network configuration on {op.Device.OriginalName}");

                if (!op.Device.IsNetworkConfigurationChanged)
                {
                    foreach (var opNc in op.Operations.Where(o => o is SendNetworkConfigurationOperation))
                    {
                        if (opNc.Status == OperationBaseStatus.Started)
                        {
                            WriteToOutputWindow("CheckBaseOperationsCompleted", "Set SendNetworkConfiguration completed");
                            opNc.SetCompleted();
                            op.Device.SetStatus(DeviceStatus.NetworkParametersSent);
                            op.Device.AddCompletedOperation(opNc.Type);
                        }
                    }
                }
            }

            // The firmware step also waits while the device is still in SendingFirmware, because
            // the worker task moves the device to FirmwareSent only after its last chunk.
            if (op.Operations.Any(o => o is SendFirmwareUpgradeOperation))
            {
                if (!op.Device.IsVersionChanged)
                {
                    if (op.Device.Status == DeviceStatus.SendingFirmware)
                    {
                        // Nothing to do, firmware is still being sent.
                    }
                    else
                    {
                        foreach (var opFwUpg in op.Operations.Where(o => o is SendFirmwareUpgradeOperation))
                        {
                            if (opFwUpg.Status == OperationBaseStatus.Started)
                            {
                                WriteToOutputWindow("CheckBaseOperationsCompleted", "Set Send Firmware Upgrade completed");
                                opFwUpg.SetCompleted();
                                op.Device.SetStatus(DeviceStatus.FirmwareInstalled);
                                op.Device.AddCompletedOperation(opFwUpg.Type);
                            }
                        }
                    }
                }
            }

            if (op.Operations.Any(o => o is AddToDvrOperation))
            {
                // When IsChannelsAddedChanged is false, a started add-to-DVR step is taken as done
                // and the device moves to AddedToDvr.
                if (!op.Device.IsChannelsAddedChanged)
                {
                    // Device added...
                    foreach (var opAddToDvr in op.Operations.Where(o => o is AddToDvrOperation))
                    {
                        if (opAddToDvr.Status == OperationBaseStatus.Started)
                        {
                            WriteToOutputWindow("CheckBaseOperationsCompleted", "Set Add to Dvr completed");
                            opAddToDvr.SetCompleted();
                            op.Device.SetStatus(DeviceStatus.AddedToDvr);
                            op.Device.AddCompletedOperation(opAddToDvr.Type);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each job advances by at most one step per tick, in this order: it waits on a running
        /// step, retries a queued step, or else starts the NotStarted step with the lowest
        /// Priority.
        /// </summary>
        private void ExecuteOperations()
        {
            foreach (var op in _operations)
            {
                var currentOperation = op.GetCurrentOperation();
                if (currentOperation != null)
                {
                    // While a step runs, the job only checks that step's timeout and does not
                    // start anything else.
                    if (currentOperation.IsRunning())
                    {
                        // Handle timeoutexception
                        currentOperation.CheckTimeout();
                        continue;
                    }
                }

                OperationBase nextOperation = null;
                // A queued step is retried before any NotStarted step, so it keeps its turn ahead
                // of the job's later steps.
                if ((currentOperation != null) && currentOperation.IsQueued())
                {
                    if (!OperationCanBeExecuted(currentOperation))
                    {
                        // Nothing to do, wait...
                        continue;
                    }
                    else
                    {
                        // Queued operation can be executed
                        nextOperation = currentOperation;
                    }
                }

                if (nextOperation == null)
                {
                    nextOperation = op.GetNextOperationToRun();
                }

                if (nextOperation != null)
                {
                    // Example: the limit is 2 and two devices are in SendingFirmware. A third
                    // device's firmware step becomes Queued, its device shows FirmwareQueued, and
                    // the step is retried on the next tick.
                    if (!OperationCanBeExecuted(nextOperation))
                    {
                        nextOperation.Status = OperationBaseStatus.Queued;
                        if (nextOperation.Type == OperationType.AddToDvr)
                        {
                            op.Device.SetStatus(DeviceStatus.AddToDvrQueued);
                        }
                        else if (nextOperation.Type == OperationType.FirmwareUpgrade)
                        {
                            op.Device.SetStatus(DeviceStatus.FirmwareQueued);
                        }
                    }
                    else
                    {
                        // A step that was Queued is reset here because ExecuteOperation acts only
                        // on NotStarted steps and would otherwise just log the step.
                        nextOperation.Status = OperationBaseStatus.NotStarted;
                        ExecuteOperation(nextOperation, op.Device, op.Token);
                    }
                }
            }
        }

        /// <summary>
        /// Only firmware and add-to-DVR steps are limited; any other type may always start.
        /// </summary>
        private bool OperationCanBeExecuted(OperationBase nextOperation)
        {
            if (nextOperation.Type == OperationType.FirmwareUpgrade)
            {
                if (GetNumberOfUploadings() >= _maximumNumberOfConcurrentFwUpgrades)
                {
                    return false;
                }
            }
            else if (nextOperation.Type == OperationType.AddToDvr)
            {
                // Check if there is no add to dvr operation in progress
                if (GetNumberOfRunningOperationsByType(OperationType.AddToDvr) > 0)
                {
                    return false;
                }
            }

            return true;
        }

        private int GetNumberOfRunningOperationsByType(OperationType type)
        {
            int crt = 0;
            foreach (var op in _operations)
            {
                crt += op.GetRunningOperations().Where(o => o.Type == type).Count();
            }

            return crt;
        }

        /// <summary>
        /// Counts running firmware steps only while their device is in SendingFirmware. A device
        /// that has reached FirmwareSent frees its slot even though its step is still Started.
        /// </summary>
        private int GetNumberOfUploadings()
        {
            int crt = 0;
            foreach (var op in _operations)
            {
                crt += op.GetRunningOperations().Where(o => o.Type == OperationType.FirmwareUpgrade && o.Device.Status == DeviceStatus.SendingFirmware).Count();
            }

            return crt;
        }

        /// <summary>
        /// Picks the runner from the step's concrete type. Steps in any other status are logged and
        /// left unchanged.
        /// </summary>
        private void ExecuteOperation(OperationBase operationBase, Device device, CancellationToken token)
        {
            if (operationBase.Status == OperationBaseStatus.NotStarted)
            {
                #region ** SendNetworkConfigurationOperation **
                if (operationBase is SendNetworkConfigurationOperation)
                {
                    ExecuteSendNetworkConfigurationOperation(device, operationBase as SendNetworkConfigurationOperation);
                }
                #endregion ** SendNetworkConfigurationOperation **

                #region ** FirmwareUpgradeOperation **
                else if (operationBase is SendFirmwareUpgradeOperation)
                {
                    ExecuteSendFirmwareUpgradeOperation(device, operationBase as SendFirmwareUpgradeOperation, token);
                }
                #endregion ** FirmwareUpgradeOperation **

                #region ** AddToDvrOperation **
                else if (operationBase is AddToDvrOperation)
                {
                    ExecuteAddToDvrOperation(device, operationBase as AddToDvrOperation);
                }
                #endregion ** AddToDvrOperation **
            }
            else
            {
                WriteToOutputWindow("ExecuteOperation", $"operation {operationBase.GetType().Name} in status ({operationBase.Status})");
            }
        }

        /// <summary>
        /// The step stays Started after the call returns. A non-empty string from AddDevices is
        /// used as the error text and fails the step; otherwise CheckBaseOperationsCompleted
        /// finishes it.
        /// </summary>
        private void ExecuteAddToDvrOperation(Device device, AddToDvrOperation op)
        {
            WriteToOutputWindow("ExecuteAddToDvrOperation", $"Executing Add To DVR of device {device.OriginalName} ({device.OriginalIpAddress})");

            op.Start();
            device.SetStatus(DeviceStatus.AddingToDvr);

            RefreshBusyStatus();
            op.Connection.AddDevices(new List<Device> { device }).ContinueWith(error =>
            {
                if (!String.IsNullOrEmpty(error.Result))
                {
                    op.ErrorDesc = error.Result;
                    op.SetFailed();
                }
            });
        }

        /// <summary>
        /// The connection call runs asynchronously, and the step stays Started until
        /// CheckBaseOperationsCompleted or the continuation changes it.
        /// </summary>
        private void ExecuteSendNetworkConfigurationOperation(Device device, SendNetworkConfigurationOperation op)
        {
            WriteToOutputWindow("ExecuteSendNetworkConfigurationOperation", $"Executing Send Network Configuration to device {device.OriginalName} ({device.OriginalIpAddress})");

            op.Start();
            device.SetStatus(DeviceStatus.SendingNetworkParameters);

            RefreshBusyStatus();
            op.Connection.SendNetworkConfiguration(device, device.Username, device.Password).ContinueWith((result) =>
            {
                if (result.Result == true)
                {
                    op.SetFailed();
                }
            });
        }

        /// <summary>
        /// The step is started and the device status set on the calling thread; the upload then
        /// runs in a task. The token is also passed to StartNew, so a job aborted before the task
        /// begins never runs it.
        /// </summary>
        private void ExecuteSendFirmwareUpgradeOperation(Device device, SendFirmwareUpgradeOperation op, CancellationToken token)
        {
            WriteToOutputWindow("ExecuteSendFirmwareUpgradeOperation", $"Executing FirmwareUpgrade to device {device.OriginalName} ({device.OriginalIpAddress})");

            op.Start();
            device.SetStatus(DeviceStatus.SendingFirmware);

            RefreshBusyStatus();

            // Runs off the UI thread; the cache dictionary is read and written under its own lock,
            // so uploads that start together read a shared file once.
            var task = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // With no file path, the task ends without sending anything or changing the step.
                if (string.IsNullOrEmpty(device.FirmwareFilePath))
                {
                    return;
                }

                FirmwareFile firmwareFile;
                lock (_firmwareFiles)
                {
                    if (_firmwareFiles.ContainsKey(device.FirmwareFilePath))
                    {
                        firmwareFile = _firmwareFiles[device.FirmwareFilePath];

                    }
                    else
                    {
                        long fileSize;
                        List<byte[]> chunks;
                        // If the read fails, nothing is cached, so a later device with the same
                        // path tries to read the file again.
                        if (!TryReadFirmwareFile(device.FirmwareFilePath, op.Connection.Information.UpgradeMaximumChunkSize, out fileSize, out chunks))
                        {
                            op.SetFailed(OperationErrorType.FirmwareFileNotValid);
                            return;
                        }
                        firmwareFile = new FirmwareFile(device.FirmwareFilePath, fileSize, chunks);

                        if (!_firmwareFiles.ContainsKey(firmwareFile.FilePath))
                        {
                            _firmwareFiles.Add(firmwareFile.FilePath, firmwareFile);
                        }
                    }
                }

                // The index is 1-based. Chunk 1 opens an upgrade session, and the session id it
                // returns is sent with every later chunk.
                int chunkIndex = 1;
                string upgradeSessionGuid = null;

                WriteToOutputWindow("ExecuteSendFirmwareUpgradeOperation", "NUMBER OF CHUNKS : "
                                                                           + firmwareFile.Chunks.Count);
                foreach (byte[] chunk in firmwareFile.Chunks)
                {
                    // Cancellation is checked before each chunk, so an abort takes effect between
                    // chunks; a chunk already being sent also receives the token.
                    if (token.IsCancellationRequested)
                    {
                        op.Stop(OperationErrorType.FirmwareUploadStopped);
                        return;
                    }

                    if (chunkIndex == 1)
                    {
                        int httpStatus;
                        string invalidReason;

                        var chunkParams = OperationsParametersHelper.
                            CreateFirmwareUpgradeStartOperationDictParams(device,
                                firmwareFile.FileSize, chunk.Length);
                        Logger.Log(LogLevels.Info,$"Calling Upgrade Start for IP {chunkParams["IP"]}");
                        if (!op.Connection.SendFirmwareUpgradeStart(chunkParams,
                            chunk, token, out httpStatus, out invalidReason, out upgradeSessionGuid))
                        {
                            WriteToOutputWindow("ExecuteSendFirmwareUpgradeOperation","FIRST CHUNK ERROR ("
                                                                                      + chunkParams["IP"] + ")");
                            // Only an authorization error on the first chunk gets its own error
                            // type; every other start failure is the default failure.
                            if (invalidReason == FirmwareUpgradeConstants.Error_CameraNotAuthorized)
                            {
                                op.SetFailed(OperationErrorType.FirmwareUploadAuthErr);
                                return;
                            }

                            op.SetFailed();
                            return;
                        }

                        WriteToOutputWindow(
                            "ExecuteSendFirmwareUpgradeOperation",
                            $"FIRST CHUNK OK ({chunkParams["IP"]});" +
                            $" UpgradeGuid={upgradeSessionGuid}");
                    }
                    else
                    {
                        int httpStatus;
                        string invalidReason;
                        // The last flag is true only for the final chunk. With 3 chunks, chunks 2
                        // and 3 go through this branch and only 3 is flagged; a file of a single
                        // chunk sends only the start call.
                        var chunkParams = OperationsParametersHelper.
                            CreateFirmwareUpgradeChunkOperationDictParams(upgradeSessionGuid, chunk.Length,
                                chunkIndex, chunkIndex == firmwareFile.Chunks.Count);

                        if (!op.Connection.SendFirmwareUpgradeChunk(chunkParams, chunk, token,
                            out httpStatus, out invalidReason))
                        {
                            WriteToOutputWindow(
                                "ExecuteSendFirmwareUpgradeOperation",
                                $"CHUNK #{chunkIndex} OK ({device.OriginalIpAddress}); UpgradeGuid={upgradeSessionGuid}");
                            Logger.Log(LogLevels.Error,
                                string.Format("ExecuteSendFirmwareUpgradeOperation: {0}",
                                $"ERROR => CHUNK #{chunkIndex} OK ({device.OriginalIpAddress}); UpgradeGuid={upgradeSessionGuid} - errmsg: {invalidReason}"));

                            // Turns the reason reported by the connection into the error type
                            // stored on the step, with the default failure for unknown reasons.
                            if (invalidReason == FirmwareUpgradeConstants.Error_TimeoutError)
                            {
                                op.SetFailed(OperationErrorType.FirmwareUploadTimeout);
                            }
                            else if (invalidReason == FirmwareUpgradeConstants.Error_CommunicationError)
                            {
                                op.SetFailed(OperationErrorType.FirmwareUploadCommErr);
                            }
                            else if (invalidReason == FirmwareUpgradeConstants.Error_CameraNotAuthorized)
                            {
                                op.SetFailed(OperationErrorType.FirmwareUploadAuthErr);
                            }
                            else if (invalidReason == FirmwareUpgradeConstants.Error_InvalidFile)
                            {
                                op.SetFailed(OperationErrorType.FirmwareFileNotValid);
                            }
                            else
                            {
                                op.SetFailed();
                            }

                            return;
                        }
                        else
                        {
                            WriteToOutputWindow(
                                "ExecuteSendFirmwareUpgradeOperation",
                                $"CHUNK #{chunkIndex} OK ({device.OriginalIpAddress}); UpgradeGuid={upgradeSessionGuid}");
                        }
                    }

                    chunkIndex++;
                }

                // FirmwareSent frees this device's upload slot and lets
                // CheckBaseOperationsCompleted finish the step once IsVersionChanged is false.
                device.SetStatus(DeviceStatus.FirmwareSent);
            }, token);
        }

        /// <summary>
        /// Reads the size and the chunks of a firmware file; shows an alert when the file cannot be read.
        /// </summary>
        private bool TryReadFirmwareFile(string path, int maxChunkSize, out long size, out List<byte[]> chunks)
        {
            // Returns false after showing an alert on the main window; it runs in the worker task,
            // so the alert is posted to the UI thread.
            string reason;
            // The size is read first. If that fails, chunks is set to null and the file is not
            // split.
            if (!Utils.GetFileSize(path, out size, out reason))
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() => PopupHelper.ShowAlertDialog(Strings.Error, reason, Application.Current.MainWindow)));
                chunks = null;
                return false;
            }

            if (!Utils.TryReadFirmwareFile(path, maxChunkSize, out chunks, out reason))
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() => PopupHelper.ShowAlertDialog(Strings.Error, reason, Application.Current.MainWindow)));
                return false;
            }

            return true;
        }

        #endregion
        /// <summary>
        /// Takes effect at the next eligibility check; uploads already running are not affected.
        /// </summary>
        public void SetUpgradeMaximumTaskNumber(int upgradeMaximumTaskNumber)
        {
            _maximumNumberOfConcurrentFwUpgrades = upgradeMaximumTaskNumber;
        }

        /// <summary>
        /// Counts firmware steps that are NotStarted, Queued or running, so any upgrade not yet
        /// settled makes this true.
        /// </summary>
        public bool HasPendingUpgrade()
        {
           return _operations.Any(op => op.Operations.Any(o => o.Type == OperationType.FirmwareUpgrade && !o.IsCompleted() && !o.isFinishedWithErrors() && !o.IsStopped()));
        }

        /// <summary>
        /// If the timer is already running, the new job waits for the next 2000 ms tick; otherwise
        /// the timer restarts at zero interval to handle it at once.
        /// </summary>
        public void AddOperation(SaveOperation operation)
        {
            _operations.Add(operation);
            if(!_timer.IsEnabled)
            {
                _timer.Interval=TimeSpanZero;
                WriteToOutputWindow("AddOperation", "Start timer");
                _timer.Start();
            }
        }

        /// <summary>
        /// Each matching job stops its unfinished steps and cancels its token. The job list itself
        /// is changed only on timer ticks.
        /// </summary>
        public void AbortOperations(IEnumerable<Device> devices)
        {
            foreach (var op in _operations.Where(op => devices.Contains(op.Device)))
            {
                op.Abort();
            }
        }

        /// <summary>
        /// Adds "OperationsManager" as the class name in every log line this class writes.
        /// </summary>
        private static void WriteToOutputWindow(string methodName, string message)
        {
            Utils.WriteToOutputWindow("OperationsManager", methodName, message);
        }


        #endregion internal logic
    }
}
