using System;
using System.Windows.Forms;
using System.Collections.Generic;
using static Common.ConvertExtensions;
using System.IO;
using System.Collections;
using System.Linq;

namespace Common
{
	public static class Helper
	{

		/// <summary>
		/// Only null maps to zero; DBNull and text that is not a number still make Convert throw.
		/// </summary>
		public static int safe_cvt_zi(object obj) => obj != null ? Convert.ToInt32(obj) : 0;
		public static short safe_cvt_zs(object obj) => obj != null ? Convert.ToInt16(obj) : (short)0;
		public static float safe_cvt_zf(object obj) => obj != null ? Convert.ToSingle(obj) : 0;
		public static double safe_cvt_zd(object obj) => obj != null ? Convert.ToDouble(obj) : 0;

		/// <summary>
		/// Produces a string key for a Dictionary<string, T>:
		/// Format [Township]:[Range]:[Section]
		/// </summary>
		/// <param name="Township"></param>
		/// <param name="Range"></param>
		/// <param name="Section"></param>
		/// <returns></returns>
		public static string BuildMatchKey(string Township, string Range, string Section, string StandName, string TractName) => $"{Township}:{Range}:{Section}:{StandName}:{TractName}";
		/// <summary>
		/// Produces a base for the final create id composite
		/// </summary>
		/// <param name="StandId"></param>
		/// <returns></returns>
		public static int BuildKbdInputIdBase(int StandId)
		{
			// This keeps StandId * 100 inside int range, e.g. 21474837 becomes 1 and then 100.
			// Distinct large ids can end up with the same base.
			if(StandId > 21474836)
				StandId %= 21474836;
			return StandId * 100;
		}
		/// <summary>
		/// Produces a key as an integer by concatenating the following data fields:
		/// LANDADEXSpcsId (4 digits)
		/// Live/Dead deliniator (1 digit)
		/// Age code (3 digits)
		/// Year code (4 digits)
		/// Total length: 12 digits
		/// </summary>
		/// <param name="StaticSpcsId"></param>
		/// <param name="statuscode"></param>
		/// <param name="age"></param>
		/// <param name="Year"></param>
		/// <returns></returns>
		public static double BuildKbdInputId(int LandadexSpcsId, string statuscode, int age, int Year) => ConvertExtensions.cvt_zd($"{LandadexSpcsId:D4}" +
																										   $"{(statuscode == "D" ? '9' : '0')}" +
																										   $"{age:D3}" +
																										   $"{Year:D4}"
																										  );
		/// <summary>
		/// Reproduce an artificial default 4 digit year delineator for common data display
		/// </summary>
		/// <param name="DtdmId"></param>
		/// <param name="Year"></param>
		/// <returns></returns>
		public static double BuildPseudoInputId(int DtdmId, int Year) => ConvertExtensions.cvt_zd($"{DtdmId}" +
																			    $"{Year:D4}"
																			   );
        /// <summary>
        /// Undo BuildPseudoInputId by stipping the trailing four digit year. This is a total hack. This is a SQL related hack actually, 
		/// we're trying to mimick extracting the int64 value from the DtdmId column but then stripping not dividing by 10000.
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static int? StripPsuedoInputId(double? d)
        {
			// This works on the text of the number, so a fractional or exponent form would give
			// wrong digits. A null input gives "" and returns null.
			var n = d.ToString();
			var len = n.Length;
			if(len < 5)
				return null;
			return ConvertExtensions.cvt_zi(n.Substring(0, (len - 4)));
        }
		/// <summary>
		/// Produces a key as an integer by concatenating the following data fields:
		/// LANDADEXSpcsId (4 digits)
		/// Live/Dead deliniator (1 digit)
		/// Age code (3 digits)
		/// Total length: 8 digits
		/// </summary>
		/// <param name="SpcsId"></param>
		/// <param name="statuscode"></param>
		/// <param name="age"></param>
		/// <returns></returns>
		public static int BuildKbdInputId(int SpcsId, string statuscode, int age) => ConvertExtensions.cvt_zi($"{SpcsId:D4}" +
																							$"{(statuscode == "D" ? '9' : '0')}" +
																							$"{age:D3}"
																						   );
		/// <summary>
		/// Produces a key as an integer by concatenating the following data fields:
		/// StandId (10 digits)
		/// LANDADEXSpcsId (4 digits)
		/// Live/Dead deliniator (1 digit)
		/// Age code (3 digits)
		/// Total length: 8 digits
		/// </summary>
		/// <param name="StandId"></param>
		/// <param name="SpcsId"></param>
		/// <param name="statuscode"></param>
		/// <param name="age"></param>
		/// <returns></returns>
		public static double BuildKbdInputId(int StandId, int LandadexSpcsId, string statuscode, int age) => ConvertExtensions.cvt_zd($"{StandId}" +
																											 $"{LandadexSpcsId:D4}" +
																											 $"{(statuscode == "D" ? '9' : '0')}" +
																											 $"{age:D3}"
																											);
		/// <summary>
		/// The tree id is written as StandId, then TreeId as two digits, then a decimal point and
		/// the species as three digits; e.g. 57, 3, 12 gives 5703.012.
		/// </summary>
		public static double BuildLandadexTreeId(int StandId, int TreeId, int StaticSpcsId) => ConvertExtensions.cvt_zd($"{StandId}" +
																								  $"{TreeId:D2}" +
																								  $".{StaticSpcsId:D3}"
																								 );

		/// <summary>
		/// returns 8 digit spcs+status+age
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public static (int StandId, int LandadexSpcsId, string statuscode, int age)? ParseKbdInputId(double d)
		{
			// At least 9 characters are needed: 8 for the species, status and age digits, plus at
			// least one for the stand.
			var s = ((long)d).ToString();
			var len = s.Length;
			if (len < 9)
				return null;
			var final8 = s.Substring(len - 8); //0000019910480
			var StandId = ConvertExtensions.cvt_zi(s.Substring(0, len - 8));
			var LandadexSpcsId = ConvertExtensions.cvt_zi(final8.Substring(0, 4));
			// Only a status digit of 9 maps back to "D"; all other digits become null.
			var statuscode = final8[4] == '9' ? "D" : null;
			var age = ConvertExtensions.cvt_zi(final8.Substring(5, 3));
			return (StandId, LandadexSpcsId, statuscode, age);
		}
        /// <summary>
        /// returns 5 digits: SpcsId+status+age 
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public static (int LandadexSpcsId, string statuscode, int age)? ParseKbdInputId(int n)
        {
			// This parses a layout with 4 trailing digits (status and age). It does not match the
			// 8-digit output of BuildKbdInputId(int, string, int).
			var s = n.ToString();
			var len = s.Length;
			if (len < 5)
				return null;
            var final4 = s.Substring(len - 4); //00104
            var LandadexSpcsId = ConvertExtensions.cvt_zi(s.Substring(0, len - 4));
            var statuscode = final4[0] == '9' ? "D" : null;
            var age = ConvertExtensions.cvt_zi(final4.Substring(1, 3));
            return (LandadexSpcsId, statuscode, age);
        }


        /// <summary>
        /// Produces a string key for a Dictionary<string, T>:
        /// Format [Township]:[Range]:[Section]
        /// </summary>
        /// <param name="Township"></param>
        /// <param name="Range"></param>
        /// <param name="Section"></param>
        /// <returns></returns>
        public static string BuildMatchKey(string Township, string Range, string Section, string TractName) => $"{Township}:{Range}:{Section}:{TractName}";
		/// <summary>
		/// The parts are joined with ":" and not escaped, so a part that itself contains ":" can
		/// make two different keys look the same.
		/// </summary>
		public static string BuildMatchKey(params string[] keys) => string.Join(":", keys);

		public static string BuildCsv(int[] a) => string.Join(",", a);
		public static string BuildCsv(string[] a) => string.Join(",", a);
		/// <summary>
		/// Plain split with no quoting, so a field that contains a comma splits into two.
		/// </summary>
		public static string[] ParseCsv(string row) => row.Split(',');

		/// <summary>
		/// Load a typed dataset (IdName) into a windows form list box
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="col"></param>
		public static void loadList(ListBox ctrl, IdName[] col)
		{
			ctrl.BeginUpdate();
			ctrl.DataSource = null;
			// Items are added without clearing first, so calling this twice on the same control
			// shows duplicates.
			ctrl.Items.AddRange(col);
			ctrl.DisplayMember = "Name";
			ctrl.ValueMember = "Id";
			ctrl.EndUpdate();
		}
		/// <summary>
		/// This assumes every item is an IdName; any other item type throws InvalidCastException.
		/// </summary>
		public static int? getSelectedId(ListBox ctrl) => ctrl.SelectedIndex >= 0 ? getId(ctrl, ctrl.SelectedIndex) : (int?) null;
		public static List<IdName> getSelectedIds(ListBox ctrl)
		{
			// An empty selection returns null, not an empty list.
			if (ctrl.SelectedItems.Count <= 0)
				return null;
			List<IdName> list = new List<IdName>();
			foreach (var item in ctrl.SelectedItems)
			{
				if (item is IdName i)
					list.Add(i);
			}
			return list;
		}
		public static string getSelectedName(ListBox ctrl) => ctrl.SelectedIndex >= 0 ? getName(ctrl, ctrl.SelectedIndex) : null;
		public static List<string> getSelectedNames(ListBox ctrl)
		{
			if (ctrl.SelectedItems.Count <= 0)
				return null;
			List<string> list = new List<string>();
			foreach (var item in ctrl.SelectedItems)
			{
				if (item is string s)
					list.Add(s);
			}
			return list;
		}
		public static int? getId(ListBox ctrl, int index) => ((IdName) ctrl.Items[index]).Id;
		public static string getName(ListBox ctrl, int index) => ((IdName) ctrl.Items[index]).Name;

		public static void loadList(ComboBox ctrl, IdName[] col)
		{
			ctrl.BeginUpdate();
			ctrl.DataSource = null;
			ctrl.Items.AddRange(col);
			ctrl.DisplayMember = "Name";
			ctrl.ValueMember = "Id";
			ctrl.EndUpdate();
		}
		public static IdName getSelectedItem(ComboBox ctrl)
		{
			if (ctrl == null || ctrl.SelectedIndex < 0)
				return null;
			return ctrl.Items[ctrl.SelectedIndex] as IdName;
		}

		#region combo box loaders
		/// <summary>
		/// 
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="list"></param>
		/// <param name="choice"></param>
		/// <param name="addBlank">If true, modify the underlying list!</param>
		public static void loadList(ComboBox cb, List<IdName> list, string choice, bool? addBlank = false)
		{
			cb.BeginUpdate();
			// A blank entry with Id 0 is put at the front of the caller's list, but only if the
			// first entry's Id is not already 0 or less.
			if (addBlank == true && list?.Count > 0 && list[0].Id > 0)
				list.Insert(0, new IdName(0, ""));
			cb.DataSource = null;
			cb.Items.Clear();
			cb.DisplayMember = "Name";
			cb.ValueMember = "Id";
			// An empty or null list leaves the box cleared with no selection.
			if(!(list?.Count > 0))
			{
				cb.ResetText();
				cb.SelectedIndex = -1;
				cb.EndUpdate();
				return;
			}
			cb.Items.AddRange(list.ToArray());
			if(choice == null)
			{
				cb.ResetText();
				cb.SelectedIndex = -1;
				cb.EndUpdate();
				return;
			}
			// BeginUpdate is already active here, so the nested bracket is skipped.
			selectFromList(cb, list, choice, false);
			cb.EndUpdate();
		}

		/// <summary>
		/// Performant method to select a new combo box index based on the comparing it's underlying collection to choice
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="list"></param>
		/// <param name="choice"></param>
		public static void selectFromList(ComboBox cb, List<IdName> list, string choice, bool? bracketUpdate = true)
		{
			if (cb.Items.Count <= 0)
				return;
			// if this is a stand resize, especially on a default tab, we can loose Items temporarily because fences are slow to zero and load up
			// inevitable unfortunate but there is a check for it.
			if (bracketUpdate == true)
				cb.BeginUpdate();
			int i = 0;
			for (; i < cb.Items.Count; i++)
			{
				if ((cb.Items[i] as IdName).Name == choice)
					break;
			}
			// When nothing matches, i ends up equal to the item count, so this test stops an
			// out-of-range selection even when the list and the items differ in length.
			if (i < list.Count && i < cb.Items.Count) // i++ may have iterated over i < cb.Items.Count
				cb.SelectedIndex = i;
			if (bracketUpdate == true)
				cb.EndUpdate();
		}
		public static void addItem(ComboBox cb, IdName item, bool autoSelect = true)
		{
			var target = cb.SelectedIndex;
			cb.BeginUpdate();
			cb.Items.Insert(0, item);
			// Inserting at 0 moves every existing index up by one, so keeping the old selection
			// needs target + 1. With no prior selection (-1) this selects index 0.
			cb.SelectedIndex = autoSelect ? 0 : target + 1;
			cb.EndUpdate();
		}

		/// <summary>
		/// Refresh a combobox from a new underlying list and remarkably reselects the choice without generating a value changed event. Instead, manually set a flag
		/// to ignore the next combo box selection change if it is going to be initialed programatically.
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="list"></param>
		/// <param name="choice"></param>
		/// <param name="addBlank">If true, modify the underlying list!</param>
		public static void loadList(ComboBox cb, List<string> list, string choice, bool? addBlank = false)
		{
			cb.BeginUpdate();
			// The blank goes into the caller's list itself. Setting Text picks the matching entry;
			// a choice that is not in the list leaves only the typed text.
			if (addBlank == true && list?.Count > 0 && list[0] != "")
				list.Insert(0, "");
			BindingSource bindingSource = new BindingSource
			{
				DataSource = list
			};
			cb.DataSource = bindingSource;
			cb.Text = choice;
			cb.EndUpdate();
		}
		public static void loadList(ComboBox cb, List<int?> list, int? choice, bool? addBlank = false)
		{
			cb.BeginUpdate();
			if (addBlank == true && list?.Count > 0 && list[0] != 0)
				list.Insert(0, 0);
			BindingSource bindingSource = new BindingSource
			{
				DataSource = list
			};
			cb.DataSource = bindingSource;
			cb.Text = choice?.ToString();
			cb.EndUpdate();
		}

		public static void clearList(ComboBox cb)
		{
			cb.DataSource = null;
			cb.Items.Clear();
			cb.ResetText();
		}
		#endregion

		public static int? getIdFromList(object sender, bool? convertBlankToNull = false)
		{
			if (!(sender is ComboBox cb))
				return null;
			var selectedId = (cb.SelectedItem as IdName)?.Id;
			// If the blank entry has Id 0, it reads as null when convertBlankToNull is set.
			if (convertBlankToNull == true && selectedId == 0)
				return null;
			return selectedId;
		}

		public static string parseFilename(string filename)
		{
			if (filename == null)
				return null;
			var left = Path.GetFileName(filename);
			var stop = left.LastIndexOf('.');
			// Only the last dot's extension is removed, e.g. "a.b.csv" gives "a.b"; a name with no
			// dot is returned whole.
			return stop < 0 ? left : left.Substring(0, stop);
		}

		public static string genUniqueName(IList<string> names, string baseline)
		{
			// This compares against the upper-cased base, so names must be stored in upper case.
			// An unused base is returned in its original case.
			if (!names.Contains(baseline.ToUpper()))
				return baseline;
			var it = 1;
			var formatted = $"{baseline.ToUpper()}-{it}";
			while (names.Contains(formatted))
			{
				++it;
				formatted = $"{baseline.ToUpper()}-{it}";
			}
			return formatted;
		}

		public static bool hasWriteAccessToFolder(string folderPath)
		{
			try
			{
				// This only proves the folder's ACL can be read; it does not check that writing is
				// allowed.
				Directory.GetAccessControl(folderPath);
				return true;
			}catch(Exception e)
			{
				ErrorHandler.LogError(e, $"Error. Attempted to export to {folderPath}");
				return false;
			}
		}

		/// <summary>
		/// Returns an array of type T and length <paramref name="length"/> where the elements have default initialization required by C#
		/// </summary>
		/// <param name="length"></param>
		/// <returns></returns>
		public static T[] allocate<T>(int length)
			where T : new()
		{
			var ret = new T[length];
			for (var i = 0; i < length; i++)
				ret[i] = new T();
			return ret;
		}
	}
}
