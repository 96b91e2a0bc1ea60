/*
 * Registers command-line options under unique ids, parses an argument array against them, and
 * answers queries about what was given. There are two kinds of option: a switch is a bare flag,
 * and a value is a flag followed by one argument. Each option has one or more '|'-separated alias
 * names. All state lives in one dictionary keyed by id: AddSwitch and AddValue fill it through
 * AddSwitchValue, Parse marks entries as set and stores their arguments, and IsSwitchSet,
 * IsValueSet and GetValue read the results back. So options must be registered before Parse and
 * queried after it, while Help prints the registrations using the name, description and version
 * set through InitCommandLineParser. Failures are logged and returned as
 * CommandLineParserReturnCode values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonUtils.OsDebugLog;

namespace CommonUtils.OsCommandLine
{
    public class CommandLineParser : ICommandLineParser
    {
        #region Constants
        /// <summary>
        /// ParseParameters combines these with '-' and '/' to reject alias names. Leading and
        /// trailing whitespace is trimmed first, so only whitespace inside an alias, such as "my
        /// flag", causes rejection.
        /// </summary>
        private const string WHITESPACE_CHARACTERS = " \t\n\r\f\v";
        /// <summary>
        /// Used for representing the switches and values in the help function output
        /// </summary>
        private const int PARAMS_PLACEHOLDER_SIZE = 30;
        /// <summary>
        /// Minumal size of argument (used to verify that argument is not smaller than this)
        /// </summary>
        private const int MIN_ARGUMENT_SIZE = 2;
        #endregion

        /// <summary>
        /// These can be set directly or through InitCommandLineParser; Help returns EMPTY while any
        /// of the three is still empty.
        /// </summary>
        public string ProgramName { get; set; } = string.Empty;
        public string ProgramDescription { get; set; } = string.Empty;
        public string ProgramVersion { get; set; } = string.Empty;

        /// <summary>
        /// Maps each id to its registered CommandLineSwitch or CommandLineValue object. Parse
        /// changes IsSet and Value on these stored objects in place, so this dictionary is the only
        /// record of parse results, and Help lists entries in its enumeration order.
        /// </summary>
        private Dictionary<string, CommandLineParameter> m_switchesValues;

        public CommandLineParser()
        {
            m_switchesValues = new Dictionary<string, CommandLineParameter>();
        }

        /// <summary>
        /// Linear scan over every registered entry for one whose alias array contains the name
        /// exactly, using case-sensitive string equality. It returns the first match.
        /// AddSwitchValue keeps aliases unique across entries, so at most one can match. Not
        /// finding a match returns PARAM_NOT_SET without logging, and callers decide whether that
        /// is an error.
        /// </summary>
        private CommandLineParserReturnCode FindCommandLineParameter(string parameter, out CommandLineParameter? commandLineParameter)
        {
            commandLineParameter = null;
            foreach (KeyValuePair<string, CommandLineParameter> commandLineParameterObject in m_switchesValues)
            {
                if (commandLineParameterObject.Value.Parameters.Contains(parameter))
                {
                    commandLineParameter = commandLineParameterObject.Value;
                    return CommandLineParserReturnCode.SUCCESS;
                }
            }

            return CommandLineParserReturnCode.PARAM_NOT_SET;
        }

        /// <summary>
        /// Splits on '|' and trims each piece, e.g. " v | verbose" gives ["v", "verbose"]. Split
        /// always yields at least one element, so the effective early check is an empty first
        /// element, as for "" or "|v".
        /// </summary>
        private CommandLineParserReturnCode ParseParameters(string parametersStr,  out string[] parameters)
        {
            parameters = parametersStr.Split('|');

            int size = parameters.Length;

            if (size == 0 || parameters[0] == string.Empty)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to get parameters from \"{parametersStr}\"");
                return CommandLineParserReturnCode.ERROR_PARSING;
            }

            for (int i = 0; i < size; i++)
            {
                // Trim leading and trailing whitespace from parameter
                parameters[i] = parameters[i].Trim();

                // '-' and '/' are rejected anywhere in an alias, so "dry-run" or "a/b" fail here
                // just like "my flag". The log text mentions only spaces in every case.
                string invalidCharacters = WHITESPACE_CHARACTERS + "-/";

                if (parameters[i].IndexOfAny(invalidCharacters.ToCharArray()) >= 0)
                {
                    Logger.Instance.Log(LogLevel.Error, $"parameter \"{parameters[i]}\" contains space");
                    return CommandLineParserReturnCode.ERROR_PARSING;
                }
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Checks run in a fixed order: empty id (ID_EMPTY), duplicate id (ID_ALREADY_EXIST), alias
        /// parsing, then alias collision with already-registered entries (PARAM_ALREADY_EXIST). The
        /// dictionary is changed only after all of them pass, so a failed add leaves earlier
        /// registrations untouched.
        /// </summary>
        private CommandLineParserReturnCode AddSwitchValue(string parametersStr, CommandLineParameter commandLineParameter)
        {
            if (commandLineParameter.Id == string.Empty)
            {
                Logger.Instance.Log(LogLevel.Error, $"id cannot be empty");
                return CommandLineParserReturnCode.ID_EMPTY;
            }

            if (m_switchesValues.ContainsKey(commandLineParameter.Id))
            {
                Logger.Instance.Log(LogLevel.Error, $"Id \"{commandLineParameter.Id}\" already exist");
                return CommandLineParserReturnCode.ID_ALREADY_EXIST;
            }

            // Writes the split aliases straight into commandLineParameter.Parameters. That only
            // compiles while Parameters is a field, because an out argument cannot be a property.
            CommandLineParserReturnCode ret = ParseParameters(parametersStr, out commandLineParameter.Parameters);
            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to parse parameters, error code: {ret}");
                return ret;
            }

            // Each new alias is compared against every alias of every existing entry. For example,
            // adding value "o|output" after switch "v|verbose|o" fails on "o".
            foreach (string parameter in commandLineParameter.Parameters)
            {
                if (FindCommandLineParameter(parameter, out _) == CommandLineParserReturnCode.SUCCESS)
                {
                    Logger.Instance.Log(LogLevel.Error, $"Parameter \"{parameter}\" already exist");
                    return CommandLineParserReturnCode.PARAM_ALREADY_EXIST;
                }
            }

            m_switchesValues.Add(commandLineParameter.Id, commandLineParameter);

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// T selects the expected subclass, so asking about a value's id through IsSwitchSet, or
        /// the reverse, returns PARAM_WRONG_TYPE instead of an answer. IsSet stays false until
        /// Parse meets one of the entry's aliases.
        /// </summary>
        private CommandLineParserReturnCode IsParameterSet<T>(string id, out bool isSet)
        {
            isSet = false;

            if (!m_switchesValues.ContainsKey(id))
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to find \"{id}\" in m_switchesValues");
                return CommandLineParserReturnCode.ID_NOT_EXIST;
            }

            if (m_switchesValues[id] is not T)
            {
                Logger.Instance.Log(LogLevel.Error, $"Parameter is of wrong type");
                return CommandLineParserReturnCode.PARAM_WRONG_TYPE;
            }

            isSet = m_switchesValues[id].IsSet;

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// On success the out parameter is the stored object itself, so its state is shared with
        /// the parser. On failure it is a new empty CommandLineParameter, not null.
        /// </summary>
        private CommandLineParserReturnCode GetParameterDetails<T>(string id, out CommandLineParameter commandLineParameter)
        {
            commandLineParameter = new CommandLineParameter();

            if (m_switchesValues.ContainsKey(id))
            {
                CommandLineParameter commandLineParameterObject = m_switchesValues[id];
                if (commandLineParameterObject is T)
                {
                    commandLineParameter = commandLineParameterObject;
                }
                else
                {
                    Logger.Instance.Log(LogLevel.Error, $"Parameter is of wrong type");
                    return CommandLineParserReturnCode.PARAM_WRONG_TYPE;
                }
            }
            else
            {
                Logger.Instance.Log(LogLevel.Error, $"ID \"{id}\" doesn't exist");
                return CommandLineParserReturnCode.ID_NOT_EXIST;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// These wrappers fix T, so a value's id passed to GetSwitchDetails fails with
        /// PARAM_WRONG_TYPE, and the same holds the other way round.
        /// </summary>
        public CommandLineParserReturnCode GetSwitchDetails(string id, out CommandLineParameter commandLineSwitch)
        {
            return GetParameterDetails<CommandLineSwitch>(id, out commandLineSwitch);
        }

        public CommandLineParserReturnCode GetValueDetails(string id, out CommandLineParameter commandLineValue)
        {
            return GetParameterDetails<CommandLineValue>(id, out commandLineValue);
        }

        /// <summary>
        /// Only Help reads these three strings; registration and Parse do not depend on this call.
        /// </summary>
        public void InitCommandLineParser(string programName, string programDescription, string programVersion)
        {
            ProgramName = programName;
            ProgramDescription = programDescription;
            ProgramVersion = programVersion;
        }

        /// <summary>
        /// isSet is false on every error path, so callers must check the return code to tell "not
        /// given" apart from "unknown id" or "wrong kind".
        /// </summary>
        public CommandLineParserReturnCode IsSwitchSet(string id, out bool isSet)
        {
            isSet = false;

            CommandLineParserReturnCode ret = IsParameterSet<CommandLineSwitch>(id, out isSet);

            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to check if id \"{id}\" is set");
                return ret;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        public CommandLineParserReturnCode IsValueSet(string id, out bool isSet)
        {
            isSet = false;

            CommandLineParserReturnCode ret = IsParameterSet<CommandLineValue>(id, out isSet);

            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to check if id \"{id}\" is set");
                return ret;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Id and Description are set here; Parameters is filled inside AddSwitchValue from the
        /// '|'-separated string.
        /// </summary>
        public CommandLineParserReturnCode AddSwitch(string id, string parameters, string description)
        {
            CommandLineSwitch commandLineSwitch = new CommandLineSwitch();
            commandLineSwitch.Id = id;
            commandLineSwitch.Description = description;

            CommandLineParserReturnCode ret = AddSwitchValue(parameters, commandLineSwitch);
            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to add switch, error code: {ret}");
                return ret;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Same as AddSwitch, but Parse will then require the next argument after any of these
        /// aliases to be the option's value.
        /// </summary>
        public CommandLineParserReturnCode AddValue(string id, string parameters, string description)
        {
            CommandLineValue commandLineValue = new CommandLineValue();
            commandLineValue.Id = id;
            commandLineValue.Description = description;

            CommandLineParserReturnCode ret = AddSwitchValue(parameters, commandLineValue);
            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to add value, error code: {ret}");
                return ret;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Returns the argument stored by Parse. An unknown id or a switch id yields the code from
        /// IsValueSet, and a registered value that Parse never met yields PARAM_NOT_SET; in both
        /// cases value is empty. For example, with a value registered as "o|output", Parse(["-o",
        /// "out.txt"]) makes GetValue return "out.txt".
        /// </summary>
        public CommandLineParserReturnCode GetValue(string id, out string value)
        {
            bool isSet = false;
            value = string.Empty;

            CommandLineParserReturnCode ret = IsValueSet(id, out isSet);
            if (ret != CommandLineParserReturnCode.SUCCESS)
            {
                Logger.Instance.Log(LogLevel.Error, $"Failed to check if id \"{id}\" is set");
                return ret;
            }

            if (isSet)
            {
                CommandLineValue? commandLineValue = m_switchesValues[id] as CommandLineValue;
                if (commandLineValue == null)
                {
                    Logger.Instance.Log(LogLevel.Error, $"Error converting to CommandLineValue");
                    return CommandLineParserReturnCode.ERROR;
                }

                value = commandLineValue.Value;
            }
            else
            {
                Logger.Instance.Log(LogLevel.Error, $"\"{id}\" is not set");
                return CommandLineParserReturnCode.PARAM_NOT_SET;
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Walks the array with index i: a switch consumes one element and a value consumes two.
        /// Positional arguments are not supported. Parse stops at the first error without undoing
        /// entries already marked set, and it never clears IsSet. A second call therefore adds to
        /// the first, and a repeated value alias keeps the argument from its last occurrence.
        /// </summary>
        public CommandLineParserReturnCode Parse(string[] cmdLineArgs)
        {
            int i = 0;
            int size = cmdLineArgs.Length;
            while (i < size)
            {
                string argument = cmdLineArgs[i];
                // For example, "-" is too short and "file.txt" has no '-' or '/' prefix, so both
                // return PARAM_INVALID.
                if (argument.Length < MIN_ARGUMENT_SIZE || (argument[0] != '/' && argument[0] != '-'))
                {
                    Logger.Instance.Log(LogLevel.Error, $"Invalid parameter: \"{argument}\"");
                    return CommandLineParserReturnCode.PARAM_INVALID;
                }

                // Removing - or / in the beginning
                argument = argument.Substring(1);

                // Find commandLineParameter
                CommandLineParameter? commandLineParameter = null;
                // Exactly one prefix character was stripped, so "--help" looks up "-help". No
                // alias can contain '-', so that lookup fails with PARAM_NOT_SET.
                if (FindCommandLineParameter(argument, out commandLineParameter) != CommandLineParserReturnCode.SUCCESS)
                {
                    Logger.Instance.Log(LogLevel.Error, $"Failed to find parameter \"{argument}\"");
                    return CommandLineParserReturnCode.PARAM_NOT_SET;
                }

                if (commandLineParameter == null)
                {
                    Logger.Instance.Log(LogLevel.Error, $"commandLineParameter is null");
                    return CommandLineParserReturnCode.ERROR;
                }

                // Update is set flag
                commandLineParameter.IsSet = true;

                if (commandLineParameter is CommandLineValue)
                {
                    // The next element must exist, be non-empty and not start with '-' or '/'. For
                    // example, ["-o", "out.txt"] stores "out.txt" and advances i by 2, while
                    // ["-o", "-v"], ["-o", "/tmp"] or a trailing "-o" fails.
                    if (i + 1 < size && cmdLineArgs[i + 1].Length > 0 && cmdLineArgs[i + 1][0] != '-' && cmdLineArgs[i + 1][0] != '/')
                    {
                        // Convert to CommandLineValue
                        CommandLineValue? commandLineValue = commandLineParameter as CommandLineValue;
                        if (commandLineValue == null)
                        {
                            Logger.Instance.Log(LogLevel.Error, $"Failed to convert to CommandLineValue");
                            return CommandLineParserReturnCode.ERROR;
                        }

                        commandLineValue.Value = cmdLineArgs[i + 1];
                        i += 2;
                    }
                    else
                    {
                        Logger.Instance.Log(LogLevel.Error, $"There is no value for parameter: \"{argument}\"");
                        return CommandLineParserReturnCode.ERROR_PARSING;
                    }
                }
                else
                {
                    // A switch takes no argument, so only its own element is consumed.
                    i++;
                    continue;
                }
            }

            return CommandLineParserReturnCode.SUCCESS;
        }

        /// <summary>
        /// Needs non-empty name, description and version and at least one registration, otherwise
        /// it returns EMPTY. It writes the text to the console and does not return it. The output
        /// is a "name version" line, a blank line, a "Description:" block, and an "Options:" block
        /// with one row per entry.
        /// </summary>
        public CommandLineParserReturnCode Help()
        {
            StringBuilder helpOutput = new StringBuilder();

            if (ProgramName == string.Empty)
            {
                Logger.Instance.Log(LogLevel.Error, "Program name is empty");
                return CommandLineParserReturnCode.EMPTY;
            }

            if (ProgramDescription == string.Empty)
            {
                Logger.Instance.Log(LogLevel.Error, "Program description is empty");
                return CommandLineParserReturnCode.EMPTY;
            }

            if (ProgramVersion == string.Empty)
            {
                Logger.Instance.Log(LogLevel.Error, "Program version is empty");
                return CommandLineParserReturnCode.EMPTY;
            }

            if (m_switchesValues.Count == 0)
            {
                Logger.Instance.Log(LogLevel.Error, "No switches/values were configured");
                return CommandLineParserReturnCode.EMPTY;
            }

            // Principal line
            helpOutput.Append($"{ProgramName} {ProgramVersion}\n\n");


            helpOutput.Append($"Description:\n{ProgramDescription}\n\n");

            helpOutput.Append($"Options:\n");

            // Each row is two spaces, then every alias prefixed with '-' and joined by commas,
            // then " <value>" for values, padded or cut to 30 characters, then a tab and the
            // description. For example, switch "h|help" gives "  -h,-help" padded to 30, and value
            // "o|output" gives "  -o,-output <value>".
            foreach (KeyValuePair<string, CommandLineParameter> keyValuePair in m_switchesValues)
            {
                StringBuilder parameters = new StringBuilder("  ");
                foreach (string parameter in keyValuePair.Value.Parameters)
                {
                    parameters.Append($"-{parameter},");
                }

                // Remove ',' at the end
                parameters = new StringBuilder(parameters.ToString().Substring(0, parameters.Length - 1));

                if (keyValuePair.Value is CommandLineValue)
                {
                    parameters.Append($" <value>");
                }

                // Build fixed size of parameters string
                string str = new string(' ', PARAMS_PLACEHOLDER_SIZE);
                char[] paramOutput = str.ToCharArray();
                for (int i = 0; i < parameters.Length && i < str.Length; i++)
                {
                    paramOutput[i] = parameters[i];
                }

                str = new string(paramOutput);

                helpOutput.Append($"{str}\t{keyValuePair.Value.Description}\n");
            }

            Console.WriteLine(helpOutput);

            return CommandLineParserReturnCode.SUCCESS;
        }
    }
}
