namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// State action for WinVerifyTrust. A Verify call is paired with a later Close to release the
    /// kept state.
    /// </summary>
    internal enum WinTrustDataStateAction : uint
    {
        Ignore = 0x00000000,
        Verify = 0x00000001,
        Close = 0x00000002,
        AutoCache = 0x00000003,
        AutoCacheFlush = 0x00000004
    }
}
