/*
 * Lets the user pick one non-timbered or non-stocked supplementary row for a stand, browsing it by
 * category. On load, loadData reads the stand, its project folder, the two title ids and the
 * matching rows, then loadCategories fills the left list and initSelections preselects the stand's
 * current choice. Choosing a category rebuilds the right list through loadNonForest. The
 * _amLoading flag makes the category handler ignore selection changes made by code during load.
 * Update stores a tuple built from both lists in Result and closes with OK, while Cancel leaves
 * Result null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllRead;
using DbAccess;
using Common;
using Db_Two2;
using DTOs;
using BllEdit;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using UiForms;
using System.Windows;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using BllCrud;
using ObneBex;
using BllCompute;
using Expression = System.Linq.Expressions.Expression;

namespace IxteTro
{
	public partial class NTNSForm : EmptyFormsBase {
		#region Data
		protected DataStandMain _dbstand;
		protected CompanyFolder _folder;
		private int _projectid, _standid;
		private int _cat_shadowid, _nt_shadowid, _ns_shadowid;
        private int _nt_titleId, _ns_titleId;
		List<SupplementaryData> _ntimbers, _nstocks, _combined, _catdata;
		List<IdName> _categories, _nforests;
		private bool _amLoading = false;

		/// <summary>
		/// Null after Cancel, or when Timberland or no valid row is selected; otherwise exactly one
		/// of nt and ns holds the chosen row id.
		/// </summary>
		public (int? nt, int? ns, string code, string desc)? Result { get; set; } = null;


		private Editor _edtr = new Editor();
		#endregion

		public NTNSForm(int StandId, int nCategoryShadowId, int nTimberShadowId, int nStockShadowId)  {
			InitializeComponent();
			_dbh = new DbHandler(WhichDb.SuperAce22);

			_standid = StandId;
			_cat_shadowid = nCategoryShadowId;
			_nt_shadowid = nTimberShadowId;
			_ns_shadowid = nStockShadowId;
		}

		private void NTNSForm_Load(object sender, EventArgs e) {
			if (!loadData())
				return;

			_amLoading = true;
			loadCategories();
			// When the stand has both ids set, the non-stocked one is preselected.
			var choiceid = _dbstand.NonStockedId ?? _dbstand.NonTimberedId;
			initSelections(choiceid);
			_amLoading = false;
		}

		private bool loadData() {
            // STAND
            _dbstand = _dbforms.Stands.ReadOne(_standid);
			if (_dbstand == null)
				return false;
			_projectid = _dbstand.DataProjectMainId;


            // getting title ids
            _folder = _edtr.GetFolderForProject(_dbforms, _projectid);
			if (_folder == null)
				return false;
            var nt_titleId = _dbforms.SuppleTitles.ReadOne(x => x.Name == SuppleTitles.NONTIMBERED.ToString())?.Id;
            var ns_titleId = _dbforms.SuppleTitles.ReadOne(x => x.Name == SuppleTitles.NONSTOCKED.ToString())?.Id;
			// The form gives up only when both titles are missing; a missing one is kept as 0.
			if (nt_titleId == null && ns_titleId == null)
				return false;
            _nt_titleId = nt_titleId ?? 0;
            _ns_titleId = ns_titleId ?? 0;

			// NT
            _ntimbers = _dbforms.SuppleData.ReadMany(x => x.TitleId == _nt_titleId &&
							x.ShadowId == _nt_shadowid).ToList();


            // NS
            _nstocks = _dbforms.SuppleData.ReadMany(x => x.TitleId == _ns_titleId &&
							x.ShadowId == _ns_shadowid).ToList();


			// combinded
			_combined = new List<SupplementaryData>(_ntimbers);
			// NT rows come first, then NS rows; later lookups by Id take the first match.
			_combined.AddRange(_nstocks);
			return true;
		}


		private void lbCategories_SelectedIndexChanged(object sender, EventArgs e) {
			if (_amLoading)
				return;
			var save = _amLoading;
			_amLoading = true;

			int? catid = Helper.getSelectedId(lbCategories);
			loadNonForest(catid);

			_amLoading = save;
		}


		private void loadCategories() {
			// The cast below needs the CATEGORY title to exist, because casting a null id throws
			// InvalidOperationException.
			int? catTitleId = _dbforms.SuppleTitles.ReadOne(x => x.Name == SuppleTitles.CATEGORY.ToString())?.Id;
			_catdata = _dbforms.SuppleData.ReadMany(x => x.TitleId == (int)catTitleId && x.ShadowId == _cat_shadowid).ToList();

			// Pairs each NT row with every category row that has the same Category code.
			var nonTimberedPairs = from nt in _ntimbers
					join cat in _catdata on nt.Category equals cat.Category
					select new { nt, cat };
			// Grouping by category id and description lists each category once, so three NT rows
			// in one category give a single "NT - ..." entry.
			var nonTimberedCategories = from c in nonTimberedPairs
					group c.cat by new {
						c.cat.Id,
						c.cat.Description
					} into g
					select new IdName {
						Id = g.Key.Id,
						Name = $"NT - {g.Key.Description}"
					};
			var nonStockedPairs = from ns in _nstocks
					 join cat in _catdata on ns.Category equals cat.Category
					 select new { ns, cat };
			var nonStockedCategories = from c in nonStockedPairs
					 group c.cat by new {
						 c.cat.Id,
						 c.cat.Description
					 } into g
					 select new IdName {
						 Id = g.Key.Id,
						 Name = $"NS - {g.Key.Description}"
					 };

			var idnames = nonTimberedCategories.Union(nonStockedCategories).OrderBy(x => x.Name);
			var idnames2 = idnames.ToList();
			// Timberland has Id 0, so loadNonForest leaves the right list empty for it and
			// buildResults returns null. The second sort places it by name among the other
			// entries.
			idnames2.Add(new IdName(0, "TL - TIMBERLAND"));
			_categories = idnames2.OrderBy(x => x.Name).ToList();
			Helper.loadList(lbCategories, _categories.ToArray());
		}


		/// <summary>
		/// Goes from a row id to its category's id through the shared Category code, and returns
		/// null if either lookup finds nothing.
		/// </summary>
		private int? getCategoryId(int? choiceid) {
            var catname = _combined.FirstOrDefault(x => x.Id == choiceid)?.Category;
            return _catdata.FirstOrDefault(x => x.Category == catname)?.Id;
		}


		private void loadNonForest(int? categoryId) {
			lbNonForest.Items.Clear();
			// A null selection, or Timberland (Id 0), leaves the right list empty.
			if (categoryId == null || categoryId <= 0)
				return;

			var choice = _catdata.FirstOrDefault(x => x.Id == categoryId);

			// If no category row matches, choice is null, and the filter keeps only rows whose
			// Category is null.
			_nforests = _combined.Where(x => x.Category == choice?.Category).Select(x => new IdName {
				Id = x.Id,
				Name = x.Description
			}).ToList();

			Helper.loadList(lbNonForest, _nforests.ToArray());
		}


		private void initSelections(int? choiceid) {
			if (choiceid == null)
				return;

            var catId = getCategoryId(choiceid);
            if (catId == null)
                return;
			// Setting SelectedIndex raises the change handler, which returns early because
			// _amLoading is set, so the right list is loaded explicitly below. An id that is not
			// found gives -1, which clears the selection.
			int indx = _categories.FindIndex(x => x.Id == catId);
			lbCategories.SelectedIndex = indx;
			loadNonForest(catId);

			int inx2 = _nforests.FindIndex(x => x.Id == choiceid);
			lbNonForest.SelectedIndex = inx2;
		}


		private void update_Click(object sender, EventArgs e) {
			Result = buildResults();
			DialogResult = DialogResult.OK;
			Close();
		}


		private void cancel_Click(object sender, EventArgs e) {
			Result = null;
			DialogResult = DialogResult.Cancel;
			Close();
		}


		private (int? nt, int? ns, string code, string desc)? buildResults() {
			int? catid = Helper.getSelectedId(lbCategories);

			// Choosing Timberland returns null, whatever is selected on the right.
			if (catid == 0) {
				return null;
			}

            int? choiceid = Helper.getSelectedId(lbNonForest);
			var choice = _combined.FirstOrDefault(x => x.Id == choiceid);
			if (choice == null)
				return null;


            // A row under the NT title fills the nt slot, and any other row fills the ns slot.
            return choice.TitleId == _nt_titleId ?
									(choiceid, (int?)null, choice.Code, choice.Description) :
									((int?)null, choiceid, choice.Code, choice.Description);
		}
	}
}
