/*
 * Runs two command-line readers over the same invocation and prints what each extracted. First it
 * prints the fixed switch properties from CommandLineParser, then the named and unnamed
 * collections from Arguments.
 */
using System;
using System.Collections;
using CalteZa.Common;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            var parser = new CommandLineParser.CommandLineParser();
            try
            {
                // Environment.GetCommandLineArgs puts the executable path first, while Main's args
                // leaves it out, so the parser gets the full list with the program name at index
                // 0.
                if (parser.ParseCommandLine(Environment.GetCommandLineArgs()))
                {
                    Show("VirtualPath", parser.VirtualPath);
                    Show("ResultsPath", parser.ResultsPath);
                    Show("NodeToSelect", parser.NodeToSelect);
                    Show("Server", parser.Server);
                    Show("Project", parser.Project);
                    Show("Domain", parser.Domain);
                    Show("UserName", parser.UserName);
                    Show("Password", parser.Password);
                }
                else
                {
                    Console.WriteLine("CommandLineParser: nothing was given");
                }
            }
            catch (CommandLineParser.InvalidCommandLineSwithException e)
            {
                Console.WriteLine("CommandLineParser: " + e.Message);
            }

            var arguments = new Arguments(args);
            foreach (DictionaryEntry entry in arguments.Named)
            {
                Console.WriteLine("Named: " + entry.Key + " = \"" + entry.Value + "\"");
            }
            foreach (string unnamed in arguments.Unnamed)
            {
                Console.WriteLine("Unnamed: " + unnamed);
            }
        }

        /// <summary>
        /// Non-null values are quoted, so a switch given with nothing after it prints as "" and
        /// stays distinct from a switch never given, which prints as null.
        /// </summary>
        static void Show(string name, string value)
        {
            Console.WriteLine(name + ": " + (value == null ? "null" : "\"" + value + "\""));
        }
    }
}
