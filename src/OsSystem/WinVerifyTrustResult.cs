namespace CommonUtils.OsSystem
{
    /// <summary>
    /// HRESULT values returned by WinVerifyTrust. The type is uint because the failure codes set
    /// the high bit: 0x800B0100 exceeds int.MaxValue, which is 0x7FFFFFFF. A result received as int
    /// must be cast unchecked to uint before comparing. A code not listed here still casts to this
    /// enum, only without a name, so treat anything other than Success as a failure.
    /// </summary>
    public enum WinVerifyTrustResult : uint
    {
        /// <summary>
        /// Signature is Valid
        /// </summary>
        Success = 0,
        /// <summary>
        /// Unknown Provider.
        /// </summary>
        ProviderUnknown = 0x800B0001,
        /// <summary>
        /// Unknown Action
        /// </summary>
        ActionUnknown = 0x800B0002,
        /// <summary>
        /// Unknown Subject Type
        /// </summary>
        SubjectFormUnknown = 0x800b0003,
        /// <summary>
        /// Subject Trust is not Granted.
        /// This value is returned by the Authenticode Policy Provider in the pgPolicySpecific member of the WinVerifyTrust function's WINTRUST_DATA structure to indicate an unspecified error in the certificate used for signing.
        /// </summary>
        SubjectNotTrusted = 0x800B0004,
        /// <summary>
        /// The file is not signed.
        /// </summary>
        FileNotSigned = 0x800B0100,
        /// <summary>
        /// Subject Publisher is not trusted. This value is returned by the Authenticode Policy Provider in the pgPolicySpecific member of the WinVerifyTrust function's WINTRUST_DATA structure to indicate a failed verification at the end certificate due to the publisher not being trusted through a certificate path of trust relationships. Cross-certification is not possible because the end certificate does not have the cert sign bit set in its EKU flags.
        /// </summary>
        SubjectExplicitlyDistrusted = 0x800B0111,
        /// <summary>
        /// The signature or the file was corrupted. <br />
        /// This value is returned by the Authenticode Policy Provider in the pgPolicySpecific member of the WinVerifyTrust function's WINTRUST_DATA structure
        /// to indicate that the signature on the file could not be verified because either the signature or the file were corrupted.
        /// </summary>
        SignatureOrFileCorrupt = 0x80096010,
        /// <summary>
        /// Signing certificate is out of date. <br />
        /// This value is returned by the Authenticode Policy Provider in the pgPolicySpecific member of the WinVerifyTrust function's WINTRUST_DATA structure
        /// to indicate that the issuer certificate's validity period has expired and that the policy has been configured to not allow expired certificates.
        /// </summary>
        SubjectCertExpired = 0x800B0101,
        /// <summary>
        /// The certificate has been revoked. This value is returned by the Authenticode Policy Provider in the pgPolicySpecific member
        /// of the WinVerifyTrust function's WINTRUST_DATA structure to indicate that the issuer certificate has been revoked by its CA.
        /// </summary>
        SubjectCertificateRevoked = 0x800B010C,
        /// <summary>
        /// A certification chain processed correctly but terminated in a root certificate that is not trusted by the trust provider.
        /// </summary>
        UntrustedRoot = 0x800B0109
    }
}
