/*
 * Keeps recent messages in a fixed 200-slot ring shared process-wide through static fields. add
 * writes at cursor and advances it, pushing start forward when the two meet. dump returns entries
 * oldest first, numbered from 0, then clears the slots and resets both indices.
 */
using System.Collections.Generic;

namespace Common
{
	public class Logger
	{
		private static string[] _logs = new string[200];
		private const int LOG_LENGTH = 200;
		private static int cursor = 0;
		private static int start = 0;

		public static int getCursor { get => cursor;  }

		public static void add(string message)
		{
			_logs[cursor] = message;
			cursor++;
			if (cursor == LOG_LENGTH)
				cursor = 0;
			// Because start moves on when cursor catches it, cursor == start always means empty,
			// so at most 199 messages are held and the oldest is dropped.
			if (start == cursor)
				start++;
			if (start == LOG_LENGTH)
				start = 0;
		}

		public static List<string> dump()
		{
			if (cursor == start)
				return new List<string>();
			// Stop is guaranteed to be greater than start at this point
			if(start == 0)
			{
				var ret = buildStrings(0, cursor, 0);
				start = 0;
				cursor = 0;
				return ret;
			}
			else
			{
				var ret = buildStrings(start, LOG_LENGTH, 0);
				// Wrapped case: slots start..199 come first, then 0..cursor-1, numbered on from
				// 200 - start.
				ret.AddRange(buildStrings(0, cursor, LOG_LENGTH - start));
				start = 0;
				cursor = 0;
				return ret;
			}
		}

		private static List<string> buildStrings(int start, int stop, int startindex)
		{
			var ret = new List<string>();
			for (var i = start; i < stop; i++)
			{
				ret.Add($"{startindex + i - start}: {_logs[i]}");
				_logs[i] = null;
			}
			return ret;
		}
	}
}
