/*
 * Picks a report builder for a report type, runs it against a database handler and hands the built
 * data to a caller-supplied report object. Both Build entry points open a DbHandler, get a fresh
 * ReportBase from the matching factory, await its Build or BuildSpecial, then call Assign on that
 * same instance. Assign must use that instance because several builders keep their computed
 * results in their own fields. The static helpers each construct a throwaway builder only to read
 * one option flag, and fall back to false when the type has no builder.
 */
using BllCompute;
using BllComputeReports;
using BllSummarize;
using Common;
using BllRead;
using DbAccess;
using DTOs;
using ObneBex;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Runtime;

namespace BllReports
{
    public class BllReportsMain
    {
        /// <summary>
        /// Returns one of three states: false when no builder exists for rt, null when Build
        /// returns null (for example when prep fails or there are no ids), and true once the data
        /// has been assigned. RunResult is set before the null check, so a failed build leaves
        /// RunResult null rather than holding an earlier result.
        /// </summary>
        public async Task<bool?> BuildReportDataEx(ComputeProject project, object devexreport, OptionsCompute options, OptionsReport rptOptions, ReportTypes rt, List<int> ids, List<ComputeStand> stands)
        {
            // The using block disposes the handler on every exit, including the early returns, so
            // all reads must finish inside Build.
            using (DbHandler dbh = new DbHandler(WhichDb.SuperAce22))
            {
                ReportBase rpt = buildReporter(rt);
                if (rpt == null) return false;
                ReportData data = await rpt.Build(dbh, project, options, rptOptions, ids, stands);
                RunResult = data;
                if (data == null) return null;
                // Assign runs on the same rpt that built the data; a new builder from
                // buildReporter would hand over empty fields for types such as RptAgeClass or
                // RptNtns.
                rpt.Assign(devexreport, data);
                return true;
            }
        }

        /// <summary>
        /// Uses the same three-state result, but it works from already built ReportData and leaves
        /// RunResult untouched. Because buildSpecialReporter has no cases, this method currently
        /// returns false for every report type.
        /// </summary>
        public async Task<bool?> BuildSpecialReportDataEx(ComputeProject cpProject, object devexreport, OptionsCompute options, OptionsReport rptOptions, ReportTypes rt, List<int> ids, List<ReportData> data)
        {
            using (DbHandler dbh = new DbHandler(WhichDb.SuperAce22))
            {
                ReportBase rpt = buildSpecialReporter(rt);
                if (rpt == null) return false;
                ReportData rdata = await rpt.BuildSpecial(dbh, cpProject, options, rptOptions, ids, data);
                if (rdata == null) return null;
                rpt.Assign(devexreport, rdata);
                return true;
            }
        }

        #region Utility
        /// <summary>
        /// Holds the ReportData from the latest BuildReportDataEx call, or null if that build
        /// produced none.
        /// </summary>
        public ReportData RunResult { get; private set; }
        /// <summary>
        /// Each flag query builds a new reporter just to read one property; ?. and ?? false make
        /// any unmapped type answer false. The ReportBase overloads let callers that already hold a
        /// builder skip that construction.
        /// </summary>
        public static bool CanCombine(ReportTypes rt) => buildReporter(rt)?.CombineCapable ?? false;
        public static bool SpecialCombine(ReportTypes rt) => buildSpecialReporter(rt)?.SpecialCombine ?? false;
        public static bool AlwaysCombined(ReportTypes rt) => buildReporter(rt)?.AlwaysCombined ?? false;
        public static bool ExcludeNtns(ReportTypes rt) => ExcludeNtns(buildReporter(rt));
        public static bool ExcludeNtns(ReportBase rpt) => rpt?.ExcludeNtns ?? false;
        public static bool TopmostOnly(ReportTypes rt) => TopmostOnly(buildReporter(rt));
        public static bool TopmostOnly(ReportBase rpt) => rpt?.TopmostOnly ?? false;
        public static bool CruisedOnly(ReportTypes rt) => CruisedOnly(buildReporter(rt));
        public static bool CruisedOnly(ReportBase rpt) => rpt?.CruisedOnly ?? false;
        public static bool AlwaysAll(ReportTypes rt) => AlwaysAll(buildReporter(rt));
        public static bool AlwaysAll(ReportBase rpt) => rpt?.AlwaysSelectAll ?? false;
        public static bool AlwaysAddendum(ReportTypes rt) => AlwaysAddendum(buildReporter(rt));
        public static bool AlwaysAddendum(ReportBase rpt) => rpt?.AlwaysOverridesAddendum ?? false;
        /// <summary>
        /// Returns a new builder on each call, so no state carries over between reports. Some types
        /// share a builder: SpeciesPercents and SpeciesBAQMD both get RptSpeciesPercents, and all
        /// four age class chart types get ChartAgeClass. The generic argument chooses the
        /// unit-specific compute class, such as Mbf, Ccf or tons. Unmapped types return null.
        /// </summary>
        public static ReportBase buildReporter(ReportTypes rt)
        {
            switch (rt)
            {
                case ReportTypes.PlotTreeListByVolume:
                case ReportTypes.PlotListVolume:
                    return new RptPlotTreeListVolume();
                case ReportTypes.PlotTreeListDetails:
                    return new RptPlotTreeListDetails();
                case ReportTypes.TreeSegmentVolume:
                    return new RptTreeSegmentVolume();
                case ReportTypes.StandList:
                    return new RptStandList();
                case ReportTypes.StandSummary:
                    return new RptStandSummary();
                case ReportTypes.StandSummarySizeClass:
                    return new RptStandSummarySizeClass();
                case ReportTypes.CatalogSpeciesAgeVolume:
                    return new RptCatalogSpeciesAgeVolume();
                case ReportTypes.PoleAndPiling:
                    return new RptPolesAndPilings();
                case ReportTypes.SingleStandTimberValueAnalysis:
                    return new RptTimberValueAnalysis();
                case ReportTypes.MultiStandTimberValueAnalysis:
                    return new RptTimberValueAnalysisMulti();
                case ReportTypes.SpeciesVolumeRelations:
                    return new RptSpeciesVolumeRelations();
                case ReportTypes.SpeciesPercents:
                case ReportTypes.SpeciesBAQMD:
                    return new RptSpeciesPercents();
                case ReportTypes.Statistics:
                    return new RptStatistics();
                case ReportTypes.LogStockMbf:
                    return new RptLogStock<ComputeLogStockMbf>();
                case ReportTypes.LogStockCcf:
                    return new RptLogStock<ComputeLogStockCcf>();
                case ReportTypes.LogStockTon:
                    return new RptLogStock<ComputeLogStockTons>();
                case ReportTypes.SpeciesSortGradeLenMbf:
                    return new RptSpeciesSortGradeLen<ComputeSpeciesSortGradeLenMbf>();
                case ReportTypes.SpeciesSortGradeLenCcf:
                    return new RptSpeciesSortGradeLen<ComputeSpeciesSortGradeLenCcf>();
                case ReportTypes.SpeciesSortGradeMbf:
                    return new RptSpeciesSortGrade<ComputeSpeciesSortGradeMbf>();
                case ReportTypes.SpeciesSortGradeCcf:
                    return new RptSpeciesSortGrade<ComputeSpeciesSortGradeCcf>();
                case ReportTypes.TractSummary:
                    return new RptTractSummary();
                case ReportTypes.Ownership:
                    return new RptOwnership();
                case ReportTypes.Ntns:
                    return new RptNtns();
                case ReportTypes.AdditionalTreeMeasurements:
                    return new RptAtm();
                case ReportTypes.AgeClass:
                    // AgeClass and AgeClassWithSpecies differ only in this flag, which RptAgeClass
                    // passes on to ComputeSpeciesAgeClass.
                    return new RptAgeClass(false);
                case ReportTypes.AgeClassWithSpecies:
                    return new RptAgeClass(true);
                case ReportTypes.Reforestation:
                    return new RptReforest();
                case ReportTypes.GrowthBySpecies:
                    return new RptGrowthBySpecies();
                case ReportTypes.Growth50Year:
                    return new RptGrowth50Year();
                case ReportTypes.AgeClassChart_Acres:
                case ReportTypes.AgeClassChart_DbhAndHeight:
                case ReportTypes.AgeClassChart_TpaAndBapa:
                case ReportTypes.AgeClassChart_NetVolumes:
                    return new ChartAgeClass();
                case ReportTypes.SpeciesChart_Mbf:
                    return new ChartSpecies();
                default:
                    return null;
            }
        }
        /// <summary>
        /// Has only a default branch, so it returns null for every type, and SpecialCombine is
        /// false for all types.
        /// </summary>
        private static ReportBase buildSpecialReporter(ReportTypes rt)
        {
            switch (rt)
            {
                default:
                    return null;
            }
        }
        #endregion
    }
}
