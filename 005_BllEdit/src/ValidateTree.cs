/*
 * Validates and applies single-field edits to a tree record, and checks a tree for required
 * columns. ValidateEdits is the entry point. IsMyEdit filters the field key, then validate parses
 * and range-checks the raw value against the stand, the plot and the species, form point and
 * heights already on the tree. Only on success does assign write the converted value onto the tree
 * or hand plot-level changes to the shared Editor. Strict mode adds prerequisites between fields,
 * such as species before Dbh, while non-strict mode accepts blanks for several measured fields.
 * The anyMissingColumns overloads report which required values a tree still lacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using ObneBex;
using static Common.ParseCore;
using static Common.Valids;
using static Common.ConvertExtensions;

namespace BllEdit
{
	public class ValidateTree
	{
		/// <summary>
		/// Returns true at the first missing value. Plot factor, tree number, species and count are
		/// always required. The measurement columns are required only in strict mode, when segments
		/// is non-empty and the tree is not a count tree. A missing FormFactor is tolerated when
		/// the species has FormFactorHardCode, and either BoleHeight or TotalHeight satisfies the
		/// height requirement.
		/// </summary>
		public bool anyMissingColumns(DataTreeMain tree, List<DataTreeSegment> segments, bool isStrictMode)
		{
			if (tree.PlotFactorInput == null)
				return true;
			if (!tree.TreeNumber.HasValue)
				return true;
			if (!tree.ClassesTreeSpeciesId.HasValue)
				return true;

			if (!tree.TreeCount.HasValue)
				return true;
			if (isStrictMode && segments?.Count > 0 && !tree.IsCountTree)
			{
				if (!tree.DataStandTreeAgeId.HasValue)
					return true;
				if (!tree.Dbh.HasValue)
					return true;
				if (!tree.FormPoint.HasValue)
					return true;
				// With no species loaded, the ?? true treats the hard-coded form factor as absent,
				// so a missing FormFactor counts as missing.
				if (!tree.FormFactor.HasValue)
					if (!tree.ClassesTreeSpecy?.FormFactorHardCode.HasValue ?? true)
						return true;
				if (tree.TopDiameterFractionCode == null)
					return true;
				if (tree.BoleHeight == null)
					if (tree.TotalHeight == null)
						return true;
			}
			return false;
		}

		/// <summary>
		/// Applies the same rules as the overload above, but checks every column and logs one error
		/// per missing value instead of stopping at the first. Because err may already hold
		/// entries, the result compares against the count taken on entry.
		/// </summary>
		public bool anyMissingColumns(DataTreeMain tree, List<DataTreeSegment> segments, bool isStrictMode, Errors err)
		{
			var n = err.Count;

			if (tree.PlotFactorInput == null) logMissingColumn(err, "tree.PlotFactor");
			if (!tree.TreeNumber.HasValue) logMissingColumn(err, "tree.TreeNumber");
			if (!tree.ClassesTreeSpeciesId.HasValue) logMissingColumn(err, "tree.Species");

			if (!tree.TreeCount.HasValue) logMissingColumn(err, "tree.Count");
			if (isStrictMode && segments?.Count > 0 && !tree.IsCountTree)
			{
				if (!tree.DataStandTreeAgeId.HasValue) logMissingColumn(err, "tree.AgeCode");
				if (!tree.Dbh.HasValue) logMissingColumn(err, "tree.Dbh");
				if (!tree.FormPoint.HasValue) logMissingColumn(err, "tree.FormPoint");
				if (!tree.FormFactor.HasValue)
					if (!tree?.ClassesTreeSpecy?.FormFactorHardCode.HasValue ?? true)
						logMissingColumn(err, "tree.FormFactor", "Form Factor required. Species does not have default FF value");
				if (tree.TopDiameterFractionCode == null) logMissingColumn(err, "tree.TDF");
				if (tree.BoleHeight == null)
				{
					if (tree.TotalHeight == null)
					{
						// When neither height is present, errors are logged under both the
						// bole-height key and DisplayTreeHeight.
						logMissingColumn(err, "tree.BoleHeight");
						logMissingColumn(err, "DisplayTreeHeight");
					}
				}
			}

			return err.Count > n;
		}

		private void logMissingColumn(Errors err, string column, string message = null)
		{
			// A custom message replaces the default "<column> is required" text; the column name
			// is still recorded with the error.
			var m = message == null ? column + " is required" : message;
			err.Add(m, ErrorCategory.IncorrectInput, column);
		}

		/// <summary>
		/// Parses the tree number and rejects it if another tree in the plot already uses it. A
		/// match is allowed only when the existing tree has the same Id as oldtree, so re-saving a
		/// tree's own number passes. With oldtree null, any match fails. A plot with no tree
		/// collection accepts any number.
		/// </summary>
		public short? isValidTreeNumber(DataTreeMain oldtree, DataPlotMain plot, object obj, Errors err, string columname)
		{
			// tree number must be unique in the same plot+TN group
			var ss = obj?.ToString()?.Trim();
			if (string.IsNullOrEmpty(ss))
			{
				err.Add("Tree number is required", ErrorCategory.IncorrectInput, columname);
				return null;
			}
			var inum = ss.parse_s();
			var cur = plot.DataTreeMains?.FirstOrDefault(x => x.TreeNumber == inum);
			if (cur != null)
			{
				if (cur.Id != oldtree?.Id)
				{
					err.Add($"Tree with tree number '{ss}' already exists", ErrorCategory.IncorrectInput, columname);
					return null;
				}
			}
			return inum;
		}

		/// <summary>
		/// Upper-cases and trims before parsing, so "v5" and " V5 " parse the same. With err null,
		/// a blank value just returns null.
		/// </summary>
		public PfType? isValidSamplingType(object obj, string columnname = null, Errors err = null)
		{
			var v = obj?.ToString()?.ToUpper()?.Trim();
			if (string.IsNullOrEmpty(v))
			{
				err?.Add("Plot factor is required", ErrorCategory.IncorrectInput, columnname);
				return null;
			}
			return parsePfType(v, err, columnname);
		}

		/// <summary>
		/// Converts a variable-radius factor such as "V3" into letter form. The text after the
		/// first character must be alphanumeric, start with a digit and parse as 1 to 99. Returns
		/// null, logging when err is given, on any failure.
		/// </summary>
		public string isValidVrFactor(string pf, string columnname = null, Errors err = null)
		{
			// given that pf is "v+xx"
			if (!(pf?.Length > 1))
			{ err?.Add("Invalid PlotFactor format of Variable Radius(V) types", ErrorCategory.IncorrectInput, columnname); return null; }

			var ss = pf.Substring(1);

			var inv = isValidAlphaNumeric(ss);
			if (!string.IsNullOrEmpty(inv))
			{
				err?.Add(inv, ErrorCategory.IncorrectInput, columnname); return null;
			}

			if (isFirstCharNumeric(ss))
			{
				var fnum = parseValidInt(ss, min: 1, max: 99, "PlotFactor",
					err: err, category: ErrorCategory.IncorrectInput, columnname: columnname);
				if (fnum == null)
					return null;

				var abrv = 'V';
				// Maps 1 to 'A', 2 to 'B' and so on. For "V3", aa = 65 + 3 - 1 = 67, giving "VC".
				var aa = 65 + fnum - 1;
				var result = abrv + ((char)aa).ToString();  //returns 'Vx'
				return result;
			}
			else
			{ err?.Add("Invalid PlotFactor format of Variable Radius(V) types. V must be followed by numeric.", ErrorCategory.IncorrectInput, columnname); return null; }

		}

		/// <summary>
		/// True only for the BasalNumeric and StandAlone100 plot factor types.
		/// </summary>
		public bool isNumericSamplingFactor(PfType? pft) => pft == PfType.BasalNumeric || pft == PfType.StandAlone100;

		/// <summary>
		/// Parses the top diameter fraction type, then its value. A blank is an error only in
		/// strict mode; in non-strict mode any parsed value is returned without the size check.
		/// </summary>
		public float? isValidTdf(object obj, double? dbh, double? ff, Errors errors = null, string columnname = null, bool bStrictMode = true)
		{
			var ss = obj?.ToString()?.Trim();
			if (string.IsNullOrEmpty(ss))
			{
				if (bStrictMode)
					errors?.Add("Top Diam Fraction is required", ErrorCategory.IncorrectInput, columnname);
				return null;
			}
			var tdftype = parseTdfType(ss, errors, columnname);
			if (tdftype == null)
				return null;
			var tdfvalue = parseTdfValue(tdftype, ss, errors, columnname);
			if (tdfvalue == null)
				return null;

			if (!bStrictMode)
				return tdfvalue;

			// extra validation
			var dobFp = dbh * ff / 100;
			// The diameter at the form point is dbh times form factor over 100. For example, dbh
			// 20 and ff 80 give 16, so a TDF of 18 is rejected. If dbh or ff is null the product
			// is null and this comparison is false, so the value passes.
			if (tdfvalue > dobFp)
			{
				errors?.Add("Top Diam Fraction cannot be larger than Dob @ Fp", ErrorCategory.IncorrectInput, columnname);
				return null;
			}
			return tdfvalue;
		}

		/// <summary>
		/// Bole height must lie between the form point (4 when unknown) and the species MaxHeight.
		/// The upper bound falls back to 352 when the species is missing or its MaxHeight is not
		/// positive.
		/// </summary>
		public float? isValidBoleHeight(object obj, ClassesTreeSpecy spc, double? fp, Errors errors = null, string columnname = null)
		{
			// FPINCHES
			var minht = (float)(fp ?? 4);
			var maxht = (spc?.MaxHeight ?? 0) > 0 ? spc.MaxHeight : (short)352;
			return parseValidFloat(obj, min: minht, max: maxht, "Bole Height",
				err: errors, category: ErrorCategory.IncorrectInput, columnname: columnname);
		}

		public float? isValidTopHeight(object obj, ClassesTreeSpecy spc, PfType? pf, double? fp, double? boleHt, Errors errors = null, string columnname = null)
		{
			// FPINCHES
			var minht = (float)(boleHt != null ? boleHt : fp ?? 4);
			if (pf == PfType.VariableRadius)
				minht = 0;  // point-sample
			var maxht = (spc?.MaxHeight ?? 0) > 0 ? spc.MaxHeight : (short)352;
			return parseValidFloat(obj, min: minht, max: maxht, "Total Height",
				err: errors, category: ErrorCategory.IncorrectInput, columnname: columnname);
		}

		/// <summary>
		/// Returns false when the field is not handled here, null when validation fails (errors are
		/// in messages), and otherwise the result of assign. For most fields, assign stores the
		/// validated value rather than the raw one.
		/// </summary>
		public bool? ValidateEdits(DataTreeMain data, DataStandMain stand, One8Handler db, bool isNewTree, string fieldname, object val, Errors messages, bool bStrictMode = true)
		{
			if (data == null)
				throw new ApplicationException("Unexpected Empty data segment");

			// fieldname is kept as the column name in errors, while the parsed key selects the
			// case in validate and assign.
			var field = ParseMemberName(fieldname);
			if (!IsMyEdit(field))
				return false;

			var tuple = validate(data, stand, isNewTree, fieldname, field, val, messages, bStrictMode);
			if (!tuple.Item1)
				return null;

			return assign(data, stand, db, isNewTree, fieldname, field, val, tuple.Item2, messages);
		}

		/// <summary>
		/// Virtual, so a derived class can change which field keys this validator accepts. Any key
		/// accepted here needs matching cases in validate and assign, or the edit fails or returns
		/// false.
		/// </summary>
		public virtual bool IsMyEdit(string field)
		{
			// must be datatreesegment stored properties that are requested in UIs
			switch (field)
			{
				case "PlotFactor":
				case "Status":
				case "CP":
				case "VI":
				case "DA":
				case "UD":
				case "CR":
				case "PlotNumberGroup":
				case "PlotNumber":
				case "TreeNumberGroup":
				case nameof(DataTreeMain.TreeNumber):
				case "AgeCode":
				case "Age":
				case "Species":
				case "TdfPercent":
				case "TDF":
				case "Count":
				case nameof(DataTreeMain.Dbh):
				case "FormPoint":
				case nameof(DataTreeMain.FormFactor):
				case "BoleHeight":
				case "ComputedHeight":
				case "TotalHeight":
				case "DisplayTreeHeight":
					return true;
				default: return false;
			}
		}

		/// <summary>
		/// Shared helper for plot lookup and formatting, age and species resolution, plot factor
		/// updates and moving trees between plots.
		/// </summary>
		private Editor _edtr = new Editor();

		/// <summary>
		/// Returns (ok, value), where value is the converted form that assign expects for the
		/// field; unknown keys fail.
		/// </summary>
		private (bool, object) validate(DataTreeMain data, DataStandMain stand, bool isNewTree, string fieldname, string field, object val, Errors errors, bool bStrictMode)
		{
			var ss = val?.ToString()?.Trim();
			var isEmpty = string.IsNullOrEmpty(val?.ToString()?.Trim());
			switch (field)
			{
				//--- plot
				case "PlotFactor":
					var type = isValidSamplingType(val, field, errors);
					if (type == null)
						return (false, null);
					if (type == PfType.VariableRadius)
						if (isValidVrFactor(ss, field, errors) == null)
							return (false, null);
					return (true, type);
				//--- codes: allowed empty
				case "Status":
				case "CP":
				case "VI":
				case "DA":
				case "UD":
					// These codes are cut to one character by trimString, and a blank clears the
					// code.
					if (isEmpty) return (true, null);
					return (true, trimString(ss, 1));
				case "CR":   // allowed empty
					if (isEmpty) return (true, null);
					var cr = parseValidInt(val, min: 0, max: 99, "Crown Ratio",
						err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					return (cr != null, cr);

				//--- fields that interacts with other tables
				case "PlotNumberGroup":
				case "PlotNumber":
					var plotnum = parseValidAlphaNumeric(val, "PlotNumber", err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					if (plotnum == null) return (false, null);
					// The plot number is formatted before the lookup, so the search and the value
					// later compared in assign use the same form.
					plotnum = _edtr.formatPlotNumber(plotnum as string);
					var dbplot = _edtr.findPlot(stand, plotnum as string);
					// A plot that is not found is accepted. Otherwise the tree's current number
					// must be free in the target plot, because assign will move the tree there.
					if (dbplot == null) return (true, plotnum);
					var tn = isValidTreeNumber(data, dbplot, data.TreeNumber, errors, fieldname);
					return (tn != null, plotnum);   // returns any object as just validateing
				case "TreeNumberGroup":
				case "TreeNumber":
					var tdbplot = data.DataPlotMain;
					var tval = isValidTreeNumber(data, tdbplot, val, errors, fieldname);
					return (tval != null, tval);
				case "AgeCode":
					if (!bStrictMode & isEmpty)
						return (true, null);
					var age = _edtr.getAgeEntryFromAgeCode(stand, val, errors, fieldname);
					return (age != null, age);
				case "Age":
					if (!bStrictMode & isEmpty)
						return (true, null);
					var dtage = _edtr.getAgeEntryFromAge(stand, val, errors, fieldname);
					return (dtage != null, dtage);
				case "Species":
					var spc = _edtr.getSpecies(stand, val, errors, fieldname);
					return (spc != null, spc);
				case nameof(DataTreeMain.Dbh):
					if (!bStrictMode & isEmpty)
						return (true, null);
					// Strict mode needs the species first because its MaxTreeDBH bounds the
					// diameter; without a species the limit is 299.99.
					if (bStrictMode)
						if (data.ClassesTreeSpecy == null)
						{
							errors?.Add("Please specify Species first", ErrorCategory.IncorrectInput, fieldname);
							return (false, null);
						}
					var maxdbh = data.ClassesTreeSpecy?.MaxTreeDBH ?? 299.99f;
					var dbh = parseValidFloat(val, min: 0, max: (float)maxdbh, "Dbh",
						err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					return (dbh != null, dbh);
				case "Count":
					var cnt = (short?)parseValidInt(val, min: 0, max: 999, "Tree Count",
						err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					return (cnt != null, cnt);
				case "FormPoint":    // allowed empty
					if (!bStrictMode & isEmpty)
						return (true, null);
					var formPoint = parseValidInt(val, min: 4, max: 50, field,
						err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					return (formPoint != null, formPoint);
				case nameof(DataTreeMain.FormFactor):
					if (isEmpty) return (true, null);
					var ff = (short?)parseValidInt(val, min: Constants.MIN_FORM_FACTOR, max: Constants.MAX_FORM_FACTOR, field,
						err: errors, category: ErrorCategory.IncorrectInput, columnname: fieldname);
					return (ff != null, ff);
				case "TdfPercent":
				case "TDF":
					if (!bStrictMode & isEmpty)
						return (true, null);
					var dobat = data.Dbh;
					// Uses the tree's own form factor, else the species hard-coded value times
					// 100, because isValidTdf divides dbh times form factor by 100.
					var ffat = data.FormFactor ?? (data.ClassesTreeSpecy?.FormFactorHardCode * 100);
					if (bStrictMode)
						if (ffat == null || dobat == null)
						{
							errors?.Add("Please specify FormFactor and Dbh first", ErrorCategory.IncorrectInput, fieldname);
							return (false, null);
						}
					// isValidTdf runs in its default strict mode, so the size check against dbh
					// and form factor applies here even when bStrictMode is false.
					var tdf = isValidTdf(val, dobat, ffat, errors, fieldname);
					return (tdf != null, tdf);

				case "BoleHeight":
					if (!bStrictMode & isEmpty)
						return (true, null);
					var fpinc = data.FormPoint;
					var spcl = data.ClassesTreeSpecy;
					if (bStrictMode)
						if (fpinc == null || spcl == null)
						{
							errors?.Add("Please specify Species and FormPoint first.", ErrorCategory.IncorrectInput, fieldname);
							return (false, null);
						}
					// In non-strict mode a missing form point becomes 0, so the bole height
					// minimum is 0 instead of the default 4.
					if (!bStrictMode)
						fpinc = fpinc ?? 0;
					var boleht = isValidBoleHeight(val, spcl, fpinc, errors, fieldname);
					return (boleht != null, boleht);

				case "ComputedHeight":
				case nameof(DataTreeMain.TotalHeight):
				case "DisplayTreeHeight":
					// eh total height
					var boleh = data.BoleHeight;    // allowed empty only if boleheeight is filled
					// In strict mode, a blank total height is accepted only when a positive bole
					// height exists; otherwise it falls through to be parsed and range-checked.
					if (bStrictMode & isEmpty)
						if (boleh > 0)
							return (true, null);

					if (!bStrictMode & isEmpty)
						return (true, null);
					var fpinct = data.FormPoint;
					var spclt = data.ClassesTreeSpecy;
					if (bStrictMode)
						if (fpinct == null || spclt == null)
						{
							errors?.Add("Please specify Species, FormPoint first", ErrorCategory.IncorrectInput, fieldname);
							return (false, null);
						}
					// The plot factor type decides whether the lower height bound drops to 0 for
					// variable-radius plots.
					var pft = parsePfType(data.PlotFactorInput);
					// boleh is part of total height validation, i think zero would be valid for point samples
					if (!bStrictMode)
						fpinct = fpinct ?? 0;
					var totalHeight = isValidTopHeight(val, spclt, pft, fpinct, boleh, errors, fieldname);
					return (totalHeight != null, totalHeight);

			}
			return (false, null);
		}

		/// <summary>
		/// Writes the validated value onto the tree. Returns true after a plain field update and
		/// false for an unknown key. For plot factor and plot number changes it passes on the
		/// Editor's result. A plot number equal to the current plot's changes nothing.
		/// </summary>
		private bool? assign(DataTreeMain data, DataStandMain stand, One8Handler db, bool isNewTree, string fieldname, string field, object val, object validated, Errors errors)
		{
			switch (field)
			{
				case "PlotFactor":
					var pf = (PfType)validated;
					// For variable-radius factors the letter form from isValidVrFactor is stored,
					// so "V3" becomes "VC"; other types keep the trimmed input.
					var vpf = pf == PfType.VariableRadius ? isValidVrFactor(val.ToString().Trim()) : val.ToString().Trim();
					return _edtr.updatePlotFactor(db, data, stand, pf, vpf, errors, field);

				case "PlotNumberGroup":
				case "PlotNumber":
					var pn = validated as string;
					if (pn != data.DataPlotMain.PlotNumber)
						return _edtr.moveTree(data, stand, db, pn, isNewTree, errors, fieldname);
					break;
				case "AgeCode":
				case "Age":
					var age = validated as DataStandTreeAge;
					// Both the Id and the navigation property are set from the same object, and a
					// null age clears both.
					data.DataStandTreeAgeId = age?.Id;
					data.DataStandTreeAge = age;
					break;
				case "Species":
					var cts = validated as ClassesTreeSpecy;
					// The species abbreviation and the statistics species are copied along with
					// the species itself.
					data.SpcsAbrv = cts?.SpcsAbrv;
					data.ClassesTreeSpecy = cts;
					data.ClassesTreeSpeciesId = cts.Id;
					data.StaticsSpeciesId = cts.StaticsSpeciesId;
					data.StaticsSpecy = cts.StaticsSpecy;
					break;
				case "TreeNumberGroup":
				case nameof(DataTreeMain.TreeNumber):
					data.TreeNumber = (short?)validated;
					break;
				case "Count":
					data.TreeCount = (short?)validated;
					break;
				case nameof(DataTreeMain.Dbh):
					data.Dbh = (float?)validated;
					break;
				case nameof(DataTreeMain.FormPoint):
					data.FormPoint = (int?)validated;
					break;
				case nameof(DataTreeMain.FormFactor):
					data.FormFactor = (short?)validated;
					break;
				//--- codes
				case "Status":
					data.DamageCode = validated as string;
					break;
				case "CP":
					data.T1CrownPos = validated as string;
					break;
				case "VI":
					data.T3Vigor = validated as string;
					break;
				case "DA":
					data.T4Damage = validated as string;
					break;
				case "UD":
					data.T5UserDefined = validated as string;
					break;
				case "CR":
					// Crown ratio is stored as the text of the parsed integer.
					data.T2CrownRatio = validated?.ToString();
					break;

				// non-tree and computed data fields
				case "TdfPercent":
				case "TDF":
					// The raw trimmed code is stored, not the parsed value. A TDF of 0 fills a
					// missing total height from the bole height.
					data.TopDiameterFractionCode = val?.ToString()?.Trim();
					var tdf = validated as float?;
					if (tdf == 0)
						data.TotalHeight = data.TotalHeight != null ? data.TotalHeight : data.BoleHeight;
					break;

				case nameof(DataTreeMain.BoleHeight):
					data.BoleHeight = validated as float?;
					// A tree with neither height is flagged as a count tree, which makes
					// anyMissingColumns skip the strict measurement checks.
					data.IsCountTree = data.BoleHeight == null && data.TotalHeight == null; // true if both are blank
					// for point samples: TDF is 0 so force total <- bole
					if (data.TopDiameterFractionCode == "0")
						data.TotalHeight = data.BoleHeight;
					break;
				case "ComputedHeight":
				case nameof(DataTreeMain.TotalHeight):
				case "DisplayTreeHeight":
					data.TotalHeight = validated as float?;
					// Total height edits recompute the count-tree flag the same way as bole height
					// edits.
					data.IsCountTree = data.BoleHeight == null && data.TotalHeight == null; // true if both are blank
					break;
				default:
					return false;
			}

			return true;
		}
	}
}
