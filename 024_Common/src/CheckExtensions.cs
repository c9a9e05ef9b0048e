/*
 * Reads typed column values from OleDb, SQL Server and generic ADO.NET data readers without
 * throwing on database NULL. It also adds to lists while skipping null values. Each read checks
 * IsDBNull first. The plain variants then return a nullable null, while the _zi variants return
 * zero, false or a minimum date, so callers choose between missing-aware and defaulted results.
 * String reads are trimmed. The SqlDataReader date reads also treat an empty string as missing and
 * log conversion failures through ErrorHandler instead of throwing. Overloads bind on the reader's
 * static type, so a SqlDataReader held as a DbDataReader gets the DbDataReader versions.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using static System.Net.Mime.MediaTypeNames;

namespace Common
{
	public static class CheckExtensions
	{

		/// <summary>
		/// Null counts as zero, so a missing value gives false rather than throwing.
		/// </summary>
		public static bool isNonZero(this int? i)
		{
			return i.HasValue && i != 0;
		}

		public static bool isNonZero(this short? s)
		{
			return s.HasValue && (int) s != 0;
		}

		/**
		 * One of the dumbest language decisions. You have to cast to an object vs. using the generic methods below https://docs.microsoft.com/en-us/dotnet/api/system.data.oledb.oledbdatareader?view=netframework-4.7#methods
		 * 
		 */
		public static string unsafeGetString(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetValue(ordinal).ToString().Trim() : (string)null;
		/// <summary>
		/// Unlike unsafeGetString above, which turns any column type into text via GetValue, this
		/// calls GetString, so the column must hold text. Both trim the result, e.g. "ABC  "
		/// becomes "ABC".
		/// </summary>
		public static string safeGetString(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetString(ordinal).Trim() : (string) null;
		public static float? safeGetFloat(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : (float?) null;
		/// <summary>
		/// The _zi variants return the type's zero when the column is NULL, so a NULL and a stored
		/// 0 can't be told apart; use the nullable overload when that matters.
		/// </summary>
		public static float  safeGetFloat_zi(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : 0;
		public static short? safeGetShort(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short?) null;
		public static short  safeGetShort_zi(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short) 0;
		public static int? safeGetInt(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : (int?) null;
		public static int  safeGetInt_zi(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : 0;
		public static bool? safeGetBoolean(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : (bool?) null;
		public static bool  safeGetBoolean_zi(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : false;
		public static DateTime? safeGetDateTime(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDateTime(ordinal) : (DateTime?) null;
		public static DateTime  safeGetDateTime_zi(this OleDbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDateTime(ordinal) : DateTime.MinValue;

		/// <summary>
		/// SqlDataReader is also a DbDataReader, but these overloads are more specific and win
		/// whenever the variable is typed as SqlDataReader.
		/// </summary>
		public static string safeGetString(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetString(ordinal).Trim() : (string)null;
		public static float? safeGetFloat(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : (float?) null;
		public static float  safeGetFloat_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : 0;
		public static double? safeGetDouble(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDouble(ordinal) : (double?) null;
		public static double  safeGetDouble_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDouble(ordinal) : 0;
		public static byte? safeGetByte(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetByte(ordinal) : (byte?) null;
		public static byte  safeGetByte_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetByte(ordinal) : (byte) 0;
		public static short? safeGetShort(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short?) null;
		public static short  safeGetShort_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short) 0;
		public static int? safeGetInt(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : (int?) null;
		public static int  safeGetInt_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : 0;
		public static bool? safeGetBoolean(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : (bool?) null;
		public static bool  safeGetBoolean_zi(this SqlDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : false;

		/// <summary>
		/// Returns null for NULL or for an empty-string value. The `as string` test yields null for
		/// non-string values, so only text columns can hit the second case. Any other value goes to
		/// GetDateTime, and an exception there is logged and turned into null rather than
		/// propagated to the caller's read loop.
		/// </summary>
		public static DateTime? safeGetDateTime(this SqlDataReader row, int ordinal)
		{
			if (row.IsDBNull(ordinal) || (row[ordinal] as string) == string.Empty)
				return null;
			try
			{
				return row.GetDateTime(ordinal);
			}
			catch (Exception e)
			{
				ErrorHandler.LogError(e, $"Errored parsing Datetime db data: {safeGetString(row, ordinal)}. Using null instead.");
				return null;
			}
		}
		/// <summary>
		/// Same rules as the nullable version, but returns default(DateTime), which equals
		/// DateTime.MinValue and so matches the _zi date reads for the other readers.
		/// </summary>
		public static DateTime  safeGetDateTime_zi(this SqlDataReader row, int ordinal)
		{
			if (row.IsDBNull(ordinal) || (row[ordinal] as string) == string.Empty)
				return default;
			try
			{
				return row.GetDateTime(ordinal);
			}
			catch (Exception e)
			{
				ErrorHandler.LogError(e, $"Errored parsing Datetime db data: {safeGetString(row, ordinal)}. Using default instead.");
				return default;
			}
		}

		/// <summary>
		/// Generic fallbacks for any DbDataReader, including the OleDbDataReader double and byte
		/// reads that the OleDb set lacks. Dates here get no empty-string or failure handling,
		/// unlike the SqlDataReader versions.
		/// </summary>
		public static string safeGetString(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetString(ordinal).Trim() : (string) null;
		public static float? safeGetFloat(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : (float?) null;
		public static float  safeGetFloat_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetFloat(ordinal) : 0;
		public static double? safeGetDouble(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDouble(ordinal) : (double?) null;
		public static double  safeGetDouble_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDouble(ordinal) : 0;
		public static byte? safeGetByte(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetByte(ordinal) : (byte?) null;
		public static byte  safeGetByte_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetByte(ordinal) : (byte) 0;
		public static short? safeGetShort(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short?) null;
		public static short  safeGetShort_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt16(ordinal) : (short) 0;
		public static int? safeGetInt(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : (int?) null;
		public static int  safeGetInt_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetInt32(ordinal) : 0;
		public static bool? safeGetBoolean(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : (bool?) null;
		public static bool  safeGetBoolean_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetBoolean(ordinal) : false;
		public static DateTime? safeGetDateTime(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDateTime(ordinal) : (DateTime?) null;
		public static DateTime  safeGetDateTime_zi(this DbDataReader row, int ordinal) => !row.IsDBNull(ordinal) ? row.GetDateTime(ordinal) : DateTime.MinValue;

		/// <summary>
		/// Skips only null; for a non-nullable value type the test is always true, so the item is
		/// always added.
		/// </summary>
		public static void AddIfNotNull<TEntity>(this IList<TEntity> list, TEntity e)
		{
			if(e != null)
				list.Add(e);
		}
		/// <summary>
		/// For an IList&lt;string&gt; the compiler picks this overload over the generic one, so
		/// empty strings are skipped as well as null; e.g. "" is dropped but " " is kept.
		/// </summary>
		public static void AddIfNotNull(this IList<string> list, string s)
		{
			if (!String.IsNullOrEmpty(s))
				list.Add(s);
		}
	}
}
