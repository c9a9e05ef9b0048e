/*
 * Binds four kinds of plot-factor entry rows on a stand form (basal area factor, fixed-area or
 * radius, rectangle and strip) to the stand's DataStandPlotFactor records. The Init_ methods
 * collect each row's DevExpress editors, and Init_Finalize hooks their events.
 * LoadStandPlotFactors then fills the rows for one stand from the database. TextChanged handlers
 * recompute the derived boxes in a row, while Validating handlers turn the row's contents into an
 * add, update or delete of a record through _db and _crudder. Each control's Tag holds its 1-based
 * row number, and getTag turns it into a row index unless the amLoading or amProcessing flags say
 * the text change came from the code itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using ObneBex;
using Db_Two2;
using DevExpress.XtraEditors;
using BllCrud;
using System.ComponentModel;
using static Common.ComputeCore;
using static Common.ParseCore;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace VmFalcon
{
    /// <summary>
    /// Must be set up in order: the Init_ methods, then Init_Finalize once, then
    /// LoadStandPlotFactors for each stand shown; handlers do nothing until a stand has been
    /// loaded.
    /// </summary>
    public class VmPlotFactors
    {
        /// <summary>
        /// Owner window for every error message box shown from here.
        /// </summary>
        private Form _mainform;
        /// <summary>
        /// Shared error list, cleared before a dropdown change or a delete check; only its first
        /// message is ever shown.
        /// </summary>
        private Errors _errors = new Errors();

        private One8Handler _db;  // provided at LoadStandPlotFactors.
        /// <summary>
        /// Id of the stand whose plot factors are in the boxes; LoadStandPlotFactors skips
        /// reloading when the same id comes again.
        /// </summary>
        private int? _standid;
        /// <summary>
        /// In-memory records for the loaded stand: adds append to it and successful deletes remove
        /// from it, and handlers look up existing records here rather than in the database.
        /// </summary>
        private List<DataStandPlotFactor> _plotfactors;

        /// <summary>
        /// Sized by whichever of Init_Bafs or Init_BafLimits runs first; the other must pass the
        /// same number of boxes.
        /// </summary>
        BafRow[] _bafs;
        /// <summary>
        /// Area, rectangle and strip rows are appended one per Init_*_AddRow call, so list position
        /// n is the row whose controls carry Tag n+1.
        /// </summary>
        List<AreaRow> _areas = new List<AreaRow>();
        List<RectRow> _rects = new List<RectRow>();
        List<StripRow> _strips = new List<StripRow>();

        /// <summary>
        /// Builds input codes, deletes records and reconnects trees to plot factors; every database
        /// change except the plain add goes through it.
        /// </summary>
        private Crudder _crudder = new Crudder();

        /// <summary>
        /// Stand whose AnyChanges and NeedsRecompute flags are raised on every edit and whose Save
        /// writes new records.
        /// </summary>
        MetaStand _parent;
        /// <summary>
        /// True while LoadStandPlotFactors fills the boxes, so the TextChanged and Validating
        /// handlers ignore those writes.
        /// </summary>
        bool amLoading = false;
        /// <summary>
        /// True while a handler writes into sibling boxes, so those writes do not start further
        /// handlers.
        /// </summary>
        bool amProcessing = false;


        public VmPlotFactors(Form mainform)
        {
            _mainform = mainform;
        }


        /// <summary>
        /// Forgets the loaded stand id so the next LoadStandPlotFactors reloads even the same
        /// stand; the boxes keep their text until then.
        /// </summary>
        public void ResetCache()
        {
            _standid = null;
        }


        /// <summary>
        /// Either this or Init_BafLimits may run first. The first one creates one BafRow per box,
        /// and the second only fills the other half of each row. For example, four BAF boxes
        /// followed by four limit boxes give four rows, but four followed by three throws.
        /// </summary>
        public void Init_Bafs(params TextEdit[] tbs)
        {
            if (_bafs == null)
            {
                _bafs = new BafRow[tbs.Length];
                for (int n = 0; n < tbs.Length; n++)
                    _bafs[n] = new BafRow();
            }
            // Also reached on a repeat call, so handing a different number of boxes later throws
            // instead of leaving rows half-filled.
            if (_bafs.Length != tbs.Length)
            {
                throw new ApplicationException("App Error. Incorrect initialization of Baf controls");
            }
            for (int n = 0; n < tbs.Length; n++)
            {
                _bafs[n].tbBaf = tbs[n];
            }
        }


        public void Init_BafLimits(params TextEdit[] tbs)
        {
            if (_bafs == null)
            {
                _bafs = new BafRow[tbs.Length];
                for (int n = 0; n < tbs.Length; n++)
                    _bafs[n] = new BafRow();
            }
            if (_bafs.Length != tbs.Length)
            {
                throw new ApplicationException("App Error. Incorrect initialization of Baf controls");
            }
            for (int n = 0; n < tbs.Length; n++)
            {
                _bafs[n].tbLimit = tbs[n];
            }
        }


        /// <summary>
        /// The combo holds the row's input code (F1–F5 or R1–R5); the first letter decides whether
        /// acres or radius is the typed value.
        /// </summary>
        public void Init_AreaControls_AddRow(ComboBoxEdit cb, TextEdit tbPlotAcres, TextEdit tbPlotRadius, TextEdit tbBlowup)
        {
            AreaRow row = new AreaRow
            {
                cbe = cb,
                tbPlotAcres = tbPlotAcres,
                tbPlotRadius = tbPlotRadius,
                tbBlowup = tbBlowup
            };
            _areas.Add(row);
        }


        public void Init_RectControls_AddRow(TextEdit tbPlotSideA, TextEdit tbPlotSideB, TextEdit tbBlowup)
        {
            RectRow row = new RectRow
            {
                tbPlotSideA = tbPlotSideA,
                tbPlotSideB = tbPlotSideB,
                tbBlowup = tbBlowup,
            };
            _rects.Add(row);
        }


        public void Init_StripControls_AddRow(TextEdit tbWidth, TextEdit tbInterval, TextEdit tbPercent, TextEdit tbExpansion)
        {
            StripRow row = new StripRow
            {
                tbWidth = tbWidth,
                tbInterval = tbInterval,
                tbPercent = tbPercent,
                tbExpansion = tbExpansion
            };
            _strips.Add(row);
        }


        /// <summary>
        /// Wires the events for every row collected so far, so all Init_ calls must come first. A
        /// second call would subscribe each handler again, and _bafs must already exist.
        /// </summary>
        public void Init_Finalize()
        {
            for (int n = 0; n < _bafs.Length; n++)
            {
                _bafs[n].tbBaf.TextChanged += tbBaf_TextChanged;
                _bafs[n].tbBaf.Validating += tbBaf_Validating;
                // When a Validating handler cancels, DevExpress raises InvalidValue and
                // gnrc_InvalidValue shows the ErrorText that checkDeletePlotFactor set.
                _bafs[n].tbBaf.InvalidValue += gnrc_InvalidValue;
            }

            foreach (AreaRow row in _areas)
            {
                row.cbe.SelectedValueChanged += cbDropdown_SelectedValueChanged; // on change of valid metric, then columns TB[1] is to Focus.
                row.tbPlotAcres.TextChanged += tbArea_EditValueChanging; // the only one that needs to be on text change compared to Validate.
                row.tbPlotRadius.TextChanged += tbArea_EditValueChanging;
                row.tbPlotAcres.Validating += tbArea_Validating;
                row.tbPlotRadius.Validating += tbArea_Validating;
                row.tbPlotAcres.InvalidValue += gnrc_InvalidValue;
                row.tbPlotRadius.InvalidValue += gnrc_InvalidValue;
            }
            foreach (RectRow row in _rects)
            {
                row.tbPlotSideA.TextChanged += tbRectSide_TextChanged;
                row.tbPlotSideB.TextChanged += tbRectSide_TextChanged;
                // The blowup box uses EditValueChanging; typing a blowup clears the two sides,
                // since they no longer describe it.
                row.tbBlowup.EditValueChanging += tbRectBlowup_TextChanged;
                row.tbPlotSideA.Validating += tbRect_Validating;
                row.tbPlotSideB.Validating += tbRect_Validating;
                row.tbBlowup.Validating += tbRect_Validating;
                row.tbPlotSideA.InvalidValue += gnrc_InvalidValue;
                row.tbPlotSideB.InvalidValue += gnrc_InvalidValue;
                row.tbBlowup.InvalidValue += gnrc_InvalidValue;
            }
            foreach (StripRow row in _strips)
            {
                row.tbWidth.TextChanged += tbStripWdIv_TextChanged;
                row.tbInterval.TextChanged += tbStripWdIv_TextChanged;
                row.tbPercent.TextChanged += tbStripPcent_TextChanged;
                row.tbExpansion.TextChanged += tbStripEx_TextChanged;
                row.tbWidth.Validating += tbStrip_Validating;
                row.tbInterval.Validating += tbStrip_Validating;
                row.tbPercent.Validating += tbStrip_Validating;
                row.tbExpansion.Validating += tbStrip_Validating;
                row.tbWidth.InvalidValue += gnrc_InvalidValue;
                row.tbInterval.InvalidValue += gnrc_InvalidValue;
                row.tbPercent.InvalidValue += gnrc_InvalidValue;
                row.tbExpansion.InvalidValue += gnrc_InvalidValue;
            }
        }



        /// <summary>
        /// The db handle is stored before any early return, so later saves use the latest one even
        /// when the stand is unchanged. For a new stand, all rows are cleared and the records are
        /// fetched, then split by PfType. BAF and strip rows are placed by PfNumber, rectangle rows
        /// by PfNumber, and area rows by their order in the merged fixed/radius list.
        /// </summary>
        public void LoadStandPlotFactors(One8Handler db, MetaStand Parent)
        {
            _db = db;
            var nextId = Parent._Id;
            // Same stand: the boxes keep what is shown, including edits already written to the
            // records.
            if (_standid == nextId) { return; }
            if (nextId == null) { return; }

            _standid = nextId;
            _parent = Parent;

            // Must be set before clearing, because clearing and filling raise TextChanged on every
            // box.
            amLoading = true;
            clearPlotFactors();

            _plotfactors = db.Stands.GetStandPlotFactors(nextId.Value);

            IEnumerable<DataStandPlotFactor> innies = parseBySamplingType(_plotfactors, PfType.Basal);
            loadBafPlots(innies);

            innies = parseBySamplingType(_plotfactors, PfType.Strip);
            loadStripPlots(innies);

            innies = parseBySamplingType(_plotfactors, PfType.FixedArea);
            IEnumerable<DataStandPlotFactor> innies2 = parseBySamplingType(_plotfactors, PfType.Radius);
            // Fixed-area and radius entries share the same area rows, so they are merged and
            // ordered by PfNumber before being placed one after another.
            List<DataStandPlotFactor> innies12Combined = innies.Union(innies2).OrderBy(x => x.PfNumber).ToList();
            loadAreaPlots(innies12Combined);

            innies = parseBySamplingType(_plotfactors, PfType.FixedAreaRectang);
            loadRectPlots(innies);

            // Only after this do user edits reach the handlers again.
            amLoading = false;
        }


        /// <summary>
        /// Combobox selection resets the control. 
        /// Likewise, resetting combobox.text = "" effectively clears a selected row.
        /// </summary>
        private void clearPlotFactors()
        {
            // Uses the same index n for all four row kinds, so each list needs at least
            // _bafs.Length rows. Sleep leaves the area boxes read-only until a code is picked in
            // the row's combo.
            for (int n = 0; n < _bafs.Length; n++)
            {
                _bafs[n].Clear();
                _areas?[n]?.Clear();
                _areas?[n]?.Sleep();
                _rects?[n]?.Clear();
                _strips[n].Clear();
            }
        }


        /// <summary>
        /// Places each BAF by its PfNumber rather than its position, so PfNumber 2 fills row index
        /// 1. Entries with no number or a number above the row count are skipped, and the limit box
        /// is computed from the BAF instead of being read from the record.
        /// </summary>
        private void loadBafPlots(IEnumerable<DataStandPlotFactor> innies)
        {
            int counta = Math.Min(innies.Count(), _bafs.Length);
            for (int n = 0; n < counta; n++)
            {
                int? pfnumba = innies.ElementAt(n).PfNumber;
                if (pfnumba == null || pfnumba > _bafs.Length) { continue; }
                int index = pfnumba.Value - 1;

                // PfValue is taken with .Value, so a Basal record is expected to always carry a
                // value.
                var parm = innies.ElementAt(n).PfValue.Value;
                _bafs[index].tbBaf.Text = $"{parm:0.000}";
                _bafs[index].tbLimit.Text = $"{ComputeBafLimitingDistance(parm):0.000}";
            }
        }


        /// <summary>
        /// Area rows are filled by position in the merged list. The combo shows the record's
        /// InputCode, and cbLastValue remembers it so a later combo change can find and delete this
        /// record. Only the typed column is unlocked, and interactColumns fills the derived boxes.
        /// </summary>
        private void loadAreaPlots(IEnumerable<DataStandPlotFactor> innies)
        {
            int counta = Math.Min(innies.Count(), _areas.Count);
            for (int n = 0; n < counta; n++)
            {
                var pf = innies.ElementAt(n);
                AreaRow row = _areas[n];

                row.cbe.Text = pf.InputCode;
                // Without this, the first combo change would not know which record the row held
                // before.
                row.cbLastValue = row.cbe.Text;

                // Acres always come from PfValue; for a radius record this is the acres derived
                // from the radius, not a typed value.
                row.tbPlotAcres.Text = $"{pf.PfValue:0.000}";
                switch (pf.PfType)
                {
                    case (int)PfType.FixedArea:
                        //tbPa enabled
                        row.tbPlotAcres.Properties.ReadOnly = false;
                        break;
                    case (int)PfType.Radius:
                        //tbPr is PfValue, while tbPa = .Contributor1;
                        row.tbPlotRadius.Text = $"{pf.Contributor1:0.000}";
                        row.tbPlotRadius.Properties.ReadOnly = false;
                        break;
                }
                interactColumns(row, pf.InputCode);
            }
        }


        /// <summary>
        /// Rectangle records keep side A in Contributor1, side B in Contributor2 and the blowup in
        /// PfValue; PfNumber 1 goes to row index 0.
        /// </summary>
        private void loadRectPlots(IEnumerable<DataStandPlotFactor> innies)
        {
            int counta = Math.Min(innies.Count(), _rects.Count);
            for (int n = 0; n < counta; n++)
            {
                var pf = innies.ElementAt(n);
                int? pfNumber = pf.PfNumber;
                if (pfNumber == null || pfNumber > _strips.Count()) { continue; }
                int index = pfNumber.Value - 1;
                RectRow row = _rects[index];

                row.tbPlotSideA.Text = $"{pf.Contributor1:0.000}";
                row.tbPlotSideB.Text = $"{pf.Contributor2:0.000}";
                row.tbBlowup.Text = $"{pf.PfValue:0.000}";
            }
        }


        /// <summary>
        /// Strip records keep width in Contributor1, interval in Contributor2 and expansion in
        /// PfValue; the percent is not stored and is recomputed here from width and interval.
        /// </summary>
        private void loadStripPlots(IEnumerable<DataStandPlotFactor> innies)
        {
            int counta = Math.Min(innies.Count(), _strips.Count);
            for (int n = 0; n < counta; n++)
            {
                int? pfnumba = innies.ElementAt(n).PfNumber;
                if (pfnumba == null || pfnumba > _strips.Count()) { continue; }
                int index = pfnumba.Value - 1;

                _strips[index].tbWidth.Text = $"{innies.ElementAt(n).Contributor1:0.000}" ?? "";
                _strips[index].tbInterval.Text = $"{innies.ElementAt(n).Contributor2:0.000}" ?? "";
                _strips[index].tbPercent.Text = $"{ComputeStripPercent(innies.ElementAt(n).Contributor1, innies.ElementAt(n).Contributor2):0.000}" ?? "";
                _strips[index].tbExpansion.Text = $"{innies.ElementAt(n).PfValue:0.000}" ?? "";
            }
        }


        /// <summary>
        /// The result is made a list so the loaders' repeated Count and ElementAt calls do not
        /// re-run the filter.
        /// </summary>
        private IEnumerable<DataStandPlotFactor> parseBySamplingType(List<DataStandPlotFactor> samples, PfType pft)
        {
            var innies = samples.Where(x => x.PfType == (int)pft);
            return innies?.ToList();
        }


        #region Baf Events

        /// <summary>
        /// Keeps the limiting-distance box in step with the BAF box; text that parse_d cannot read
        /// gives a blank limit.
        /// </summary>
        private void tbBaf_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            int index = tagnum.Value - 1;

            double? kx = _bafs[index].tbBaf.Text?.parse_d();
            _bafs[index].tbLimit.Text = kx == null ? "" : $"{ComputeBafLimitingDistance(kx ?? 0):0.000}";
        }


        /// <summary>
        /// Turns the BAF box into a record change. With no record, a value is added (an empty box
        /// adds nothing, since addNewPlotFactor ignores null). With a record, a value updates it
        /// and an empty box tries to delete it. A refused delete cancels validation so focus stays
        /// in the box.
        /// </summary>
        private void tbBaf_Validating(object sender, CancelEventArgs e)
        {
            int? ntag = getTag(sender, e);
            if (ntag == null) { return; } // from ResetCache()

            int index = ntag.Value - 1;
            double? din = _bafs[index].tbBaf.Text?.parse_d();
            DataStandPlotFactor existPf = _plotfactors?.Find(x => x.PfNumber == ntag && x.PfType == (int)PfType.Basal);

            if (existPf == null)
            {
                addNewPlotFactor(ntag.Value, PfType.Basal, din);
                return;
            }
            if (din.HasValue)
            {
                updatePlotFactor(existPf, PfType.Basal, din);
                return;
            }
            checkDeletePlotFactor(existPf, e);
        }

        #endregion

        #region Strip Events

        /// <summary>
        /// A typed expansion stands on its own, so width, interval and percent are blanked;
        /// amProcessing keeps those blanks from re-running the other strip handlers.
        /// </summary>
        private void tbStripEx_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            _strips[index].tbWidth.Text = "";
            _strips[index].tbInterval.Text = "";
            _strips[index].tbPercent.Text = "";
            amProcessing = false;
        }


        /// <summary>
        /// A typed percent fills whichever of width or interval is missing: a positive interval
        /// gives a width, otherwise a positive width gives an interval. Expansion is then derived
        /// from the pair, and the percent box itself is not rewritten.
        /// </summary>
        private void tbStripPcent_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            double? percent = _strips[index].tbPercent.Text?.parse_d();
            double? interval = _strips[index].tbInterval.Text?.parse_d();
            double? width = _strips[index].tbWidth.Text?.parse_d();

            // Interval wins when both exist, so with interval 20 and width 5 the width is
            // recomputed and the interval kept.
            width = (interval ?? 0) > 0 ? ComputeStripWidth(percent, interval) : width;
            // Runs only when the interval is empty or not positive; if the width is also empty,
            // both stay null and parseStripResult blanks the expansion.
            interval = !((interval ?? 0) > 0) && (width ?? 0) > 0 ? ComputeStripInterval(percent, width) : interval;

            (double? pcent, double? expa) = parseStripResult(width, interval, null);

            // An interpolated null formats as an empty string, so values that could not be
            // computed show as blank boxes.
            _strips[index].tbWidth.Text = $"{width:0.000}" ?? "";
            _strips[index].tbInterval.Text = $"{interval:0.000}" ?? "";
            _strips[index].tbExpansion.Text = $"{expa:0.000}" ?? "";
            amProcessing = false;
        }


        /// <summary>
        /// Width or interval changed: percent (no decimals) and expansion are derived from the
        /// pair, and both go blank if either side is missing.
        /// </summary>
        private void tbStripWdIv_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            double? width = _strips[index].tbWidth.Text?.parse_d();
            double? interval = _strips[index].tbInterval.Text?.parse_d();
            (double? pcent, double? expa) = parseStripResult(width, interval, null);

            _strips[index].tbPercent.Text = $"{pcent:0}" ?? "";
            _strips[index].tbExpansion.Text = $"{expa:0.000}" ?? "";
            amProcessing = false;
        }


        /// <summary>
        /// Runs when leaving any strip box. Expansion is the stored value, and width and interval
        /// are optional contributors. Empty boxes with no record do nothing. An empty expansion on
        /// an existing record tries to delete it. An expansion with no record adds one, and
        /// otherwise the record is updated.
        /// </summary>
        private void tbStrip_Validating(object sender, CancelEventArgs e)
        {
            int? ntag = getTag(sender, e);
            if (ntag == null) { return; }
            int index = ntag.Value - 1;
            DataStandPlotFactor existPf = _plotfactors.Find(x => x.PfNumber == ntag && x.PfType == (int)PfType.Strip);

            double? wd = _strips[index].tbWidth.Text?.parse_d();
            double? iv = _strips[index].tbInterval.Text?.parse_d();
            double? ex = _strips[index].tbExpansion.Text?.parse_d();

            // nothing was done. Exit - 0-0-0 existPf is null.
            if (existPf == null 
                && (wd == null && iv == null && ex == null)) { return; }

            // existing data needs to be deleted
            if (existPf != null
                && ex == null)
            {
                // A refused delete puts the record's values back into all four boxes while the
                // validation stays cancelled.
                if (!checkDeletePlotFactor(existPf, e))
                {
                    // needs to be reverted back to db record if failed
                    _strips[index].tbWidth.Text = $"{existPf.Contributor1:0.000}";
                    _strips[index].tbInterval.Text = $"{existPf.Contributor2:0.000}";
                    _strips[index].tbPercent.Text = $"{ComputeStripPercent(existPf.Contributor1, existPf.Contributor2):0.000}" ?? "";
                    _strips[index].tbExpansion.Text = $"{existPf.PfValue:0.000}";
                }
                return;
            }
            // Width or interval without an expansion are left unsaved.
            if (ex == null) { return; }

            if (existPf == null)
            {
                addNewPlotFactor(ntag.Value, PfType.Strip, ex, wd, iv);
                return;
            }
            updatePlotFactor(existPf, PfType.Strip, ex, wd, iv);
        }


        /// <summary>
        /// Both sides present gives percent and expansion; both missing passes ex through; a single
        /// side gives nothing. Every caller passes ex as null.
        /// </summary>
        private (double? pcent, double? expa) parseStripResult(double? wd, double? iv, double? ex)
        {
            if (wd == null || iv == null)
            {
                if (wd == null && iv == null) { return (null, ex); }
                return (null, null);
            }
            return (ComputeStripPercent(wd, iv), ComputeStripExpansion(wd, iv));
        }
        #endregion

        #region Area Events

        /// <summary>
        /// Handles a new code in an area row's combo. A duplicate code is refused and the combo
        /// reverted. The record under the previous code is then deleted, or, if trees use it, the
        /// change is refused. An empty choice clears and locks the row; otherwise the row is
        /// cleared and the matching column unlocked. The record for the new code is only created
        /// later, when tbArea_Validating sees a value.
        /// </summary>
        private void cbDropdown_SelectedValueChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            _errors.Clear();

            int index = tagnum.Value - 1;
            AreaRow row = _areas[index];
            string pft = row.cbe.Text;

            if (!validatePfSelection(pft, _errors))
            {
                messageStandMasterErrors(_errors.GetFirstMessage());
                // Setting the combo text back raises this handler again, but amProcessing makes
                // that call return at once.
                row.cbe.Text = row.cbLastValue;
                amProcessing = false;
                return;
            }
            if (!string.IsNullOrEmpty(row.cbLastValue))
            {
                DataStandPlotFactor existPf = _plotfactors.Find(x => x.InputCode == row.cbLastValue);
                // The Errors overload returns null only when the record is in use by trees.
                if (existPf != null 
                    && checkDeletePlotFactor(existPf, _errors) == null)
                {
                    messageStandMasterErrors(_errors.GetFirstMessage());
                    row.cbe.Text = row.cbLastValue;
                    amProcessing = false;
                    return;
                }
            }
            if (string.IsNullOrEmpty(row.cbe.Text))
            {
                row.ClearTextBoxes();
                row.Sleep();
                // Recording the empty code means a later choice has no old record to delete.
                row.cbLastValue = row.cbe.Text;
                amProcessing = false;
                return;
            }

            // only if db passes.
            prepColumns(row);
            energizeColumn(row, pft);
            // Updated only after a successful change, so a refused change leaves the previous code
            // as the one to restore.
            row.cbLastValue = row.cbe.Text;
            amProcessing = false;
        }


        /// <summary>
        /// An empty code always passes, so clearing a row is never blocked here.
        /// </summary>
        private bool validatePfSelection(string pft, Errors errors = null)
        {
            if (string.IsNullOrEmpty(pft))
            {
                return true;
            }
            // An invalid pft shouldn't have any likelihood of occurring if the dropdowns are set well.
            // This could go for plot number as well.
            ValidatePfCodes(pft);
            return isNotDuplicatePfCode(pft, errors);
        }


        /// <summary>
        /// True only for F1–F5 and R1–R5.
        /// </summary>
        private bool ValidatePfCodes(string p)
        {
            switch (p)
            {
                case "F1":
                case "F2":
                case "F3":
                case "F4":
                case "F5":
                case "R1":
                case "R2":
                case "R3":
                case "R4":
                case "R5":
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// The row being changed already shows the new code, so one match is itself and two or more
        /// mean another row has the code. For example, with rows "F1", "F1", "" and pft "F1", found
        /// is 2 and an error is added.
        /// </summary>
        private bool isNotDuplicatePfCode(string pft, Errors errors = null)
        {
            int found = 0;
            foreach (AreaRow row in _areas)
            {
                found += row.cbe.Text.Equals(pft) ? 1 : 0;
            }
            if (errors != null && found > 1)
            {
                errors.Add($"Already have an entry for {pft}", ErrorCategory.IncorrectInput);
            }
            return found < 2;
        }


        /// <summary>
        /// Clears both sides once a blowup is typed. When tbRectSide_TextChanged writes the blowup,
        /// amProcessing makes this return, so the sides are kept.
        /// </summary>
        private void tbRectBlowup_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            _rects[index].tbPlotSideA.Text = "";
            _rects[index].tbPlotSideB.Text = "";
            amProcessing = false;
        }


        /// <summary>
        /// Recomputes the blowup whenever a side changes; it goes blank until both sides parse.
        /// </summary>
        private void tbRectSide_TextChanged(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            double? sideA = _rects[index].tbPlotSideA.Text?.parse_d();
            double? sideB = _rects[index].tbPlotSideB.Text?.parse_d();
            double? blowup = parseRectResult(sideA, sideB, null);

            _rects[index].tbBlowup.Text = $"{blowup:0.000}" ?? "";
            amProcessing = false;
        }


        /// <summary>
        ///  Plot dims that are entered are saved as Contributor1 and Contributor2.
        ///  PfNumber comes from the control tag.
        ///  PfValue is blowup.
        /// </summary>
        private void tbRect_Validating(object sender, CancelEventArgs e)
        {
            // Follows the same rules as the strip rows, with the blowup as the stored value and
            // the two sides as Contributor1 and Contributor2.
            int? ntag = getTag(sender, e);
            if (ntag == null) { return; }

            int index = ntag.Value - 1;
            DataStandPlotFactor existPf = _plotfactors.Find(x => x.PfNumber == ntag && x.PfType == (int)PfType.FixedAreaRectang);

            double? sideA = _rects[index].tbPlotSideA.Text?.parse_d();
            double? sideB = _rects[index].tbPlotSideB.Text?.parse_d();
            double? blowup = _rects[index].tbBlowup.Text?.parse_d();

            // nothing was done. Exit - 0-0-0 existPf is null.
            if (existPf == null
                && (sideA == null && sideB == null && blowup == null)) { return; }

            // existing data needs to be deleted
            if (existPf != null
                && blowup == null)
            {
                // A refused delete restores the record's sides and blowup into the boxes.
                if (!checkDeletePlotFactor(existPf, e))
                {
                    // needs to be reverted back to db record if failed
                    _rects[index].tbPlotSideA.Text = $"{existPf.Contributor1:0.000}";
                    _rects[index].tbPlotSideB.Text = $"{existPf.Contributor2:0.000}";
                    _rects[index].tbBlowup.Text = $"{existPf.PfValue:0.000}";
                }
                return;
            }
            // Sides without a blowup are left unsaved.
            if (blowup == null) { return; }

            if (existPf == null)
            {
                addNewPlotFactor(ntag.Value, PfType.FixedAreaRectang, blowup, sideA, sideB);
                return;
            }
            updatePlotFactor(existPf, PfType.FixedAreaRectang, blowup, sideA, sideB);
        }


        /// <summary>
        /// Both sides present gives the blowup from their acres; both missing passes bup through; a
        /// single side gives null. The only caller passes bup as null.
        /// </summary>
        private double? parseRectResult(double? sideA, double? sideB, double? bup)
        {
            if (sideA == null || sideB == null)
            {
                if (sideA == null && sideB == null) { return bup; }
                return null;
            }
            // The blowup, the inverse of the plot's acres as in the area rows, is shown in the
            // blowup box and saved as the PfValue of the rectangle entry.
            return ComputeInverse(ComputePlotAcres(sideA, sideB));
        }


        /// <summary>
        /// Although named for EditValueChanging, it is hooked to TextChanged on the acres and
        /// radius boxes. It fills the derived boxes for the row's code while amProcessing stops
        /// those writes from calling back in.
        /// </summary>
        private void tbArea_EditValueChanging(object sender, EventArgs e)
        {
            int? tagnum = getTag(sender, e);
            if (tagnum == null) { return; }
            amProcessing = true;
            int index = tagnum.Value - 1;

            AreaRow row = _areas[index];
            string pfs = row.cbe.Text;
            interactColumns(row, pfs);
            amProcessing = false;
        }


        /// <summary>
        /// The record is matched by InputCode, not PfNumber. No value with no record does nothing,
        /// and no value with a record tries a delete, restoring the row if trees use it. A value
        /// either adds or updates the record.
        /// </summary>
        private void tbArea_Validating(object sender, CancelEventArgs e)
        {
            int? ntag = getTag(sender, e);
            if (ntag == null) { return; }

            int index = ntag.Value - 1;
            AreaRow row = _areas[index];

            string pfs = row.cbe.Text;
            if (string.IsNullOrEmpty(pfs))
            {
                return;
            }
            
            DataStandPlotFactor existPf = _plotfactors.Find(x => x.InputCode == pfs);
            var data = parseAreaReadyToSave(row, pfs);
            // Null here means the code's letter is neither F nor R.
            if (data == null) { return; }

            if(existPf == null && data?.value == null)
            {
                return;
            }

            // Set before a possible revert or add, since both write into the row's boxes.
            amProcessing = true;
            if (existPf != null && data?.value == null)
            {
                if (!checkDeletePlotFactor(existPf, e))
                {
                    revertAreaPf(row, existPf, data.Value.pft.Value);
                }
                amProcessing = false;
                return;
            }

            // The character after the letter is parsed as the plot number, so "R3" gives 3.
            int pnum = pfs[1].ToString().parse_zi();
            if (existPf == null) // when addition is required.
            {
                addNewPlotFactor(pnum, data.Value.pft.Value, data?.value, data?.c1, data?.c2);
            }
            else  // When an existing PlotFactor record is being updated.
            {
                updatePlotFactor(existPf, data.Value.pft.Value, data?.value, data?.c1, data?.c2);
            }

            amProcessing = false;
        }


        /// <summary>
        /// Acres is the stored value for both letters. For F it is typed, for R it is derived from
        /// the radius, which goes in c1. Any other first letter returns null.
        /// </summary>
        private (PfType? pft, double? value, double? c1, double? c2)? parseAreaReadyToSave(AreaRow row, string pfs)
        {
            PfType pft;
            switch (pfs[0])
            {
                case 'F':
                    pft = PfType.FixedArea;
                    var value = row.tbPlotAcres.Text?.parse_d(); // Fixed have Acres combined with number/area type.
                    return (pft, value, null, null);
                case 'R':
                    pft = PfType.Radius;
                    var c1 = row.tbPlotRadius.Text?.parse_d();
                    var vlu = row.tbPlotAcres.Text?.parse_d(); // in this instance, tbAcres is result of circle area, not dimension.
                    return (pft, vlu, c1, null);
            }
            return null;
        }


        /// <summary>
        /// Clears the row's boxes and locks them before energizeColumn unlocks the one that matches
        /// the new code.
        /// </summary>
        private void prepColumns(AreaRow row)
        {
            row.ClearTextBoxes();
            row.Sleep();
        }


        /// <summary>
        /// Puts back the previous code and the record's acres, plus the radius for a radius record,
        /// then recomputes the derived boxes. Any other type returns before recomputing.
        /// </summary>
        private void revertAreaPf(AreaRow row, DataStandPlotFactor pf, PfType pft)
        {
            row.cbe.Text = row.cbLastValue;
            row.tbPlotAcres.Text = $"{pf.PfValue:0.000}";
            switch (pft)
            {
                case PfType.FixedArea: break;
                case PfType.Radius: row.tbPlotRadius.Text = $"{pf.Contributor1:0.000}"; break;
                default: return;
            }
            interactColumns(row, pf.InputCode);
        }


        /// <summary>
        /// Unlocks and focuses only the typed box for the code's letter; the blowup and the other
        /// derived box stay read-only from prepColumns.
        /// </summary>
        private void energizeColumn(AreaRow row, string pft)
        {
            if (string.IsNullOrEmpty(pft))
            {
                return;
            }
            switch (pft[0])
            {
                case 'F':
                    row.tbPlotAcres.Properties.ReadOnly = false;
                    row.tbPlotAcres.Focus();
                    break;
                case 'R':
                    row.tbPlotRadius.Properties.ReadOnly = false;
                    row.tbPlotRadius.Focus();
                    break;
            }
        }


        /// <summary>
        /// For F, acres are typed and radius and blowup are derived from them. For R, radius is
        /// typed and acres (four decimals) and blowup are derived from it. Callers must hold
        /// amLoading or amProcessing, because these writes raise TextChanged on the same row.
        /// </summary>
        private void interactColumns(AreaRow row, string pft)
        {
            char meas = pft[0];

            switch (meas)
            {
                case 'F':
                    var acres = row.tbPlotAcres.Text?.parse_d();
                    row.tbPlotRadius.Text = $"{ComputePlotRadius(acres):0.000}" ?? "";
                    row.tbBlowup.Text = $"{ComputeInverse(acres):0.000}" ?? "";
                    break;
                case 'R':
                    var radius = row.tbPlotRadius.Text?.parse_d();
                    var ac = ComputePlotAcres(radius);
                    row.tbPlotAcres.Text = $"{ac:0.0000}" ?? "";
                    row.tbBlowup.Text = $"{ComputeInverse(ac):0.000}" ?? "";
                    break;
            }
        }

        #endregion


        /// <summary>
        /// A null value returns at once, so empty boxes never create records. The new entity is
        /// added to the database set and the local list before its fields are filled. The stand is
        /// saved right away, and only after Save are trees reconnected using the entity's Id and
        /// InputCode.
        /// </summary>
        private void addNewPlotFactor(int pfNumber, PfType pft, double? val, double? c1 = null, double? c2 = null)
        {
            if (val == null) { return; }
            DataStandPlotFactor entity = new DataStandPlotFactor();
            _db.PlotFactors.Add(entity);
            _plotfactors.Add(entity); // Not necessary. But this will prevent any duplicate of PfNumber
            entity.InputCode = _crudder.BuildPfString(pft, pfNumber, val);
            entity.PfNumber = pfNumber;
            entity.PfType = (int)pft;
            entity.PfValue = val;
            entity.Contributor1 = c1;
            entity.Contributor2 = c2;
            // Requires a loaded stand, since _standid.Value throws when no stand is set.
            entity.DataStandMainId = _standid.Value;

            _parent.AnyChanges = true;
            _parent.Save(_db);
            reconnectTrees(entity);
            _parent.NeedsRecompute = true;
        }


        /// <summary>
        /// Changes only the value and contributors; InputCode and PfNumber stay as they were.
        /// Nothing is saved here beyond raising the stand's AnyChanges flag, and trees are
        /// reconnected right away.
        /// </summary>
        private void updatePlotFactor(DataStandPlotFactor item, PfType pft, double? val, double? c1 = null, double? c2 = null)
        {
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
            item.PfValue = val;
            item.Contributor1 = c1;
            item.Contributor2 = c2;
            reconnectTrees(item);
        }


        /// <summary>
        /// Needs a loaded stand, because _standid.Value is read.
        /// </summary>
        private void reconnectTrees(DataStandPlotFactor pf)
        {
            _crudder.ReconnectPlotFactor(_db, _standid.Value, pf.Id, pf.InputCode);
        }


        /// <summary>
        /// Versioned to allow for Create Cancel events.
        /// </summary>
        private bool checkDeletePlotFactor(DataStandPlotFactor pf, CancelEventArgs e)
        {
            // Returns true when the record was deleted or there was nothing to delete. When trees
            // use the record, it returns false after putting the first error into a DevExpress
            // validating args' ErrorText and cancelling, which keeps focus in the box and lets
            // gnrc_InvalidValue show the text. With a null e, only false is returned.
            _errors.Clear();
            if (checkDeletePlotFactor(pf, _errors) != null)
            {
                return true;
            }
            if (e != null)
            {
                if (e is BaseEditValidatingEventArgs be)
                {
                    be.ErrorText = _errors.GetFirstMessage();
                }
                e.Cancel = true;
            }
            return false;
        }


        /// <summary>
        /// Returns null if the entry is in use and cannot be deleted, false if there is no entry, else true.
        /// </summary>
        private bool? checkDeletePlotFactor(DataStandPlotFactor pf, Errors errors = null)
        {
            if (pf == null)
            {
                return false;
            }
            // A null result from the Crudder means the record is in use; true means it was
            // deleted.
            var ret = _crudder.DeletePlotFactor(_db, pf.Id);
            if (ret == null)
            {
                errors?.Add("Cannot delete age entry. This entry is in use by trees in this stand.", ErrorCategory.IncorrectInput);
                return null;
            }
            // Only a real delete removes the record from the local list, but any non-null result
            // is reported as success.
            if (ret == true)
            {
                _parent.AnyChanges = true;
                _plotfactors.Remove(pf);
            }
            return true;
        }


        /// <summary>
        /// Shows the ErrorText set during validation in a message box, and nothing when it is
        /// empty.
        /// </summary>
        private void gnrc_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.ErrorText))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(_mainform, e.ErrorText, "Invalid Action", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            e.ExceptionMode = ExceptionMode.Ignore;
        }


        private int? getTag(object sender, EventArgs e)
        {
            // While loading or while one handler is writing into sibling boxes, a null tag makes
            // every handler return at once, so text set programmatically does not cascade into
            // more recomputes or database writes. Until a stand's plot factors are loaded (the
            // Stand Sampling page not yet shown) the boxes have no stand to write to, so the checks
            // that run on every box when the window closes return here.
            if (amLoading || amProcessing || _plotfactors == null) { return null; }
            TextEdit te = sender as TextEdit;
            if (sender == null) { return null; }
            // The Tag holds the 1-based row number; a control without a Tag is ignored by every
            // handler.
            var wt = te.Tag;
            if (wt == null) { return null; }
            return wt.parse_i();
        }


        #region Messages


        /// <summary>
        /// Always returns null, and callers ignore the result.
        /// </summary>
        private bool? messageStandMasterErrors(string message, string caption = "Invalid Action")
        {
            XtraMessageBox.Show(_mainform, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        #endregion

        #region Pod Classes: Bafs, Areas, Rects, Strips

        /// <summary>
        /// Pairs a BAF box with its limiting-distance box; both are set by the Init_ methods.
        /// </summary>
        class BafRow
        {
            public TextEdit tbBaf;
            public TextEdit tbLimit;

            public void Clear()
            {
                tbBaf.Text = tbLimit.Text = "";
            }
        }

        /// <summary>
        /// cbLastValue is the code the row held before the current combo change, used to find the
        /// record to delete or to restore the combo.
        /// </summary>
        class AreaRow
        {
            public ComboBoxEdit cbe;
            public TextEdit tbPlotAcres;
            public TextEdit tbPlotRadius;
            public TextEdit tbBlowup;

            public string cbLastValue;

            /// <summary>
            /// Clearing the combo text also forgets the last code, so a cleared row has no record
            /// tied to it.
            /// </summary>
            public void Clear()
            {
                cbe.Text = "";
                cbLastValue = "";
                ClearTextBoxes();
            }

            public void ClearTextBoxes()
            {
                tbPlotAcres.Text = tbPlotRadius.Text = tbBlowup.Text = "";
            }

            /// <summary>
            /// Checks acres before radius, so a row with both boxes filled reports FixedArea.
            /// </summary>
            public PfType? GetActivePfType()
            {
                if (!string.IsNullOrEmpty(tbPlotAcres.Text))
                {
                    return PfType.FixedArea;
                }
                if (!string.IsNullOrEmpty(tbPlotRadius.Text))
                {
                    return PfType.Radius;
                }
                return null;
            }

            /// <summary>
            /// Makes all three boxes read-only; energizeColumn later unlocks the one box that is
            /// typed for the chosen code.
            /// </summary>
            public void Sleep()
            {
                tbPlotAcres.Properties.ReadOnly = tbPlotRadius.Properties.ReadOnly = tbBlowup.Properties.ReadOnly = true;
            }
        }


        /// <summary>
        /// Side A and side B are typed, and the blowup is either derived from them or typed on its
        /// own.
        /// </summary>
        class RectRow
        {
            public TextEdit tbPlotSideA;
            public TextEdit tbPlotSideB;
            public TextEdit tbBlowup;

            public void Clear()
            {
                tbPlotSideA.Text = tbPlotSideB.Text = tbBlowup.Text = "";
            }
        }

        /// <summary>
        /// Width, interval and expansion are stored, while the percent is only shown and is
        /// recomputed from width and interval.
        /// </summary>
        class StripRow
        {
            public TextEdit tbWidth;
            public TextEdit tbInterval;
            public TextEdit tbPercent;
            public TextEdit tbExpansion;

            public void Clear()
            {
                tbWidth.Text = tbInterval.Text = tbPercent.Text = tbExpansion.Text = "";
            }
        }
        #endregion
    }
}
