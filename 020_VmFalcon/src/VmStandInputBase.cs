/*
 * Shared base for grids that show a stand's per-species summaries of type T. init stores the
 * collaborators and hooks the grid's summary and editor events. compute asks the subclass for rows
 * through getData, sortalign orders them, and load binds them to the grid through the
 * BindingSource. Subclasses supply the footer calculation, the read-only message and the data.
 * Protected helpers reach the stand's computed and grown results, and show validation messages.
 */
using Db_Two2;
using DbAccess;
using ObneBex;
using Common;
using DTOs;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BllCompute;

namespace VmFalcon
{
    public abstract class VmStandInputBase<T> where T : ComputesSpeciesSummary
    {
        protected Errors _errors = new Errors();
        protected IDbHandler _dbh;
        protected IMainform _mainform;
        private OptionsCompute _options;

        //The grid control
        protected GridView _gv;
        protected List<T> _data;
        protected VmfSummarize _summarizer;
        protected VmfCompute _computer;
        protected MetaStand _standManager;

        protected MetaStandInput _msiManager;

        public BindingSource _binding;

        //The grid's CustomSummaryCalculate event
        protected abstract void gv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e);

        protected abstract string getReadonlymessage();

        protected abstract List<T> getData(One8Handler db);

        /// <summary>
        /// Null when getDb returns null.
        /// </summary>
        protected One8Handler _db => _dbh.getDb()?._One8Handler;

        public bool Enabled { get; set; }

        protected ComputeStand GetComputedStand()
        {
            return _standManager.GetCompute(_dbh.getDb());
        }
        /// <summary>
        /// Returns null unless the project has growth enabled, the stand has an id, and the
        /// project's compute reports that stand as grown.
        /// </summary>
        protected ComputeStandGrown GetGrownStand()
        {
            var prj = _standManager.Parent;
            bool isGrowthEnabled = prj.IsGrowthEnabled;

            int? standId = _standManager._Id;

            if (!isGrowthEnabled || standId == null) return null;

            var isGrown = prj._compute.IsGrown((int)standId);
            if (!isGrown) return null;

            return _standManager.GetGrown(_dbh.getDb());
        }
        protected bool IsKeyboardSource()
        {
            // True only for the source codes "KB" and "EX".
            return _standManager._data.ZZv2d2_StandSourceCode == "KB" || _standManager._data.ZZv2d2_StandSourceCode == "EX";
        }
        //Prevent users from editing anything in the tree list
        protected virtual void gv_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Editing is blocked only when Enabled is set and the subclass returns a non-empty
            // message. The message is then shown and the editor cancelled.
            var str = getReadonlymessage();//Names the input

            if (Enabled && !string.IsNullOrEmpty(str))
            {
                MessageBox.Show(str, "Invalid Edit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
        //Given an error and index, display message to user
        protected virtual bool handleError(BaseContainerValidateEditorEventArgs e, string message)
        {
            // With no message nothing is shown and false is returned. A null e lets callers
            // outside editor validation reuse this.
            if (string.IsNullOrEmpty(message)) { return false; }

            //Display it
            MessageBox.Show(message, "Invalid Edit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (e != null) { e.Valid = false; }

            return true;
        }
        //Given an error and index, display message to user
        protected bool handleValidationErrors(bool isError, Errors errs, BaseContainerValidateEditorEventArgs e = null)
        {
            // Returns false when there are no errors. Otherwise the first message is shown and
            // isError is returned, so the caller decides whether the errors block the edit.
            if (errs.Count == 0) return false;

            handleError(e, errs.GetFirstMessage());
            return isError;
        }
        protected virtual void doSave()
        {
            _msiManager.Save(_db);
        }
        public virtual void gv_TopRowChanged(object sender, EventArgs e)
        {
            // When raised by a GridView other than _gv, copies its top row to _gv so the grids
            // scroll together. Events from _gv itself are ignored.
            var src = sender as GridView;
            if (src == null) return;

            if (!ReferenceEquals(src, _gv))
            {
                _gv.TopRowIndex = src.TopRowIndex;
            }
        }
        public virtual void gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Mirrors focus from another grid by copying its row handle into _gv.
            var src = sender as GridView;
            if (src == null) return;

            if (!ReferenceEquals(src, _gv))
            {
                _gv.FocusedRowHandle = e.FocusedRowHandle;
            }
        }
        public List<T> DataSet
        {
            get { return _data; }
        }
        public virtual bool isNonTimbered(ReadStandView sv)
        {
            // A null view or an empty NT_NS gives false.
            return !string.IsNullOrEmpty(sv?.NT_NS);
        }
        public void reset()
        {
        }
        public virtual void init(
            IMainform mainform,
            IDbHandler dbh,
            OptionsCompute options,
            MetaStand StandManager,
            BindingSource binding,
            GridView gv,
            VmfSummarize summarizer,
            VmfCompute computer,
            MetaStandInput msimanager)
        {
            // Stores everything before hooking events, because compute, load and the handlers use
            // these fields.
            _mainform = mainform;
            _dbh = dbh;
            _options = options;
            _standManager = StandManager;

            _gv = gv;
            _binding = binding;
            _summarizer = summarizer;
            _computer = computer;
            _msiManager = msimanager;

            _gv.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(gv_CustomSummaryCalculate);
            _gv.ShowingEditor += new CancelEventHandler(gv_ShowingEditor);
        }
        public int compute(One8Handler db)
        {
            // Returns the number of rows, or 0 when getData returns null.
            _data = getData(db);
            return _data?.Count ?? 0;
        }
        public void sortalign(List<T> src)
        {
            // Nothing to sort when there is no data.
            if (!(_data?.Count > 0)) return;

            // Construct a sort key
            if (src?.Count > 0)
            {
                // Construct a species list with indexes on the original species.
                var indexedRows = src.Select((x, index) => new RowIndex<T, int>(x, index)).ToList();

                foreach (var row in _data)
                {
                    // Each row's rank is the position of its matching row in src. A row with no
                    // match gets int.MaxValue.
                    var index = indexedRows.FirstOrDefault(x => HelperCore.findMatch(row, x.row))?.index;
                    var rank_int = index == null ? int.MaxValue : (int)index;

                    // Rank 4 becomes the key "004". Keys are strings and are compared as text.
                    row.InnerSortKey = $"{rank_int:000}";
                }
            }
            else
            {
                foreach (var row in _data)
                {
                    // With no reference list, the key comes from DominantPriority. "2" gives
                    // "002.000", and unparsable text uses float.MaxValue.
                    row.InnerSortKey = $"{(ConvertExtensions.parse_f(row.DominantPriority) ?? float.MaxValue):000.000}";
                }
            }

            // Ties on the key are broken by species code, then status code, then age.
            _data = _data
                .OrderBy(x => x.InnerSortKey)
                .ThenBy(x => x.SpeciesCode)
                .ThenBy(x => x.StatusCode)
                .ThenBy(x => x.Metrics.Age)
                .ToList();
        }
        public virtual void load()
        {
            // Wrapping the rebind in BeginUpdate and EndUpdate lets the grid redraw once with
            // fresh summaries.
            _gv.BeginUpdate();

            _binding.DataSource = _data;

            // Clear binding first
            if (_data == null) _binding.Clear();

            _gv.UpdateSummary();
            _gv.EndUpdate();
        }
        public virtual void clear()
        {
            // Detaches the data source before clearing, so the grid ends empty whatever was bound.
            _gv.BeginUpdate();

            _binding.DataSource = null;

            // Clear binding after
            _binding.Clear();

            _gv.UpdateSummary();
            _gv.EndUpdate();
        }
        public virtual void editprep(One8Handler db, int StandId) { }
    } //VmStandInputBase
} //VmFalcon
