/*
 * Builds the species stand summary, one row per entry of a store keyed by tree diameter. Compute
 * sets the count option to SEPARATE_BOTH before running the shared compute. Each row takes the
 * entry's CoreMetrics and gets board feet and cubic feet per log, logs per acre, defect percent
 * and height over diameter. Footers come from SummarizeSpecies over Results.
 */
using System.Collections.Generic;

using Common;
using DbAccess;
using DTOs;
using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using ObneBex;

namespace BllComputeReports
{
  public class ComputeSpeciesStandSummary:
        ComputeSpcsBase<ComputesSpeciesSummary, SsgSmryStore>
    {

        public override bool Compute(One8Handler one8, Db_Two2.DataProjectMain dbProject, List<ComputeStand> stands)
        {
            this.CountOption = CountRatioOption.SEPARATE_BOTH;
            return base.Compute(one8, dbProject, stands);
        }

        // The summary is by tree diameter and uses no log classes, so it computes without them.
        protected override bool loadClasses(One8Handler one8, Db_Two2.DataProjectMain dbProject) => true;

        public override List<ComputesSpeciesSummary> BuildResults(SsgSmryStore storage, float Acres)
        {
            var res = new List<ComputesSpeciesSummary>();

            foreach (var entry in storage.Store.Entries)
            {
                var diaVolumes = entry.Value;
                var row = buildResultRecord(storage, diaVolumes);

                row.Metrics = diaVolumes;

                // Padding the diameter to three digits, e.g. 8 becomes "008", makes the text sort
                // follow the numeric order; a null Dbh leaves it null.
                row.SortOrder = row.SummaryKey;
                row.SecondSortOrder = diaVolumes.Dbh?.ToString("000");

                var nLogs = row.Metrics.nLogs;
                var lpa = (Acres == 0) ? null as float? : nLogs / Acres;
                var bdft = ComputeCore.Cvt2Bdft(row.Metrics.TotalMbf);
                // When there are no logs or an acreage of zero, the null per-log or per-acre value
                // makes the ?? below keep the value the metrics already had.
                var bdftPlog = (nLogs > 0) ? bdft / nLogs : null;
                var cuft = ComputeCore.Cvt2Cuft(row.Metrics.TotalCcf);
                var cuftPlog = (nLogs > 0) ? cuft / nLogs : null;
                row.Metrics.BdFtPlog = bdftPlog ?? row.Metrics.BdFtPlog;
                row.Metrics.CuFtPlog = cuftPlog ?? row.Metrics.CuFtPlog;
                row.Metrics.Lpa = lpa ?? row.Metrics.Lpa;

                updateResultRecord(row, Acres, diaVolumes);
                res.Add(row);
            }
            return res;
        }

        void updateResultRecord (
            ComputesSpeciesSummary row,
            float acres,
            CoreMetrics mets
        )  {
            // detect and pre-calc some metrics
            float? defectPct = (mets.BdFtPa > 0 && mets.GrossBdFtPa > mets.BdFtPa)
                ? (float?) ( (mets.GrossBdFtPa - mets.BdFtPa) / mets.GrossBdFtPa * 100.0f)
                : 0;
            // Height times 12 over diameter, e.g. 100 and 20 give 60; null when the diameter is
            // not positive.
            float? hofDiam = mets.Dbh > 0 ? (float?)( mets.ComputedHeight * 12 / mets.Dbh) : null;

            // Defect is 0, not null, when net per acre is zero or gross does not exceed it;
            // otherwise gross 400 and net 300 give 25.
            row.DefectPercent = defectPct;
            row.HeightOverDiam = hofDiam;
            // mets is the same object assigned to row.Metrics in BuildResults, so the row's
            // metrics carry these two values as Misc1 and Misc2.
            mets.Misc1 = defectPct;
            mets.Misc2 = hofDiam;
        }

        public override ComboFooters<ComputesSpeciesSummary> BuildFooters(float Acres)
        {
            return new SummarizeSpecies().Summarize(Results);
        }
    }
}
