/*
 * Shows one stand's hauling-cost page: header text boxes, a list of hauling-cost tables and a grid
 * filled by a VmHauling view model. Init creates that view model and must run before InitControls,
 * which wires the view model to the grid and stores the header boxes. Load fills the header, the
 * list and the grid. Choosing another table relinks the stand and reloads the grid, except while
 * Load itself is filling the list.
 */
using BllShadow;
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
    public class MnStandHauling
    {
        private Form _mainform;
        private MetaStand _mStand;
        private IDbHandler _dbh;
        private List<IdName> _shadowtables;
        private GridView _gv;
        private GridControl _gc;
        private ShadowManager _shadower = new ShadowManager();


        private TextEdit _tbState;
        private TextEdit _tbCounty;
        private TextEdit _tbTract;
        private TextEdit _tbStand;
        private TextEdit _tbTownship;
        private TextEdit _tbRange;
        private TextEdit _tbSection;
        private TextEdit _tbAcres;
        private TextEdit _tbNtns;
        private ComboBox _cbShadowTable;

        /// <summary>
        /// Read anew on each use, and null when getDb returns null.
        /// </summary>
        private One8Handler _db => _dbh.getDb()?._One8Handler;

        private VmHauling _fvmHauling;

        public void Init(Form mainform, MetaStand standManager, IDbHandler dbh)
        {
            _mainform = mainform;
            _mStand = standManager;
            _dbh = dbh;

            _fvmHauling = new VmHauling();
        }

        public void InitControls(
            BindingSource binding,                                          //    BindingSource
            GridView gv, GridControl gc,
            SimpleButton btnClearRow, SimpleButton btnClearAll,
            ComboBox cbHaulingShadow, 
            params TextEdit[] tbs)
        {
            _gv = gv;
            _gc = gc;
            _cbShadowTable = cbHaulingShadow;

            _fvmHauling.InitHaulingSystem(_mainform, _mStand, _dbh, binding, gv, gc, btnClearRow, btnClearAll);
            _fvmHauling.Init_Finalize();


            // At least nine boxes are needed, taken in this order: state, county, tract, stand,
            // township, range, section, acres, NT_NS. Any boxes beyond the ninth are ignored.
            if (tbs.Length < 9)
                throw new ApplicationException("Insufficient header textboxes supplied to sampling header init");


            int i = 0;
            _tbState = tbs[i++];
            _tbCounty = tbs[i++];
            _tbTract = tbs[i++];
            _tbStand = tbs[i++];
            _tbTownship = tbs[i++];
            _tbRange = tbs[i++];
            _tbSection = tbs[i++];
            _tbAcres = tbs[i++];
            _tbNtns = tbs[i++];

            _cbShadowTable.SelectedIndexChanged += cbShadowTable_SelectedIndexChanged;
        }

        /// <summary>
        /// Fills the header, the table list and the grid from the current stand. The stand's own
        /// hauling table wins over the project's, as in the stand view.
        /// </summary>
        public void Load()
        {
            if (!_mStand._Id.HasValue) return;
            _mStand.GetEditableStand(_db, _mStand._Id.Value);
            var sv = _mStand._view;
            populateHeaderTextBoxes(sv);

            var projectSet = _mStand.Parent._data.ShadowSetForData;
            // Filling the list fires SelectedIndexChanged, and this flag makes that handler
            // return, so loading never rewrites the stand's shadow links.
            _stillLoading = true;
            _shadowtables = _shadower.GetShadowTableNames<Db_Two2.ClassesHaulingCost>(_db, projectSet.CompanyFolderId);
            Helper.loadList(_cbShadowTable, _shadowtables, sv.HaulingCostsTable);
            _stillLoading = false;

            // A stand shadow set whose hauling id is null also falls back to the project's id.
            // Example: a stand set with a null id and a project id of 7 loads table 7; a stand id
            // of 4 loads 4; if both are null the grid load is skipped.
            if ((_mStand._data.ShadowSetForData?.ClassesHaulingCostShadowId ?? projectSet.ClassesHaulingCostShadowId) is int shadowId)
                _fvmHauling.Load(_mStand._Id.Value, shadowId);
        }

        private void populateHeaderTextBoxes(ReadStandView sv)
        {
            _tbState.Text = sv.State;
            _tbCounty.Text = sv.County;
            _tbTract.Text = sv.TractName;
            _tbStand.Text = sv.StandName;
            _tbTownship.Text = sv.Township;
            _tbRange.Text = sv.Range;
            _tbSection.Text = sv.Section;
            // Always two decimals: 12.5 shows as 12.50.
            _tbAcres.Text = String.Format("{0:0.00}", sv.Acres);
            _tbNtns.Text = sv.NT_NS;
        }

        /// <summary>
        /// True only while Load fills the table list; both the change handler and getIdFromList
        /// check it.
        /// </summary>
        private bool _stillLoading;

        private void cbShadowTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stillLoading) return;

            int? shadowid = getIdFromList(sender);
            if (null == shadowid) return;

            // The stand's link is updated in the database before the grid switches to the new
            // table; a null id stops both steps.
            new ShadowManager().ChangeShadowLinksForStand(_db, _mStand.Parent._data,  _mStand._data,  ShadowedObject.HaulingCost, shadowid.Value);
            
            _fvmHauling.ChangeTable(shadowid.Value);

        }

        /// <summary>
        /// Returns the selected item's Id, or null while loading or when nothing is selected. When
        /// convertBlankToNull is left false, as in the change handler, an Id of 0 comes back as 0;
        /// only true maps 0 to null.
        /// </summary>
        private int? getIdFromList(object sender, bool? convertBlankToNull = false)
        {
            if (_stillLoading) return null;
            var id = Helper.getSelectedItem(sender as ComboBox)?.Id;
            return (convertBlankToNull == true && id == 0) ? null : id;
        }
    }
}
