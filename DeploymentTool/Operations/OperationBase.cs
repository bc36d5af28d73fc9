using System;
using DeploymentTool.Localization;
using DeploymentTool.Utilities;

namespace DeploymentTool.Operations
{
    /// <summary>
    /// Abstract operation class for represent from base to complex operation with device
    /// </summary>
    public abstract class OperationBase
    {
        /// <summary>
        /// Set by Start and used as the reference point for CheckTimeout.
        /// </summary>
        DateTime _timestamp;
        OperationBaseStatus _status;
        bool _isStopped;

        /// <summary>
        /// Base type
        /// </summary>
        public OperationType Type { get; private set; }

        /// <summary>
        /// Connection to device
        /// </summary>
        public Connection.IConnection Connection { get; }

        /// <summary>
        /// Device UId
        /// </summary>
        public string DeviceId
        {
            get
            {
                // Null when the operation was created without a device.
                return this.Device?.ToString();
            }
        }

        /// <summary>
        /// camera or DVR device
        /// </summary>
        public Device Device { get; }

        /// <summary>
        /// Status
        /// </summary>
        public OperationBaseStatus Status
        {
            get
            {
                return _status;
            }
            set
            {                
                this._status = value;
                // Every status change is written to the output window.
                Utils.WriteToOutputWindow(nameof(OperationBase), "Status_set", string.Format("Set status {0}", this._status));
            }
        }

        /// <summary>
        /// Temporary error details (transaction error) 
        /// To save error TYPE for last T, because error Type can be modified from inside Operation until it is stopped
        /// </summary>
        public OperationErrorType ErrorType { get; set; }

        /// <summary>
        ///  To save error from the LAST T, because error Type can be modified from inside Operation until it is stopped
        /// </summary>
        public OperationErrorType StopError { get; set; }

        /// <summary>
        /// To save generic error description 
        /// </summary>
        public string ErrorDesc { get; set; }

        /// <summary>
        /// Timeout abstract property to define timeout for operation.
        /// </summary>
        public abstract TimeSpan Timeout { get; }

        /// <summary>
        /// Priority abstract proprty to execute operations in optimal workflow.
        /// Bigger value has higher priority
        /// </summary>
        public abstract int Priority { get; }

        public bool IsStopped()
        {
            return _isStopped;
        }

        /// <summary>
        /// Stop operation
        /// </summary>
        public void Stop()
        {
            this._isStopped = true;            
        }

        /// <summary>
        /// Stop operation with specified error type
        /// </summary>
        /// <param name="error">Error type</param>
        public void Stop(OperationErrorType error)
        {
            this._isStopped = true;
            this.StopError = error;
        }


        /// <summary>
        /// Ctor
        /// </summary>        
        /// <param name="connection"></param>
        /// <param name="type"></param>
        public OperationBase(Connection.IConnection connection, OperationType type)
        {
            // This constructor leaves Device null, which makes DeviceId null too.
            this.ErrorType = OperationErrorType.None;
            this.StopError = OperationErrorType.None;
            this.Connection = connection;            
            this.Type = type;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="device"></param>
        /// <param name="connection"></param>
        /// <param name="type"></param>
        public OperationBase(Connection.IConnection connection, OperationType type, Device device)
        {
            this.Device = device;            
            this.ErrorType = OperationErrorType.None;
            this.StopError = OperationErrorType.None;
            this.Connection = connection;
            this.Type = type;
        }

        /// <summary>
        /// Start operation
        /// </summary>
        public void Start()
        {
            // The timeout clock is reset on every Start, so restarting an operation gives it a
            // full timeout again.
            this._timestamp = DateTime.Now;
            Utils.WriteToOutputWindow(nameof(OperationBase), nameof(Start), string.Format("Operation started for device {0}", this.DeviceId));
            this.Status = OperationBaseStatus.Started;
            // Clears the error from a previous run so it is not shown again after a restart.
            this.ErrorType = OperationErrorType.None;
        }

        /// <summary>
        /// Check is operation has exceed timeout
        /// </summary>
        public void CheckTimeout()
        {
            // Only running operations can time out, so queued or finished ones never change state
            // here.
            if (this.Status == OperationBaseStatus.Started)
            {
                // For example, with a 10-minute timeout an operation started at 12:00 is marked
                // Timeout by the first check after 12:10.
                if ((DateTime.Now - this._timestamp) > this.Timeout)
                {
                    Utils.WriteToOutputWindow(nameof(OperationBase), nameof(CheckTimeout), string.Format("Timeout elapsed for device {0}", this.DeviceId));
                    this.Status = OperationBaseStatus.Timeout;
                    this.ErrorType = OperationErrorType.Timeout;
                }
            }
            else
            {
                Utils.WriteToOutputWindow(nameof(OperationBase), nameof(CheckTimeout), string.Format("Checking Timeout skipped because Status is {0}", this.Status));
            }
        }

        public bool isFinishedWithErrors()
        {
            // Timeout is counted as an error even though it is a separate status from Failed.
            return Status == OperationBaseStatus.Failed || Status == OperationBaseStatus.Timeout;
        }
        #region Status helpers

        public bool IsRunning()
        {
            return this.Status == OperationBaseStatus.Started;
        }
        
        public bool IsQueued()
        {
            return this.Status == OperationBaseStatus.Queued;
        }
        
        public bool IsCompleted()
        {
            return this.Status == OperationBaseStatus.Completed;
        }

        internal void SetCompleted()
        {            
            this.Status = OperationBaseStatus.Completed;
            // Clears any error set earlier so that a completed operation reports none.
            this.ErrorType = OperationErrorType.None;
        }

        internal void SetFailed()
        {
            // With no type given, the failure is reported as GenericError, which falls back to the
            // type-specific text.
            this.SetFailed(OperationErrorType.GenericError);            
        }

        internal void SetFailed(OperationErrorType errorType)
        {
            this.Status = OperationBaseStatus.Failed;
            this.ErrorType = errorType;            
        }

        #endregion


        #region Error description helpers

        /// <summary>
        /// Return error description from text of error type
        /// </summary>
        /// <param name="ErrorType"></param>
        /// <param name="ErrorDesc"></param>
        /// <param name="operationType"></param>
        /// <returns></returns>
        public static string GetErrorDescription(OperationErrorType ErrorType, string ErrorDesc = null, OperationType operationType = OperationType.None)
        {
            switch (ErrorType)
            {
                case OperationErrorType.Timeout:
                    {
                        return Strings.Operation_Error_Timeout;
                    }
                case OperationErrorType.FirmwareFileNotValid:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_IncompatibleFirmware;
                    }
                case OperationErrorType.FirmwareUploadStopped:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_UploadStopped;
                    }               
                case OperationErrorType.GenericError:
                    {
                        // A custom description takes precedence; when it is null or empty, the
                        // text for the operation type is used instead.
                        return !string.IsNullOrEmpty(ErrorDesc) ? ErrorDesc
                            : GetGenericErrorDescriptionByType(operationType);
                    }                
                default:
                    {
                        // Returns an empty string, never null, for None and for any error type not
                        // listed, including the firmware upload errors that only the instance
                        // version covers.
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Return error description from text of error type
        /// </summary>
        /// <returns></returns>
        internal string GetErrorDescription()
        {
            // The instance version also handles the firmware upload timeout, communication and
            // authentication errors, which the static version does not.
            switch (ErrorType)
            {
                case OperationErrorType.Timeout:
                    {
                        return Strings.Operation_Error_Timeout;
                    }
                case OperationErrorType.FirmwareFileNotValid:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_IncompatibleFirmware;
                    }
                case OperationErrorType.FirmwareUploadStopped:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_UploadStopped;
                    }
                case OperationErrorType.FirmwareUploadTimeout:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_UploadTimeout;
                    }
                case OperationErrorType.FirmwareUploadCommErr:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_CommErr;
                    }
                case OperationErrorType.FirmwareUploadAuthErr:
                    {
                        return Strings.Operation_Error_FirmwareUpgrade_AuthenticationError;
                    }                
                case OperationErrorType.GenericError:
                    {
                        return  !string.IsNullOrEmpty(this.ErrorDesc) ? this.ErrorDesc
                            : this.GetGenericErrorDescriptionByType();
                    }                
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Returns generic error description by operation type 
        /// </summary>
        /// <returns></returns>
        private string GetGenericErrorDescriptionByType()
        {
            // This passes the instance's ErrorType to the static method, which with GenericError
            // and an empty ErrorDesc ends up calling GetGenericErrorDescriptionByType(Type).
            return GetErrorDescription(
                this.ErrorType,
                this.ErrorDesc,
                this.Type);
        }

        /// <summary>
        /// Gets description by operation type
        /// </summary>
        /// <returns></returns>
        internal string GetDescription()
        {
            // Gives the display name of the operation, and an empty string for types not listed.
            switch (this.Type)
            {
                case OperationType.SendNetworkConfiguration:
                    {
                        return Strings.Operation_CfgUpdate;
                    }
                case OperationType.FirmwareUpgrade:
                    {
                        return Strings.Operation_FirmwareUpgrade;
                    }
                case OperationType.AddToDvr:
                    {
                        return Strings.Operation_DVRAdd;
                    }                
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Returns generic error description by operation type 
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static  string GetGenericErrorDescriptionByType(OperationType Type)
        {
            // Operation types not listed give an empty string.
            switch (Type)
            {
                case OperationType.SendNetworkConfiguration:
                    return Strings.Operation_Error_NetworkConfiguration_Generic;
                case OperationType.FirmwareUpgrade:
                    return Strings.Operation_Error_FirmwareUpgrade_Generic;
                case OperationType.AddToDvr:
                    return Strings.Operation_Error_AddToDvr_Generic;                
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        #endregion
    }
}
