namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// Return codes of WinVerifyTrust. Success is 0, and the failures are HRESULT values of
    /// 0x80000000 and above, which is why the enum is based on uint rather than int.
    /// </summary>
    internal enum WinVerifyTrustResult : uint
    {
        Success = 0,
        ProviderUnknown = 0x800b0001,
        ActionUnknown = 0x800b0002,
        SubjectFormUnknown = 0x800b0003,
        SubjectNotTrusted = 0x800b0004,
        FileNotSigned = 0x800B0100,
        SubjectExplicitlyDistrusted = 0x800b0111,
        SignatureOrFileCorrupt = 0x80096010,
        SubjectCertExpired = 0x800B0101,
        SubjectCertificateRevoked = 0x800b010c,
        UntrustedRoot = 0x800B0109
    }
}
