/*
 * Tests the parser through its public calls: the checks AddSwitch makes on a declaration, parsing
 * of switches and values, lookups by id with kind checks, and the layout of the help text. Each
 * test builds a fresh parser with one switch (verbose, aliases v and verbose) and one value
 * (output, aliases o and output), so no parse result carries over between tests. Help output is
 * captured by redirecting Console.Out for a while. For that reason the class belongs to the
 * Console collection, which stops xUnit from running it in parallel with other tests that redirect
 * the console.
 */
using System;
using System.IO;
using CommonUtils.OsCommandLine;
using Xunit;

namespace CommonUtils.Tests
{
    [Collection("Console")]
    public class CommandLineParserTests
    {
        /// <summary>
        /// Asserting that both declarations succeed means a later failure points at the call under
        /// test rather than at the setup.
        /// </summary>
        private static CommandLineParser CreateParser()
        {
            CommandLineParser parser = new CommandLineParser();
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.AddSwitch("verbose", "v|verbose", "Verbose output"));
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.AddValue("output", "o|output", "Output file"));
            return parser;
        }

        /// <summary>
        /// The rows declare quiet against the fixture as follows: an empty id, an id verbose
        /// already owns, an alias verbose already owns, and then alias lists that must fail to
        /// parse: an empty list, one with a space, one with a leading dash, and one using a
        /// separator other than the pipe.
        /// </summary>
        [Theory]
        [InlineData("", "q", CommandLineParserReturnCode.ID_EMPTY)]
        [InlineData("verbose", "q", CommandLineParserReturnCode.ID_ALREADY_EXIST)]
        [InlineData("quiet", "q|verbose", CommandLineParserReturnCode.PARAM_ALREADY_EXIST)]
        [InlineData("quiet", "", CommandLineParserReturnCode.ERROR_PARSING)]
        [InlineData("quiet", "q|no quiet", CommandLineParserReturnCode.ERROR_PARSING)]
        [InlineData("quiet", "-q", CommandLineParserReturnCode.ERROR_PARSING)]
        [InlineData("quiet", "q/x", CommandLineParserReturnCode.ERROR_PARSING)]
        public void AddSwitch_RejectsBadDeclarations(string id, string parameters, CommandLineParserReturnCode expected)
        {
            Assert.Equal(expected, CreateParser().AddSwitch(id, parameters, "Quiet"));
        }

        [Fact]
        public void Parse_SetsSwitchAndValue()
        {
            CommandLineParser parser = CreateParser();

            // The parser accepts both prefixes here, a slash before the long alias and a dash
            // before the short one, and the value comes from the argument that follows.
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.Parse(new[] { "/verbose", "-o", "file.txt" }));

            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.IsSwitchSet("verbose", out bool switchSet));
            Assert.True(switchSet);
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.IsValueSet("output", out bool valueSet));
            Assert.True(valueSet);
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.GetValue("output", out string value));
            Assert.Equal("file.txt", value);
        }

        [Fact]
        public void Parse_LeavesUnnamedOptionsUnset()
        {
            CommandLineParser parser = CreateParser();

            // Only the switch is given, so after a successful parse the value must still be unset.
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.Parse(new[] { "-v" }));

            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.IsSwitchSet("verbose", out bool switchSet));
            Assert.True(switchSet);
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.IsValueSet("output", out bool valueSet));
            Assert.False(valueSet);
        }

        /// <summary>
        /// The rows are, in order: an undeclared alias, a value option with nothing after it, a
        /// value option followed by another option, a value option followed by an empty string, and
        /// a bare word with no prefix. The expected code comes first because args is a params array
        /// and must be the last parameter.
        /// </summary>
        [Theory]
        [InlineData(CommandLineParserReturnCode.PARAM_NOT_SET, "-x")]
        [InlineData(CommandLineParserReturnCode.ERROR_PARSING, "-o")]
        [InlineData(CommandLineParserReturnCode.ERROR_PARSING, "-o", "-v")]
        [InlineData(CommandLineParserReturnCode.ERROR_PARSING, "-o", "")]
        [InlineData(CommandLineParserReturnCode.PARAM_INVALID, "verbose")]
        public void Parse_RejectsBadCommandLines(CommandLineParserReturnCode expected, params string[] args)
        {
            Assert.Equal(expected, CreateParser().Parse(args));
        }

        [Fact]
        public void GetValue_FailsForMissingWrongTypeAndUnknownIds()
        {
            CommandLineParser parser = CreateParser();
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.Parse(new[] { "-v" }));

            // After parsing only -v, asking for the unset value, for a switch id and for an
            // undeclared id each gives a different code.
            Assert.Equal(CommandLineParserReturnCode.PARAM_NOT_SET, parser.GetValue("output", out _));
            Assert.Equal(CommandLineParserReturnCode.PARAM_WRONG_TYPE, parser.GetValue("verbose", out _));
            Assert.Equal(CommandLineParserReturnCode.ID_NOT_EXIST, parser.GetValue("unknown", out _));
        }

        [Fact]
        public void GetDetails_ReturnsOptionAsDeclared()
        {
            CommandLineParser parser = CreateParser();

            // Details are returned as the base type, but the runtime type shows the option's kind.
            // The alias list holds the pipe-separated declaration split in order.
            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.GetSwitchDetails("verbose", out CommandLineParameter commandLineSwitch));
            Assert.IsType<CommandLineSwitch>(commandLineSwitch);
            Assert.Equal(new[] { "v", "verbose" }, commandLineSwitch.Parameters);
            Assert.Equal("Verbose output", commandLineSwitch.Description);

            Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.GetValueDetails("output", out CommandLineParameter commandLineValue));
            Assert.Equal(new[] { "o", "output" }, commandLineValue.Parameters);

            // Each details call checks the option's kind, so asking for switch details on a value
            // id fails, and the same holds the other way round.
            Assert.Equal(CommandLineParserReturnCode.PARAM_WRONG_TYPE, parser.GetSwitchDetails("output", out _));
            Assert.Equal(CommandLineParserReturnCode.PARAM_WRONG_TYPE, parser.GetValueDetails("verbose", out _));
            Assert.Equal(CommandLineParserReturnCode.ID_NOT_EXIST, parser.GetSwitchDetails("unknown", out _));
        }

        [Fact]
        public void Help_PrintsProgramAndOptions()
        {
            CommandLineParser parser = CreateParser();
            // Before InitCommandLineParser is called, Help returns EMPTY instead of succeeding.
            Assert.Equal(CommandLineParserReturnCode.EMPTY, parser.Help());

            parser.InitCommandLineParser("Tool", "Does things", "1.2.3");
            // Console.Out is restored in finally so that a failing assert cannot leave later tests
            // writing into this buffer.
            TextWriter originalOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(CommandLineParserReturnCode.SUCCESS, parser.Help());
            }
            finally
            {
                Console.SetOut(originalOut);
            }

            string text = output.ToString();
            Assert.Contains("Tool 1.2.3", text);
            Assert.Contains("Does things", text);
            // Aliases are listed with dash prefixes joined by commas, and value options also get a
            // <value> marker.
            Assert.Contains("-v,-verbose", text);
            Assert.Contains("Verbose output", text);
            Assert.Contains("-o,-output <value>", text);
            Assert.Contains("Output file", text);

            // The output may contain no NUL characters, and both descriptions must start at the
            // same column. For example, if the verbose description begins at index 30 of its line,
            // the output description must begin at index 30 too. Splitting on \n is enough even
            // with \r\n endings, because a trailing \r does not move an index measured from the
            // start of the line.
            Assert.DoesNotContain('\0', text);
            string[] lines = text.Split('\n');
            int column = Array.Find(lines, line => line.Contains("-v,-verbose")).IndexOf("Verbose output");
            Assert.Equal(column, Array.Find(lines, line => line.Contains("-o,-output")).IndexOf("Output file"));
        }
    }
}
