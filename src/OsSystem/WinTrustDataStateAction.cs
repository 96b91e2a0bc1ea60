namespace CommonUtils.OsSystem
{
    /// <summary>
    /// Values for the WINTRUST_DATA state action field. Verify and Close go in pairs on the same
    /// structure, while Ignore checks without keeping state between calls.
    /// </summary>
    internal enum WinTrustDataStateAction : uint
    {
        /// <summary>
        /// This action is used for a default policy verification.
        /// </summary>
        Ignore = 0x00000000,
        /// <summary>
        /// Verify action.
        /// </summary>
        Verify = 0x00000001,
        /// <summary>
        /// Close action. This is used after a verify and action and is required to free some memory allocated during the StateAction_Verify action
        /// </summary>
        Close = 0x00000002,
        /// <summary>
        /// Automatically load certificate cache. The user interface is not displayed. <br />
        /// Intended for use by the operating system.
        /// </summary>
        AutoCache = 0x00000003,
        /// <summary>
        /// Automatically flush the certificate cache. The user interface is not displayed. <br />
        /// Intended for use by the operating system.
        /// </summary>
        AutoCacheFlush = 0x00000004
    }
}
