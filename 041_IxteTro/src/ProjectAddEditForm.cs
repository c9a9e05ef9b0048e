/*
 * A WinForms dialog for adding or editing one project record, with project details on one tab and
 * table-name combo boxes on others. The four-argument constructor stores the project id, the
 * add/edit mode, the existing project names and the shared flags. Load then fetches the project
 * and its folder, binds the project to the layout controls and asks the helper to fill the combo
 * boxes. Save pushes edits into the bound project, checks the name for clashes and persists
 * through _dbforms. Every close path returns OK for an edit once the Changed flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraDataLayout;
using DevExpress.Utils.Behaviors;
using Db_Two2;
using Common;
using BllRead;
using UiForms;
using BllShadow;
using DevExpress.XtraBars;

namespace IxteTro
{
	public partial class ProjectAddEditForm : EmptyFormsBase
	{
		private BllReader _reader = new BllReader();
		private ProjectShadowHelpers _helpers = new ProjectShadowHelpers();
		private DataProjectMain _dbproject = null;
		private ShadowManager _shadower = new ShadowManager();
		private BllEdit.Editor _editor = new BllEdit.Editor();
		private int _projectid = 0;
		private CompanyFolder _folder = null;
		/// <summary>
		/// The flags object passed in by the caller; its Changed value decides whether closing an
		/// edit reports OK.
		/// </summary>
		private Flags _ProjectFlags; public override Flags Flags { get { return _ProjectFlags; } }
		private AddEditFormType _ftype;
		/// <summary>
		/// Existing project names; a new name is checked against this list, ignoring case and
		/// surrounding spaces.
		/// </summary>
		private IList<string> _projects;
		/// <summary>
		/// The name as loaded, so CheckProperties lets an unchanged name through even though it is
		/// also in _projects.
		/// </summary>
		private string _originalName = null;
		private bool _amLoading = true;
		/// <summary>
		/// Set once the table-names group has been shown; until then, tab changes leave the
		/// helper's NotYetActive value alone.
		/// </summary>
		private bool _tablenamesPageShown = false;
		private bool _notYetActive = true;

		#region controls

		private IContainer components = null;
		private BarManager barManager1;
		private Bar bar2;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		private DataLayoutControl dataLayoutControl1;
		private LayoutControlGroup layoutControlGroup1;
		private TextEdit ProjectNameTextBoxEdit;
		private BindingSource projectsBindingSource;
		private TextEdit GISProjectNameTextEdit;
		private TextEdit ProjectNumberTextEdit;
		private TextEdit ProjectLeadTextEdit;
		private MemoEdit ProjectNotesMemoEdit;
		private TextEdit SaleNameTextEdit;
		private DateEdit ProjectDateDateEdit;
		private TextEdit CustomerCompanyNameTextEdit;
		private TextEdit CustomerContactNameTextEdit;
		private TextEdit CustomerAddress1TextEdit;
		private TextEdit CustomerAddress2TextEdit;
		private TextEdit CustomerCityTextEdit;
		private TextEdit CustomerStateTextEdit;
		private TextEdit CustomerPostalCodeTextEdit;
		private TextEdit CustomerOfficePhoneTextEdit;
		private TextEdit CustomerCellPhoneTextEdit;
		private TextEdit CustomerFaxTextEdit;
		private TextEdit CustomerEmailTextEdit;
		private MemoEdit CustomerNotesMemoEdit;
		private LayoutControlGroup lcgTabLayout;
		private ComboBoxEdit CruisersTableNameComboBoxEdit;
		private ComboBoxEdit EnvironmentsTableNameComboBoxEdit;
		private ComboBoxEdit HarvestSystemsTableNameComboBoxEdit;
		private ComboBoxEdit LandFormsTableNameComboBoxEdit;
		private ComboBoxEdit ProjectAdjustmentsTableNameComboBoxEdit;
		private ComboBoxEdit RoadsTableNameComboBoxEdit;
		private ComboBoxEdit PilingPricingTableNameComboBoxEdit;
		private ComboBoxEdit SlashDistributionsTableNameComboBoxEdit;
		private ComboBoxEdit SpeciesTableNameComboBoxEdit;
		private ComboBoxEdit StandActivitiesTableNameComboBoxEdit;
		private ComboBoxEdit TreatmentsTableNameComboBoxEdit;
		private ComboBoxEdit DomPriorityTableNameComboBoxEdit;
		private ComboBoxEdit PolePricingTableNameComboBoxEdit;
		private ComboBoxEdit VegetationsTableNameComboBoxEdit;
		private ComboBoxEdit HabitatTableNameComboBoxEdit;
		private ComboBoxEdit LogPriceTableNameComboBoxEdit;
		private ComboBoxEdit CoreCostsTableNameComboBoxEdit;
		private ComboBoxEdit SortsTableNameComboBoxEdit;
		private ComboBoxEdit GradesTableNameComboBoxEdit;
		private ComboBoxEdit TrimTableNameComboBoxEdit;
		private ComboBoxEdit YardingSystemTableNameComboBoxEdit;
		private ComboBoxEdit cbeFormFactor;
		private ComboBoxEdit cbeBarkFactor;
		private ComboBoxEdit ASuboTableNameComboBoxEdit;
		private ComboBoxEdit CuFtRuleTableNameComboBoxEdit;
		private ComboBoxEdit BdFtRuleTableNameComboBoxEdit;
		private ComboBoxEdit GrowthModelTableNameComboBoxEdit;
		private ComboBoxEdit HaulingCostsTableNameComboBoxEdit;
		private TabbedControlGroup tabGroup;
		private TabbedControlGroup tabGroupMain;
		private LayoutControlGroup layoutControlGroup3;
		private LayoutControlGroup layoutControlGroup7;
		private LayoutControlItem ItemForCustomerCompanyName;
		private LayoutControlItem ItemForCustomerContactName;
		private LayoutControlItem ItemForCustomerAddress1;
		private LayoutControlItem ItemForCustomerAddress2;
		private LayoutControlItem ItemForCustomerCity;
		private LayoutControlItem ItemForCustomerState;
		private LayoutControlItem ItemForCustomerPostalCode;
		private LayoutControlItem ItemForCustomerOfficePhone;
		private LayoutControlItem ItemForCustomerCellPhone;
		private LayoutControlItem ItemForCustomerFax;
		private LayoutControlItem ItemForCustomerEmail;
		private LayoutControlItem ItemForCustomerNotes;
		private LayoutControlGroup layoutControlGroup5;
		private LayoutControlItem ItemForHarvestSystemsTableName;
		private LayoutControlItem ItemForProjectAdjustmentsTableName;
		private LayoutControlItem ItemForPilingPricingTableName;
		private LayoutControlItem ItemForTreatmentsTableName;
		private LayoutControlItem ItemForPolePricingTableName;
		private LayoutControlItem ItemForVegetationsTableName;
		private LayoutControlItem ItemForTrimTableName;
		private LayoutControlItem ItemForFormFactorTableName;
		private LayoutControlItem ItemForASuboTableName;
		private LayoutControlItem ItemForBdFtRuleTableName;
		private LayoutControlItem ItemForGrowthModelTableName;
		private LayoutControlItem ItemForSpeciesTableName;
		private LayoutControlItem ItemForGradesTableName;
		private LayoutControlItem ItemForSortsTableName;
		private LayoutControlItem ItemForCoreCostsTableName;
		private LayoutControlItem ItemForLogPriceTableName;
		private LayoutControlItem ItemForCruisersTableName;
		private LayoutControlItem ItemForEnvironmentsTableName;
		private LayoutControlItem ItemForLandFormsTableName;
		private LayoutControlItem ItemForRoadsTableName;
		private LayoutControlItem ItemForSlashDistributionsTableName;
		private LayoutControlItem ItemForStandActivitiesTableName;
		private LayoutControlItem ItemForDomPriorityTableName;
		private LayoutControlItem ItemForHabitatTableName;
		private LayoutControlItem ItemForCuFtRuleTableName;
		private LayoutControlItem ItemForBarkFactorTableName;
		private LayoutControlItem ItemForYieldTableName;
		private LayoutControlItem ItemForHaulingCostsTableName;
		private BehaviorManager behaviorManager1;
		private LayoutControlItem ItemForProjectName;
		private LayoutControlItem ItemForGISProjectName;
		private LayoutControlItem ItemForProjectNotes;
		private LayoutControlItem ItemForProjectNumber;
		private LayoutControlItem ItemForSaleName;
		private LayoutControlItem ItemForProjectDate;
		private LayoutControlItem ItemForProjectLead;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private ComboBoxEdit HistoryPlanningTableNameComboBoxEdit;
		private LayoutControlItem ItemForHistoryPlanningTableName;
		private SimpleLabelItem simpleLabelItem1;
		private SimpleLabelItem simpleLabelItem3;
		private ComboBoxEdit cbeCrownPosition;
		private LayoutControlItem ItemForCrownPositionTbl;
		private ComboBoxEdit cbeVigor;
		private ComboBoxEdit cbeDamage;
		private ComboBoxEdit cbeUserDefined;
		private LayoutControlItem ItemForVigorTbl;
		private LayoutControlItem ItemForDamageTbl;
		private LayoutControlItem ItemForUserDefinedTbl;
		private ComboBoxEdit cbeComponent;
		private ComboBoxEdit cbeNonStocked;
		private ComboBoxEdit cbeNonTimbered;
		private ComboBoxEdit cbeTreeStatus;
		private ComboBoxEdit cbeWoodType;
		private LayoutControlItem ItemForComponentTbl;
		private LayoutControlItem ItemForNonStockedTbl;
		private LayoutControlItem ItemForNonTimberedTbl;
		private LayoutControlItem ItemForTreeStatusTbl;
		private LayoutControlItem ItemForWoodTypeTbl;
		private ComboBoxEdit cbeStandSource;
		private LayoutControlItem ItemForStandSourceTable;
		private SimpleLabelItem simpleLabelItem2;
		private ComboBoxEdit LthsAndDiasTableNameComboBoxEdit;
		private LayoutControlItem ItemForLthsAndDiasTableName;
		private SimpleLabelItem simpleLabelItem4;
		private SimpleLabelItem simpleLabelItem5;

		#endregion

		/// <summary>
		/// Exposes the id given to the constructor, or 0 when the parameterless constructor was
		/// used.
		/// </summary>
		public override int? _Id { get { return _projectid; } }
		public override DataProjectMain dbProject { get { return _dbproject; } }

		public ProjectAddEditForm()
		{
			InitializeComponent();
		}

		public ProjectAddEditForm(int ProjectId, AddEditFormType AddOrEdit, IList<string> projects, Flags flags)
		{
			InitializeComponent();

			// The handler is passed to the helper in Load and disposed in Dispose.
			_dbh = new DbAccess.DbHandler(WhichDb.SuperAce22);

			_projectid = ProjectId;
			_ProjectFlags = flags;
			_ftype = AddOrEdit;
			_projects = projects;
		}

		private void ProjectAddForm_Load(object sender, EventArgs e)
		{
			_helpers.Init(_ProjectFlags, _projectid, _dbh);
			tabGroupMain.SelectedTabPage = layoutControlGroup3;

			// The project and its folder both come from _dbforms; if either is null, Load returns
			// early, leaving the controls unbound and the combo boxes empty.
			_dbproject = _editor.GetProject(_dbforms, _projectid);
			_folder = _editor.GetFolderForProject(_dbforms, _projectid);

			if (_folder == null || _dbproject == null)
				return;

			_originalName = _dbproject?.ProjectName;
			loadProject(_folder.Name);
			// The title comes from the enum name, so Edit gives "Edit Project" and Add gives "Add
			// Project".
			this.Text = _ftype.ToString() + " Project";
			this.ProjectNameTextBoxEdit.Focus();
		}

		private bool loadProject(string initialfolder)
		{
			// A new project counts as changed from the start, before the user types anything.
			if (_ftype == AddEditFormType.Add)
				_ProjectFlags.Changed = true;

			// Binding must come before the combo boxes are filled so their edit values read from
			// the bound project.
			projectsBindingSource.DataSource = _dbproject;

			// The helper's AmLoading stays true for the whole time defaults and combo boxes are
			// filled and is cleared afterwards; any new load calls belong between these two
			// assignments.
			_helpers.AmLoading = true;
			_helpers.loadDefaultData();
			loadShadowComboBoxes();
			loadSuppleComboBoxes();
			_helpers.AmLoading = false;

			return true;
		}

		private void ProjectAddEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only an edit with Changed set overrides the result, to OK; otherwise the result set
			// by the button handlers, or the default, is kept. Closing an edited project from the
			// title bar after the name passed validation therefore reports OK without saving.
			DialogResult =_ProjectFlags.Changed && _ftype == AddEditFormType.Edit ? DialogResult.OK : DialogResult;
		}

		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Cancel still reports OK for a changed edit so the caller can refresh; the Close call
			// then runs FormClosing, which keeps this value.
			DialogResult = _ProjectFlags.Changed && _ftype == AddEditFormType.Edit ? DialogResult.OK : DialogResult.Cancel;
			this.Close();
		}

		private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Commits pending control values into _dbproject before the name check and the save
			// read them.
			this.projectsBindingSource.EndEdit();
			// A failed check leaves the form open with the error icon on the name field and
			// nothing saved.
			if (!this.CheckProperties())
				return;

			_dbforms.Save();
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void Editor_MouseUp(object sender, MouseEventArgs e)
		{
			// Selects the whole text on mouse up; senders that are not TextEdit are ignored.
			TextEdit TE = sender as TextEdit;
			TE?.SelectAll();
		}

		/// <summary>
		/// Checks the project name before saving. The name is trimmed and upper-cased first, so "
		/// north ridge " is checked as "NORTH RIDGE". Duplicates are found with a case-insensitive
		/// comparison against _projects.
		/// </summary>
		private bool CheckProperties()
		{
			// Upper-casing happens before any comparison, but only a generated replacement name is
			// written back; an accepted unique name stays as typed.
			var name = ProjectNameTextBoxEdit.Text?.ToUpper()?.Trim();
			if (string.IsNullOrEmpty(name))
			{
				dxErrorProvider1.SetError(ProjectNameTextBoxEdit, "Project Name is required");
				return false;
			}

			// Example: original "North Ridge", typed " north ridge " becomes "NORTH RIDGE", which
			// matches case-insensitively and is accepted with no lookup in _projects.
			if (string.Equals(name, _originalName?.Trim(), StringComparison.OrdinalIgnoreCase))
				return true;

			// Null entries in _projects compare as null and never match a non-empty name.
			if (!_projects.Any(p => string.Equals(p?.Trim(), name, StringComparison.OrdinalIgnoreCase)))
				return true;

			// On a clash the user is offered a generated unique name. Declining leaves an error on
			// the field and blocks the save. Accepting writes the new name into the text box and
			// the bound project, since the binding source has already been ended at this point.
			string uname = Helper.genUniqueName(_projects, name);
			if (!UiFormsMain.InvokeBasicOkCancel("Project Name Exists", "Project: " + name + " exists\nChange to: " + uname +"?"))
			{
				dxErrorProvider1.SetError(ProjectNameTextBoxEdit, "Unique name is required");
				return false;
			}

			ProjectNameTextBoxEdit.Text = uname;
			_dbproject.ProjectName = uname;
			return true;
		}

		/// <summary>
		/// Shows the message and detail in an error box. Resetting DialogResult to None keeps a
		/// modal form open after the failure.
		/// </summary>
		private void HandleExceptionOnSaveChanges(string exceptionMessage, string exceptiondetails)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(exceptionMessage + "\n\r" + exceptiondetails, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}

		/// <summary>
		/// Repeats the tab selection and focus from Load once the form is visible, where the focus
		/// call can take effect.
		/// </summary>
		private void ProjectAddForm_Shown(object sender, EventArgs e)
		{
			tabGroupMain.SelectedTabPage = layoutControlGroup3;
			this.ProjectNameTextBoxEdit.Focus();
		}

		private void ProjectNameTextBoxEdit_Validating(object sender, CancelEventArgs e)
		{
			TextEdit te = sender as TextEdit;
			// Anything other than letters, digits, hyphen or whitespace fails; "Unit_5" is
			// rejected for the underscore, while "North Ridge 2" passes.
			Regex rx = new Regex("[^a-zA-Z0-9-\\s]");
			if (rx.IsMatch(te.Text))
			{
				// Cancelling validation keeps focus in the name field until the text is corrected.
				e.Cancel = true;
				dxErrorProvider1.SetError(te, "Invalid character was entered");
			}
			else
			{
				// Empty text also blocks leaving the field, but no error text is shown for it. Any
				// text that passes marks the project changed, even if it equals the original name.
				e.Cancel = string.IsNullOrEmpty(te.Text);
				dxErrorProvider1.SetError(te, string.Empty);
				_ProjectFlags.Changed = true;
			}
		}

		#region control handlers

		/// <summary>
		/// Seventeen table-name combo boxes, each paired with the ShadowedObject kind whose table
		/// names it lists.
		/// </summary>
		private void loadShadowComboBoxes()
		{
			loadTablenameComboBox(SpeciesTableNameComboBoxEdit, ShadowedObject.TreeSpecies);
			loadTablenameComboBox(SortsTableNameComboBoxEdit, ShadowedObject.LogSort);
			loadTablenameComboBox(GradesTableNameComboBoxEdit, ShadowedObject.LogGrade);
			loadTablenameComboBox(LogPriceTableNameComboBoxEdit, ShadowedObject.LogPricing);
			loadTablenameComboBox(PilingPricingTableNameComboBoxEdit, ShadowedObject.PilingPricing);
			loadTablenameComboBox(PolePricingTableNameComboBoxEdit, ShadowedObject.PolePricing);
			loadTablenameComboBox(LthsAndDiasTableNameComboBoxEdit, ShadowedObject.LogLength);
			loadTablenameComboBox(CoreCostsTableNameComboBoxEdit, ShadowedObject.CoreCost);
			loadTablenameComboBox(HaulingCostsTableNameComboBoxEdit, ShadowedObject.HaulingCost);
			loadTablenameComboBox(YardingSystemTableNameComboBoxEdit, ShadowedObject.YardingSystem);
			loadTablenameComboBox(cbeStandSource, ShadowedObject.StandSource);
			loadTablenameComboBox(ASuboTableNameComboBoxEdit, ShadowedObject.ASubO);
			loadTablenameComboBox(cbeBarkFactor, ShadowedObject.BarkFactor);
			loadTablenameComboBox(cbeFormFactor, ShadowedObject.FormFactor);
			loadTablenameComboBox(BdFtRuleTableNameComboBoxEdit, ShadowedObject.BdFtRule);
			loadTablenameComboBox(CuFtRuleTableNameComboBoxEdit, ShadowedObject.CuFtRule);
			loadTablenameComboBox(DomPriorityTableNameComboBoxEdit, ShadowedObject.DomPriority);
		}

		/// <summary>
		/// These combo boxes have no ShadowedObject kind and are keyed only by a SuppleTitles
		/// value.
		/// </summary>
		private void loadSuppleComboBoxes()
		{
			loadTablenameComboBox(cbeCrownPosition, null, SuppleTitles.CROWNPOSITION);
			loadTablenameComboBox(cbeVigor, null, SuppleTitles.VIGOR);
			loadTablenameComboBox(cbeDamage, null, SuppleTitles.DAMAGE);
			loadTablenameComboBox(cbeUserDefined, null, SuppleTitles.USERDEFINED);
			loadTablenameComboBox(cbeComponent, null, SuppleTitles.COMPONENT);
			loadTablenameComboBox(cbeNonStocked, null, SuppleTitles.NONSTOCKED);
			loadTablenameComboBox(cbeNonTimbered, null, SuppleTitles.NONTIMBERED);
			loadTablenameComboBox(cbeTreeStatus, null, SuppleTitles.STATUS);
			loadTablenameComboBox(cbeWoodType, null, SuppleTitles.WOODTYPE);
		}

		/// <summary>
		/// Adds the form's add/edit mode so the helper can fill the box for that mode.
		/// </summary>
		private void loadTablenameComboBox(ComboBoxEdit cbe, ShadowedObject? esso = null, SuppleTitles? supple = null)
		{
			_helpers.loadTablenameComboBox(cbe, _ftype, esso, supple);
		}

		#endregion

		private void layoutControlGroup5_Shown(object sender, EventArgs e)
		{
			_tablenamesPageShown = true;
		}

		private void tabbedControlGroup1_SelectedPageChanged(object sender, DevExpress.XtraLayout.LayoutTabPageChangedEventArgs e)
		{
			// Only after the table-names group has been shown does a tab change tell the helper
			// the form is active; earlier tab changes do nothing.
			if (this._tablenamesPageShown)
				_helpers.NotYetActive = false;
		}

		/// <summary>
		/// Disposes the designer components and the handler created in the constructor before the
		/// base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			if (disposing && _dbh != null)
				_dbh.Dispose();

			base.Dispose(disposing);
		}

	}


}
