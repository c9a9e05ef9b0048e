/*
 * Three plain settings holders, one for UI behaviour, one for computation and one for reporting.
 * Their defaults come from property initializers, so they apply to every newly constructed
 * instance. None of the classes validates or links its values. Any property without an initializer
 * starts at its type's default: false, zero, null or the enum's zero member.
 */
namespace Common {
    public class OptionsUi {

        public string? TreeErrorFilterCsv { get; set; }
        public string? SegmentErrorFilterCsv { get; set; }
        public string? EditorErrorFilterCsv { get; set; }
        public int TreeErrorSplit { get; set; }
        public int SegmentErrorSplit { get; set; }
        public int EditorErrorSplit { get; set; }
        public bool OnErrorRemain { get; set; } = true;
        public bool FieldDataEntry { get; set; }
        public bool OnePlotAtTime { get; set; }
        public bool CheckEmptyPlotsOnExit { get; set; } = true;
        public bool NewPlotDateIsToday { get; set; } = true;
        public TreeInputStartColumn CursorStart { get; set; }
    }

    public class OptionsCompute {

        public bool PnpAsLogs { get; set; } = true;
        public bool IgnoreDbhCount { get; set; }
        public bool DoNotCapAtBoleHeight { get; set; }
        public bool UseFormulaicBarkRatios { get; set; } = true;
        public bool UseDefaultAcreage { get; set; } = true;
        public bool TruncateCubicFractions { get; set; }
        public bool SkipGrownScaling { get; set; } = true;
        public bool ShowCruisedVolumes { get; set; } = true;
        public bool ShowZmzpStands { get; set; } = true;
        public int MinASubOAge { get; set; }
        public bool ExtrapolateMissingVolumesForPAI { get; set; } = true;
        public bool MaximizeGrownLogLens { get; set; }
        public bool MaximizeDashDashLogLens { get; set; }
        public bool DefaultInAtBH { get; set; }
        public GrowthStrategyOption GrowthStrategy { get; set; } = GrowthStrategyOption.SHORT_YIELD;
        /// <summary>
        /// Defaults to 35 alongside the SHORT_YIELD strategy above; this class never reads either
        /// value itself.
        /// </summary>
        public int YieldGrowthShortTreesAt { get; set; } = 35;
        public bool RemapSiteIndicesForLandadex { get; set; } = true;
    }

    public class OptionsReport {
        public bool AddProjectCosts { get; set; } = true;
        public bool PrintEpilog { get; set; }
        public bool ReportPnpAsLogs { get; set; }
        public bool RunPnpRejectsAsLogs { get; set; }
        public bool ReportOnGrowthData { get; set; }
        public bool LimitedFieldEntryReports { get; set; }
        /// <summary>
        /// nStandardDeviations, CL and the three ME_percent values are independent properties.
        /// Nothing here keeps CL consistent with nStandardDeviations when one of them is changed.
        /// </summary>
        public float nStandardDeviations { get; set; } = 1f;
        public float CL { get; set; } = 95.44f;
        public float ME_percent_1 { get; set; } = 5.0f;
        public float ME_percent_2 { get; set; } = 10.0f;
        public float ME_percent_3 { get; set; } = 15.0f;
        public UnitType Pole_Units { get; set; } = UnitType.Mbf;
        public UnitType Piling_Units { get; set; } = UnitType.Mbf;
        /// <summary>
        /// Null means no year was given, and the start and end years are not checked against each
        /// other here.
        /// </summary>
        public int? ProjectCostStartYear { get; set; }
        public int? ProjectCostEndYear { get; set; }
        public bool CombineMultiSelect { get; set; } = true;
        public SelectionQualifier SelectedRange { get; set; }
        /// <summary>
        /// ShowCruisedVolumes and ShowZmzpStands also exist on OptionsCompute as separate
        /// properties, so setting one copy does not change the other.
        /// </summary>
        public bool ShowCruisedVolumes { get; set; } = true;
        public bool ShowZmzpStands { get; set; } = true;
        public bool StatisticsUseAcreWeighting { get; set; } = true;
        public HomeScreenSortOption HomeScreenSort { get; set; }
        public string StandDiamsTablename { get; set; } = "GENERAL";
    }
}
