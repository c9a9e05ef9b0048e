/*
 * CoreMetrics holds one summary row of per-acre measures, built by adding source rows and then
 * finalizing them into averages and totals. ContributeToMetrics multiplies each source's per-acre
 * values by its acres and adds them. It also adds averaged attributes such as FF, CR and heights
 * weighted by source StandTpa times acres. FinalizeAcreWeightedMetrics (or FinalizeMetrics, with
 * its own divisors) turns those sums back into StandTpa-weighted averages and per-acre figures.
 * FinalizeDependentMetrics then derives totals, MBF/CCF rates and Dbh through ComputeCore.
 * Finalizing is meant to happen once, after all contributions, because each pass divides again.
 */
using System;
using Common;
using Db_Two2;

namespace DTOs {
    /// <summary>
    /// Serves both as an ISummaryRow keyed by SummaryKey and as an IMetrics record.
    /// </summary>
    public class CoreMetrics
      :
       ISummaryRow<object>,
       IMetrics
    {
        #region property definitions
        public object SummaryKey { get; set; }
        /// <summary>
        /// Returns the same instance, so changes made through Metrics change this row.
        /// </summary>
        public CoreMetrics Metrics { get { return this; } }
        public Nullable<int> DbId { get; set; }
        public string SpeciesCode { get; set; }
        public string StatusCode { get; set; }
        public Nullable<int> spid { get; set; }
        public int Plots { get; set; }
        /// <summary>
        /// Set by FinalizeAcreWeightedMetrics to the acres it was given (or 1), and used by
        /// FinalizeMetrics when no acres are passed.
        /// </summary>
        public Nullable<float> ProofedAcres { get; set; }
        public float VolumeCounter { get; set; }
        public float AllCounter { get; set; }

        public float nTrees { get; set; }
        public float nLogs { get; set; }

        public Nullable<float> Height { get; set; }
        public Nullable<float> ComputedHeight { get; set; }
        public Nullable<float> CruiserTotalHeight { get; set; }
        public Nullable<float> FF { get; set; }
        public Nullable<float> FP { get; set; }
        public Nullable<float> TdfPercent { get; set; }
        public Nullable<float> CR { get; set; }
        public Nullable<float> LbsPerCcf { get; set; }
        /// <summary>
        /// These four initializers keep the values non-null even when the CoreMetrics(false)
        /// constructor skips zeroInit. Other nullable members stay null then, and lifted arithmetic
        /// such as Lpa + x keeps them null.
        /// </summary>
        public Nullable<float> ASubO { get; set; } = 0;
        public Nullable<float> Bapa { get; set; } = 0.0f;
        public Nullable<float> StandTpa { get; set; } = 0.0f;
        public Nullable<float> PlotTpa { get; set; } = 0.0f;
        public Nullable<float> Lpa { get; set; }
        public Nullable<float> BdFtPa { get; set; }
        public Nullable<float> CuFtPa { get; set; }
        public Nullable<float> GrossBdFtPa { get; set; }
        public Nullable<float> GrossCuFtPa { get; set; }
        public Nullable<float> GrossTonsPa { get; set; }
        public Nullable<float> MbfPa { get; set; }
        public Nullable<float> CcfPa { get; set; }
        public Nullable<float> TonsPa { get; set; }

        /*
         * Age/Site Index/ Stocking are 3 related metrics
         * fAge is the accumulated age (based on YardStickHeight)
         * which is an average in the end...
         */
        public Nullable<double> QMDbh { get; set; }
        /// <summary>
        /// Not touched by the accumulation methods; zeroInit and ClearNonParentalValues reset it to
        /// 0.
        /// </summary>
        public Nullable<int> SiteIndex { get; set; }
        public Nullable<float> Stocking { get; set; }
        public int Age { get; set; }
        /// <summary>
        /// Holds a running sum of Age weighted by StandTpa times acres; the finalize methods divide
        /// it by StandTpa and store the rounded result in Age.
        /// </summary>
        public float fAge { get; set; }

        /*
         * When we average plot-wide metrics, the actual volume is too large
         * to be of any use.. perhaps.... converting to MBF makes more sense
         */
        public Nullable<float> BdFt { get; set; }
        public Nullable<float> CuFt { get; set; }

        /// <summary>
        /// Divisor used by FinalizeMeasuredMetrics to average BdFtPlog and CuFtPlog per measured
        /// log.
        /// </summary>
        public float nMeasLogs { get; set; }
        public float nTreesSampled { get; set; }

        // Calculated/helper public members
        public float MeasuredLpa { get; set; }
        public float BdFtPlog { get; set; }
        public float CuFtPlog { get; set; }
        public float TonsPlog { get; set; }
        public Nullable<float> Dbh { get; set; }
        /// <summary>
        /// Setters are private, so outside code sets these only through
        /// SetTotalMbf/SetTotalCcf/SetTotalTons or FinalizeDependentMetrics.
        /// </summary>
        public Nullable<float> TotalMbf { get; private set; }
        public Nullable<float> TotalCcf { get; private set; }
        public Nullable<float> TotalTons { get; private set; }

        /// <summary>
        /// Variable Reserved for user
        /// this variable is not cleared... user will need to handle this...
        /// </summary>
        public Nullable<float> Misc1 { get; set; }
        /// <summary>
        /// Variable Reserved for user
        /// this variable is not cleared... user will need to handle this...
        /// </summary>
        public Nullable<float> Misc2 { get; set; }
        /// <summary>
        /// Generic Object Reserved for user
        /// this variable is not cleared... user will need to handle this...
        /// </summary>
        public Object MiscObject { get; set; }

        #endregion

        // Convenience public properties
        #region property extensions
        public string FormattedBapa { get { return (Bapa == 0) ? null : $"{Bapa:N2}"; } }
        /// <summary>
        /// Returns null only when StandTpa equals 0. A null StandTpa fails that test and formats as
        /// an empty string; 12.3456 gives "12.346".
        /// </summary>
        public string FormattedTpa { get { return (StandTpa == 0) ? null : $"{StandTpa:N3}"; } }
        public string FormattedDbh { get { return (QMDbh == 0) ? null : $"{QMDbh:N1}"; } }
        /// <summary>
        /// Shows FF as a whole percentage, so an FF of 0.82 gives "82".
        /// </summary>
        public string FormattedFF { get { return (FF == 0) ? null : $"{FF * 100:N0}"; } }
        // base on stem tpa
        private float _scaleTpa = 0.0f;
        /// <summary>
        /// Caches PlotTpa / StandTpa after the first non-zero result. A zero result is recomputed
        /// on each read, and a null quotient becomes 0 through the ?? operator. Example: PlotTpa 50
        /// and StandTpa 200 give 0.25. Only zeroInit and ClearNonParentalValues reset the cache, so
        /// later changes to either value don't show until then.
        /// </summary>
        private float ScaleTpa {
            get {
                if (_scaleTpa > 0.0f) { return _scaleTpa; }
                if (StandTpa == 0.0f) { return 0.0f; }
                _scaleTpa = PlotTpa / StandTpa ?? 0;
                return _scaleTpa;
            }
        }
        /// <summary>
        /// Example: Bapa 120 with a ScaleTpa of 0.25 gives 30; a zero or uncomputable ratio makes
        /// every Scaled value 0.
        /// </summary>
        public Nullable<float> ScaledBaPa { get { return Bapa * ScaleTpa; } }
        public Nullable<float> ScaledLpa { get { return Lpa * ScaleTpa; } }
        public Nullable<float> ScaledBdFtPa { get { return BdFtPa * ScaleTpa; } }
        public Nullable<float> ScaledCuFtPa { get { return CuFtPa * ScaleTpa; } }

        #endregion
        #region =====  Interface Implementation... =====
        #region Extensions to our Interfaces ... they cant have them...

        /// <summary>
        /// These setters let interface-based callers write values whose property setters are
        /// private (Dbh is also publicly settable).
        /// </summary>
        public void SetDbh(Nullable<float> val) { this.Dbh = val; }
        public void SetTotalMbf(Nullable<float> val) { this.TotalMbf = val; }
        public void SetTotalCcf(Nullable<float> val) { this.TotalCcf = val; }
        public void SetTotalTons(Nullable<float> val) { this.TotalTons = val; }
        #endregion
        #endregion


        #region Constructors =====  Constructors =====
        public CoreMetrics() {
            zeroInit();
        }
        /// <summary>
        /// With doInit false, only the four initialized members are 0; every other nullable member
        /// stays null until assigned.
        /// </summary>
        public CoreMetrics(bool doInit)
        {
            if (doInit)
            { zeroInit(); }
        }
        /// <summary>
        /// Chains to the parameterless constructor, so zeroInit runs before the id and acres are
        /// stored.
        /// </summary>
        public CoreMetrics(Nullable<int> Id, float acres) : this()
        {
            DbId = Id;
            ProofedAcres = acres;
        }

        /// <summary>
        /// Zeroes the nullable measures so that later sums produce numbers rather than null. FP,
        /// TdfPercent, Stocking, the Misc members, the strings and the ids are left as they are.
        /// </summary>
        private void zeroInit()
        {
            this.ProofedAcres = 0.0f;
            this.Height = 0.0f;
            this.ComputedHeight = 0.0f;
            this.CruiserTotalHeight = 0.0f;
            this.FF = 0.0f;
            this.CR = 0.0f;
            this.LbsPerCcf = 0.0f;
            this.ASubO = 0.0f;
            this.Bapa = 0.0f;
            this.StandTpa = 0.0f;
            this.PlotTpa = 0.0f;
            this.Lpa = 0.0f;
            this.BdFtPa = 0.0f;
            this.CuFtPa = 0.0f;
            this.TonsPa = 0.0f;
            this.GrossBdFtPa = 0.0f;
            this.GrossCuFtPa = 0.0f;
            this.GrossTonsPa = 0.0f;
            this.MbfPa = 0.0f;
            this.CcfPa = 0.0f;
            this.BdFt = 0.0f;
            this.CuFt = 0.0f;
            this.SiteIndex = 0;
            this.QMDbh = 0.0f;
           this. _scaleTpa = 0.0f;
          this.Dbh = 0.0f;
          this.TotalMbf = 0.0f;
          this.TotalCcf = 0.0f;
        this.TotalTons = 0.0f; 
}

        /// <summary>
        /// Copies every member, including the cached _scaleTpa; SummaryKey and MiscObject are
        /// reference assignments, so both rows share those objects.
        /// </summary>
        public CoreMetrics(CoreMetrics orig)
        {
            _scaleTpa = orig._scaleTpa;
            fAge = orig.fAge;
            nLogs = orig.nLogs;
            nMeasLogs = orig.nMeasLogs;
            nTrees = orig.nTrees;
            nTreesSampled = orig.nTreesSampled;
            spid = orig.spid;

            Age = orig.Age;
            AllCounter = orig.AllCounter;
            ASubO = orig.ASubO;
            Bapa = orig.Bapa;
            BdFt = orig.BdFt;
            BdFtPa = orig.BdFtPa;
            BdFtPlog = orig.BdFtPlog;
            CcfPa = orig.CcfPa;
            ComputedHeight = orig.ComputedHeight;
            CruiserTotalHeight = orig.CruiserTotalHeight;
            CR = orig.CR;
            CuFt = orig.CuFt;
            CuFtPa = orig.CuFtPa;
            CuFtPlog = orig.CuFtPlog;
            Dbh = orig.Dbh;
            DbId = orig.DbId;
            FF = orig.FF;
            FP = orig.FP;
            GrossBdFtPa = orig.GrossBdFtPa;
            GrossCuFtPa = orig.GrossCuFtPa;
            GrossTonsPa = orig.GrossTonsPa;
            Height = orig.Height;
            LbsPerCcf = orig.LbsPerCcf;
            Lpa = orig.Lpa;
            MbfPa = orig.MbfPa;
            MeasuredLpa = orig.MeasuredLpa;
            Misc1 = orig.Misc1;
            Misc2 = orig.Misc2;
            MiscObject = orig.MiscObject;
            Plots = orig.Plots;
            PlotTpa = orig.PlotTpa;
            ProofedAcres = orig.ProofedAcres;
            QMDbh = orig.QMDbh;
            SiteIndex = orig.SiteIndex;
            SpeciesCode = orig.SpeciesCode;
            StandTpa = orig.StandTpa;
            StatusCode = orig.StatusCode;
            Stocking = orig.Stocking;
            SummaryKey = orig.SummaryKey;
            TdfPercent = orig.TdfPercent;
            TonsPa = orig.TonsPa;
            TonsPlog = orig.TonsPlog;
            TotalCcf = orig.TotalCcf;
            TotalMbf = orig.TotalMbf;
            TotalTons = orig.TotalTons;
            VolumeCounter = orig.VolumeCounter;
        }
        #endregion  
        #region  Methods...
        /// <summary>
        /// Resets the accumulated measures and the ScaleTpa cache so the row can be re-aggregated.
        /// DbId, codes, spid, Plots, ProofedAcres, SummaryKey, CR, FP, TdfPercent, Stocking, Dbh,
        /// TonsPlog, the totals and the Misc members are kept.
        /// </summary>
        public void ClearNonParentalValues()
        {
            this.VolumeCounter = 0.0f;
            this.AllCounter = 0.0f;
            this.nTrees = 0.0f;
            this.nLogs = 0.0f;

            this.Height = 0.0f;
            this.ComputedHeight = 0.0f;
            this.CruiserTotalHeight = 0.0f;
            this.ASubO = 0.0f;
            this.Bapa = 0.0f;
            this.StandTpa = 0.0f;
            this.PlotTpa = 0.0f;
            this._scaleTpa = 0.0f;
            this.Lpa = 0.0f;
            this.BdFtPa = 0.0f;
            this.CuFtPa = 0.0f;
            this.TonsPa = 0.0f;
            this.GrossBdFtPa = 0.0f;
            this.GrossCuFtPa = 0.0f;
            this.GrossTonsPa = 0.0f;

            this.FF = 0.0f;
            this.LbsPerCcf = 0.0f;
            this.MbfPa = 0.0f;
            this.CcfPa = 0.0f;
            this.QMDbh = 0.0;
            this.SiteIndex = 0;
            this.Age = 0;
            this.fAge = 0.0f;

            this.nMeasLogs = 0.0f;
            this.nTreesSampled = 0.0f;
            this.MeasuredLpa = 0.0f;
            this.BdFtPlog = 0.0f;
            this.CuFtPlog = 0.0f;

            this.BdFt = 0.0f;
            this.CuFt = 0.0f;
        }


        /// <summary>
        /// Takes src Mectrics, Acres and scales up and adds to this.. This routine assumes that the stand table is currently already expanded. 
        /// The input object (src) is not expanded...
        /// </summary>
        /// <param name="src"></param>
        /// <param name="Acres"></param>
        /// <param name="bUpdateAge"></param>
        /// <param name="bUpdateDbh"></param>
        public void ContributeToMetrics(CoreMetrics src, Nullable<float> Acres, bool bUpdateAge = false, bool bUpdateDbh = false)
        {
            // Counts are added as they are; only the per-acre values below are multiplied by the
            // acres.
            this.nTrees += src.nTrees;
            this.nTreesSampled += src.nTreesSampled;
            // A null Acres counts as 1 acre, so the source's per-acre values are added unscaled.
            float theAcres = Acres.HasValue ? (float)Acres : 1.0f;
            // Turns the source's per-acre figures into totals for its area. Example: StandTpa 150
            // on 10 acres adds 1500.
            StandTpa = StandTpa + src.StandTpa * theAcres;
            PlotTpa = PlotTpa + src.PlotTpa * theAcres;

            Bapa = Bapa + src.Bapa * theAcres;
            Lpa = Lpa + src.Lpa * theAcres;
            BdFtPa = BdFtPa + src.BdFtPa * theAcres;
            CuFtPa = CuFtPa + src.CuFtPa * theAcres;
            TonsPa = TonsPa + src.TonsPa * theAcres;
            GrossBdFtPa = GrossBdFtPa + src.GrossBdFtPa * theAcres;
            GrossCuFtPa = GrossCuFtPa + src.GrossCuFtPa * theAcres;
            GrossTonsPa = GrossTonsPa + src.GrossTonsPa * theAcres;

            // Weight is source StandTpa times acres, or just the acres when the source StandTpa is
            // null. Example: 150 × 10 gives 1500, so an FF of 0.8 adds 1200 to FF.
            float dWeight = (src.StandTpa ?? 1.0f) * theAcres;
            // The ?? 0 makes a null source value add nothing; if this row's FF is null, it stays
            // null.
            FF = FF + (src.FF * dWeight ?? 0);
         CR = CR + (src.CR * dWeight ?? 0);

        Height = Height + (src.Height* dWeight ?? 0);
         ComputedHeight = ComputedHeight + (src.ComputedHeight * dWeight ?? 0);

            /*fAge can be computed from stand heights...  
             * source has a field called Age...but it contains
             * age of the last tree it value). we need stand height to 
             * compute sites
             * 
             * another departure from C++ code - it should have been using 
             * stand heights to begin with - the age oriented metrics are unreliable
             */

            if (bUpdateAge)
            {
                // Adds the source Age with the same weight, to be averaged by StandTpa at
                // finalize.
                fAge += (float)(src.Age * dWeight);
            }

            /*
             * just another departure - it didn't update dbh or ba/det
             * properly when re-aggregating a stand/summary or re-aggregating
             * a plot (as we are doing to get plot table)....
             * don't use for any valuation/grouping purposes anyway...
             */
            if (bUpdateDbh)
            {
                    // Skipped unless requested; otherwise Dbh and QMDbh come from Bapa and
                    // StandTpa in FinalizeDependentMetrics.
                    Dbh = Dbh + (src.Dbh * dWeight ?? 0);
                QMDbh = QMDbh + (src.QMDbh * dWeight ?? 0);
            }
        }

        /// <summary>
        /// Completes the ContributeToMetrics path. The weighted sums are divided by the summed
        /// StandTpa before StandTpa itself is scaled back to per-acre. Continuing the example: FF
        /// 1200 / 1500 gives 0.8, then StandTpa 1500 × (1/10) gives 150.
        /// </summary>
        public virtual void FinalizeAcreWeightedMetrics(Nullable<float> Acres, Nullable<float> averager = null, bool DependentDbh = true) {
            // ignore averaging acres... 
            if (this.StandTpa != 0.0f) {
                var inv = 1 / this.StandTpa;
                Height = Height * inv;
                ComputedHeight = ComputedHeight * inv;
                FF = FF * inv;
                CR = CR * inv;
                this.fAge *= inv ?? 0;

                // Age gets fAge after ComputeCore.Round.
                this.Age = ComputeCore.Round(fAge);

                // often used dbh average is handled here...
                if (!DependentDbh)
                {
                  // Used only when DependentDbh is false; in that case the Dbh values summed with
                  // bUpdateDbh are averaged here and kept.
                  Dbh = Dbh * (inv ?? 0);
                  QMDbh = QMDbh * (inv ?? 0);
                }
            }
            // Stored before the scaling below, which divides by it.
            ProofedAcres = Acres.HasValue ? (float)Acres : 1.0f;
            if (Acres.HasValue || averager.HasValue) {
                // The factor is averager / ProofedAcres when averager is positive, otherwise 1 /
                // ProofedAcres. Example: averager 5 on 10 acres gives 0.5. With neither argument
                // given, the per-acre sums are left unscaled.
                var factor = averager > 0.0f ? averager : (float)1;
                factor = factor / ProofedAcres;
                StandTpa = StandTpa * factor;
                PlotTpa = PlotTpa * factor;
                Bapa = Bapa * factor;
                Lpa = Lpa * factor;
                BdFtPa = BdFtPa * factor;
                CuFtPa = CuFtPa * factor;
                TonsPa = TonsPa * factor;
                GrossBdFtPa = GrossBdFtPa * factor;
                GrossCuFtPa = GrossCuFtPa * factor;
                GrossTonsPa = GrossTonsPa * factor;
            }
            // Totals are derived from the rescaled per-acre values and the acres just stored.
            FinalizeDependentMetrics(ProofedAcres, DependentDbh);
        }

        // finalize from inner data
        public void FinalizeMetrics(float Acres = -1.0f, float TreeProfileDivisor = 1.0f, float VolumeProfileDivisor = 1.0f) {
            // TreeProfileDivisor divides StandTpa and the weighted sums alike, so
            // FinalizeTpaMetrics still gets the same ratio. Example: divisor 4 turns StandTpa 800
            // into 200.
            FinalizeAveragedMetrics(TreeProfileDivisor, VolumeProfileDivisor);
            FinalizeTpaMetrics();
            FinalizePerUnitMetrics(VolumeProfileDivisor);
            // The -1 default means the row's stored ProofedAcres is used.
            FinalizeDependentMetrics(Acres != -1.0f ? Acres : this.ProofedAcres, true);
        }

        // averages...
        public void FinalizeMeasuredMetrics() {
            // Not called by the other finalize methods, so callers run it on their own. Example:
            // BdFtPlog sum 600 over 3 measured logs gives 200; no measured logs leaves the sums as
            // they are.
            if (nMeasLogs <= 0.0f) { return; }
            float divisor = 1.0f / (float)nMeasLogs;
            BdFtPlog *= divisor;
            CuFtPlog *= divisor;
        }

        // this should only be averaged
        public void FinalizeTpaMetrics() {
            //If we are scaling the isPlotId summary keys, then we must block this
            if (StandTpa == 0.0f) { return; }
            // Does the same StandTpa division as FinalizeAcreWeightedMetrics, without the Dbh
            // step; running either twice divides the averages again.
            var factor = 1 / StandTpa;
            Height = Height * factor;
            ComputedHeight = ComputedHeight * factor;
            FF = FF * factor;
            CR = CR * factor;
            this.fAge *= factor?? 0;
            this.Age = ComputeCore.Round(fAge);
        }
        /// <summary>
        /// A divisor of 0 or 1 skips its group. TreeProfileDivisor scales the tree and weighted
        /// values, and VolumeProfileDivisor scales the volume per-acre values.
        /// </summary>
        public void FinalizeAveragedMetrics(float TreeProfileDivisor, float VolumeProfileDivisor) {

            if (TreeProfileDivisor != 0.0f && TreeProfileDivisor != 1.0f) {
                float divisor = 1.0f / (float)TreeProfileDivisor;
                Bapa = Bapa * divisor;
                StandTpa = StandTpa * divisor;
                PlotTpa = PlotTpa * divisor;
                Height = Height * divisor;
                ComputedHeight = ComputedHeight * divisor;
                FF = FF * divisor;
                CR = CR * divisor;
                fAge *= divisor;
            }
            if (VolumeProfileDivisor != 0.0f && VolumeProfileDivisor != 1.0f) {
                float divisor = 1.0f / (float)VolumeProfileDivisor;
                Lpa = Lpa * divisor;
                BdFtPa = BdFtPa * divisor;
                CuFtPa = CuFtPa * divisor;
                TonsPa = TonsPa * divisor;
                GrossBdFtPa = GrossBdFtPa * divisor;
                GrossCuFtPa = GrossCuFtPa * divisor;
                GrossTonsPa = GrossTonsPa * divisor;
            }
        }

        // summary dependents...
        public void FinalizePerUnitMetrics(float divisor) {
            // Averages BdFt and CuFt; 0 and 1 are treated as no division.
            if (divisor == 0.0f || divisor == 1.0f) { return; }
            float mult = 1.0f / (float)divisor;
            this.BdFt = BdFt * mult;
            this.CuFt = CuFt * mult;
        }

        // these are not averaged
        public void FinalizeDependentMetrics(Nullable<float> acres, bool DependentDbh = true) {
            // acres dependent
            TotalMbf = ComputeCore.ComputeMbf(BdFtPa, acres);
            // TotalCcf must be set before TotalTons, which falls back to TotalCcf and LbsPerCcf
            // when TonsPa is zero. TonsPa is then refilled from that total.
            TotalCcf = ComputeCore.ComputeCcf(CuFtPa, acres);
            TotalTons = (!ComputeCore.isZero(TonsPa)) ? ComputeCore.ExpandPerAcre(TonsPa, acres) : ComputeCore.ComputeTons(TotalCcf, LbsPerCcf);
            TonsPa = (!ComputeCore.isZero(TonsPa)) ? TonsPa : ComputeCore.ReducePerAcre(TotalTons, acres);

            // Converts per-acre board and cubic feet to MBF and CCF rates.
            MbfPa = ComputeCore.Cvt2Mbf(BdFtPa);
            CcfPa = ComputeCore.Cvt2Ccf(CuFtPa);
            // When true, any accumulated Dbh and QMDbh are overwritten with values computed from
            // Bapa and StandTpa.
            if (DependentDbh) {
                Dbh = ComputeCore.ComputeDbhFromPerAcreMetrics(Bapa, StandTpa);
                QMDbh = ComputeCore.ComputeQuadraticMeanDbh(Bapa, StandTpa);
            }

        }

        #endregion

    }
}
