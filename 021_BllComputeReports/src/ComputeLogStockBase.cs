namespace BllComputeReports
{
    using System.Linq;
    using BllComputeHelpers;
    using System.Collections.Generic;
    using Db_Two2;
    using Common;
    using DTOs;
    using BllSummarize;

    /// <summary>
    /// Base for per-log-length stock reports: one row for the count row when it has volume, then
    /// one row per stored length.
    /// </summary>
    public abstract class ComputeLogStockBase<T> : ComputeSpcsBase<T, SsgLenStore>
        where T : ComputesSpeciesLogRecord, new()
    {
        public abstract ISummarize<T, T> GetSummarizer();

        public abstract void initPrimaryTotal(SsgLenStore storage);
        public abstract float getPrimaryTotal();

        public abstract float getNetTotal(HelperLogStock stock);
        public abstract float getGrossTotal(HelperLogStock stock);
        public abstract float getNetPa(HelperLogStock stock);

        public override List<T> BuildResults(SsgLenStore storage, float Acres)
        {
            List<T> list = new List<T>();
            // Must run before any row is built, since updateResultRecord reads getPrimaryTotal for
            // the percent column.
            initPrimaryTotal(storage);

            // Even though we may be ignoring these counts, you can see that
            // the nLogs values 'as they are computed' do give counts to actual
            // logs and not piece-ranks.
            //
            storage.Store.Values().Sum(x => x.Counts.Length * x.Counts.nLogs);
            // The count row is added only when it carries volume in the report's unit, so a report with no
            // counted volume starts straight with the length rows.
            if (getNetTotal(storage.CountRow) > 0)
            {
                T newResultRecord = buildResultRecord(storage, storage.CountRow);
                updateResultRecord(newResultRecord, Acres, storage.CountRow);
                list.Add(newResultRecord);
            }

            foreach (HelperLogStock volumes in storage.Store.Values())
            {
                T newResultRecord = buildResultRecord(storage, volumes);
                updateResultRecord(newResultRecord, Acres, volumes);
                list.Add(newResultRecord);
            }

            return list;
        }

        protected virtual void updateResultRecord(T row, float acres, HelperLogStock diaVolumes)
        {
            row.Metrics.StandTpa = diaVolumes.TotalVolumes.StandTpa;

            float GrossBdFt = getGrossTotal(diaVolumes);
            float NetBdFt = getNetTotal(diaVolumes);

            row.GrossVolume = GrossBdFt;
            row.NetVolume = NetBdFt;
            // Null rather than zero when gross is zero. Example: gross 200, net 150 gives 25
            // percent defect.
            row.DefectPercent = GrossBdFt != 0 ? (100 * (GrossBdFt - NetBdFt)) / GrossBdFt : (float?)null;
            float priTotal = getPrimaryTotal();
            // Share of the primary total. Example: net 50 of a 400 total gives 12.5; a
            // non-positive total yields 0.
            row.PercentTotal = priTotal > 0 ? (NetBdFt / priTotal) * 100 : 0;
            row.TotalPerAcre = getNetPa(diaVolumes);

            row.Acres = acres;

            row.fLogLen = diaVolumes?.Counts?.Length;
            row.LogLen = ComputeCore.MathErrors(diaVolumes.Counts.Length);
            // The representative segment length wins over the rounded log length when present; the
            // cast to int truncates, so 16.9 falls in the class for 16.
            float? segLen = diaVolumes?.RepSeg?._SG?.Length ?? (float?)row.LogLen;
            int? MbfLen = (int?)segLen;
            ClassesLogLength llc =
                MbfLen.HasValue ? this.GetLenClass(MbfLen.Value) : null;
            // A class with no upper bound prints as open-ended, such as "40+".
            row.LogLenClass = llc != null
                ? (llc.Upper != null
                    ? $"{llc.Lower}-{llc.Upper}"
                    : $"{llc.Lower}+")
                : null;
        }

        public override ComboFooters<T> BuildFooters(float Acres)
        {
            ComboFooters<T> tables = new ComboFooters<T>();

            // We don't need to use the same special summation procedure here
            // as we do for SPC computes. SPCs have to prevent double counting
            // and since they produce so few records, the summarization is
            // usually only slightly faster than raw iteration.
            //
            // Just use the standard (non-specialized) summarizers.
            //
            ISummarize<T, T> sumObj = GetSummarizer();

            tables.inner_sumry = sumObj.SummarizeWithGrouping(this.Results);
            tables.outer_sumry = sumObj.SummarizeWithoutGrouping(tables.inner_sumry);

            // Recompute Percent column
            //
            if (!(tables.inner_sumry?.Count > 0)
                || (tables.outer_sumry?.NetVolume == 0))
            {
                return tables;
            }

            // Percents are recomputed against the grand net so the grouped rows sum to 100.
            foreach (T r in tables.inner_sumry)
            {
                r.PercentTotal = 100 * r.NetVolume
                    / tables.outer_sumry.NetVolume;
            }

            return tables;
        }
    }
}
