namespace ZensaLix.Utilities.Security.WinTrust
{
    /// <summary>
    /// How much UI WinVerifyTrust may show. Values start at 1.
    /// </summary>
    internal enum WinTrustDataUIChoice : uint
    {
        All = 1,
        None = 2,
        NoBad = 3,
        NoGood = 4
    }
}
