namespace CommonUtils.OsCommandLine
{
    /// <summary>
    /// Register switches and values first, then call Parse, then query the results.
    /// </summary>
    public interface ICommandLineParser
    {
        #region Init function
        /// <summary>
        /// Help returns EMPTY until all three arguments are non-empty strings.
        /// </summary>
        void InitCommandLineParser(string programName, string programDescription, string programVersion);
        #endregion

        #region Functions for preparing the command line parser with parameters/values

        /// <summary>
        /// Function for setting switch id, parameters and description
        /// </summary>
        /// <param name="id">Switch parameter id</param>
        /// <param name="parameters">String of parameters (set | between parameters)</param>
        /// <param name="description">Description</param>
        /// <returns>Error code (from CommandLineParserReturnCode)</returns>
        CommandLineParserReturnCode AddSwitch(string id, string parameters, string description);

        /// <summary>
        /// Function for setting value id, parameters and description
        /// </summary>
        /// <param name="id">Value parameter id</param>
        /// <param name="parameters">String of parameters (set | between parameters)</param>
        /// <param name="description">Description</param>
        /// <returns>Error code (from CommandLineParserReturnCode)</returns>
        CommandLineParserReturnCode AddValue(string id, string parameters, string description);
        #endregion

        #region Functions for getting values

        /// <summary>
        /// Function for getting value by id
        /// </summary>
        /// <param name="id">Value parameter id</param>
        /// <param name="value">Output string value</param>
        /// <returns>Error code (from CommandLineParserReturnCode)</returns>
        CommandLineParserReturnCode GetValue(string id, out string value);
        #endregion

        #region Functions for isSet
        /// <summary>
        /// isSet is meaningful only when SUCCESS is returned. It is false for an unknown id or an
        /// id of the other kind.
        /// </summary>
        CommandLineParserReturnCode IsSwitchSet(string id, out bool isSet);
        CommandLineParserReturnCode IsValueSet(string id, out bool isSet);
        #endregion

        #region Parse function
        /// <summary>
        /// Stops at the first argument that is malformed, unknown, or a value without its argument.
        /// </summary>
        CommandLineParserReturnCode Parse(string[] cmdLineArgs);
        #endregion

        #region Help function
        /// <summary>
        /// Writes the help text to the console. It does not return it as a string.
        /// </summary>
        CommandLineParserReturnCode Help();
        #endregion
    }
}
