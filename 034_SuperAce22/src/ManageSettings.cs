/*
 * Copies configuration between four places: the application config file, the persisted user
 * settings, the static DbConfigure values used for database access, and the compute, report and UI
 * option objects. At startup, LoadSettings fills DbConfigure from the saved user settings.
 * ReadConfigSettings fills it from the config file instead and mirrors those values back into the
 * user settings in memory. LoadOptions and LoadColumnSpecs read the user settings into working
 * objects, and the Save* methods write them back. Only UpdateSetting and the upgrade step in
 * LoadSettings call Save, so the other writes stay in memory until something saves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Configuration;

using Common;
using DbAccess;
using Db_Two2;
using Db_LandadexIn;
using Db_LandadexOut;

using Properties = SuperAce22.Properties;


namespace SuperAce22 {
	/// <summary>
	/// Stateless helper; every member is static and works directly on Properties.Settings.Default
	/// and DbConfigure.
	/// </summary>
	public class ManageSettings {

		/// <summary>
		/// Writes one setting by name, then persists. Save writes every pending change, including
		/// any made earlier by the Save*Options methods. A name that is not a defined setting makes
		/// the indexer throw.
		/// </summary>
		public static void UpdateSetting( string setting, object value )
		{
			Properties.Settings.Default[setting] = value;
			Properties.Settings.Default.Save();
		}

		public static bool LoadSettings()
		{
			// Redundant; Not running this campaign over multiple versions
			if( Properties.Settings.Default.UpgradeSettings ) {
				// Runs at most once per settings store. Clearing the flag and saving at once keeps
				// the fallback path from being reset on later starts.
				Properties.Settings.Default.FallbackDefaultsFile = @"c:\flips08\defaults.mdb";
				Properties.Settings.Default.UpgradeSettings = false;
				Properties.Settings.Default.Save();
			}

			var settings = Properties.Settings.Default;
			// The indexer returns object, so ?.ToString() yields null when nothing is stored. A
			// null or empty string returns false before DbConfigure is touched.
			string connstr = settings["SuperAceDb"]?.ToString();
			if( string.IsNullOrEmpty( connstr ) ) return false;

			DbConfigure.UseSqlCe = settings.UseSqlCe;
			DbConfigure.UseSqlite = settings.UseSqlite;
			DbConfigure.SqlCeFilename = settings.SqlCeFilename;
			DbConfigure.SqliteFilename = settings.SqliteFilename;

			DbConfigure.GrowthFilename = settings.GrowthFilename;
			DbConfigure.SaToLandadexFilename = settings.SaToLandadexFilename;
			DbConfigure.LandadexToSaFilename = settings.LandadexToSaFilename;

			// The server is derived from the stored connection string. Unlike ReadConfigSettings,
			// this path leaves BaselineConnectionString unset.
			DbConfigure.DefaultMssqlServer = DbServer.GetServerFromAppConfigConnectionString( connstr.ToString() );

			DbConfigure.UseAdoForImports = settings.UseAdoImports;
			DbConfigure.DefaultAdoDirectoryPath = settings.AdoImportPath;

			DbConfigure.DefaultFlipsFile = settings.DefaultFlipsFile;

			return true;
		}

		public static void ReadConfigSettings()
		{
			// The comparison is exact and case-sensitive. A missing key, "True" or "1" all give
			// false.
			DbConfigure.UseSqlCe = ConfigurationManager.AppSettings["UseSqlCe"] == "true";
			DbConfigure.UseSqlite = ConfigurationManager.AppSettings["UseSqlite"] == "true";
			DbConfigure.SqlCeFilename = ConfigurationManager.AppSettings["SqlCeFilename"];
			DbConfigure.SqliteFilename = ConfigurationManager.AppSettings["SqliteFilename"];

			DbConfigure.GrowthFilename = ConfigurationManager.AppSettings["GrowthFilename"];
			DbConfigure.SaToLandadexFilename = ConfigurationManager.AppSettings["SaToLandadexFilename"];
			DbConfigure.LandadexToSaFilename = ConfigurationManager.AppSettings["LandadexToSaFilename"];

			// The ConnectionStrings indexer yields null for an absent name, so reading
			// .ConnectionString throws if the config file has no SuperAceDb entry.
			string connstr = ConfigurationManager.ConnectionStrings["SuperAceDb"].ConnectionString;
			DbConfigure.BaselineConnectionString = connstr;
			DbConfigure.DefaultMssqlServer = DbServer.GetServerFromAppConfigConnectionString( connstr );

			DbConfigure.UseAdoForImports = ConfigurationManager.AppSettings["UseAdoImports"] == "true";
			DbConfigure.DefaultAdoDirectoryPath = ConfigurationManager.AppSettings["AdoImportPath"];

			DbConfigure.DefaultFlipsFile = ConfigurationManager.AppSettings["DefaultFlipsFile"];

			//// It might be unnecessary to push these to properties settings
			Properties.Settings.Default["SuperAceDb"] = DbConfigure.BaselineConnectionString;

			// These assignments are not saved here. A later LoadSettings only sees them if some
			// other call, such as UpdateSetting, persists the settings afterwards.
			Properties.Settings.Default["UseSqlCe"] = DbConfigure.UseSqlCe;
			Properties.Settings.Default["UseSqlite"] = DbConfigure.UseSqlite;
			Properties.Settings.Default["SqlCeFilename"] = DbConfigure.SqlCeFilename;
			Properties.Settings.Default["SqliteFilename"] = DbConfigure.SqliteFilename;
			
			Properties.Settings.Default["GrowthFilename"] = DbConfigure.GrowthFilename;
			Properties.Settings.Default["SaToLandadexFilename"] = DbConfigure.SaToLandadexFilename;
			Properties.Settings.Default["LandadexToSaFilename"] = DbConfigure.LandadexToSaFilename;

			Properties.Settings.Default["UseAdoImports"] = DbConfigure.UseAdoForImports;
			Properties.Settings.Default["AdoImportPath"] = DbConfigure.DefaultAdoDirectoryPath;
			Properties.Settings.Default["DefaultFlipsFile"] = DbConfigure.DefaultFlipsFile;
		}

		public static bool ForceConfigRefresh()
		{
			// True only when the appSetting is exactly "true". A missing key returns false.
			string str = ConfigurationManager.AppSettings["ResetConfigs"];
			return str == "true";
		}

		/// <summary>
		/// Read Options from Settings file into Options objects.
		/// </summary>
		/// <param name="opt_c"></param>
		/// <param name="opt_r"></param>
		/// <param name="opt_ui"></param>
		public static void LoadOptions( OptionsCompute opt_c, OptionsReport opt_r, OptionsUi opt_ui )
		{
			// Indexer reads unbox the stored object, so the setting's declared type must match the
			// cast exactly (bool here). A mismatch throws InvalidCastException.
			opt_c.PnpAsLogs = ( bool )Properties.Settings.Default["PnpAsLogs"];
			opt_c.IgnoreDbhCount = Properties.Settings.Default.IgnoreDbhCount;
			opt_c.UseFormulaicBarkRatios = Properties.Settings.Default.UseFormulaicBarkRatios;

			opt_c.UseDefaultAcreage = Properties.Settings.Default.UseDefaultAcreage;
			// The setting and the option carry different names. SaveComputeOptions writes the same
			// pairing back.
			opt_c.DoNotCapAtBoleHeight = Properties.Settings.Default.DoNotCapAtCruiserHeight;
			opt_c.TruncateCubicFractions = Properties.Settings.Default.TruncateCubicFractions;

			// The stored flag maps to 50 or 0. SaveComputeOptions turns any positive age back into
			// true, so an in-memory 30 reloads as 50.
			opt_c.MinASubOAge = Properties.Settings.Default.UseMinASubOAge50 ? 50 : 0;

			opt_c.SkipGrownScaling = Properties.Settings.Default.SkipScalingForGrowth;

			opt_c.MaximizeGrownLogLens = Properties.Settings.Default.MaximizeGrownLogLens;
			opt_c.MaximizeDashDashLogLens = Properties.Settings.Default.MaximizeDashDashLogLens;
			opt_c.ShowCruisedVolumes = Properties.Settings.Default.ShowCruisedVolumes;
			opt_c.ShowZmzpStands = Properties.Settings.Default.ShowZmzpStands;

			opt_c.ExtrapolateMissingVolumesForPAI = Properties.Settings.Default.ExtrapolateMissingVolumesForPAI;

			opt_c.GrowthStrategy = Properties.Settings.Default.GrowthStrategy;
			opt_c.YieldGrowthShortTreesAt = Properties.Settings.Default.YieldGrowthShortTreesAt;
			opt_c.RemapSiteIndicesForLandadex = Properties.Settings.Default.RemapSiteIndicesForLandadex;


			opt_r.PrintEpilog = ( bool )Properties.Settings.Default["AddEpilog"];
			opt_r.HomeScreenSort = Properties.Settings.Default.HomeScreenSort;

			opt_r.AddProjectCosts = ( bool )Properties.Settings.Default["AddProjectCosts"];
			int iyr = ( int )Properties.Settings.Default["ProjectCostStartYear"];
			// A stored 0 means "no year" and becomes null. SaveReportOptions maps null back to 0,
			// so a null start year survives a save and reload as null.
			opt_r.ProjectCostStartYear = iyr == 0 ? ( int? )null : iyr;
			iyr = ( int )Properties.Settings.Default["ProjectCostEndYear"];
			opt_r.ProjectCostEndYear = iyr == 0 ? ( int? )null : iyr;

			opt_r.nStandardDeviations = ( float )Properties.Settings.Default["nStandardDeviations"];
			opt_r.CL = ( float )Properties.Settings.Default["CL"];
			// The SE1 to SE3 settings feed the ME_percent_1 to ME_percent_3 options.
			// SaveReportOptions writes them back in the same order.
			opt_r.ME_percent_1 = ( float )Properties.Settings.Default["SE1"];
			opt_r.ME_percent_2 = ( float )Properties.Settings.Default["SE2"];
			opt_r.ME_percent_3 = ( float )Properties.Settings.Default["SE3"];
			opt_r.Pole_Units = ( UnitType )Properties.Settings.Default["PoleUnits"];
			opt_r.Piling_Units = ( UnitType )Properties.Settings.Default["PilingUnits"];
			opt_r.RunPnpRejectsAsLogs = ( bool )Properties.Settings.Default["RunPnpRejectsAsLogs"];
			opt_r.ReportPnpAsLogs = ( bool )Properties.Settings.Default["ReportPnpAsLogs"];
			opt_r.CombineMultiSelect = ( bool )Properties.Settings.Default["ReportCombined"];

			// Always set to true on load. The FieldDataEntry value written by SaveUiOptions is not
			// read back here.
			opt_ui.FieldDataEntry = true;
			opt_ui.CheckEmptyPlotsOnExit = ( bool )Properties.Settings.Default["CheckForEmptyPlots"];
			opt_ui.OnePlotAtTime = Properties.Settings.Default.OnePlotAtTime;
			opt_ui.CursorStart = Properties.Settings.Default.CursorStartColumn;
			opt_ui.TreeErrorFilterCsv = Properties.Settings.Default.TreeErrorsFilterCsv;
			opt_ui.TreeErrorSplit = Properties.Settings.Default.TreeErrorsSplitPercent;
			opt_ui.EditorErrorSplit = Properties.Settings.Default.GrowthErrorsSplitPercent;
			opt_ui.NewPlotDateIsToday = Properties.Settings.Default.NewPlotDateIsToday;
			opt_ui.OnErrorRemain = Properties.Settings.Default.OnErrorRemain;
		}

		/// <summary>
		/// Load ColumnSpecs from config (Csv) into memory
		/// </summary>
		/// <returns></returns>
		public static List<UserColumnSpecs> LoadColumnSpecs()
		{
			// May be null if the setting was never stored.
			StringCollection csv = Properties.Settings.Default.UserColumnSpecs;
			var columnSpecs = new SaColumnSpecs();
			// Null or empty collections both fall through to the built-in defaults, because a null
			// Count compares as false.
			if( csv?.Count > 0 ) {
				return columnSpecs.parseColumnSpecs( csv );
			}
			return columnSpecs.initColumnSpecs();
		}

		/// <summary>
		/// Save ColumnSpecs from memory to config (Csv)
		/// </summary>
		/// <param name="list"></param>
		public static void SaveColumnSpecs( List<UserColumnSpecs> list )
		{
			// An empty list leaves the previously stored specs in place, so the next
			// LoadColumnSpecs still returns them. A null list throws on Count.
			if( list.Count > 0 ) {
				var columnSpecs = new SaColumnSpecs();
				StringCollection csv = columnSpecs.packageColumnSpecs( list );
				Properties.Settings.Default.UserColumnSpecs = csv;
			}
		}

		/// <summary>
		/// Save Compute Options
		/// </summary>
		/// <param name="opt_c"></param>
		public static void SaveComputeOptions( OptionsCompute opt_c )
		{
			// Only the in-memory settings change. Persisting them needs a later Save, for example
			// through UpdateSetting.
			Properties.Settings.Default.PnpAsLogs = opt_c.PnpAsLogs;
			Properties.Settings.Default.IgnoreDbhCount = opt_c.IgnoreDbhCount;
			Properties.Settings.Default.UseFormulaicBarkRatios = opt_c.UseFormulaicBarkRatios;
			Properties.Settings.Default.UseDefaultAcreage = opt_c.UseDefaultAcreage;
			Properties.Settings.Default.DoNotCapAtCruiserHeight = opt_c.DoNotCapAtBoleHeight;
			Properties.Settings.Default.TruncateCubicFractions = opt_c.TruncateCubicFractions;
			// Reduces the numeric age to a flag: any positive value stores true, and zero or
			// negative stores false.
			Properties.Settings.Default.UseMinASubOAge50 = opt_c.MinASubOAge > 0;
			Properties.Settings.Default.SkipScalingForGrowth = opt_c.SkipGrownScaling;
			Properties.Settings.Default.MaximizeGrownLogLens = opt_c.MaximizeGrownLogLens;
			Properties.Settings.Default.MaximizeDashDashLogLens = opt_c.MaximizeDashDashLogLens;
			Properties.Settings.Default.ShowCruisedVolumes = opt_c.ShowCruisedVolumes;
			Properties.Settings.Default.ShowZmzpStands = opt_c.ShowZmzpStands;
			Properties.Settings.Default.ExtrapolateMissingVolumesForPAI = opt_c.ExtrapolateMissingVolumesForPAI;
			Properties.Settings.Default.GrowthStrategy = opt_c.GrowthStrategy;
			Properties.Settings.Default.YieldGrowthShortTreesAt = opt_c.YieldGrowthShortTreesAt;
			Properties.Settings.Default.RemapSiteIndicesForLandadex = opt_c.RemapSiteIndicesForLandadex;

		}

		/// <summary>
		/// Save Report Options
		/// </summary>
		/// <param name="opt_r"></param>
		public static void SaveReportOptions( OptionsReport opt_r )
		{
			Properties.Settings.Default.AddEpilog = opt_r.PrintEpilog;
			Properties.Settings.Default.AddProjectCosts = opt_r.AddProjectCosts;
			Properties.Settings.Default.HomeScreenSort = opt_r.HomeScreenSort;
			// Null becomes 0, matching the 0-means-null rule in LoadOptions. The cast is safe
			// because the null branch yields 0.
			Properties.Settings.Default.ProjectCostStartYear = ( int )( opt_r.ProjectCostStartYear == null ? 0 : opt_r.ProjectCostStartYear );
			Properties.Settings.Default.ProjectCostEndYear = ( int )( opt_r.ProjectCostEndYear == null ? 0 : opt_r.ProjectCostEndYear );
			Properties.Settings.Default.nStandardDeviations = opt_r.nStandardDeviations;
			Properties.Settings.Default.CL = opt_r.CL;
			Properties.Settings.Default.SE1 = opt_r.ME_percent_1;
			Properties.Settings.Default.SE2 = opt_r.ME_percent_2;
			Properties.Settings.Default.SE3 = opt_r.ME_percent_3;
			// Enum values are stored as their UnitType setting type, so LoadOptions can unbox them
			// with a direct cast.
			Properties.Settings.Default.PoleUnits = opt_r.Pole_Units;
			Properties.Settings.Default.PilingUnits = opt_r.Piling_Units;
			Properties.Settings.Default.RunPnpRejectsAsLogs = opt_r.RunPnpRejectsAsLogs;
			Properties.Settings.Default.ReportPnpAsLogs = opt_r.ReportPnpAsLogs;
			Properties.Settings.Default.ReportCombined = opt_r.CombineMultiSelect;
		}

		/// <summary>
		/// Save Managed Ui Options
		/// </summary>
		/// <param name="opt_ui"></param>
		public static void SaveUiOptions( OptionsUi opt_ui )
		{
			// Stored but not read by LoadOptions, which always sets FieldDataEntry to true.
			Properties.Settings.Default.FieldDataEntry = opt_ui.FieldDataEntry;
			Properties.Settings.Default.OnePlotAtTime = opt_ui.OnePlotAtTime;
			Properties.Settings.Default.CursorStartColumn = opt_ui.CursorStart;
			Properties.Settings.Default.TreeErrorsFilterCsv = opt_ui.TreeErrorFilterCsv;
			Properties.Settings.Default.TreeErrorsSplitPercent = opt_ui.TreeErrorSplit;
			Properties.Settings.Default.GrowthErrorsSplitPercent = opt_ui.EditorErrorSplit;
			Properties.Settings.Default.NewPlotDateIsToday = opt_ui.NewPlotDateIsToday;
			Properties.Settings.Default.OnErrorRemain = opt_ui.OnErrorRemain;
			// This is the counterpart of the CheckForEmptyPlots read in LoadOptions. Like the
			// other Save* methods, it does not persist by itself.
			Properties.Settings.Default.CheckForEmptyPlots = opt_ui.CheckEmptyPlotsOnExit;
		}
	}
}
