using System.Diagnostics;

namespace Common
{
	public static class Globals
	{
		public static bool IS_DOT_NET_4_7_2;
		static Globals()
		{
			InitVersion();
		}

		private static void InitDispatcher()
		{
		}
		/*
		 * https://en.m.wikipedia.org/wiki/.NET_Framework_version_history
		 * https://stackoverflow.com/questions/3487265/how-to-programmatically-find-the-net-framework-version-on-which-an-exe-is-intend
		 */
		private static void InitVersion()
		{
			// The version is read from the file that holds System.Int32, so it reflects the
			// runtime that is loaded.
			var version = FileVersionInfo.GetVersionInfo(typeof(int).Assembly.Location).ProductVersion;
			var start = 0;
			// This expects at least four dot-separated parts, as in "4.7.3190.0"; with fewer dots,
			// IndexOf returns -1 and Substring throws.
			var stop = version.IndexOf(".", start);
			var major = version.Substring(start, stop - start).parse_i();
			start = stop + 1;
			stop = version.IndexOf(".", start);
			var minor = version.Substring(start, stop - start).parse_i();
			start = stop + 1;
			stop = version.IndexOf(".", start);
			var build = version.Substring(start, stop - start).parse_i();

			// For example, 4.7.3190 gives major 4, minor 7 and build 3190, which is at least 3062
			// (the first 4.7.2 build), so the flag is true; 4.7.1's 4.7.2558 leaves it false.
			IS_DOT_NET_4_7_2 = (major > 4) || (major == 4 && minor > 7) || (major == 4 && minor == 7 && build >= 3062);
		}
	}
}
