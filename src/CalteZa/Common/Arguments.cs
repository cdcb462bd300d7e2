using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CalteZa.Common
{
	/// <summary>
	/// This class captures command line arguments, differentiating 
	/// from named and unnamed switches.
	/// </summary>
	/// <remarks>
    /// Command line arguments are supported in the following format:
    /// -named1 value1 /named2 "value2" unnamedswitch1 "unnamedswitch2" -named3:value3 
	/// Named switches may use:  -, --, or /
	/// Named switches may have optional :value or =value
	/// </remarks>
	public class Arguments
	{
		// Collection holding the unnamed switches (filenames, etc)
		private ArrayList unnamed = new ArrayList(5);
		public ArrayList Unnamed
		{
			get {return unnamed;}
		}

		// Collection holding the named switches (-font, -show, etc)
		private StringDictionary  named = new StringDictionary();
		public StringDictionary Named
		{
			get {return  named;}
		}
		
		// This regular expression captures command switches
		// It captures switches that start with -, --, or /
		// Properly handles quoted or non-quoted switch arguments
		// Handles mixed named and unnamed switches	
		private static Regex nameValueRegex = new Regex(@"
			([/-]|--)													# switches start with either -, --, or /
			(?<named>\w+)												# name of a switch
			([:=]((['|\""](?<value>[^'|\""]+)['|\""]) | (?<value>\S+)))?	# optionally followed by :value or =value
			|
			(?<unnamed>['|\""][^'|\""]+['|\""]) | (?<unnamed>\S+)          # capture an unnamed switch (such as a filename)
            ",
			RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
		
		// This constructor joins the command arguments and parses them with the regex.
		public Arguments(string[] args)
		{
			// Both double and single quotes are stripped from unnamed arguments and switch values.
			char[] charsToTrim = {'"', '\''};
			// The arguments are joined with spaces for the regex; one holding whitespace and no
			// quotes is quoted first (after its switch name and : or =), so it is not split again.
			string commandLineString = String.Join(" ", Array.ConvertAll(args, arg => Regex.Replace(arg, @"^((?:[/-]|--)\w+[:=])?([^'""]*\s[^'""]*)$", "$1\"$2\"")));
			SDS_Debug.Print("Argument: {0}", commandLineString);
			// Parse the switches
			for (Match match = nameValueRegex.Match(commandLineString); match.Success; match = match.NextMatch())
			{
				// Check to see if this is an unnamed switch
				if (match.Groups["unnamed"].Value != "")
				{
					// Trim strips any leading and trailing quote characters, so "file.txt" is
					// stored as file.txt.
					string unnamedSwitch = match.Groups["unnamed"].Value.Trim(charsToTrim);
					SDS_Debug.Print("Unnamed switch: {0}", unnamedSwitch);
					unnamed.Add(unnamedSwitch);
				}

				// Check to see if this is a named switch
				if (match.Groups["named"].Value != "") 
				{
					string namedSwitch = match.Groups["named"].Value;
					// A switch given without :value or =value is stored with an empty string as
					// its value.
					string valueSwitch = match.Groups["value"].Value.Trim(charsToTrim);
					SDS_Debug.Print("Named switch: {0}={1}", namedSwitch, valueSwitch);
					// StringDictionary compares keys case-insensitively, so -Size and -size share
					// one entry; a later switch replaces the earlier value, e.g. "-size:10
					// -size=20" leaves "20".
					if (named.ContainsKey(namedSwitch))
						named[namedSwitch] = valueSwitch;  // Overwrite earlier defaults
					else 
						named.Add(namedSwitch, valueSwitch);
				}
			}
		}
	}
}
