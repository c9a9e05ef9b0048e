/*
 * Ties a DevExpress grid of normality records to the stored normality rules of one shadow table.
 * Each record holds NormLow, NormHigh and an array of id/value pairs, one per age class, and each
 * pair points at its own RulesNormality row. shadowgetFiltered must run first: it fills _data,
 * which additem, changeSpecies and the cached update in editResult read, and it sets the species
 * box from the first record. The grid's unbound-column callback reads and writes one age-class
 * value, using the column Tag as the index. Adding, removing and duplicating a record creates or
 * deletes one rule per age class.
 */
using BllCrud;
using Common;
using DbAccess;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro
{
    public class NormalityDataManager : IManageShadowedDataEx<FormsNormalityRecord>
    {
        private One8Handler _dbforms;
        private Crudder _crudder = new Crudder();
        private ICloser _closer;
        private ComboBoxEdit _cbSpecies;
        public string FORM_TYPE { get; private set; }
        private IManageShadowBasic _tableManager;
        /// <summary>
        /// Holds the records from the last shadowgetFiltered call, and stays null until that call.
        /// </summary>
        private List<FormsNormalityRecord> _data = null;

        public NormalityDataManager(One8Handler dbforms, ICloser closer,  ComboBoxEdit cbSpecies, string formname, IManageShadowBasic tableManager)
        {
            _dbforms = dbforms;
            _closer = closer;
            _cbSpecies = cbSpecies;
            this.FORM_TYPE = formname;
            _tableManager = tableManager;
        }

        public void changeSpecies(string species)
        {
            // A null or empty _data makes the condition false, so no species update is made.
            if (!(_data?.Count > 0))
                return;
           
            // sanity check
            int? tableId = _tableManager.BeingEditedShadowTableId;
            // The update targets only the table being edited, never the default table.
            if (!tableId.HasValue) return;
            // crud
            _crudder.updateNormalitySpecies(_dbforms, tableId.Value, species);
        }

        public void gv_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // getResult returns null for any row or column it cannot resolve, and formatting
                // null gives an empty cell. A value such as 3.456 shows as "3.46".
                double? outdata = getResult(e.Row, e.Column);
                e.Value = string.Format("{0:0.00}", outdata);
            }
            else if (e.IsSetData)
            {
                double outdata = ConvertExtensions.cvt_zd(e.Value);
                // The entered value is converted to double before it is stored.
                editResult(e.Row, outdata, e.Column);
            }
        }

        private void editResult(object row, double? value, object colum = null)
        {
            // The form is marked changed before any check, so it is flagged even when the edit is
            // dropped below.
            _closer.AnyChanges = true;

            // Only columns whose Tag is an int age-class index carry a value, so other columns,
            // such as the norm bounds, are skipped.
            object tagmemberobj = (colum as GridColumn)?.Tag;
            if (!(tagmemberobj is int ageclass))
                return;
            FormsNormalityRecord dbrow = row as FormsNormalityRecord;
            if (dbrow == null)
                return;
            if (ageclass >= dbrow.values.Length)
                return;
            IdObject<double?> id = dbrow.values[ageclass];  // this works only for a list of items bound to gridControl
            if (id == null)
                return;

            // get the database row for this grid row
            var datadb = _dbforms.NormalityRules.GetOne(id.Id);
            if (datadb == null)
                return;

            // update the database
            datadb.Result = value;

            // update the "shadow memory"
            FormsNormalityRecord match = _data.FirstOrDefault(x => x.NormLow == dbrow.NormLow && x.NormHigh == dbrow.NormHigh);
            if (match != null)
                if (ageclass < match.values?.Length)
                    match.values[ageclass].Obj = value;
        }
        /// <summary>
        /// Uses the same lookup as editResult but has no side effects, and gives null at the first
        /// step that fails.
        /// </summary>
        private double? getResult(object row, object colum)
        {
            object tagmemberobj = (colum as GridColumn)?.Tag;
            if (!(tagmemberobj is int ageclass))
                return null;
            FormsNormalityRecord dbrow = row as FormsNormalityRecord;
            if (dbrow == null)
                return null;
            if (ageclass >= dbrow.values.Length)
                return null;
            IdObject<double?> id = dbrow.values[ageclass];  // this works only for a list of items bound to gridControl
            if (id == null)
                return null;

            return id.Obj;
        }

        /// <summary>
        /// Propagate the norm down/left to all age class columns
        /// </summary>
        /// <param name="row"></param>
        /// <param name="member"></param>
        /// <param name="n"></param>
        public void propagateNorm(FormsNormalityRecord row, string member, int? n)
        {
            // The loop covers a fixed number of age classes, and pairs whose Id is 0 have no
            // stored rule and are skipped. A member of "NormLow", in any case, sets NormLow on
            // each rule, and any other member sets NormHigh. For example, "normlow" with n=5 gives
            // every stored rule NormLow=5.
            for (int x = 0; x < Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES; x++)
            {
                int ID = row.values[x].Id;
                if (ID != 0)
                {
                    var datadb = _dbforms.NormalityRules.GetOne(ID);
                    if (member.ToLower() == "normlow")
                        datadb.NormLow = n;
                    else
                        datadb.NormHigh = n;
                }
            }
        }

        /// <summary>
        /// Delegates to shadowgetFiltered, so this call also reloads _data.
        /// </summary>
        public virtual IList<FormsNormalityRecord> shadowgetUnfiltered(int ShadowId)
        {
            return shadowgetFiltered(ShadowId);
        }

        public IList<FormsNormalityRecord> shadowgetFiltered(int ShadowId)
        {
            _data = _dbforms.DataProjects.ShadowGetNormalityFormRecords(_dbforms, ShadowId).ToList();

            // An empty table returns null rather than the empty list, so the binding gets no list.
            if (_data.Count() <= 0)  // deal with data tables that had had no entry at some point
                return null;

            // The species text is set while the flag is raised, and the earlier flag value is put
            // back afterwards.
            bool oldAmLoading = _amLoading;
            _amLoading = true;
            _cbSpecies.Text = _data[0].SpcsAbrv;
            _amLoading = oldAmLoading;

            return _data;
        }

        bool _amLoading = false;

        public void additem(FormsNormalityRecord item, int ShadowId)
        {
            // A record with both bounds at 0 counts as the unfinished new entry, so only one such
            // record may exist at a time.
            if (_data.FirstOrDefault(x => x.NormLow == 0 && x.NormHigh == 0) != null)
            {
                ErrorHandler.ShowErrorMessage("Finish editing existing new entry first before starting another");
                return;
            }

            string species = _cbSpecies.Text;

            // Each age class gets its own rule with zero bounds and a Result of 0.0. The pair
            // records the id the rule holds right after Add.
            IdObject<double?>[] ids = new IdObject<double?>[Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES];
            for (int x = 0; x < Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES; x++)
            {
                RulesNormality a = new RulesNormality()
                {
                    ShadowId = ShadowId,
                    SpcsAbrv = species,
                    NormLow = 0,
                    NormHigh =0,
                    AgeClass =  x,
                    Result = 0.0,
                };
                _dbforms.NormalityRules.Add(a);
                ids[x] = new IdObject<double?>(a.Id, a.Result);
            }
          
            // The caller's item is filled in place, and its zero bounds make it the pending entry
            // that the check above detects.
            item.SpcsAbrv = species;
            item.NormLow = 0;
            item.NormHigh = 0;
            item.values = ids;
        }

        public void removeitem(FormsNormalityRecord item)
        {
            // Only the stored rules are removed, so the record itself stays in _data until the
            // next reload.
            for (int x = 0; x < Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES; x++)
            {
                int id = item.values[x].Id;
                if (id != 0)
                {
                    RulesNormality a = _dbforms.NormalityRules.GetOne(id);
                    _dbforms.NormalityRules.Remove(a);
                }
            }
        }

        public void duplicateitem(FormsNormalityRecord old, int ShadowId)
        {
            // For each age class, the species, bounds and value of the old record are copied into
            // a new rule under the given ShadowId.
            IdObject<double?>[] ids = new IdObject<double?>[Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES];
            for (int x = 0; x < Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES; x++)
            {
                IdObject<double?> dbid = old.values[x];
                RulesNormality a = new RulesNormality()
                {
                    ShadowId = ShadowId,
                    SpcsAbrv = old.SpcsAbrv,
                    NormLow = old.NormLow,
                    NormHigh = old.NormHigh,
                    AgeClass = x,
                    Result = dbid.Obj,
                };
                _dbforms.NormalityRules.Add(a);
                ids[x] = new IdObject<double?>(a.Id, a.Result);
            }
        }
    }
}
