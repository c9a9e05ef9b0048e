/*
 * Builds the species stand summary by diameter size class, using classes read for the project's
 * folder. loadClasses must succeed before rows are built: it sorts the classes by lower diameter,
 * records the largest lower bound and the class count. GetDiaClassIndex maps a diameter to a
 * position in that sorted list, and BuildResults reads each store key as such a position to label
 * rows with the class name, range and lower bound. Rows get logs per acre, per-log volumes, defect
 * and height over diameter, and footers come from SummarizeSpecies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Db_Two2;

using Common;
using DbAccess;
using DTOs;
using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using ObneBex;

namespace BllComputeReports
{
    public class ComputeSpeciesStandSummarySizeClass:
        ComputeSpcsBase<ComputesSpeciesSummary, SsgSizedSmryStore>
    {
        /// <summary>
        /// Sorted ascending by MinDbh; store keys and GetDiaClassIndex results index this list.
        /// </summary>
        List<ClassesStandDia> _diaclasses;
        /// <summary>
        /// Rounded largest lower bound; any diameter at or above it falls into the last class.
        /// </summary>
        int _maxdia;

        public override bool Compute(One8Handler one8, Db_Two2.DataProjectMain dbProject, List<ComputeStand> stands)
        {
            this.CountOption = CountRatioOption.SEPARATE_BOTH;
            return base.Compute(one8, dbProject, stands);
        }

        public override List<ComputesSpeciesSummary> BuildResults(SsgSizedSmryStore storage, float Acres)
        {
            var res = new List<ComputesSpeciesSummary>();

            foreach (var entry in storage.Store.Entries)
            {
                int key = entry.Key;
                var diaVolumes = entry.Value;
                var row = buildResultRecord(storage, diaVolumes);

                row.Metrics = diaVolumes;

                row.SortOrder = row.SummaryKey;
                row.SecondSortOrder = diaVolumes.Dbh?.ToString("000");

                // The key is a class position as returned by GetDiaClassIndex.
                var diaClass = _diaclasses[key];
                row.DiaClassName = diaClass.Item;
                // Bounds 8 and 11.5 read "8.0 - 11.5"; a null upper bound leaves the right side
                // empty.
                row.DiaClassRange = string.Format("{0:#.0} - {1:#.0}",
                    diaClass?.MinDbh, diaClass?.MaxDbh);
                row.DiaClassLower = (Int32?)diaClass?.MinDbh;

                var nLogs = row.Metrics.nLogs;
                // With zero acres the existing Lpa is kept; otherwise 50 logs on 10 acres give 5.
                row.Metrics.Lpa = (Acres == 0) ? row.Metrics.Lpa : nLogs / Acres;
                var bdu = row.Metrics.TotalMbf;
                {
                  var value = ComputeCore.Cvt2Bdft(bdu);
                  // The per-log value is replaced only when there are logs and the conversion
                  // produced a value.
                  row.Metrics.BdFtPlog = (nLogs > 0 && value.HasValue) ?
                    value.GetValueOrDefault() / nLogs :
                    row.Metrics.BdFtPlog;
                }
                var cu  = row.Metrics.TotalCcf;
                {
                  var value = ComputeCore.Cvt2Cuft(cu);
                  row.Metrics.CuFtPlog = (nLogs > 0 && value.HasValue) ?
                    value.GetValueOrDefault() / nLogs :
                    row.Metrics.CuFtPlog;
                }

                updateResultRecord(row, Acres, diaVolumes);

                res.Add(row);
            }
            return res; 
        }

        /// <summary>
        /// Defect is 0 when gross per acre is not positive or not above net; gross 500 and net 400
        /// give 20. Height over diameter is null for a non-positive diameter.
        /// </summary>
        void updateResultRecord (ComputesSpeciesSummary row,  float acres,  CoreMetrics mets) {
            // detect and pre-calc some metrics
            float? defectPct = (mets.GrossBdFtPa > 0 && mets.GrossBdFtPa > mets.BdFtPa)
                ? (float?) ( (mets.GrossBdFtPa - mets.BdFtPa) / mets.GrossBdFtPa * 100.0f)
                : 0;
            float? hofDiam = mets.Dbh > 0 ? (float?)( mets.ComputedHeight * 12 / mets.Dbh) : null;

            row.DefectPercent = defectPct;
            row.HeightOverDiam = hofDiam;
            mets.Misc1 = defectPct;
            mets.Misc2 = hofDiam;
        }
        
        public override ComboFooters<ComputesSpeciesSummary> BuildFooters(float Acres)
        {
            return new SummarizeSpecies().Summarize(Results);
        }

        /// <summary>
        /// Classes are tested in ascending order and a null upper bound is open-ended. With classes
        /// 6-10 and 12-16, a diameter of 11 matches none and is below the largest lower bound of
        /// 12, so it gets null; a diameter of 20 matches none but is at least 12, so it gets the
        /// last index, 1.
        /// </summary>
        public override int? GetDiaClassIndex (int dia)
        {
            int ix = 0;
            foreach(var range in _diaclasses) {
                if(dia >= range.MinDbh && (range.MaxDbh == null || dia <= range.MaxDbh))
                    return ix;
                ix++;
            }
            if(dia >= _maxdia)
                return _nDiaClasses-1;
            return null;
        }

        protected override bool loadClasses (One8Handler one8, Db_Two2.DataProjectMain dbProject)
        {
          var folder = (new BllEdit.Editor()).GetFolderForProject (one8,dbProject.Id);
          // A missing "GENERAL" shadow id becomes 0.
          int current = one8.Shadows.GetId(folder.Id, "GENERAL") ?? 0;
          this._diaclasses = one8.StandDiams.ShadowRead(current)?.OrderBy(x => x.MinDbh).ToList();
          // With no classes the compute fails by returning false.
          if (this._diaclasses == null || this._diaclasses.Count() <= 0)
            return false;
          this._maxdia = ConvertExtensions.Round(this._diaclasses.Max(x => x.MinDbh) ?? 0);
          var nn = this._diaclasses.Count();
          // _nDiaClasses ends equal to the loaded class count, so the last index used by
          // GetDiaClassIndex points at the last sorted class.
          _nDiaClasses = _nDiaClasses > nn ? _nDiaClasses : nn;
          _nDiaClasses = this._diaclasses.Count();
          return true;
        }
    }
}
