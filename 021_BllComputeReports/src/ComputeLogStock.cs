/*
 * Three interchangeable unit flavours of the log stock computation, in MBF, CCF and tons, all
 * sharing ComputeLogStockBase and the SummarizeLogStock summarizer sized by nDiaClasses. Each
 * class differs only in which volume field it reads. initPrimaryTotal must run before
 * getPrimaryTotal, since the cached total is a float field that stays 0 until then.
 * updateResultRecord lets the base fill the row first and then replaces DiaMetrics with
 * per-diameter net volumes in the class's own unit.
 */
using BllComputeHelpers;
using BllSummarize;
using Common;
using DTOs;
using System.Linq;

namespace BllComputeReports
{
    public class ComputeLogStockMbf : ComputeLogStockBase<ComputesSpeciesLogRecord> {

        /// <summary>
        /// Sum of net MBF over every store entry plus the separate count row. For example, entries
        /// of 10 and 5 with a count row of 2 give 17.
        /// </summary>
        private float _primaryTotal;
        public override ISummarize<ComputesSpeciesLogRecord, ComputesSpeciesLogRecord> GetSummarizer() =>
                new SummarizeLogStock(nDiaClasses);

        public override void initPrimaryTotal(SsgLenStore storage) {
            _primaryTotal = storage.Store.Values().Sum(x => x.TotalVolumes.TotalNettMbf);
            _primaryTotal += storage.CountRow.TotalVolumes.TotalNettMbf;
        }
        public override float getPrimaryTotal()=> _primaryTotal;

        /// <summary>
        /// The base call comes first so that the unit-specific DiaMetrics assignment is the final
        /// value on the row.
        /// </summary>
        protected override void updateResultRecord(ComputesSpeciesLogRecord row, float acres, HelperLogStock diaVolumes) {
            base.updateResultRecord(row, acres, diaVolumes);
            row.DiaMetrics = diaVolumes.GetNetMbfs();
        }

        /// <summary>
        /// These three accessors choose the net, gross and per-acre figures in MBF for the shared
        /// base logic.
        /// </summary>
        public override  float getNetTotal(HelperLogStock stock)     => stock.TotalVolumes.TotalNettMbf;
        public override  float getGrossTotal(HelperLogStock stock)   => stock.TotalVolumes.TotalGrosMbf;
        public override  float getNetPa(HelperLogStock stock)        => stock.TotalVolumes.NettBdFtPa;
    }
    public class ComputeLogStockCcf : ComputeLogStockBase<ComputesSpeciesLogRecord> {

        private float _primaryTotal;
        public override ISummarize<ComputesSpeciesLogRecord, ComputesSpeciesLogRecord> GetSummarizer() =>
                new SummarizeLogStock(nDiaClasses);


        /// <summary>
        /// Same accumulation as the MBF class, but over net CCF, again including the count row.
        /// </summary>
        public override  void initPrimaryTotal(SsgLenStore storage) {
            _primaryTotal = storage.Store.Values().Sum(x => x.TotalVolumes.TotalNettCcf);
            _primaryTotal += storage.CountRow.TotalVolumes.TotalNettCcf;
        }
        public override float getPrimaryTotal()=> _primaryTotal;

       protected override void updateResultRecord(ComputesSpeciesLogRecord row, float acres, HelperLogStock diaVolumes)
        {
            base.updateResultRecord(row, acres, diaVolumes);
            row.DiaMetrics = diaVolumes.GetNetCcfs();
        }

        public override float getNetTotal(HelperLogStock stock)      => stock.TotalVolumes.TotalNettCcf;
        public override float getGrossTotal(HelperLogStock stock)   => stock.TotalVolumes.TotalGrosCcf;
        public override float getNetPa(HelperLogStock stock)        => stock.TotalVolumes.NettCuFtPa;
    }


    public class ComputeLogStockTons : ComputeLogStockBase<ComputesSpeciesLogRecord> {

        private float _primaryTotal;
        public override ISummarize<ComputesSpeciesLogRecord, ComputesSpeciesLogRecord> GetSummarizer()
            => new SummarizeLogStock(nDiaClasses);


        public override void initPrimaryTotal(SsgLenStore storage) {
            // Tons have no separate net field here, so TotalTons serves as the net total both in
            // this sum and in getNetTotal.
            _primaryTotal = storage.Store.Values().Sum(x => x.TotalVolumes.TotalTons);
            _primaryTotal += storage.CountRow.TotalVolumes.TotalTons;
        }
        public override float getPrimaryTotal() => _primaryTotal;

        protected override void updateResultRecord(ComputesSpeciesLogRecord row, float acres, HelperLogStock diaVolumes) {
            base.updateResultRecord(row, acres, diaVolumes);
            row.DiaMetrics = diaVolumes.GetNetTons();
        }
        
        public override float getNetTotal(HelperLogStock stock)                 => stock.TotalVolumes.TotalTons;
        /// <summary>
        /// Gross tons come from TotalGrosTons, so gross and net can differ even though net uses
        /// TotalTons.
        /// </summary>
        public override float getGrossTotal(HelperLogStock stock)                    => stock.TotalVolumes.TotalGrosTons;
        public override float getNetPa(HelperLogStock stock)                    => stock.TotalVolumes.NettTonsPa;
    }
}
