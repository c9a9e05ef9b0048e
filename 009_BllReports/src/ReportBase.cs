using Common;
using BllCompute;
using BllRead;
using DbAccess;
using System.Linq;
using DTOs;
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using ClassesPilingGrade = Db_Two2.ClassesPilingGrade;
using System.Threading.Tasks;
using BllSummarize;
using System;
using System.ComponentModel.Design;
using BllComputeReports;

namespace BllReports
{
    //Note:  All the children of this class assembled the index into _ids and corresponding referene into _cpstands
    //So the 0th element of each is the same stand.  Everything else assume you're looking at the first
    public abstract class ReportBase:IReportAssign
    {
        #region ReportOptions
        /// <summary>
        /// Defaults below apply to every report unless a subclass overrides them.
        /// </summary>
        public virtual bool ExcludeNtns => true;
        /// <summary>
        /// If true, then the multiselected stands will produce single output
        /// Otherwise, each will be done separately
        /// </summary>
        public virtual bool CombineCapable => false;
        /// <summary>
        /// If true, then the multiselected stands will produce single output
        /// Otherwise, each will be done separately
        /// </summary>
        public virtual bool AlwaysCombined => false;
        /// <summary>
        /// If true, then the addendum cannot be ignored, since its designed to
        /// be  part of the multiselected combined report
        /// </summary>
        public virtual bool AlwaysOverridesAddendum => false;
        /// <summary>
        /// Like combined, but represents resutsl that are not arithmatic; i.e., need a special
        /// set of reporters within to accomplish this.
        /// </summary>
        public virtual bool SpecialCombine => false;
        /// <summary>
        /// Defaults to true; the age class, chart and non-timber reports override this so stands
        /// that were not cruised are included.
        /// </summary>
        public virtual bool CruisedOnly => true;
        /// <summary>
        /// If true, then only the first stand selected will represent the multi-set.  
        /// Ignored if CanCombine==false
        /// </summary>
        public virtual bool TopmostOnly => false; 
        /// <summary>
        /// Age class, chart and non-timber reports override this to true.
        /// </summary>
        public virtual bool AlwaysSelectAll => false;
        /// <summary>
        /// Will wait for the objects to be computed before continuing.  If false,
        /// will not wait for that stand type to be computed.
        /// </summary>
        protected virtual bool WaitTillAllComputed => false;
        #endregion

        /// <summary>
        /// Only the header is required; a report without an epilog interface still assigns
        /// successfully.
        /// </summary>
        public virtual bool Assign(object report, ReportData data)
        {
            // these objects are always in a report type
            IReportHeader<ReadStandHeader> rptHdr = report as IReportHeader<ReadStandHeader>;
            if (rptHdr == null) return false;
            rptHdr.Header = (List<ReadStandHeader>)data.Header;
            // Uses _ids from the last prep, so Assign is only meaningful after a successful Build
            // on this same instance.
            if (_ids.Length <= 1) return true; //if only 1 stand, we don't show epilog at this level, outsiders have to know to not allow it or not print it
            IReportEpilogs<ReadStandHeader> rptEpilog = report as IReportEpilogs<ReadStandHeader>;
            if (rptEpilog == null) return true;
            // When the epilog was built only because AlwaysOverridesAddendum forced it,
            // PrintEpilog is false, so the addendum is cut down to rows that carry at least one
            // table name.
            rptEpilog.Epilog = shouldFilterEpilog(data.options, _ids) ? filterEpilogOnlyOverrides(_epilog) : _epilog;
            return true;
        }

        //Indexer used for multi-stand orientated processes
        internal int _priorityId;
        /// <summary>
        /// _ids[0] and _cpstands[0] always refer to the same stand, so the caller must pass ids and
        /// stands in matching order.
        /// </summary>
        internal int[] _ids;
        internal ComputeStand _cpstand;
        internal List<ComputeStand> _cpstands;
        internal List<ReportData> _data;
        internal ComputeProject _project;
        internal bool _willShowEpilog;
        internal List<ReadStandHeader> _epilog;
        internal DbHandler _dbh; 
        internal OptionsCompute _options;
        internal BllReader _reader = new BllReader();
        /// <summary>
        /// Returns false on a missing project, an empty id list, a failed compute wait, or a null
        /// first stand; Build then yields null.
        /// </summary>
        protected virtual async Task<bool> prepReporting(One8Handler db, OptionsReport rptOptions, int[] ids, List<ComputeStand> stands)
        {
            if (_project == null || ids.Length < 1) return false;
            // The compute wait runs before any fields are set, so a failed wait leaves the
            // previous run's state in place.
            bool computed = WaitTillAllComputed ? await waitTillAllComputed() : true;
            if (!computed) return false;
            _ids = ids;
            _cpstands = stands;
            // Clears data left over from a special build on this instance.
            _data = null; 
            _willShowEpilog = shouldBuildEpilog(rptOptions, ids);
            _epilog = _willShowEpilog ? db.Stands.SpeedReadEpilog(db, _ids) : null;
            _priorityId = ids[0];
            // A null stands list leaves _cpstand null and makes prep fail, even though _ids and
            // the epilog were already set.
            _cpstand = stands?[0];
            return _cpstand != null;
        }

        /// <summary>
        /// The addendum is built only for combined runs over two or more stands. A forced addendum
        /// skips the print and select-all checks; otherwise it needs PrintEpilog and an all-items
        /// selection.
        /// </summary>
        private bool shouldBuildEpilog(OptionsReport rptOptions, int[] ids)
        {
            if (!CombineCapable) return false;
            if (!rptOptions.CombineMultiSelect) return false;
            if(ids.Length<= 1) return false;
            if (AlwaysOverridesAddendum) return true;
            if (!rptOptions.PrintEpilog) return false;
            if (rptOptions.SelectedRange != SelectionQualifier.ALL) return false;
            return true;
        }

        /// <summary>
        /// Filter only when the addendum exists but the user did not ask to print it, which means
        /// it was forced by AlwaysOverridesAddendum.
        /// </summary>
        private bool shouldFilterEpilog(OptionsReport rptOptions, int[] ids)
        {
            if (!_willShowEpilog) return false;
            return !rptOptions.PrintEpilog;
        }

        /// <summary>
        /// Keeps a header row only if at least one of its table names is non-empty; rows with no
        /// table names at all are dropped.
        /// </summary>
        private List<ReadStandHeader> filterEpilogOnlyOverrides(List<ReadStandHeader> full) => 
            full.Where(x=> 
            !string.IsNullOrEmpty(x.SpeciesTable)
            || !string.IsNullOrEmpty(x.SortsTable)
            || !string.IsNullOrEmpty(x.GradesTable)
            || !string.IsNullOrEmpty(x.PricesTable)
            || !string.IsNullOrEmpty(x.CostsTable)
            || !string.IsNullOrEmpty(x.PolePricesTable)
            || !string.IsNullOrEmpty(x.PilingPricesTable)
            || !string.IsNullOrEmpty(x.HaulingTable)
            || !string.IsNullOrEmpty(x.LthsAndDiasTable)
            ).ToList();

        /// <summary>
        /// Special combines skip the compute wait and the addendum rules: the epilog is always
        /// read, and there is no priority stand.
        /// </summary>
        protected virtual bool prepReporting(One8Handler db, OptionsReport rptOptions, int[] ids, List<ReportData> data)
        {
            if (_project == null || ids.Length < 1) return false;
            _ids = ids;
            _cpstands = null;
            _data = data; 
            _epilog = db.Stands.SpeedReadEpilog(db, _ids);
            return true;
        }

        /// <summary>
        /// Order matters: the name tag is added first, then table names are filled in, and dates
        /// are adjusted last. ongoing is not used here.
        /// </summary>
        internal virtual object buildHeader(One8Handler db, OptionsReport rptOptions, ReportData ongoing, List<int> ids)
        {
            var hdrs = db.Stands.SpeedReadMultiStandHeader(db, _ids);
            postProcessHeaderLabel(hdrs, rptOptions);
            postProcessHeaderTables(hdrs,ids);
            postProcessHeaderDates(hdrs,rptOptions);
            return hdrs;
        }
        

        private void postProcessHeaderLabel(List<DTOs.ReadStandHeader> hdrs,OptionsReport options)
        {
            if(!options.ReportOnGrowthData)return;
            // Every header gets the growth suffix, which marks the report as showing grown rather
            // than cruised values.
            foreach(ReadStandHeader x in hdrs) x.StandName += " /GROWN";
        }
        private void postProcessHeaderDates(List<DTOs.ReadStandHeader> hdrs, OptionsReport options)
        {
            // Exactly one of the two dates is kept, so the report never shows both the cruise date
            // and the grown date.
            foreach (ReadStandHeader x in hdrs)
            {
                x.CruiseDate = options.ReportOnGrowthData ? null : x.CruiseDate;
                x.GrownDateStar = options.ReportOnGrowthData ? x.GrownDateStar : null;
            }
        }
        
        /// <summary>
        /// With an addendum, every header shows the project's table names. Without one, species,
        /// sorts and grades still come from the project, while the other tables keep a stand's own
        /// name when it has one.
        /// </summary>
        protected void postProcessHeaderTables(List<DTOs.ReadStandHeader> hdrs, List<int> ids)
        {
            if (_willShowEpilog)
            {
                foreach (ReadStandHeader x in hdrs)
                {
                    x.SpeciesTable = _project.ProjectShadowSet.ShadowTreeSpc.Name;
                    x.SortsTable = _project.ProjectShadowSet.ShadowLogSort.Name;
                    x.GradesTable = _project.ProjectShadowSet.ShadowLogGrade.Name;
                    x.CostsTable = _project.ProjectShadowSet.ShadowCostCore.Name;
                    x.PricesTable = _project.ProjectShadowSet.ShadowLogPricing.Name;
                    x.PolePricesTable = _project.ProjectShadowSet.ShadowPolePricing.Name;
                    x.PilingPricesTable= _project.ProjectShadowSet.ShadowPilingPricing.Name;
                    x.HaulingTable= _project.ProjectShadowSet.ShadowHaulingCost.Name;
                    x.LthsAndDiasTable= _project.ProjectShadowSet.ShadowLogLen.Name;
                }
            }
            else
            {
                //For each header, consider the id that appears ontop of it, but use the ROW's
                //name for the table regardless
                foreach (ReadStandHeader x in hdrs)
                {
                    x.SpeciesTable = _project.ProjectShadowSet.ShadowTreeSpc.Name;
                    x.SortsTable = _project.ProjectShadowSet.ShadowLogSort.Name;
                    x.GradesTable = _project.ProjectShadowSet.ShadowLogGrade.Name;
                    x.CostsTable = string.IsNullOrEmpty(x.CostsTable) ? _project.ProjectShadowSet.ShadowCostCore.Name : x.CostsTable; ;
                    x.PricesTable = string.IsNullOrEmpty(x.PricesTable) ? _project.ProjectShadowSet.ShadowLogPricing.Name : x.PricesTable; ;
                    x.PolePricesTable = string.IsNullOrEmpty(x.PolePricesTable) ? _project.ProjectShadowSet.ShadowPolePricing.Name : x.PolePricesTable; ;
                    x.PilingPricesTable = string.IsNullOrEmpty(x.PilingPricesTable) ? _project.ProjectShadowSet.ShadowPilingPricing.Name : x.PilingPricesTable; ;
                    x.HaulingTable = string.IsNullOrEmpty(x.HaulingTable) ? _project.ProjectShadowSet.ShadowHaulingCost.Name : x.HaulingTable; ;
                    x.LthsAndDiasTable = string.IsNullOrEmpty(x.LthsAndDiasTable) ? _project.ProjectShadowSet.ShadowLogLen.Name : x.LthsAndDiasTable; ;
                }
            }
        }

        /// <summary>
        /// Example: with one stand the name is returned as given; with three stands the result is
        /// "**".
        /// </summary>
        private string postProcessTablename(string name, int standCount)
        {
            if (standCount <= 1) return name;
            return "**"; //traps as a WYSIWYG exercise
        }

        internal virtual object buildLabels(One8Handler db, OptionsReport rptOptions, ReportData ongoing) => null;
        internal virtual async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing) => null;
        internal virtual object buildFooter(One8Handler db, ReportData ongoing) => null;

        /// <summary>
        /// The header is built before the details, so subclasses that compute results in
        /// buildDetails cannot rely on them in the header. buildFooter runs after buildDetails, so
        /// footers may return fields that buildDetails filled in.
        /// </summary>
        public async Task<ReportData> Build(DbHandler dbh, ComputeProject cpProject, OptionsCompute options, OptionsReport rptOptions, List<int> ids, List<ComputeStand> stands)
        {
            _project = cpProject;
            _dbh = dbh;
            var db = _dbh._One8Handler;
            _options = options;
            // A null ids list reaches prepReporting as null, and reading ids.Length then throws.
            if (!await prepReporting(db, rptOptions, ids?.ToArray(), stands)) return null;
            ReportData r_data = new ReportData() { options = rptOptions };
            r_data.Header = buildHeader(db, rptOptions, r_data, ids);
            r_data.Labels = buildLabels(db, rptOptions, r_data);
            r_data.Details = await buildDetails(db, rptOptions, r_data);
            r_data.Footer = buildFooter(db, r_data);
            return r_data;
        }

        public async Task<ReportData> BuildSpecial(DbHandler dbh, ComputeProject cpProject, OptionsCompute options, OptionsReport rptOptions, List<int> ids, List<ReportData> data)
        {
            _project = cpProject;
            _dbh = dbh;
            var db = _dbh._One8Handler;
            _options = options;
            if (!prepReporting(db, rptOptions, ids?.ToArray(), data)) return null;
            ReportData r_data = new ReportData() { options = rptOptions };
            r_data.Header = buildHeader(db, rptOptions, r_data, ids);
            r_data.Labels = buildLabels(db, rptOptions, r_data);
            r_data.Details = await buildDetails(db, rptOptions, r_data);
            r_data.Footer = buildFooter(db, r_data);
            return r_data;
        }

        /// <summary>
        /// This is only awaited when WaitTillAllComputed is true, which is false by default.
        /// </summary>
        protected async Task<bool> waitTillAllComputed() => await _project.WaitTillComputed(_dbh, _options);
    }
}
