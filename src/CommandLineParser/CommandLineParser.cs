/*
 * Parses command-line arguments into named string settings that are read through read-only
 * properties. A static table maps each switch name, without its dash, to a settings key.
 * ParseCommandLine fills an instance dictionary under those keys, and each property getter reads
 * its key back, giving null for a switch that was never supplied. ParseCommandLine must run before
 * the properties return anything.
 */
using System;
using System.Collections.Generic;

namespace CommandLineParser
{
    /// <summary>
    /// Thrown by ParseCommandLine when a dash-prefixed argument is not a known switch.
    /// </summary>
    [Serializable]
    public class InvalidCommandLineSwithException : Exception
    {
        public InvalidCommandLineSwithException()
        {
        }

        public InvalidCommandLineSwithException(string message) : base(message)
        {
        }

        public InvalidCommandLineSwithException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected InvalidCommandLineSwithException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    public class CommandLineParser
    {
        /// <summary>
        /// Keys are matched case-sensitively. Each value is the dictionary key that one property
        /// getter reads.
        /// </summary>
        static readonly Dictionary<string, string> ParamToPropertyDic = new Dictionary<string, string>()
        {
            {"t", "VirtualPath"},
            {"r", "ResultsPath" },
            {"s", "NodeToSelect"},
            {"srv", "Server"},
            {"proj", "Project"},
            {"domain", "Domain"},
            {"user", "UserName"},
            {"pass", "Password"}
        };

        readonly Dictionary<string, string> _commandLineDataDic;

        public CommandLineParser()
        {
            _commandLineDataDic = new Dictionary<string, string>(ParamToPropertyDic.Count);
        }

        string Property(string key)
        {
            return _commandLineDataDic.ContainsKey(key) ? _commandLineDataDic[key] : null;
        }

        public string VirtualPath
        {
            get { return Property("VirtualPath"); }
        }

        public string ResultsPath
        {
            get { return Property("ResultsPath"); }
        }

        public string NodeToSelect
        {
            get { return Property("NodeToSelect"); }
        }

        public string Server
        {
            get { return Property("Server"); }
        }

        public string Domain
        {
            get { return Property("Domain"); }
        }

        public string Project
        {
            get { return Property("Project"); }
        }

        public string UserName
        {
            get { return Property("UserName"); }
        }

        public string Password
        {
            get { return Property("Password"); }
        }

        public bool ParseCommandLine(string[] commandLine)
        {
            // Index 0 is always skipped, so an array of zero or one element returns false and
            // parses nothing.
            if (commandLine.Length <= 1)
            {
                return false;
            }

            for (int i = commandLine.GetLowerBound(0) + 1; i <= commandLine.GetUpperBound(0); i++)
            {
                string parameter = commandLine[i];

                // Arguments without a dash that were not taken as a switch value are ignored.
                if (!parameter.StartsWith("-"))
                {
                    continue;
                }

                string paramToLookFor = parameter.Substring(1);

                if (!ParamToPropertyDic.ContainsKey(paramToLookFor))
                {
                    throw new InvalidCommandLineSwithException("Unknown command line switch: " + parameter);
                }

                string value = "";

                // Collects every following argument up to the next dash-prefixed one, separated by
                // spaces. For example, {"app","-t","a","b","-r","x"} gives VirtualPath "a b" and
                // ResultsPath "x". A switch followed directly by another switch, or by the end,
                // stores an empty string.
                while (i < commandLine.GetUpperBound(0) && !commandLine[i + 1].StartsWith("-"))
                {
                    i++;
                    value += commandLine[i] + " ";
                }

                // Trim drops the trailing space added above, then any surrounding quotes. A
                // repeated switch overwrites its earlier value.
                _commandLineDataDic[ParamToPropertyDic[paramToLookFor]] = value.Trim().Trim('"');
            }

            // With no switches found, the second argument becomes ResultsPath. For example,
            // {"app","out.txt"} gives ResultsPath "out.txt".
            if (_commandLineDataDic.Count == 0)
            {
                if (commandLine.GetLength(0) > 1)
                {
                    _commandLineDataDic[ParamToPropertyDic["r"]] = commandLine[1];
                }
                else
                {
                    throw new InvalidCommandLineSwithException("Invalid command line: " +
                                                               string.Join(" ", commandLine));
                }
            }

            return true;
        }
    }
}
