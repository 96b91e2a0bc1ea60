namespace CommonUtils.OsSystem
{
    /// <summary>
    /// Values for the WINTRUST_DATA revocation field. Only these two are defined.
    /// </summary>
    internal enum WinTrustDataRevocationChecks : uint
    {
        /// <summary>
        /// Do not check for certificate revocation.
        /// </summary>
        None = 0x00000000,
        /// <summary>
        /// Check certificate revocation for the entire certificate chain.
        /// </summary>
        WholeChain = 0x00000001
    }
}
