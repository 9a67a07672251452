// Stand-in input: the settings and measured values of the MT8852B stand-in (MT8852BStandIn.cs), read from a
// text file the user writes. Not part of the VISA library or the plug-in (shared/docs/instrument.md §7).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace visa32cs
{
    /// <summary>
    /// The user's data file for the MT8852B stand-in. Each line is "key = value"; empty lines, lines
    /// starting with '#' and lines without '=' are ignored, and a later line with the same key wins.
    /// Settings: ADDRESS (GPIB address), OPTIONS (option codes), EUT (address,name of each device in
    /// range, ';' between devices). Every other key is a query exactly as the plug-in sends it (spaces after commas and letter
    /// case do not matter) and its value is the instrument's reply to it (the tail after the test name
    /// and stage for result queries).
    /// </summary>
    public sealed class MT8852BStandInData
    {
        /// <summary>Environment variable with the data file's path.</summary>
        public const string FileVariable = "MT8852B_STANDIN_FILE";

        /// <summary>Environment variable with the GPIB address; overrides ADDRESS.</summary>
        public const string AddressVariable = "MT8852B_STANDIN_ADDRESS";

        /// <summary>Environment variable with the option codes; overrides OPTIONS.</summary>
        public const string OptionsVariable = "MT8852B_STANDIN_OPTIONS";

        /// <summary>The data file's name in the program's folder when FileVariable is not set.</summary>
        public const string DefaultFileName = "mt8852b-standin.txt";

        private readonly Dictionary<string, string> lines = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string path;
        private readonly int address;
        private readonly int[] options;
        private readonly List<string[]> euts = new List<string[]>();

        private MT8852BStandInData(string path)
        {
            this.path = path;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                int equals = text.IndexOf('=');
                if (text.StartsWith("#") || equals < 0)
                {
                    continue;
                }
                lines[Key(text.Substring(0, equals))] = text.Substring(equals + 1).Trim();
            }

            address = int.Parse(Setting("ADDRESS", AddressVariable, "27"));

            string[] codes = Setting("OPTIONS", OptionsVariable, "15,17,25,27,34,35,36,70,37").Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            options = new int[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                options[i] = int.Parse(codes[i]);
            }

            foreach (string device in Setting("EUT", null, "001122334455,EUT").Split(';'))
            {
                string[] eut = device.Split(new char[] { ',' }, 2);
                euts.Add(new string[] { eut[0].Trim(), eut.Length > 1 ? eut[1].Trim() : string.Empty });
            }
        }

        /// <summary>
        /// Reads the data file named by FileVariable, or DefaultFileName in the program's folder.
        /// </summary>
        /// <exception cref="ArgumentException">The file does not exist: the stand-in then has no GPIB bus</exception>
        public static MT8852BStandInData Load()
        {
            string file = Environment.GetEnvironmentVariable(FileVariable);
            if (string.IsNullOrEmpty(file))
            {
                file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultFileName);
            }
            if (!File.Exists(file))
            {
                throw new ArgumentException("No GPIB devices found: the MT8852B stand-in's data file '" + file + "' does not exist (set " + FileVariable + ").");
            }
            return new MT8852BStandInData(file);
        }

        /// <summary>The file the data was read from.</summary>
        public string Path
        {
            get { return path; }
        }

        /// <summary>The GPIB address the instrument answers at (default 27).</summary>
        public int Address
        {
            get { return address; }
        }

        /// <summary>The option codes OPTSTATUS? reports.</summary>
        public int[] Options
        {
            get { return options; }
        }

        /// <summary>Bluetooth address of the first device in range (linked by RUN unless SYSCFG EUTADDR names another).</summary>
        public string EutAddress
        {
            get { return euts[0][0]; }
        }

        /// <summary>Address and name of each device in range (found by INQUIRY).</summary>
        public List<string[]> Euts
        {
            get { return euts; }
        }

        /// <summary>
        /// The user's reply to a query.
        /// </summary>
        /// <param name="query">The query as sent</param>
        /// <returns>The line's value, or null when the file has no line for the query</returns>
        public string Reply(string query)
        {
            string value;
            return lines.TryGetValue(Key(query), out value) ? value : null;
        }

        /// <summary>
        /// A line's key: runs of spaces become one, and spaces around commas are dropped.
        /// </summary>
        private static string Key(string text)
        {
            string[] parts = text.Split(',');
            StringBuilder key = new StringBuilder();
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                {
                    key.Append(',');
                }
                key.Append(string.Join(" ", parts[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)));
            }
            return key.ToString();
        }

        private string Setting(string key, string variable, string defaultValue)
        {
            string value = variable == null ? null : Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(value) && !lines.TryGetValue(key, out value))
            {
                value = defaultValue;
            }
            return value;
        }
    }
}
