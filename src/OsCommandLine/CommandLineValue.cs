/*
 * An option that also holds a text value, which starts out as an empty string.
 */
namespace CommonUtils.OsCommandLine
{
    public class CommandLineValue : CommandLineParameter
    {
        public string Value { get; set; } = string.Empty;
    }
}
