/*
 * Dialog that replaces the states and counties a project uses. On load it takes the state and
 * county lists from the ComputeProject, fills the new-state combo, builds one county combo per
 * state and binds the grid to the records read for the project. While editing, changing a row's
 * state clears its new county, and the county cell gets the combo for the row's effective state.
 * OK sends rows that have a new value to the crudder, saves, and on success sets the project
 * flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using BllCrud;
using BllEdit;
using Common;
using DbAccess;
using DevExCommon;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using ObneBex;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Db_Two2;

namespace IxteTro
{
	public class ChangeStateCountyForm: EmptyFormsBase
	{
		protected int _projectid;
		protected ComputeProject _cpproject;
		protected DataProjectMain _dbProject;
		protected IValidator _validator;

		private BindingSource _binding;
		private List<IdName> _states;
		private List<DTOs.County> _counties;

		private IContainer components;
		private GridControl gcStaco;
		private BindingSource ChangeStateCountyBindingSource;
		private GridView gvStaco;
		private RepositoryItemComboBox repositoryStates;
		private DevExpress.XtraBars.Bar bar1;
		private GridColumn colStateId;
		private GridColumn colStateOld;
		private GridColumn colStateNew;
		private Panel pnlStaco;
		private Panel pnlGrids;
		private GridColumn colCountyId;
		private GridColumn colCountyOld;
		private GridColumn colCountyNew;
		private RepositoryItemComboBox repositoryCounties;
		private Button btnOK;
		private Button btnCancel;

		public override DataProjectMain dbProject { get { return _dbProject; } }
		public override int? _Id { get { return _projectid; } }

		Editor _edtr = new Editor();
		Crudder _crudder = new Crudder();
		/// <summary>
		/// Caches one county combo per state id so rows with the same state share one editor;
		/// loadInplaceEditors fills it and getCountyEditor adds any missing id.
		/// </summary>
		private Dictionary<int, RepositoryItemComboBox> _countyEditors = new Dictionary<int, RepositoryItemComboBox>();
		protected Common.Flags _ProjectFlags;

		public ChangeStateCountyForm(): base()
		{
		}

		public ChangeStateCountyForm(DataProjectMain project, Common.Flags f, ComputeProject cpProject)
		{
			InitializeComponent();

			_dbProject = project;
			_projectid = project.Id;
			_ProjectFlags = f;
			_cpproject = cpProject;
			_dbh = new DbHandler(WhichDb.SuperAce22);
			// This binding source replaces the designer one on the grid, and since it belongs to
			// components, Dispose releases it.
			_binding = new BindingSource(components);
			gcStaco.DataSource = _binding;

			gvStaco.ValidatingEditor += GvStaco_ValidatingEditor;
			this.FormClosing += formClosing;
			// Important: This is the only way to get the user to change the county editor. Trying to set the editor for the cell results in an endless loop
			gvStaco.CustomRowCellEdit += GvStaco_CustomRowCellEdit;
		}

		/// <summary>
		/// Only commits to the new-state column matter: when the committed value differs from the
		/// row's current new state, the new county is cleared, because it was chosen from the
		/// earlier state's list.
		/// </summary>
		private void GvStaco_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (gvStaco.FocusedColumn.FieldName != "state.noo")
				return;

			var rec = gvStaco.GetFocusedRow() as FormsChangeStateCountyRecord;
			if (rec == null) return;

			if (rec.state.noo != e.Value?.ToString())
				rec.county.noo = null;
		}

		/// <summary>
		/// This allows me to get the current selected State for a county being worked on.
		/// </summary>
		private void GvStaco_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.Column.FieldName != "county.noo")
				return;

			// The new state wins over the old one; for example, old "A" with an empty new state
			// gives "A", so unchanged rows still list their current state's counties.
			var stateOld = gvStaco.GetRowCellValue(e.RowHandle, colStateOld)?.ToString();
			var stateNew = gvStaco.GetRowCellValue(e.RowHandle, colStateNew)?.ToString();
			var state = !string.IsNullOrEmpty(stateNew) ? stateNew : stateOld;

			if (string.IsNullOrEmpty(state)) return;

			// A state name missing from _states gives id 0, and the combo built for it lists only
			// counties whose StateId is 0, if any.
			var stateId = _states.FirstOrDefault(x => x.Name == state)?.Id ?? 0;
			var editor = getCountyEditor(stateId);

			if (editor == null)
				return;

			e.RepositoryItem = editor;
		}

		private void ChangeSsgForm_Load(object sender, EventArgs e)
		{
			// Bindings and editors need _states and _counties, so both steps are skipped when
			// there is no project.
			if (!loadData()) return;
			loadBindings();
			loadInplaceEditors();
		}

		private bool loadData()
		{
			if (_dbProject == null) return false;

			_states = _cpproject.States;
			_counties = _cpproject.Counties;

			return true;
		}

		public void loadInplaceEditors()
		{
			repositoryStates.Items.AddRange(_states.Select(x => x.Name).ToList());

			// Each state Id must be unique in _states, because Dictionary.Add throws on a repeated
			// key.
			foreach (var kvp in _states)
				_countyEditors.Add(kvp.Id, buildCountyEditor(kvp.Id));
		}

		private RepositoryItemComboBox getCountyEditor(int state)
		{
			// get previous, or make new
			if (_countyEditors.ContainsKey(state))
				return _countyEditors[state];

			var editor = buildCountyEditor(state);
			_countyEditors.Add(state, editor);
			return editor;
		}
		
		private RepositoryItemComboBox buildCountyEditor(int state)
		{
			var counties = new RepositoryItemComboBox();
			counties.AutoHeight = false;
			counties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			// The state id keeps each cached editor's name distinct, for example repoCounties--12.
			counties.Name = $"repoCounties--{state}";
			var items = _counties.Where(x => x.StateId == state).Select(x => x.Name).ToList();
			counties.Items.AddRange(items);
			return counties;
		}

		private void loadBindings()
		{
			var forms = _dbforms.DataProjects.ReadUsedStatesAndCounties(_projectid, _states, _counties);
			_binding.Clear();
			_binding.DataSource = forms;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A non-null result is an error message; DialogResult stays unset, so the dialog stays
			// open after the error is shown.
			var err = process();
			if (err != null)
			{
				HandleError(err, null);
				return;
			}

			if (WasModified)
			{
				_ProjectFlags.Changed = true;
				_ProjectFlags.RecomputeProject = true;
			}

			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private string process()
		{
			SplashScreenHandler.Show("Changing states and counties ...");
			// The cast yields null if the bound source is not a List of records, and filter then
			// gives null, which process treats as nothing to change.
			var changes = filter(_binding.DataSource as List<FormsChangeStateCountyRecord>);
			var err = process(changes);
			// WasModified is also set when nothing needed changing, because process(changes)
			// returns null for a null or empty list.
			if (err == null)
				WasModified = true;
			SplashScreenHandler.Hide();
			return err;
		}

		private List<FormsChangeStateCountyRecord> filter(List<FormsChangeStateCountyRecord> data)
		{
			// Keeps rows where a new state or a new county was entered. For example, an empty new
			// state with new county "X" is kept, and a row with both empty is dropped.
			return data?.Where(x => !string.IsNullOrEmpty(x.state.noo) || !string.IsNullOrEmpty(x.county.noo))
					.ToList();
		}

		private string process(List<FormsChangeStateCountyRecord> data)
		{
			// A null list fails this test too, because a null Count compares as false.
			if (!(data?.Count > 0))
				return null;

			// A separate growth-database handler is opened for this call and disposed when the
			// block ends, whether the change succeeds or fails.
			using (var ge = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
			{
				try
				{
					_crudder.ChangeStatesAndCounties(_dbforms, ge, _projectid, data);
					// Save runs only if every change was applied without throwing; otherwise the
					// exception becomes the returned message and nothing is saved here.
					_dbforms.Save();
					return null;
				}
				catch (Exception e)
				{
					return ErrorHandler.BuildErrorMessage(e, "Unexpected error. Could not change state/county");
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid columns use the dotted paths state.old, state.noo, county.old and county.noo,
		/// and the event handlers compare against those names, so renaming a FieldName here breaks
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.gcStaco = new GridControl();
			this.ChangeStateCountyBindingSource = new BindingSource(this.components);
			this.gvStaco = new GridView();
			this.colStateId = new GridColumn();
			this.colStateOld = new GridColumn();
			this.colStateNew = new GridColumn();
			this.repositoryStates = new RepositoryItemComboBox();
			this.colCountyId = new GridColumn();
			this.colCountyOld = new GridColumn();
			this.colCountyNew = new GridColumn();
			this.repositoryCounties = new RepositoryItemComboBox();
			this.pnlStaco = new Panel();
			this.pnlGrids = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((ISupportInitialize)(this.gcStaco)).BeginInit();
			((ISupportInitialize)(this.ChangeStateCountyBindingSource)).BeginInit();
			((ISupportInitialize)(this.gvStaco)).BeginInit();
			((ISupportInitialize)(this.repositoryStates)).BeginInit();
			((ISupportInitialize)(this.repositoryCounties)).BeginInit();
			this.pnlStaco.SuspendLayout();
			this.pnlGrids.SuspendLayout();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.BarName = "AddDelete";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 1;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "AddDelete";
			// 
			// gcStaco
			// 
			this.gcStaco.DataSource = this.ChangeStateCountyBindingSource;
			this.gcStaco.Dock = DockStyle.Fill;
			this.gcStaco.Location = new System.Drawing.Point(0, 0);
			this.gcStaco.MainView = this.gvStaco;
			this.gcStaco.Name = "gcStaco";
			this.gcStaco.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryStates, this.repositoryCounties });
			this.gcStaco.Size = new System.Drawing.Size(480, 431);
			this.gcStaco.TabIndex = 10;
			this.gcStaco.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvStaco });
			// 
			// ChangeStateCountyBindingSource
			// 
			this.ChangeStateCountyBindingSource.DataSource = typeof(FormsChangeStateCountyRecord);
			// 
			// gvStaco
			// 
			this.gvStaco.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gvStaco.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gvStaco.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.gvStaco.ColumnPanelRowHeight = 25;
			this.gvStaco.Columns.AddRange(new GridColumn[] { this.colStateId, this.colStateOld, this.colStateNew, this.colCountyId, this.colCountyOld, this.colCountyNew });
			this.gvStaco.GridControl = this.gcStaco;
			this.gvStaco.Name = "gvStaco";
			this.gvStaco.OptionsCustomization.AllowFilter = false;
			this.gvStaco.OptionsCustomization.AllowGroup = false;
			this.gvStaco.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvStaco.OptionsCustomization.AllowSort = false;
			this.gvStaco.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvStaco.OptionsSelection.MultiSelect = true;
			this.gvStaco.OptionsView.ColumnAutoWidth = false;
			this.gvStaco.OptionsView.ShowGroupPanel = false;
			// 
			// colStateId
			// 
			this.colStateId.AppearanceHeader.Options.UseTextOptions = true;
			this.colStateId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colStateId.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.colStateId.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.colStateId.FieldName = "state.Id";
			this.colStateId.Name = "colStateId";
			// 
			// colStateOld
			// 
			this.colStateOld.Caption = "Old State";
			this.colStateOld.FieldName = "state.old";
			this.colStateOld.Name = "colStateOld";
			this.colStateOld.OptionsColumn.AllowEdit = false;
			this.colStateOld.OptionsColumn.AllowFocus = false;
			this.colStateOld.OptionsColumn.ReadOnly = true;
			this.colStateOld.Visible = true;
			this.colStateOld.VisibleIndex = 0;
			this.colStateOld.Width = 80;
			// 
			// colStateNew
			// 
			this.colStateNew.Caption = "New State";
			this.colStateNew.ColumnEdit = this.repositoryStates;
			this.colStateNew.FieldName = "state.noo";
			this.colStateNew.Name = "colStateNew";
			this.colStateNew.Visible = true;
			this.colStateNew.VisibleIndex = 1;
			this.colStateNew.Width = 80;
			// 
			// repositoryStates
			// 
			this.repositoryStates.AutoHeight = false;
			this.repositoryStates.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.repositoryStates.Name = "repositoryStates";
			// 
			// colCountyId
			// 
			this.colCountyId.AppearanceHeader.Options.UseTextOptions = true;
			this.colCountyId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colCountyId.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.colCountyId.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.colCountyId.FieldName = "county.Id";
			this.colCountyId.Name = "colCountyId";
			// 
			// colCountyOld
			// 
			this.colCountyOld.Caption = "Old County";
			this.colCountyOld.FieldName = "county.old";
			this.colCountyOld.Name = "colCountyOld";
			this.colCountyOld.OptionsColumn.AllowEdit = false;
			this.colCountyOld.OptionsColumn.AllowFocus = false;
			this.colCountyOld.OptionsColumn.ReadOnly = true;
			this.colCountyOld.Visible = true;
			this.colCountyOld.VisibleIndex = 2;
			this.colCountyOld.Width = 150;
			// 
			// colCountyNew
			// 
			this.colCountyNew.Caption = "New County";
			this.colCountyNew.ColumnEdit = this.repositoryCounties;
			this.colCountyNew.FieldName = "county.noo";
			this.colCountyNew.Name = "colCountyNew";
			this.colCountyNew.Visible = true;
			this.colCountyNew.VisibleIndex = 3;
			this.colCountyNew.Width = 150;
			// 
			// repositoryCounties
			// 
			this.repositoryCounties.AutoHeight = false;
			this.repositoryCounties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.repositoryCounties.Name = "repositoryCounties";
			// 
			// pnlStaco
			// 
			this.pnlStaco.Controls.Add(this.gcStaco);
			this.pnlStaco.Dock = DockStyle.Fill;
			this.pnlStaco.Location = new System.Drawing.Point(0, 0);
			this.pnlStaco.Name = "pnlStaco";
			this.pnlStaco.Size = new System.Drawing.Size(480, 431);
			this.pnlStaco.TabIndex = 11;
			// 
			// pnlGrids
			// 
			this.pnlGrids.Controls.Add(this.pnlStaco);
			this.pnlGrids.Dock = DockStyle.Top;
			this.pnlGrids.Location = new System.Drawing.Point(0, 0);
			this.pnlGrids.Name = "pnlGrids";
			this.pnlGrids.Size = new System.Drawing.Size(480, 431);
			this.pnlGrids.TabIndex = 12;
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = FlatStyle.Popup;
			this.btnOK.Location = new System.Drawing.Point(111, 455);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(271, 455);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// ChangeStateCountyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 492);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlGrids);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeStateCountyForm";
			this.Text = "Change States/Counties";
			this.Load += new EventHandler(this.ChangeSsgForm_Load);
			((ISupportInitialize)(this.gcStaco)).EndInit();
			((ISupportInitialize)(this.ChangeStateCountyBindingSource)).EndInit();
			((ISupportInitialize)(this.gvStaco)).EndInit();
			((ISupportInitialize)(this.repositoryStates)).EndInit();
			((ISupportInitialize)(this.repositoryCounties)).EndInit();
			this.pnlStaco.ResumeLayout(false);
			this.pnlGrids.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
