namespace CommonUtils.OsSystem
{
    /// <summary>
    /// Values start at 1, so zero is not a valid UI choice. The numbers are fixed by the
    /// WINTRUST_DATA field.
    /// </summary>
    internal enum WinTrustDataUIChoice : uint
    {
        /// <summary>
        /// Display all UI.
        /// </summary>
        All = 1,
        /// <summary>
        /// Do not display any UI; this is the default.
        /// </summary>
        None = 2,
        /// <summary>
        /// Display only the UI for cases where WinVerifyTrust is unable to verify a file.
        /// </summary>
        NoBad = 3,
        /// <summary>
        /// Display only the UI for cases where WinVerifyTrust is successful in verifying a file.
        /// </summary>
        NoGood = 4
    }
}
