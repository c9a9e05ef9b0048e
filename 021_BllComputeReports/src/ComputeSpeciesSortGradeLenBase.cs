/*
 * Turns a species/sort/grade/length store into report rows: one row per stored tally, plus the
 * count row when its net volume in the report's unit is positive, each filled with volumes, defect
 * and share percentages, and per-log and per-length ratios. Subclasses choose the unit by
 * supplying the gross, net, mini, alternate and primary totals, and the two summarizers.
 * BuildResults calls initPrimaryTotal before any row is updated, because every row's PercentTotal
 * divides by getPrimaryTotal. BuildFooters summarizes Results with grouping into inner rows, then
 * summarizes those rows into one outer row, and rescales each inner PercentTotal against the outer
 * net volume.
 */
using System.Collections.Generic;
using System.Linq;

using Common;
using DTOs;
using DbAccess;
using Db_Two2;
using BllCompute;
using BllComputeHelpers;
using BllSummarize;

namespace BllComputeReports
{
    public abstract class ComputeSpeciesSortGradeLenBase<T>: 
      ComputeSpcsBase<T, SsgLenStore>
      where T: SpeciesLogRecord, new()
    {
        #region Abstracts

        /// <summary>
        /// Returning null here makes BuildFooters return empty footers without asking for the outer
        /// summarizer.
        /// </summary>
        public abstract ISummarize<T,T> GetInnerSummarizer(float Acres);
        public abstract ISummarize<T,T> GetOuterSummarizer(float Acres);

        /// <summary>
        /// Called once at the start of BuildResults; it must set whatever getPrimaryTotal later
        /// reads for PercentTotal.
        /// </summary>
        public abstract void initPrimaryTotal(SsgLenStore storage);
        public abstract float getPrimaryTotal();

        public abstract float getNetMini(HelperLogStock stock);

        public abstract float getNetTotal(HelperLogStock stock);

        public abstract float getGrossTotal(HelperLogStock stock);

        public abstract float getNetAlt(HelperLogStock stock);
        #endregion //Abstracts

        /// <summary>
        /// Every row's PercentLen uses the lineal sum over all tallies, for example lengths 16 with
        /// 10 logs and 32 with 5 logs give 160 + 160 = 320, so each of those rows gets 50.
        /// </summary>
        public override List<T> BuildResults(SsgLenStore storage, float Acres)
        {
            List<T> res = new List<T>();
            initPrimaryTotal(storage);

            // get a single total for all tallies
            float all_logs_lineal = storage.Store.Values().Sum(
              x => x.Counts.Length * x.Counts.nLogs
            );
            // The count row is only emitted when it carries volume in the report's unit; it is
            // shared with the tallies through all_logs_lineal.
            if(getNetTotal(storage.CountRow) > 0) {
              var row = buildResultRecord(storage, storage.CountRow);
              updateResultRecord(row, Acres, storage.CountRow, null, all_logs_lineal);
              res.Add(row);
            }
            // build tallies records
            foreach(var entry in storage.Store.Entries) {
              var key = entry.Key;
              var diaVolumes = entry.Value;
              var index = key.Item3;
              // Only tallies with a RepSeg take a length class, looked up by the third key item;
              // the others get a null LogLenClass.
              var lenclass = (diaVolumes.RepSeg == null) ? null : _lenclasses[index];
              var row = buildResultRecord(storage, diaVolumes);
              updateResultRecord(row, Acres, diaVolumes, lenclass, all_logs_lineal);
              res.Add(row);
            }
            return res;
        }

        protected virtual void updateResultRecord (
            SpeciesLogRecord row,
            float acres,
            HelperLogStock diaVolumes,
            ClassesLogLength lenclass,
            float total_lineal
        )
        {
            row.Metrics.StandTpa = diaVolumes.TotalVolumes.StandTpa;
              float total_gross = getGrossTotal (diaVolumes);
              float total_net   = getNetTotal (diaVolumes);
              row.GrossVolume   = total_gross;
              row.NetVolume     = total_net;

              // Defect is the lost share of gross, e.g. gross 200 and net 150 give 25; it is null,
              // not zero, when gross is zero.
              row.DefectPercent = (total_gross == 0) ? null as float?
                : 100.0f * (total_gross-total_net) / total_gross;
              float total_bdft = getPrimaryTotal ();
              // PercentTotal is the row's share of the primary total, e.g. 150 of 600 gives 25,
              // and is 0 when that total is not positive.
              row.PercentTotal = ( total_bdft > 0)
                ? (total_net / total_bdft) * 100.0f : 0;
              row.fLogLen = diaVolumes?.Counts?.Length;
              row.LogLen = ComputeCore.MathErrors( diaVolumes.Counts.Length ); // rounds it too
              // A class with no upper bound reads "8+", a bounded one "8-16".
              row.LogLenClass = (lenclass == null)
                ? null
                : ( lenclass.Upper == null
                    ? string.Format("{0}+", lenclass.Lower)
                    : string.Format("{0}-{1}", lenclass.Lower, lenclass.Upper)
                );

                var miniMBF = getNetMini (diaVolumes);
                float cuft = ComputeCore.Cvt2Cuft ( diaVolumes.TotalVolumes.TotalNettCcf ).Value;
                float mbf = diaVolumes.TotalVolumes.TotalNettMbf;
                float nlogs = diaVolumes.Counts.nLogs;
                float total_altbdft = getNetAlt (diaVolumes);
                row.NetAltVolume = total_altbdft;
                row.NetTons = diaVolumes.TotalVolumes.TotalTons;
                row.NetMiniVolume = miniMBF;
                row.CuFt = cuft;
                row.Mbf = mbf;
                row.nLogs = nlogs;
                row.AvgTopDia = diaVolumes.Counts.TopDiam;
                row.AvgButtDia = diaVolumes.Counts.ButtDiam;
                // Lineal is length times log count, the same product summed into total_lineal, so
                // the tally rows' PercentLen values add up to 100 when the count row is not
                // emitted.
                float logs_lineal = diaVolumes.Counts.Length * nlogs;
                row.Lineal = logs_lineal;

                // percent lin requires group lineal passed in
                row.PercentLen = ( total_lineal>0) ? (float?)(logs_lineal*100/ total_lineal) : null;

                // Each per-log, per-length and per-volume ratio is null rather than divided by
                // zero.
                row.MiniVolPerLog = ( nlogs == 0 ) ? null as float?
                    : miniMBF / nlogs;
                row.CuFtPerLen =  ( logs_lineal == 0 ) ? null as float?
                    : cuft / logs_lineal;
                row.CuFtPerMbf = ( mbf == 0 ) ? null as float?
                    : cuft/mbf;
                row.TonsPerVol = ( total_net == 0) ? null as float?
                    : row.NetTons/total_net;

                // requires passed in acres from above 
                row.Lpa = diaVolumes.TotalVolumes.Lpa > 0 ? diaVolumes.TotalVolumes.Lpa
                    : acres == 0 ? null as float? : nlogs/acres;

        }

        public override ComboFooters<T> BuildFooters(float Acres)
        {
          ComboFooters<T> result = new ComboFooters<T>();
          ISummarize<T,T> inner = GetInnerSummarizer(Acres);
          // With no inner summarizer the footers stay empty.
          if( inner == null)
            return result;
          result.inner_sumry  = inner.SummarizeWithGrouping( Results );
          ISummarize<T,T> outer = GetOuterSummarizer(Acres);
          result.outer_sumry = outer.SummarizeWithoutGrouping( result.inner_sumry );
          // Rescaling is skipped when there are no inner rows or the outer net volume is zero,
          // which keeps the division below from dividing by zero.
          if(!(result.inner_sumry?.Count > 0) || ((ComputesSpeciesLogRecord)result.outer_sumry)?.NetVolume == 0 )
            return result;

          foreach(var row in result.inner_sumry) {
            // Each inner row's share of the outer net volume, e.g. 250 of 1000 gives 25.
            row.PercentTotal = 100 * row.NetVolume / ((ComputesSpeciesLogRecord)result.outer_sumry).NetVolume;
          }
          return result;
        }
    }
}
