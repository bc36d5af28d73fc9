namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// Revocation checking for WinVerifyTrust: none, or the whole chain.
    /// </summary>
    internal enum WinTrustDataRevocationChecks : uint
    {
        None = 0x00000000,
        WholeChain = 0x00000001
    }
}
