/*
 * Holds the program's per-user preferences (booleans, text paths, numbers and enum choices) as
 * typed properties over the string-keyed store of ApplicationSettingsBase. Each property reads and
 * writes the base indexer under a key equal to its own name. The base class finds the settings by
 * reflecting over these attributed properties, so each key and its property name must match.
 * Callers share one instance through Default: values load on first access, setters change them
 * only in memory, and nothing is persisted until Save runs.
 */
namespace SuperAce22.Properties {

    /// <summary>The program's user-scoped settings; the name indexer reaches each of them.</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once by the static initializer and shared by every caller, so a change made
        /// through one reference is seen by all of them. Synchronized asks the settings base to
        /// serialize access across threads, and the cast back to Settings relies on it returning a
        /// Settings object.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every value is set again before saving: Mono writes a setting that was not set as
        /// empty, which would replace its default when the settings are loaded again.
        /// </summary>
        public override void Save()
        {
            // Reading through the indexer gives the stored value, or the declared default when
            // nothing is stored. Writing that same object back sets the property value again and
            // marks it changed before base.Save runs. The loop covers every entry in Properties,
            // so a newly added attributed property needs no change here. Each write passes through
            // the ApplicationSettingsBase indexer, so SettingChanging and PropertyChanged handlers
            // see one event per setting on every save. A handler that cancels SettingChanging
            // stops that write. In-place edits to a reference value such as UserColumnSpecs are
            // marked changed here too.
            foreach (global::System.Configuration.SettingsProperty p in Properties) this[p.Name] = this[p.Name];
            // Runs after the loop, so the provider receives every value already marked changed.
            // Nothing here catches exceptions, so a provider failure reaches the caller of Save.
            base.Save();
        }

        /// <summary>
        /// When no value is stored, the default string is converted to the property's type, so
        /// "True" gives true. The key passed to the indexer must equal the property name, because
        /// the base class registers each setting under the name of the attributed property. A
        /// mismatched key makes the indexer throw SettingsPropertyNotFoundException instead of
        /// reading this setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeSettings { get => (bool)this["UpgradeSettings"]; set => this["UpgradeSettings"] = value; }

        /// <summary>
        /// An empty DefaultSettingValue gives a string, not null, so this getter returns a
        /// zero-length string until a value is stored. The same holds for every string setting
        /// below with an empty default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FallbackDefaultsFile { get => (string)this["FallbackDefaultsFile"]; set => this["FallbackDefaultsFile"] = value; }

        /// <summary>
        /// Marked user-scoped, so each user keeps a separate value and the setter can change it for
        /// Save to write.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SuperAceDb { get => (string)this["SuperAceDb"]; set => this["SuperAceDb"] = value; }

        /// <summary>
        /// This flag and UseSqlite are independent settings with opposite defaults, false here and
        /// true there. Nothing in this class stops both from being true or both from being false,
        /// so any code choosing between them decides which one wins.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSqlCe { get => (bool)this["UseSqlCe"]; set => this["UseSqlCe"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseSqlite { get => (bool)this["UseSqlite"]; set => this["UseSqlite"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlCeFilename { get => (string)this["SqlCeFilename"]; set => this["SqlCeFilename"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqliteFilename { get => (string)this["SqliteFilename"]; set => this["SqliteFilename"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GrowthFilename { get => (string)this["GrowthFilename"]; set => this["GrowthFilename"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaToLandadexFilename { get => (string)this["SaToLandadexFilename"]; set => this["SaToLandadexFilename"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LandadexToSaFilename { get => (string)this["LandadexToSaFilename"]; set => this["LandadexToSaFilename"] = value; }

        /// <summary>
        /// UseAdoImports and AdoImportPath are stored separately. Turning the flag off does not
        /// clear the path, and setting the path does not turn the flag on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseAdoImports { get => (bool)this["UseAdoImports"]; set => this["UseAdoImports"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AdoImportPath { get => (string)this["AdoImportPath"]; set => this["AdoImportPath"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultFlipsFile { get => (string)this["DefaultFlipsFile"]; set => this["DefaultFlipsFile"] = value; }

        /// <summary>
        /// The getter unboxes the stored object, so it must be exactly a bool. A value of another
        /// type written through the string indexer under this key would make this getter throw
        /// InvalidCastException; the same cast rule applies to every typed getter here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PnpAsLogs { get => (bool)this["PnpAsLogs"]; set => this["PnpAsLogs"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreDbhCount { get => (bool)this["IgnoreDbhCount"]; set => this["IgnoreDbhCount"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseFormulaicBarkRatios { get => (bool)this["UseFormulaicBarkRatios"]; set => this["UseFormulaicBarkRatios"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseDefaultAcreage { get => (bool)this["UseDefaultAcreage"]; set => this["UseDefaultAcreage"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoNotCapAtCruiserHeight { get => (bool)this["DoNotCapAtCruiserHeight"]; set => this["DoNotCapAtCruiserHeight"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TruncateCubicFractions { get => (bool)this["TruncateCubicFractions"]; set => this["TruncateCubicFractions"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseMinASubOAge50 { get => (bool)this["UseMinASubOAge50"]; set => this["UseMinASubOAge50"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SkipScalingForGrowth { get => (bool)this["SkipScalingForGrowth"]; set => this["SkipScalingForGrowth"] = value; }

        /// <summary>
        /// This flag and MaximizeDashDashLogLens are separate settings, both defaulting to false.
        /// Setting one leaves the other unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MaximizeGrownLogLens { get => (bool)this["MaximizeGrownLogLens"]; set => this["MaximizeGrownLogLens"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MaximizeDashDashLogLens { get => (bool)this["MaximizeDashDashLogLens"]; set => this["MaximizeDashDashLogLens"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowCruisedVolumes { get => (bool)this["ShowCruisedVolumes"]; set => this["ShowCruisedVolumes"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowZmzpStands { get => (bool)this["ShowZmzpStands"]; set => this["ShowZmzpStands"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExtrapolateMissingVolumesForPAI { get => (bool)this["ExtrapolateMissingVolumesForPAI"]; set => this["ExtrapolateMissingVolumesForPAI"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RemapSiteIndicesForLandadex { get => (bool)this["RemapSiteIndicesForLandadex"]; set => this["RemapSiteIndicesForLandadex"] = value; }

        /// <summary>
        /// The default is an enum member name, parsed into Common.GrowthStrategyOption when no
        /// value is stored. Renaming or removing that member breaks the conversion of this default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SHORT_YIELD")]
        public global::Common.GrowthStrategyOption GrowthStrategy { get => (global::Common.GrowthStrategyOption)this["GrowthStrategy"]; set => this["GrowthStrategy"] = value; }

        /// <summary>
        /// The text "35" becomes the int 35. No range is enforced here, so zero, negatives or very
        /// large ints are stored and returned as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("35")]
        public int YieldGrowthShortTreesAt { get => (int)this["YieldGrowthShortTreesAt"]; set => this["YieldGrowthShortTreesAt"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AddEpilog { get => (bool)this["AddEpilog"]; set => this["AddEpilog"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AddProjectCosts { get => (bool)this["AddProjectCosts"]; set => this["AddProjectCosts"] = value; }

        /// <summary>
        /// PnpAsLogs, this flag and ReportPnpAsLogs are three separate settings with defaults true,
        /// false and false. Changing one does not change the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RunPnpRejectsAsLogs { get => (bool)this["RunPnpRejectsAsLogs"]; set => this["RunPnpRejectsAsLogs"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ReportPnpAsLogs { get => (bool)this["ReportPnpAsLogs"]; set => this["ReportPnpAsLogs"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReportCombined { get => (bool)this["ReportCombined"]; set => this["ReportCombined"] = value; }

        /// <summary>
        /// The default "TPA" is parsed by name into Common.HomeScreenSortOption, so it depends on
        /// that member keeping its name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TPA")]
        public global::Common.HomeScreenSortOption HomeScreenSort { get => (global::Common.HomeScreenSortOption)this["HomeScreenSort"]; set => this["HomeScreenSort"] = value; }

        /// <summary>
        /// Both year settings default to 0 and are stored independently. This class does not check
        /// that the start year comes no later than the end year, and it does not replace 0 with a
        /// real year.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProjectCostStartYear { get => (int)this["ProjectCostStartYear"]; set => this["ProjectCostStartYear"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProjectCostEndYear { get => (int)this["ProjectCostEndYear"]; set => this["ProjectCostEndYear"] = value; }

        /// <summary>
        /// The text "1" becomes 1.0f. Fractional values can be stored later, because the setter
        /// accepts any float.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float nStandardDeviations { get => (float)this["nStandardDeviations"]; set => this["nStandardDeviations"] = value; }

        /// <summary>
        /// Float defaults are parsed from text, so "95.44" becomes the nearest float value. That is
        /// not exactly 95.44 in binary, and exact equality tests against the literal 95.44 as a
        /// double will not match.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("95.44")]
        public float CL { get => (float)this["CL"]; set => this["CL"] = value; }

        /// <summary>
        /// SE1, SE2 and SE3 default to 5, 10 and 15 in rising order. They are separate settings,
        /// though, and nothing here keeps that order after they are edited.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public float SE1 { get => (float)this["SE1"]; set => this["SE1"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public float SE2 { get => (float)this["SE2"]; set => this["SE2"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float SE3 { get => (float)this["SE3"]; set => this["SE3"] = value; }

        /// <summary>
        /// PoleUnits and PilingUnits both default to the Common.UnitType member named "Mbf". They
        /// are saved separately, so changing one leaves the other as it was.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mbf")]
        public global::Common.UnitType PoleUnits { get => (global::Common.UnitType)this["PoleUnits"]; set => this["PoleUnits"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Mbf")]
        public global::Common.UnitType PilingUnits { get => (global::Common.UnitType)this["PilingUnits"]; set => this["PilingUnits"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FieldDataEntry { get => (bool)this["FieldDataEntry"]; set => this["FieldDataEntry"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForEmptyPlots { get => (bool)this["CheckForEmptyPlots"]; set => this["CheckForEmptyPlots"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OnePlotAtTime { get => (bool)this["OnePlotAtTime"]; set => this["OnePlotAtTime"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NewPlotDateIsToday { get => (bool)this["NewPlotDateIsToday"]; set => this["NewPlotDateIsToday"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OnErrorRemain { get => (bool)this["OnErrorRemain"]; set => this["OnErrorRemain"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Species")]
        public global::Common.TreeInputStartColumn CursorStartColumn { get => (global::Common.TreeInputStartColumn)this["CursorStartColumn"]; set => this["CursorStartColumn"] = value; }

        /// <summary>
        /// Held as one string rather than a collection. Any splitting of its contents happens
        /// outside this class, which stores the text exactly as set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TreeErrorsFilterCsv { get => (string)this["TreeErrorsFilterCsv"]; set => this["TreeErrorsFilterCsv"] = value; }

        /// <summary>
        /// Defaults to 70. The int is not limited to 0–100 here, so values outside that range are
        /// stored as given, and GrowthErrorsSplitPercent below behaves the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int TreeErrorsSplitPercent { get => (int)this["TreeErrorsSplitPercent"]; set => this["TreeErrorsSplitPercent"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("70")]
        public int GrowthErrorsSplitPercent { get => (int)this["GrowthErrorsSplitPercent"]; set => this["GrowthErrorsSplitPercent"] = value; }

        /// <summary>
        /// This is the only setting in this class declared without a DefaultSettingValue, so its
        /// starting value does not come from this class, and readers should allow for no
        /// collection. The getter returns the stored collection object itself, so adding or
        /// removing entries changes the shared value in memory without calling the setter. The loop
        /// in Save then writes those edits back along with everything else.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection UserColumnSpecs { get => (global::System.Collections.Specialized.StringCollection)this["UserColumnSpecs"]; set => this["UserColumnSpecs"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastProject { get => (string)this["LastProject"]; set => this["LastProject"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastFolder { get => (string)this["LastFolder"]; set => this["LastFolder"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastGisFolder { get => (string)this["LastGisFolder"]; set => this["LastGisFolder"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastCsvImportFolder { get => (string)this["LastCsvImportFolder"]; set => this["LastCsvImportFolder"] = value; }

        /// <summary>
        /// Unlike the other folder settings, this one defaults to ".", a relative path. If used as
        /// a path, it resolves against the process's current directory; DefaultBackupsFolder below,
        /// "Backups", is relative in the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".")]
        public string LastCsvExportFolder { get => (string)this["LastCsvExportFolder"]; set => this["LastCsvExportFolder"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PocketFromPcPath { get => (string)this["PocketFromPcPath"]; set => this["PocketFromPcPath"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultPocketEasyPath { get => (string)this["DefaultPocketEasyPath"]; set => this["DefaultPocketEasyPath"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastManualBackupFolder { get => (string)this["LastManualBackupFolder"]; set => this["LastManualBackupFolder"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Backups")]
        public string DefaultBackupsFolder { get => (string)this["DefaultBackupsFolder"]; set => this["DefaultBackupsFolder"] = value; }

        /// <summary>
        /// Defaults to 5. The setter does no checking, so zero or negative counts are accepted and
        /// returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int RotatingBackupsCount { get => (int)this["RotatingBackupsCount"]; set => this["RotatingBackupsCount"] = value; }

        /// <summary>
        /// The three mail settings default to host localhost, port 2525 and no SSL. Each is read
        /// and saved on its own, so changing the host leaves the port and the SSL flag as they
        /// were.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string BugReportSmtpHost { get => (string)this["BugReportSmtpHost"]; set => this["BugReportSmtpHost"] = value; }

        /// <summary>
        /// Stored as a plain int, and nothing here keeps it within the valid TCP port range of 1 to
        /// 65535.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2525")]
        public int BugReportSmtpPort { get => (int)this["BugReportSmtpPort"]; set => this["BugReportSmtpPort"] = value; }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BugReportSmtpSsl { get => (bool)this["BugReportSmtpSsl"]; set => this["BugReportSmtpSsl"] = value; }
    }
}
