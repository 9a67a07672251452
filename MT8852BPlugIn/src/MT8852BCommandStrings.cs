namespace MT8852BPlugIn
{
    /// <summary>
    /// Pieces shared by the command strings sent to the MT8852B.
    /// </summary>
    public static class MT8852BCommandStrings
    {
        /// <summary>
        /// Separators and switch values used inside commands.
        /// </summary>
        public static class Commons
        {
            public const string SPACE = " ";
            public const string COMMA = ",";
            public const string ON = "ON";
            public const string OFF = "OFF";
        }

        /// <summary>
        /// Commands that close a block of setup commands.
        /// </summary>
        public static class CommonsForInstrumentSetup
        {
            public const string CMD_OPC_Quest = "*OPC?";
        }
    }
}
