/*
 * Shows the order in which the parser is used: set the program info, declare each option by id
 * with a pipe-separated alias list, parse the arguments, then query the results by id. A failed
 * parse prints help and exits with 1. A help switch prints help and exits with 0. Otherwise the
 * program reports the verbose flag and the output value.
 */
using System;
using CommonUtils.OsCommandLine;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            CommandLineParser parser = new CommandLineParser();
            parser.InitCommandLineParser("Example", "Shows how CommonUtils parses a command line", "1.0.0");
            parser.AddSwitch("help", "h|help", "Show help");
            parser.AddSwitch("verbose", "v|verbose", "Verbose output");
            parser.AddValue("output", "o|output", "Output file");

            // Any result other than SUCCESS counts as a failure, so an unknown option or a value
            // with nothing after it ends here with exit code 1.
            if (parser.Parse(args) != CommandLineParserReturnCode.SUCCESS)
            {
                parser.Help();
                return 1;
            }

            parser.IsSwitchSet("help", out bool help);
            if (help)
            {
                parser.Help();
                return 0;
            }

            parser.IsSwitchSet("verbose", out bool verbose);
            Console.WriteLine($"verbose: {verbose}");

            // GetValue is only called once the value is known to be set, so an unset output prints
            // nothing.
            parser.IsValueSet("output", out bool outputSet);
            if (outputSet && parser.GetValue("output", out string output) == CommandLineParserReturnCode.SUCCESS)
            {
                Console.WriteLine($"output: {output}");
            }

            return 0;
        }
    }
}
