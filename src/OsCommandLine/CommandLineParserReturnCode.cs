/*
 * Result codes for the command-line parser, with SUCCESS as zero and the rest numbered upward in
 * order.
 */
namespace CommonUtils.OsCommandLine
{
    public enum CommandLineParserReturnCode
    {
        SUCCESS = 0,
        ERROR,

        PARAM_ALREADY_EXIST,
        PARAM_NOT_SET,
        PARAM_WRONG_TYPE,
        PARAM_INVALID,

        ID_ALREADY_EXIST,
        ID_EMPTY,
        ID_NOT_EXIST,
        ERROR_PARSING,
        EMPTY
    }
}
