using System;

namespace CommonUtils.OsSystem
{
    /// <summary>
    /// Values for WINTRUST_DATA dwProvFlags, each a single bit combined with bitwise OR. They are
    /// passed to native code, so the numbers must match the Windows API exactly.
    /// </summary>
    [Flags]
    internal enum WinTrustDataProvFlags : uint
    {
        /// <summary>
        /// Use IE4 trust flag.
        /// </summary>
        UseIe4TrustFlag = 0x00000001,
        NoIe4ChainFlag = 0x00000002,
        NoPolicyUsageFlag = 0x00000004,
        /// <summary>
        /// Do not check for certificate revocation.
        /// </summary>
        RevocationCheckNone = 0x00000010,
        /// <summary>
        /// Check certificate revocation for the end certificate only.
        /// </summary>
        RevocationCheckEndCert = 0x00000020,
        /// <summary>
        /// Check certificate revocation for the entire certificate chain.
        /// </summary>
        RevocationCheckChain = 0x00000040,
        /// <summary>
        /// Checks revocation along the chain but skips the root certificate.
        /// </summary>
        RevocationCheckChainExcludeRoot = 0x00000080,
        /// <summary>
        /// Verify the SAFER data and specify SAFER usage.
        /// </summary>
        SaferFlag = 0x00000100,
        /// <summary>
        /// Verifies only the hash.
        /// </summary>
        HashOnlyFlag = 0x00000200,
        UseDefaultOsverCheck = 0x00000400,
        /// <summary>
        /// Verify the certificates against the lifetime of the signing time.
        /// </summary>
        LifetimeSigningFlag = 0x00000800,
        /// <summary>
        /// Takes revocation data from the local cache only, without network retrieval.
        /// </summary>
        CacheOnlyUrlRetrieval = 0x00001000,
        /// <summary>
        /// Disable MD2 and/or MD4 digests.
        /// </summary>
        DisableMD2andMD4 = 0x00002000
    }
}
