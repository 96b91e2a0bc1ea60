namespace CommonUtils.OsSystem
{
    internal enum WinTrustDataUIContext : uint
    {
        /// <summary>
        /// Execute is zero, so a zero-initialised field selects it.
        /// </summary>
        Execute = 0,
        /// <summary>
        /// Display the dialog box for authenticating and installing software. This is the default.
        /// </summary>
        Install = 1
    }
}
