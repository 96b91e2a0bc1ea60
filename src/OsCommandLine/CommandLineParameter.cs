namespace CommonUtils.OsCommandLine
{
    /// <summary>
    /// Parameters holds the accepted names, so "v|verbose" gives { "v", "verbose" }.
    /// </summary>
    public class CommandLineParameter
    {
        public string Id { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public bool IsSet { get; set; }

        /// <summary>
        /// Parameters of the option (a field, since the parser fills it as an out argument)
        /// </summary>
        public string[] Parameters = new string[0];
    }
}
