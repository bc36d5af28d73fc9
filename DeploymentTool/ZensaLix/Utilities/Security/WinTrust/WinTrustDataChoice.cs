namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// Kind of object WinVerifyTrust checks. Numbering starts at File = 1.
    /// </summary>
    internal enum WinTrustDataChoice : uint
    {
        File = 1,
        Catalog,
        Blob,
        Signer,
        Certificate
    }
}
