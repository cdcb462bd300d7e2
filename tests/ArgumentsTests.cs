/*
 * Checks how Arguments splits a command line into named switches and unnamed values: accepted
 * prefixes and separators, quote stripping, case-insensitive keys, and a bare switch getting an
 * empty value.
 */
using CalteZa.Common;
using Xunit;

namespace Tests
{
	public class ArgumentsTests
	{
		[Fact]
		public void SplitsNamedAndUnnamedSwitches()
		{
			var arguments = new Arguments(new[] { "-size:10", "--name=\"John\"", "/v", "report.txt", "'my file'", @"C:\My Files\a.txt", @"-path:C:\My Files\b.txt" });

			Assert.Equal("10", arguments.Named["size"]);
			Assert.Equal("John", arguments.Named["name"]);
			Assert.Equal("", arguments.Named["v"]);
			// Only the colon right after the key is expected to split, so the drive-letter colon
			// stays inside the value.
			Assert.Equal(@"C:\My Files\b.txt", arguments.Named["path"]);
			Assert.Equal(new object[] { "report.txt", "my file", @"C:\My Files\a.txt" }, arguments.Unnamed.ToArray());
		}

		[Fact]
		public void KeysIgnoreCaseAndTheLaterValueWins()
		{
			var arguments = new Arguments(new[] { "-Size:10", "-SIZE=20" });

			Assert.Equal(1, arguments.Named.Count);
			Assert.Equal("20", arguments.Named["size"]);
		}

		[Fact]
		public void ValueIsBoundOnlyWithColonOrEquals()
		{
			var arguments = new Arguments(new[] { "-r", "out" });

			Assert.Equal("", arguments.Named["r"]);
			Assert.Equal(new object[] { "out" }, arguments.Unnamed.ToArray());
		}
	}
}
