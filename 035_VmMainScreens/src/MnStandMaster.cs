/*
 * Drives a stand-properties screen: the host form hands over its editors, labels and buttons, and
 * this class fills them from one stand and writes user edits back through the stand's Validate and
 * Save. The calls must come in order: InitManagers and the Init* control setters, then
 * Init_Finalize, which wires handlers, sets Tags and caches the LANDADEX lookup rows, then Load
 * for each stand shown. Control Tags carry either the stand field name or the ShadowedObject value
 * that the handlers pass on. _stillLoading keeps change handlers from validating and saving while
 * Load fills the controls. Edits raise NeedsRecompute, NeedsRowRefresh and related flags on the
 * stand, and the grow buttons hand the stand to the main form and then resync computed results.
 */
using ObneBex;
using BllCrud;
using BllShadow;
using Common;
using DbAccess;
using DevExCommon;
using Db_Growth;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DTOs;
using IxteTro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VmFalcon;
using Db_Two2;

namespace VmMainScreens
{
    /// <summary>
    /// Every control field stays null until its Init method runs, so Init_Finalize and Load need
    /// those calls made first.
    /// </summary>
    public class MnStandMaster
    {
        /// <summary>
        /// Company folder whose shadow table names fill the pricing and cost lists; each Load sets
        /// it before loadShadowTableBar reads it.
        /// </summary>
        private int folderId = 0;
        Common.IMainform _parent; 
        /// <summary>
        /// Read through the parent on every access, so it is usable only after InitManagers has
        /// run.
        /// </summary>
        private Common.AppGlobals _appGlobals { get { return _parent._AppGlobals;} }
        private Common.OptionsCompute _optionsCompute;
        protected Crudder _crudder = new Crudder();
        private MetaStand _mStand;
        /// <summary>
        /// Project that owns the stand; shadow sets, sources and compute data come from it.
        /// </summary>
        private MetaProject _mProject { get { return _mStand.Parent; } }
        private IDbHandler _dbh;
        /// <summary>
        /// Null when the handler returns no database, and calls that take _db then receive null.
        /// </summary>
        private One8Handler _db { get { return _dbh.getDb()?._One8Handler; } }
        private GrowthHandler _dbGrowth;

        List<Db_Two2.ClassesYardingSystem> _yardings;
        List<Db_Two2.ClassesStandSource> _sources;
        /// <summary>
        /// Full LANDADEX tables read once by initStaticDataSets; getLocations and getVariants
        /// filter them in memory by state abbreviation and county name.
        /// </summary>
        List<StateCountyLocation> _landadexLocations;
        List<StateCountyVariant> _landadexVariants;
        /// <summary>
        /// Options for the county now shown; getLocations leaves this null when the county has no
        /// locations.
        /// </summary>
        private List<int?> _countyLocations;
        private List<string> _countyVariants;
        /// <summary>
        /// LANDADEX row linked to the shown stand. It is null until the first Load, and the
        /// validating handlers use that null to tell that the screen has not been filled yet.
        /// </summary>
        private Db_Growth.DataStandFv _landadexStand;

        private VmSiteIndices _fvmSitings;
        private VmAgeCodes _fvmAgeCodes;
        private VmfRead _fvmRead;
        #region components
        ComboBox _cbState;
        ComboBox _cbCounty;
        ComboBox _cbLandadexVariant;
        ComboBox _cbLandadexLocation;
        ComboBox _cbYarding;
        ComboBox _cbLogPrice;
        ComboBox _cbPolePrice;
        ComboBox _cbPilingPrice;
        ComboBox _cbCosts;
        ComboBox _cbSource;
        TextEdit _tbProject;
        TextEdit _tbPlots;
        TextEdit _tbTract;
        TextEdit _tbStand;
        TextEdit _tbTownship;
        TextEdit _tbRange;
        TextEdit _tbSection;
        TextEdit _tbNetAcres;
        TextEdit _tbGrowToMonth;
        TextEdit _tbGrowToYear;
        TextEdit _tbNTNS;
        TextEdit _tbSpeciesTable;
        TextEdit _tbSortsTable;
        TextEdit _tbGradesTable;
        TextEdit _tbHaulingTable;
        TextEdit _tbYardingCost;
        LabelControl _lblLogPricesTable;
        LabelControl _lblPolePricesTable;
        LabelControl _lblPilingPricesTable;
        LabelControl _lblCostsTable;
        SimpleButton _btnSmGrow;
        SimpleButton _btnSmGrowToNow;
        SimpleButton _btnNonTimbered;
        DateEdit _dtInputDate;
        PanelControl _pnlProperties;
        private DXErrorProvider _dxError;
        #endregion

        /// <summary>
        /// True while Load fills the controls, so change handlers do not validate, save or flag the
        /// stand for values that came from the database.
        /// </summary>
        bool _stillLoading;
        /// <summary>
        /// Last table name shown, keyed by ShadowedObject name. A shadow combo change whose text
        /// matches it is ignored, which stops the selection made while Load fills the list from
        /// relinking the stand.
        /// </summary>
        private Dictionary<string, string> shadowLastUsed = new Dictionary<string, string>();
        /// <summary>
        /// Shared error list that the stand's Validate fills; the handlers read its first message.
        /// </summary>
        private Common.Errors _standmasterErrors = new Common.Errors();
        /// <summary>
        /// Stores collaborators only; nothing is read from the database until Init_Finalize and
        /// Load.
        /// </summary>
        public void InitManagers(Common.IMainform mainform, MetaStand mStand, IDbHandler dbh, GrowthHandler dbhg, Common.OptionsCompute opt_c, VmfRead fvmRead, VmSiteIndices fvmSitings, VmAgeCodes fvmAgeCodes)
        {
            _parent = mainform;
            _mStand = mStand;
            _dbh = dbh;
            _dbGrowth = dbhg;
            _optionsCompute = opt_c;
            _fvmRead = fvmRead;
            _fvmSitings = fvmSitings;
            _fvmAgeCodes = fvmAgeCodes;
        }
        /// <summary>
        /// Attaches to and tags the stored controls and reads LANDADEX data through the growth
        /// handler. Handlers attach with +=, so a second call attaches them twice. The handlers
        /// read Tags only when events fire, so wiring them before setTags is harmless.
        /// </summary>
        public  void Init_Finalize()
        {
            setHandlers();
            setTags();
            initStaticDataSets();
        }
        public void InitControls(SimpleButton btnSmGrow, SimpleButton btnSmGrowToNow, SimpleButton btnNonTimbered, DateEdit dtInputDate, PanelControl pnlProperties, DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxError)
        {
            _btnSmGrow = btnSmGrow;
            _btnSmGrowToNow = btnSmGrowToNow;
            _btnNonTimbered = btnNonTimbered;
            _dtInputDate = dtInputDate;

            _pnlProperties = pnlProperties;
            _dxError = dxError;
        }


        public void InitLabels(LabelControl lblLogPricesTable, LabelControl lblPolePricesTable, LabelControl lblPilingPricesTable, LabelControl lblCoreCostsTable)
        {
            _lblLogPricesTable = lblLogPricesTable;
            _lblPolePricesTable = lblPolePricesTable;
            _lblPilingPricesTable = lblPilingPricesTable;
            _lblCostsTable = lblCoreCostsTable;
        }

        public void InitControlsComboBoxes(ComboBox cbState, ComboBox cbCounty, ComboBox cbLandadexVariant, ComboBox cbLandadexLocation, ComboBox cbYarding, ComboBox cbLogPrice, ComboBox cbPolePrice, ComboBox cbPilingPrice, ComboBox cbCoreCosts, ComboBox cbSource)
        {
            _cbState = cbState;
            _cbCounty = cbCounty;
            _cbLandadexVariant = cbLandadexVariant;
            _cbLandadexLocation = cbLandadexLocation;
            _cbYarding = cbYarding;
            _cbLogPrice = cbLogPrice;
            _cbPolePrice = cbPolePrice;
            _cbPilingPrice = cbPilingPrice;
            _cbCosts = cbCoreCosts;
            _cbSource = cbSource;
        }

        public void InitControlsTextBoxes(TextEdit tbProject, TextEdit tbPlots, TextEdit tbTract, TextEdit tbStand, TextEdit tbTownship, TextEdit tbRange, TextEdit tbSection, TextEdit tbNetAcres, TextEdit tbGrowToMonth, TextEdit tbGrowToYear, TextEdit tbNTNS, TextEdit tbSpeciesTable, TextEdit tbSortsTable, TextEdit tbGradesTable, TextEdit tbHaulingTable, TextEdit tbYardingCost)
        {
            _tbProject = tbProject;
            _tbPlots = tbPlots;
            _tbTract = tbTract;
            _tbStand = tbStand;
            _tbTownship = tbTownship;
            _tbRange = tbRange;
            _tbSection = tbSection;
            _tbNetAcres = tbNetAcres;
            _tbGrowToMonth = tbGrowToMonth;
            _tbGrowToYear = tbGrowToYear;
            _tbNTNS = tbNTNS;
            _tbSpeciesTable = tbSpeciesTable; _tbSortsTable = tbSortsTable; _tbGradesTable = tbGradesTable; _tbHaulingTable = tbHaulingTable;
            _tbYardingCost = tbYardingCost;
        }
        /// <summary>
        /// Fills the screen from the current stand, with the change handlers held off while the
        /// controls fill, then focuses the first empty required field. With no stand id the
        /// screen keeps what it showed.
        /// </summary>
        public void Load()
        {
            if (!_mStand._Id.HasValue) return;
            _stillLoading = true;
            // The stand's view, read just after this call, is what every loader below fills the
            // controls from.
            _mStand.GetEditableStand(_db, _mStand._Id.Value);
            var sv = _mStand._view;
            // Must be set before loadShadowTableBar, which lists table names for this folder.
            folderId = _mProject._data.ShadowSetForData.CompanyFolderId;

            loadStandProperties(sv);
            populateSmTableViews(sv);
            // Runs before LoadLandadexFields so that a stand without a LANDADEX row can take the
            // county's first location and variant as its defaults.
            loadLandadexDatasets(sv);
            LoadLandadexFields(sv);
            loadYarding();
            LoadSource(sv);
            loadNtNs(sv);
            setPanelVisibility(sv);
            loadShadowTableBar(sv);
            _fvmSitings.LoadSiteIndices(_db, _fvmRead, _mStand);
            _fvmAgeCodes.LoadAgeCodes(_db, _fvmRead, _mStand);
            _stillLoading = false;

            // Focus moves only after _stillLoading is cleared.
            loadActiveControl().Focus();
        }
        /// <summary>
        /// The text Tags are the field names passed to the stand's Validate. The four shadow combos
        /// carry ShadowedObject values whose names loadShadowTable and
        /// cbShadowTable_SelectedIndexChanged parse back and use as shadowLastUsed keys.
        /// </summary>
        private void setTags()
        {
            _cbState.Tag = "State";
            _cbCounty.Tag = "County";

            _cbYarding.Tag = "Yarding";
            _cbSource.Tag = "Source";

            _tbNetAcres.Tag = "Acres";
            _tbSection.Tag = "Section";
            _tbRange.Tag = "Range";
            _tbTownship.Tag = "Township";
            _tbStand.Tag = "StandName";
            _tbTract.Tag = "TractName";

            _dtInputDate.Tag = "DateOfStandData";
            _tbGrowToMonth.Tag = "GrowToMonth";
            _tbGrowToYear.Tag = "GrowToYear";

            _cbLogPrice.Tag = ShadowedObject.LogPricing;
            _cbPolePrice.Tag = ShadowedObject.PolePricing;
            _cbPilingPrice.Tag = ShadowedObject.PilingPricing;
            _cbCosts.Tag = ShadowedObject.CoreCost;
        }
        private void setHandlers()
        {
            _cbState.SelectedIndexChanged += cbStateCounty_Changed;
            _cbCounty.SelectedIndexChanged += cbStateCounty_Changed;
            _cbYarding.SelectedIndexChanged += cbYarding_SelectedIndexChanged;
            _cbSource.SelectedIndexChanged += cbSource_SelectedIndexChanged;

            _cbLandadexVariant.SelectedIndexChanged += cbLandadexFields_Changed;
            _cbLandadexLocation.SelectedIndexChanged += cbLandadexFields_Changed;
            // Validating catches a location typed into the box, which raises no index change.
            _cbLandadexLocation.Validating += cbLandadexLocation_Validating;

            _cbLogPrice.SelectedIndexChanged += cbShadowTable_SelectedIndexChanged;
            _cbPolePrice.SelectedIndexChanged += cbShadowTable_SelectedIndexChanged;
            _cbPilingPrice.SelectedIndexChanged += cbShadowTable_SelectedIndexChanged;
            _cbCosts.SelectedIndexChanged += cbShadowTable_SelectedIndexChanged;

            _cbState.KeyUp += sMasterCb_KeyUp;
            _cbCounty.KeyUp += sMasterCb_KeyUp;
            _cbLandadexLocation.KeyUp += sMasterCb_KeyUp;
            _cbLandadexVariant.KeyUp += sMasterCb_KeyUp;

            // Grow-to and property text fields share tbValidating; the Tag tells it which field is
            // being checked.
            _tbGrowToMonth.Validating += tbValidating;
            _tbGrowToYear.Validating += tbValidating;

            _dtInputDate.Validating += dtInputDate_Validating;
            _tbNetAcres.Validating += tbValidating;
            _tbSection.MouseUp += Editor_MouseUp;
            _tbSection.Validating += tbValidating;
            _tbRange.MouseUp += Editor_MouseUp;
            _tbRange.Validating += tbValidating;
            _tbTownship.MouseUp += Editor_MouseUp;
            _tbTownship.Validating += tbValidating;
            _tbStand.MouseUp += Editor_MouseUp;
            _tbStand.Validating += tbValidating;
            _tbTract.MouseUp += Editor_MouseUp;
            _tbTract.Validating += tbValidating;
            _btnNonTimbered.Click += btnNonTimbered_Click;
            _btnSmGrow.Click += btnSmGrow_Click;
            _btnSmGrowToNow.Click += btnSmGrowToNow_Click;
        }

        private void initStaticDataSets()
        {
            // Read once per Init_Finalize; Load does not refresh these lists.
            _landadexLocations = _dbGrowth.LandadexLocations.ReadAll().ToList();
            _landadexVariants = _dbGrowth.LandadexVariants.ReadAll().ToList();
        }
        #region event handlers

        /// <summary>
        /// Enter in a state, county or LANDADEX combo clears the text selection and moves forward
        /// to the next tab stop on the main form, wrapping at the end.
        /// </summary>
        private void sMasterCb_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                ComboBox c = sender as ComboBox;
                c.SelectionLength = 0;
                _parent.mainform.SelectNextControl(c, true, true, true, true);
            }
        }

        #endregion
        #region loading

        /// <summary>
        /// Picks the first empty required field. With a growth license, state and then county come
        /// first, then tract and stand; when all are filled focus goes to net acres. Example:
        /// licensed, state filled, county empty returns the county box.
        /// </summary>
        private Control loadActiveControl()
        {
            if (_appGlobals.HasLicenseForGrowth)
            {
                if (string.IsNullOrEmpty(_cbState.Text))
                {
                    return _cbState;
                }
                else if (string.IsNullOrEmpty(_cbCounty.Text))
                {
                    return _cbCounty;
                }
            }
            if (string.IsNullOrEmpty(_tbTract.Text))
            {
                return _tbTract;
            }
            else if (string.IsNullOrEmpty(_tbStand.Text))
            {
                return _tbStand;
            }else
            { 
                return _tbNetAcres;
            }
        }
        private void loadStandProperties(DTOs.ReadStandView sv)
        {
            _tbProject.Text = _mStand.Parent._data?.ProjectName;
            Common.Helper.loadList(_cbState, _appGlobals.states, sv.State, true);
            // The county list is rebuilt only for a selected state with an Id; otherwise the
            // county box stays cleared.
            _cbCounty.ResetText();
            if (Common.Helper.getSelectedItem(_cbState)?.Id is int stateId)
                Common.Helper.loadList(_cbCounty, _appGlobals.counties.ContainsKey(stateId) ? _appGlobals.counties[stateId] : null, sv.County, true);
            _tbTract.Text = sv.TractName;
            _tbStand.Text = sv.StandName;
            _tbTownship.Text = sv.Township;
            _tbRange.Text = sv.Range;
            _tbSection.Text = sv.Section;
            // Acres always shows two decimals, so 12.5 appears as 12.50.
            _tbNetAcres.Text = string.Format("{0:0.00}", sv.Acres);
            _tbPlots.Text = sv.nPlots.ToString();
            // A stand without a cruise date leaves the date editor showing whatever it held
            // before.
            if (sv.CruiseDate is DateTime cdate)
            {
                _dtInputDate.Text = cdate.ToShortDateString();
            }
            // No grown date leaves both grow-to boxes empty.
            _tbGrowToMonth.Text = sv.GrownDate?.Month.ToString();
            _tbGrowToYear.Text = sv.GrownDate?.Year.ToString();
        }
        private void populateSmTableViews(ReadStandView sv)
        {
            _tbSpeciesTable.Text = sv.SpeciesTable;
            _tbSortsTable.Text = sv.SortsTable;
            _tbGradesTable.Text = sv.GradesTable;
            _tbHaulingTable.Text = sv.HaulingCostsTable;
        }
        /// <summary>
        /// Rebuilds the location and variant lists for the county in the county box. The optional
        /// location and variant choose the selection; otherwise the first entry of each list is
        /// selected.
        /// </summary>
        private void loadLandadexDatasets(ReadStandView sv, int? location = null, string variant = null)
        {
            // With no county the lists are cleared and the in-memory LANDADEX row loses its
            // location and variant; this method does not save that change.
            if (string.IsNullOrEmpty(_cbCounty.Text))
            {
                _countyLocations?.Clear();
                _countyVariants?.Clear();
                Common.Helper.clearList(_cbLandadexLocation);
                Common.Helper.clearList(_cbLandadexVariant);
                if(_landadexStand != null)
                {
                    _landadexStand.Location = null;
                    _landadexStand.Variant = null;
                }
            }
            else
            {
                _countyLocations = getLocations();
                _countyVariants = getVariants();
                _cbLandadexVariant.ResetText();
                _cbLandadexLocation.ResetText();
                // Variants are seldom empty here, because getVariants falls back to every variant
                // when the county has none.
                Common.Helper.loadList(_cbLandadexVariant, _countyVariants, variant ?? (_countyVariants?.Count > 0 ? _countyVariants?[0] : null));
                Common.Helper.loadList(_cbLandadexLocation, _countyLocations, location ?? (_countyLocations?.Count > 0 ? _countyLocations?[0] : null));
                // Without locations the box turns to Simple style, which shows no drop-down list
                // but still accepts typed text.
                _cbLandadexLocation.DropDownStyle = _countyLocations?.Count > 0 ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;
            }
        }

        private List<int?> getLocations()
        {
            string state = _cbState.Text;
            string county = _cbCounty.Text;
            // Ordered by SortOrder, so the first location becomes the county's default.
            var locations = _landadexLocations
                .Where(x => x.StateAbbr == state && x.CountyName == county)
                .OrderBy(x => x.SortOrder)
                .Select(x => x.Location)
                .ToList();
            // Returns null instead of an empty list, so callers must use null-conditional access.
            // loadLandadexDatasets and LoadLandadexFields both do.
            return locations?.Count > 0 ? locations : null;
        }
        /// <summary>
        /// Unlike getLocations, an unmatched county gets the full variant list rather than null.
        /// </summary>
        private List<string> getVariants()
        {
            string state = _cbState.Text;
            string county = _cbCounty.Text;
            var variants = _landadexVariants
                .Where(x => x.StateAbbr == state && x.CountyName == county)
                .OrderBy(x => x.SortOrder)
                .Select(x => x.Variant)
                .ToList();
            return variants?.Count > 0 ? variants : _dbGrowth.LandadexVariants.GetAllVariants();
        }
        /// <summary>
        /// Yarding systems come from the project's shadow set. With no yarding shadow id, or no
        /// rows read, the combo keeps its old items and the cost box stays empty.
        /// </summary>
        private void loadYarding()
        {
            _tbYardingCost.Text = "";
            _yardings = _mProject._compute.ProjectShadowSet?.ClassesYardingSystemShadowId is int esid
                ? _db.YardingSystems.ShadowRead(esid)?.ToList()
                : null;
            if (_yardings == null)
                return;
            var yardings = _yardings.Select(x => new IdName
            {
                Id = x.Id,
                Name = x.Description
            }).ToList();
            // Selects by the stand's yarding description, then shows that system's cost by its id.
            Common.Helper.loadList(_cbYarding, yardings, _mStand._data.ClassesYardingSystem?.Description, true);
            showYarding(_mStand._data.ClassesYardingSystemId);
        }


        /// <summary>
        /// Source choices are the project's current sources, shown by code and matched to the
        /// view's source code.
        /// </summary>
        private void LoadSource(ReadStandView sv)
        {
            _sources = _mProject._compute?.CurrentSources;
            var sources = _sources?.Select(x => new IdName
            {
                Id = x.Id,
                Name = x.Code
            }).ToList();
            Common.Helper.loadList(_cbSource, sources, sv.Source, true);
        }
        private void LoadLandadexFields(ReadStandView sv)
        {
            // Reads the LANDADEX row for the stand. On a stand's first view a row is created and
            // stored with the county defaults computed just before by loadLandadexDatasets.
            _landadexStand = _dbGrowth.LandadexStand.ReadOne(x => x.DataStandMainId == sv.StandId);
            int? location = null;
            if(_landadexStand == null)
            {
                location = _countyLocations?.Count > 0 ? _countyLocations[0] : null;
                string variant = _countyVariants?.Count > 0 ? _countyVariants[0] : null;
                _landadexStand = _crudder.CreateNewLandadexStand(_dbGrowth, sv.StandId, location, variant);
            }
            // Setting Text afterwards shows the stored values even when they are not in the county
            // lists.
            _cbLandadexLocation.Text = _landadexStand.Location?.ToString();
            _cbLandadexVariant.Text = _landadexStand.Variant;
        }
        /// <summary>
        /// The cost appears only when above zero: 3.5 shows 3.50, while 0 or an id not found in
        /// _yardings leaves the box empty.
        /// </summary>
        private void showYarding(int? id)
        {
            _tbYardingCost.Text = "";
            if (id == null)
                return;
            var yarding = _yardings.FirstOrDefault(x => x.Id == id);
            if(yarding?.CostAmount > 0)
                _tbYardingCost.Text = string.Format("{0:0.00}", yarding.CostAmount);
        }
        /// <summary>
        /// Grows the stand to the current month and year. The screen must validate and the stand is
        /// saved first. The grow-to boxes are then set and validated with null not allowed, and
        /// growth runs only if that left a grown date on the stand.
        /// </summary>
        private async void btnSmGrowToNow_Click(object sender, EventArgs e)
        {
            if (!_parent.Validate())
                return;
            _mStand.Save(_db);
            {
                {
                    DateTime now = DateTime.Now;
                    _tbGrowToMonth.Text = now.Month.ToString();
                    // Setting Text in code raises no Validating event, so each value is passed to
                    // the stand's Validate here.
                    _mStand.Validate(_tbGrowToMonth.Tag as string, _tbGrowToMonth.Text, false);
                    _tbGrowToYear.Text = now.Year.ToString();
                    _mStand.Validate(_tbGrowToYear.Tag as string, _tbGrowToYear.Text, false);
                    if (_mStand._data.GrownDate is DateTime gd)
                    {
                        SplashScreenHandler.Show("Growing ...");
                        // After the awaited grow, whose list load gives the Home row its grown
                        // figures, computed results are resynced. The stand is then marked
                        // current but needing a row refresh.
                        await _parent.growStand(_mStand._Id.Value, gd);
                        {
                            _mStand?.ResyncWithComputes(_dbh.getDb());
                            _mStand.NeedsRecompute = false;
                            _mStand.NeedsRowRefresh = true;
                        }
                        SplashScreenHandler.Hide();
                    }
                }
            }
        }
        /// <summary>
        /// Grows to the grown date already on the stand; without one it stops after the save.
        /// </summary>
        private async void btnSmGrow_Click(object sender, EventArgs e)
        {
            if (!_parent.Validate())
                return;
             _mStand.Save(_db);
            {
                DateTime date;
                if (_mStand._data.GrownDate is DateTime time)
                    date = time;
                else
                    return;
                // The splash is shown only around the grow and is hidden once the await returns.
                SplashScreenHandler.Show("Growing ...");
                await _parent.growStand(_mStand._Id.Value, date);
                {
                    _mStand?.ResyncWithComputes(_dbh.getDb());
                    _mStand.NeedsRecompute = false;
                    _mStand.NeedsRowRefresh = true;
                }
                SplashScreenHandler.Hide();
            }
        }
        private void loadNtNs(ReadStandView sv)
        {
            _tbNTNS.Text = sv.NT_NS;
        }
        /// <summary>
        /// The properties panel is hidden whenever the stand carries a non-timbered or non-stocked
        /// label.
        /// </summary>
        private void setPanelVisibility(ReadStandView sv)
        {
            _pnlProperties.Visible = sv.NT_NS == null;
        }
        /// <summary>
        /// Runs only when the stand has an id and the project names all three supple shadow ids. Of
        /// the dialog result, the first item is the non-timbered id, the second the non-stocked id,
        /// the third the sub code and the fourth the text shown after the prefix.
        /// </summary>
        private void btnNonTimbered_Click(object sender, EventArgs e)
        {
            var sv = _mStand._view;
            // Kept from before the dialog so the old and new labels can be compared afterwards.
            string nsnt = sv.NT_NS;
            if (_mStand._Id is int standId 
                && _mProject._data.ShadowSetForSupple.SuppleCategoryShadowId is int categories
                && _mProject._data.ShadowSetForSupple.SuppleNonTimberedShadowId is int nts
                && _mProject._data.ShadowSetForSupple.SuppleNonStockedShadowId is int nss)
            {
                using (NTNSForm f = new NTNSForm(standId, categories, nts, nss))
                {
                    f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    DialogResult result = f.ShowDialog();
                    // Cancel leaves the stand unchanged and unsaved.
                    if (result == DialogResult.Cancel)
                        return;
                    _mStand._data.NonStockedId = f.Result?.Item2;
                    _mStand._data.NonTimberedId = f.Result?.Item1;
                    // Non-stocked wins when both ids are set; when neither is set the category is
                    // empty.
                    _mStand._data.NtnsCategory = f.Result?.Item2 != null ? "NS" : (f.Result?.Item1 != null ? "NT" : "");
                    _mStand._data.NtnsSubCode = f.Result?.Item3;
                    // With neither id the label becomes null, which shows the panel again; a
                    // non-stocked pick gives "NS: " followed by the fourth item.
                    sv.NT_NS = f.Result?.Item2 == null && f.Result?.Item1 == null ? null : (f.Result?.Item2 == null ? "NT: " : "NS: ") + f.Result?.Item4;
                    // A stand whose source is TC is switched to KB, and the source combo is
                    // reselected to match.
                    if(sv.Source == "TC")
                    {
                        _mStand._data.ZZv2d2_StandSourceCode = "KB";
                        sv.Source = "KB";
                        var sources = _sources?.Select(x => new IdName
                        {
                            Id = x.Id,
                            Name = x.Code
                        }).ToList();
                        Common.Helper.selectFromList(_cbSource, sources, sv.Source, true);
                    }
                }
                loadNtNs(sv);
                setPanelVisibility(sv);
                // Going from no label to a label, or back, needs a recompute; changing one label
                // to another only needs the row redrawn.
                if (string.IsNullOrEmpty(nsnt) != string.IsNullOrEmpty(sv.NT_NS))
                {
                    _mStand.NeedsRecompute = true;
                }
                else
                {
                    _mStand.NeedsRowRefresh = true;
                }
                _mStand.AnyChanges = true;
                _mStand.Save(_db);

            }
        }
        #endregion
        #region shadow table loading
        /// <summary>
        /// Fills the four pricing and cost combos and marks each label when the stand overrides
        /// that table.
        /// </summary>
        private void loadShadowTableBar(ReadStandView sv)
        {
            loadShadowTable<ClassesLogPricing>(_cbLogPrice, sv.LogPriceTable, sv.LogPriceOverridden);
            loadShadowTable<ClassesPolePricing>(_cbPolePrice, sv.PolePriceTable, sv.PolePriceOverridden);
            loadShadowTable<ClassesPilingPricing>(_cbPilingPrice, sv.PilingPriceTable, sv.PilingPriceOverridden);
            loadShadowTable<ClassesCost>(_cbCosts, sv.CostsTable, sv.CostsOverridden);
        }

        #endregion shadow table loading
        #region shadow table manipulation
        private void loadShadowTable<T>(ComboBox cb, string tablename, bool overridden) where T : class, IShadow
        {
            // Recorded before the list fills, so the change event raised by that selection matches
            // the entry and is ignored.
            shadowLastUsed.setOrAddEntry(cb.Tag?.ToString(), tablename);
            loadShadowTable<T>(cb, tablename, folderId, overridden);
        }
        private void loadShadowTable<T>(ComboBox _cb, string tablename, int folderId, bool overridden) where T : class, IShadow
        {
            var ttables = _fvmRead.GetShadowTableNames<T>(_db, folderId);
            Common.Helper.loadList(_cb, ttables, tablename);
            string itemName = _cb.Tag?.ToString();
            // The combo's Tag must be a ShadowedObject name or Enum.Parse throws; setTags gives
            // the four combos such names.
            ShadowedObject esso = (ShadowedObject)Enum.Parse(typeof(ShadowedObject), itemName);
            flagOverride(esso, overridden);
        }
        /// <summary>
        /// Lists the supple table names for one supple title in the folder and selects tablename;
        /// no override label is touched.
        /// </summary>
        private void loadSuppleShadowTable(ComboBox _cb, string suppletitle, string tablename, int folderId, bool overridden)
        {
            var ttables = _fvmRead.GetSuppleShadowTableNames(_db, folderId, suppletitle);
            Common.Helper.loadList(_cb, ttables, tablename);
        }
        /// <summary>
        /// The label's first text is kept in its Tag so the prefix never stacks: "Costs" becomes
        /// "(S) Costs" when overridden and goes back to "Costs" otherwise.
        /// </summary>
        private void flagOverride(ShadowedObject esso, bool overridden)
        {
            var label = getLabelForItem(esso);
            if (label == null)
                return;
            if (label.Tag == null)
            {
                label.Tag = label.Text;
            }
            label.Text = (overridden ? "(S) " : "") + label.Tag as string;
        }

        /// <summary>
        /// Only the four tables shown on this screen have labels; any other kind returns null and
        /// is not flagged.
        /// </summary>
        private LabelControl getLabelForItem(ShadowedObject esso)
        {
            switch (esso)
            {
                case ShadowedObject.LogPricing: return _lblLogPricesTable;
                case ShadowedObject.PolePricing: return _lblPolePricesTable;
                case ShadowedObject.PilingPricing: return _lblPilingPricesTable;
                case ShadowedObject.CoreCost: return _lblCostsTable;
                default: break;
            }
            return null;
        }

        /// <summary>
        /// Acts only when the selection maps to an id and its text differs from the last one used.
        /// It relinks the stand to the chosen table through ShadowManager, raises the impact flags,
        /// updates the view, saves, and relabels from the override result.
        /// </summary>
        private void cbShadowTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Common.Helper.getIdFromList(sender) is int id)
            {
                ComboBox cb = sender as ComboBox;
                string itemName = cb.Tag?.ToString();
                ShadowedObject esso = (ShadowedObject)Enum.Parse(typeof(ShadowedObject), itemName);
                // The indexer needs the entry to exist already; loadShadowTableBar adds it during
                // Load.
                if (shadowLastUsed[itemName] == cb.Text)
                    return;
                shadowLastUsed[itemName] = cb.Text;
                SplashScreenHandler.Show("Processing ...");
                var shadower = new ShadowManager();
                bool overridden = shadower.ChangeShadowLinksForStand(_db, _mProject._data, _mStand._data, esso, id);
                triggerShadowChangeImpact(esso);
                updateStandView(esso, cb.Text);
                _mStand.AnyChanges = true;
                _mStand.Save(_db);
                flagOverride(esso, overridden);
                SplashScreenHandler.Hide();
            }
        }
        /// <summary>
        /// Relinks the supple table named by the combo's SuppleTitles tag, then saves; it raises no
        /// recompute flag.
        /// </summary>
        private void cbSuppleTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Common.Helper.getIdFromList(sender) is int id)
            {
                ComboBox cb = sender as ComboBox;
                if (cb.Tag is SuppleTitles title)
                {
                    var shadower = new ShadowManager();
                    shadower.ChangeSuppleForStand(_db, _mProject._data, _mStand._data, title, id);
                    updateStandView(title, cb.Text);
                    _mStand.AnyChanges = true;
                    _mStand.Save(_db);
                }
            }
        }
        /// <summary>
        /// A log pricing change also needs the project cache refreshed; species, sort and grade
        /// changes need a recompute; pole, piling and cost changes raise no flag here.
        /// </summary>
        private void triggerShadowChangeImpact(ShadowedObject esso)
        {
            switch (esso)
            {
                case ShadowedObject.LogPricing:
                    this._mStand.NeedsProjectCacheRefresh = true;
                    this._mStand.NeedsRecompute = true;
                    break;
                case ShadowedObject.LogSort:
                case ShadowedObject.LogGrade:
                case ShadowedObject.TreeSpecies:
                    this._mStand.NeedsRecompute = true;
                    break;
            }
        }

        /// <summary>
        /// Keeps the view's table name in step with the new link; kinds without a case leave the
        /// view unchanged.
        /// </summary>
        private void updateStandView(ShadowedObject esso, string tablename)
        {
            var sv = _mStand._view;
            switch (esso)
            {
                case ShadowedObject.TreeSpecies: sv.SpeciesTable = tablename; break;
                case ShadowedObject.LogSort: sv.SortsTable = tablename; break;
                case ShadowedObject.LogGrade: sv.GradesTable = tablename; break;

                case ShadowedObject.LogLength: sv.LogLengthsTable = tablename; break;
                case ShadowedObject.LogDia: sv.LogDiamsTable = tablename; break;

                case ShadowedObject.LogPricing: sv.LogPriceTable = tablename; break;
                case ShadowedObject.PolePricing: sv.PolePriceTable = tablename; break;
                case ShadowedObject.PilingPricing: sv.PilingPriceTable = tablename; break;

                case ShadowedObject.CoreCost: sv.CostsTable = tablename; break;
                case ShadowedObject.HaulingCost: sv.HaulingCostsTable = tablename; break;
            }
        }
        private void updateStandView(SuppleTitles title, string tablename)
        {
            var sv = _mStand._view;
            switch (title)
            {
                case SuppleTitles.COMPONENT: sv.ComponentsTable = tablename; break;
                case SuppleTitles.WOODTYPE: sv.WoodtypesTable = tablename; break;
            }
        }
        #endregion shadow table manipulation
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            te?.SelectAll();
        }
        /// <summary>
        /// A state or county pick is validated with null allowed, saved, and flagged for row
        /// refresh and recompute. A county pick reloads the LANDADEX lists; a state pick clears the
        /// county and LANDADEX boxes and reloads the counties for the new state.
        /// </summary>
        private void cbStateCounty_Changed(object sender, EventArgs e)
        {
            if (_stillLoading)
                return;
            ComboBox cb = sender as ComboBox;
            if (cb == null)
                return;
            string tag = cb.Tag as string;
            _mStand.Validate(tag, cb.Text, true, _standmasterErrors);
            _mStand.Save(_db);
            _mStand.NeedsRowRefresh = true;
            _mStand.NeedsRecompute = true;
            if (tag == "County")
            {
                loadLandadexDatasets(_mStand._view);
            }
            else
            {
                _cbCounty.ResetText();
                _cbLandadexLocation.ResetText();
                _cbLandadexVariant.ResetText();
                loadCounties(sender);
            }
        }
        /// <summary>
        /// Uses the state combo's selected id. With no id the county list stays as it is; a state
        /// with no entry loads an empty list with nothing selected.
        /// </summary>
        private void loadCounties(object sender)
        {
            int? stateId = Common.Helper.getIdFromList(sender, true);
            if (stateId == null)
                return;
            List<string> cnames = _appGlobals.counties.ContainsKey(stateId.Value)
                ? _appGlobals.counties[stateId.Value]
                : null;
            Common.Helper.loadList(_cbCounty, cnames, (string)null, true);
        }
        /// <summary>
        /// Writes both LANDADEX boxes into the row, with the location text passed through parse_i,
        /// and stores the row.
        /// </summary>
        private void cbLandadexFields_Changed(object sender, EventArgs e)
        {
            if (_stillLoading)
                return;

            _landadexStand.Variant = _cbLandadexVariant.Text;
            _landadexStand.Location = _cbLandadexLocation.Text.parse_i();
            _crudder.UpdateLandadexStand(_dbGrowth, _landadexStand);
            _mStand.NeedsRecompute = true;
        }
        private void cbLandadexLocation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Until a stand has been shown there is no LANDADEX stand to save.
            if (_stillLoading || _landadexStand == null)
                return;
            _landadexStand.Location = _cbLandadexLocation.Text.parse_i();
            _crudder.UpdateLandadexStand(_dbGrowth, _landadexStand);
            _mStand.NeedsRecompute = true;
        }
        /// <summary>
        /// Validates the yarding id rather than the text, saves, and shows the cost for the new id.
        /// </summary>
        private void cbYarding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stillLoading)
                return;
            if (!(sender is ComboBox cb))
                return;
            string tag = cb.Tag as string;
            int? id = Common.Helper.getIdFromList(sender, true);
            _mStand.Validate(tag, id, true, _standmasterErrors);
            _mStand.Save(_db);

            showYarding(id);
        }

        /// <summary>
        /// Validates the chosen source code with null allowed and saves; no refresh flags are
        /// raised.
        /// </summary>
        private void cbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_stillLoading)
                return;
            if (!(sender is ComboBox cb))
                return;
            string tag = cb.Tag as string;
            string source = cb.Text;
            _mStand.Validate(tag, source, true, _standmasterErrors);
            _mStand.Save(_db);
        }

        
        /// <summary>
        /// The stand's Validate returns an (edited, text) pair on success, and the returned text
        /// replaces the box contents. Any other result is a failure, and its first message is
        /// shown.
        /// </summary>
        private void tbValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Until a stand has been shown here the boxes hold no stand to check.
            if (!(sender is TextEdit tb) || _landadexStand == null)
                return;
            string tag = tb.Tag as string;
            _dxError.SetError(tb, "");
            // Cleared first so the message shown belongs to this field.
            _standmasterErrors.Clear();
            if (_mStand.Validate(tag, tb.Text, isNullOk(tag), _standmasterErrors) is (bool edited, string text))
            {
                tb.Text = text;
                if (edited)
                    handleEditImpact(tag);
            }
            else
            {
                handleStandMasterValidationErrors(_standmasterErrors?.GetFirstMessage(), tb, e);
            }
        }
        /// <summary>
        /// Acres, tract name and stand name must not be empty; every other tagged field may be.
        /// </summary>
        private bool isNullOk(string tag)
        {
            switch (tag)
            {
                case "Acres": 
                case "TractName": 
                case "StandName": 
                    return false;
                default: 
                    return true;
            }
        }

        /// <summary>
        /// Every accepted edit redraws the row. Acres and the three date fields also need a
        /// recompute; township, range, section and tract name need a section refresh.
        /// </summary>
        private void handleEditImpact(string tag)
        {
            _mStand.NeedsRowRefresh = true;
            switch (tag)
            {
                case "Acres":
                    _mStand.NeedsRecompute = true;
                    break;
                case "Township":
                case "Range":
                case "Section":
                case "TractName":
                    _mStand.NeedsSectionRefresh = true;
                    break;
                case "GrowToMonth":
                case "GrowToYear":
                case "DateOfStandData":
                    _mStand.NeedsRecompute = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Checks the date with null not allowed. An edited result is parsed back with
        /// Convert.ToDateTime in the current culture and put into the editor.
        /// </summary>
        private void dtInputDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(sender is DateEdit tb) || _landadexStand == null)
                return;
            string tag = tb.Tag as string;
            if (_mStand.Validate(tag, tb.Text, false, _standmasterErrors) is (bool edited, string text))
            {
                if (edited)
                {
                    DateTime _dateTime = Convert.ToDateTime(text);
                    tb.DateTime = _dateTime;
                    _mStand.NeedsRowRefresh = true;
                }
            }
            else
            {
                handleStandMasterValidationErrors(_standmasterErrors?.GetFirstMessage(), tb, e);
            }
        }

        /// <summary>
        /// A message cancels Validating, which keeps focus in the editor, and shows the error icon;
        /// with no message the icon clears and focus may leave.
        /// </summary>
        private void handleStandMasterValidationErrors(string error, TextEdit rtb, System.ComponentModel.CancelEventArgs e)
        {
            if (error != null)
            {
                e.Cancel = true;                
                _dxError.SetError(rtb, error);
                return;
            }

            e.Cancel = false;
            _dxError.SetError(rtb, string.Empty);
        }

        /// <summary>
        /// Shows the message in an error box over the main form and always returns null.
        /// </summary>
        private bool? messageStandMasterErrors(string message, string caption = "Invalid Action")
        {
            XtraMessageBox.Show(_parent.mainform, message, caption,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return null;
        }
    }
}
