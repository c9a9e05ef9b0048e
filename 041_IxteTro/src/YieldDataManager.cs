/*
 * Manages the yield rule rows of one shadow table, with each grid row being a RulesYield entity
 * bound directly. init must supply the species id/name list before changeSpecies or additem,
 * because both resolve the combo's species name to an id through that list. shadowgetFiltered
 * loads the rows, sorts them, caches them in _data and sets the species box from the first row.
 * Add, remove and duplicate go straight to the Yield store.
 */
using BllCrud;
using Common;
using DevExpress.XtraEditors;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro
{
    public class YieldDataManager : IManageShadowedDataEx<RulesYield>
    {
        private One8Handler _dbforms;
        private Crudder _crudder = new Crudder();
        ComboBoxEdit _cbSpecies;

        public string FORM_TYPE { get; private set; }
        private IManageShadowBasic _tableManager;
        /// <summary>
        /// Holds the sorted rows from the last shadowgetFiltered call, and stays null until that
        /// call.
        /// </summary>
        private List<RulesYield> _data = null;

        public YieldDataManager(One8Handler dbforms, ComboBoxEdit cbSpecies, string formname, IManageShadowBasic tableManager)
        {
            _dbforms = dbforms;
            _cbSpecies = cbSpecies;
            this.FORM_TYPE = formname;
            _tableManager = tableManager;
        }

        /// <summary>
        /// Species ids and names given by init, and null until init runs.
        /// </summary>
        List<IdName> _allspecies = null;
        public void init(List<IdName> allspecies)
        {
            _allspecies = allspecies;
        }

        public void changeSpecies(string species)
        {
            // A null or empty _data skips the update.
            if (!(_data?.Count > 0))
                return;

            // sanity check
            int? tableId = _tableManager.BeingEditedShadowTableId;
            if (!tableId.HasValue) return;

            // The name must match exactly, and an unknown name shows an error and stops the
            // update. Only the name is passed on, so the id serves just as this check.
            int? speciesid = _allspecies.FirstOrDefault(x => x.Name== species)?.Id;
            if (!speciesid.HasValue)
            {
                ErrorHandler.ShowErrorMessage("Internal error changing species.");
                return;
            }

            // crud
            _crudder.updateYieldSpecies(_dbforms, tableId.Value, species);
        }



        public virtual IList<RulesYield> shadowgetUnfiltered(int ShadowId)
        {
            return shadowgetFiltered(ShadowId);
        }
         
        public IList<RulesYield> shadowgetFiltered(int ShadowId)
        {
            // Rows are sorted by SiteIndex, then by TotalAge. For example, (80,30), (60,50),
            // (80,20) become (60,50), (80,20), (80,30).
            _data = _dbforms.Yield.ShadowGet(ShadowId)
                                    .OrderBy(x => x.SiteIndex)
                                    .ThenBy(x => x.TotalAge)
                                    .ToList();

            // An empty table returns null rather than an empty list.
            if (_data.Count() <= 0)  // deal with data tables that had had no entry at some point
                return null;

            bool oldAmLoading = _amLoading;
            _amLoading = true;
            _cbSpecies.Text = _data[0].SpcsAbrv;
            _amLoading = oldAmLoading;

            return _data;
        }

        bool _amLoading = false;

        public void additem(RulesYield item, int ShadowId)
        {
            // A species name that is not in the list shows an error, and the item is not added.
            string species = _cbSpecies.Text;
            int? speciesid = _allspecies.FirstOrDefault(x => x.Name == species)?.Id;
            if (!speciesid.HasValue)
            {
                ErrorHandler.ShowErrorMessage("Internal error changing species.");
                return;
            }

            // The caller's item is filled in place before it is added to the store.
            item.ShadowId = ShadowId;
            item.SpcsAbrv = _cbSpecies.Text;
            item.StaticsSpeciesId = speciesid;

            _dbforms.Yield.Add(item);
        }

        public void removeitem(RulesYield item)
        {
            // A failed removal is reported to the user and is not thrown on.
            try
            {
                _dbforms.Yield.Remove(item);
            }
            catch (Exception)
            {
                ErrorHandler.ShowErrorMessage("Cannot remove Yield row");
            }
        }

        public void duplicateitem(RulesYield old, int ShadowId)
        {
            // A new entity takes every measured field and the species, under the target ShadowId.
            // The old Id is not copied.
            RulesYield item = new RulesYield();
            item.ShadowId = ShadowId;
            item.StaticsSpeciesId = old.StaticsSpeciesId;
            item.SpcsAbrv = old.SpcsAbrv;
            item.SiteIndex = old.SiteIndex;
            item.TotalAge = old.TotalAge;
            item.BHAge = old.BHAge;
            item.Height = old.Height;
            item.Dbh = old.Dbh;
            item.BasalArea = old.BasalArea;
            item.TreesPerAcre = old.TreesPerAcre;
            item.CubicGross = old.CubicGross;
            item.CubicNet = old.CubicNet;
            item.ScribnerGross = old.ScribnerGross;
            item.ScribnerNet = old.ScribnerNet;
            _dbforms.Yield.Add(item);
        }

    }
}
