/*
 * Checks which words CommandLineParser puts into which property, how it rejects switches, and what
 * it reads when no switch is given.
 */
using CommandLineParser;
using Xunit;

namespace Tests
{
    public class CommandLineParserTests
    {
        /// <summary>
        /// Asserts that parsing succeeded, so any test using this helper also fails if
        /// ParseCommandLine returns false.
        /// </summary>
        static CommandLineParser.CommandLineParser Parse(params string[] commandLine)
        {
            var parser = new CommandLineParser.CommandLineParser();
            Assert.True(parser.ParseCommandLine(commandLine));
            return parser;
        }

        [Fact]
        public void ReadsKnownSwitchesJoiningTheirWords()
        {
            // Words after a switch, up to the next switch, are expected to be joined with single
            // spaces, and a quoted run spanning two words comes back without its quotes.
            var parser = Parse("prog", "-t", "Root/Node", "A", "-r", "\"out", "dir\"", "-srv", "host1", "-user", "me");

            Assert.Equal("Root/Node A", parser.VirtualPath);
            Assert.Equal("out dir", parser.ResultsPath);
            Assert.Equal("host1", parser.Server);
            Assert.Equal("me", parser.UserName);
        }

        [Fact]
        public void UnknownSwitchThrowsAndLookupIsCaseSensitive()
        {
            Assert.Throws<InvalidCommandLineSwithException>(() => Parse("prog", "-x"));
            // -T differs from the accepted -t only in case, yet is expected to be rejected like an
            // unknown switch.
            Assert.Throws<InvalidCommandLineSwithException>(() => Parse("prog", "-T", "a"));
        }

        [Fact]
        public void NothingAfterTheProgramNameReturnsFalse()
        {
            Assert.False(new CommandLineParser.CommandLineParser().ParseCommandLine(new[] { "prog" }));
        }

        [Fact]
        public void WithoutSwitchesTheSecondElementIsTheResultsPath()
        {
            // Element 0 is the program name, so "results" sits at index 1, and the trailing word
            // should not change it.
            Assert.Equal("results", Parse("prog", "results", "more").ResultsPath);
        }

        [Fact]
        public void EmptySwitchAbsentSwitchAndRepeatedSwitch()
        {
            // -s is followed directly by another switch, so it gets an empty string, Project is
            // never given and stays null, and the later -srv wins.
            var parser = Parse("prog", "-s", "-srv", "a", "-srv", "b");

            Assert.Equal("", parser.NodeToSelect);
            Assert.Null(parser.Project);
            Assert.Equal("b", parser.Server);
        }
    }
}
