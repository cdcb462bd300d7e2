using System;
using System.Diagnostics;

namespace CalteZa.Common
{
	/// <summary>
	/// Writes formatted trace lines through System.Diagnostics.Debug, so a debug build
	/// sends them to the trace listeners and a release build stays silent.
	/// </summary>
	public static class SDS_Debug
	{
		public static void Print(string format, params object[] args)
		{
			Debug.WriteLine(String.Format(format, args));
		}
	}
}
