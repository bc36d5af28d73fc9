/*
 * Status, error kind and type of device operations. In OperationErrorType, Timeout is 0, so
 * default(OperationErrorType) is Timeout rather than None.
 */
namespace DeploymentTool.Operations
{
    public enum OperationBaseStatus
    {
        NotStarted,
        Started,
        Completed,
        Timeout,
        Failed,
        Queued
    }

    public enum OperationErrorType
    {
        Timeout,
        FirmwareFileNotValid,
        GenericError,
        None,
        FirmwareUploadStopped,
        FirmwareUploadTimeout,
        FirmwareUploadCommErr,
        FirmwareUploadAuthErr
    }

    public enum OperationType
    {
        None,
        SendNetworkConfiguration,
        FirmwareUpgrade,
        AddToDvr
    }
}
