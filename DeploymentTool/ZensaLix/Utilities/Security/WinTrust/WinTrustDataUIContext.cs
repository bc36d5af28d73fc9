namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// Tells WinVerifyTrust whether the file is being run or installed.
    /// </summary>
    internal enum WinTrustDataUIContext : uint
    {
        Execute = 0,
        Install = 1
    }
}
