/*
 * Copies or merges plots from one cruised ("TC") source stand into a stand of a chosen destination
 * project, and can then remove them from the source. The constructor receives the project, the
 * source stand id and a Flags object. Load reads the source data and fills the project combo and
 * plot list. Picking a project reloads the destination stand combo, which fills the
 * Twn/Rge/Sec/Tract/Stand boxes. OK then finds or creates the destination stand from those boxes,
 * warns about overlapping plot numbers, merges, optionally deletes from the source, and records
 * which recompute is needed in the Flags.
 */
using BllCompute;
using BllCrud;
using BllEdit;
using BllRead;
using BllShadow;
using Common;
using DbAccess;
using Db_Two2;
using DevExCommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ObneBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using UiForms;

namespace IxteTro
{
  public partial class PlotMaintainForm : EmptyFormsBase
  {
    protected int _projectid;
    /// <summary>
    /// Id of the source stand whose plots are listed; also passed to stand creation and to the
    /// post-merge delete.
    /// </summary>
    private int _standid;
    private List<IdName> _projects;
    /// <summary>
    /// _stands and _standids are rebuilt together by loadStands for the selected destination
    /// project and extended together by btnNewStand_Click, so an id picked in cbDestStand can be
    /// looked up in _stands.
    /// </summary>
    private List<DataStandMain> _stands;
    private List<IdName> _standids;
    private List<IdName> _plotids;

    protected ComputeProject _cpproject;

    protected DataProjectMain _dbProject;
    public override DataProjectMain dbProject => _dbProject;

    protected DataStandMain _dbStand;
    public override DataStandMain dbStand => _dbStand;

    /// <summary>
    /// Updated by flagRecomputeNeeded after a merge so the caller can learn which recompute is
    /// required.
    /// </summary>
    protected Flags _ProjectFlags;

    private Editor _edtr = new Editor();
    private Crudder _crudder = new Crudder();
    private ValidateStand _validator = new ValidateStand();

    public override int? _Id => _projectid;

    /// <summary>
    /// True while the form fills or changes controls in code; tbValidating returns at once so those
    /// edits are not validated.
    /// </summary>
    bool _amLoading;

    public PlotMaintainForm() { }

    public PlotMaintainForm(DataProjectMain project, int standId, Flags NeedRecompute)
    {
      InitializeComponent();

      _dbProject = project;
      _projectid = project.Id;
      _standid = standId;
      _ProjectFlags = NeedRecompute;

      // Each box's Tag holds the field name that tbValidating passes to ValidateStand.Validate, so
      // a box and its validation rule are paired only through these strings.
      _dbh = new DbHandler(WhichDb.SuperAce22);

      tbTownship.Tag = "Township";
      tbRange.Tag = "Range";
      tbSection.Tag = "Section";
      tbTract.Tag = "TractName";
      tbStand.Tag = "StandName";
      tbTownship.Validating += tbValidating;
      tbRange.Validating += tbValidating;
      tbSection.Validating += tbValidating;
      tbTract.Validating += tbValidating;
      tbStand.Validating += tbValidating;

      FormClosing += formClosing;
    }

    private void PlotMaintainForm_Load(object sender, EventArgs e)
    {
      // When loading fails, nothing is filled and the controls stay empty.
      if (!loadData()) { return; }

      _amLoading = true;
      initTextBoxes();
      loadComboBoxes();
      loadBindings();
      _amLoading = false;
    }

    private bool loadData()
    {
      if (_dbProject == null) { return false; }

      var fd = _dbforms.DataShadows.ReadOne(x => x.DataProjectMainId == _projectid);
      // Null-conditional: a missing shadow record and a record without a folder id both end up
      // here.
      if (fd?.CompanyFolderId is null) { throw new ApplicationException($"Unexpected internal error. Missing FolderId."); }

      var generalShadowId = _dbforms.Shadows.GetId(fd.CompanyFolderId, "GENERAL");
      _dbStand = _dbforms.Stands.ReadOne(_standid);

      // Only stands with source code "TC" can be a merge source; other stands report an error and
      // stop the load.
      if (_dbStand.ZZv2d2_StandSourceCode != "TC") { return HandleError("Error. Can only merge plots from Cruised stands", null); }
      _projects = _dbforms.DataProjects.ReadAll().Select(x =>
        new IdName
        {
          Id = x.Id,
          Name = x.ProjectName
        }).ToList();
      // May be null if the stand has no plot list; loadBindings then shows an empty list.
      _plotids = _dbforms.Plots.ReadFromParent(_standid)?.Select(x =>
        new IdName
        {
          Id = x.Id,
          Name = x.PlotNumber
        }).OrderBy(x => x.Name).ToList();

      return true;
    }

    private void initTextBoxes()
    {
      lcOrigProject.Text = $"{dbProject.ProjectName}";
      lcSrcStand.Text = formatStandName(dbStand);
    }
    private string formatStandName(DataStandMain s)
    {
      return $"Twn: {s?.Township}; Rge: {s?.Range}; Sec: {s?.Section}; Tract: {s?.TractName}; Stand: {s?.StandName}";
    }
    private string formatStandNameShort(DataStandMain s)
    {
      // Alignment pads the fields to fixed widths so the combo entries line up, e.g. Township "2N"
      // becomes " 2N". The same text is used as the name that loadStands selects.
      return $"{s?.Township,3};"
        + $" {s?.Range,3};"
        + $" {s?.Section,2};"
        + $" {s?.TractName,12};"
        + $" {s?.StandName}";
    }

    private void loadComboBoxes()
    {
      Helper.loadList(cbDestProject, _projects, dbProject.ProjectName);
    }

    private void loadBindings()
    {
      Helper.loadList(lbPlots, (_plotids ?? new List<IdName>()).ToArray());
    }

    private void tbValidating(object sender, CancelEventArgs e)
    {
      if (_amLoading) { return; }

      // fld is the field name stored in Tag by the constructor.
      if (sender is not DevExpress.XtraEditors.TextEdit rtb) { return; }
      var fld = rtb.Tag as string;

      // The old error is cleared first so an input that is now valid loses its marker.
      dxErrorProvider1.SetError(rtb, "");
      var errors = new Errors();
      // The validator returns the normalized value and whether it differs. That value is written
      // back to the box, so the text can change on leaving it.
      var (changed, value) = _validator.Validate(fld, rtb.Text, errors);
      if (errors.Count > 0)
      {
        handleStandMasterValidationErrors(errors?.GetFirstMessage(), rtb, e);
        return;
      }
      if (changed) { AnyChanges = true; }
      rtb.Text = value?.ToString();
    }

    private void handleStandMasterValidationErrors(string error, DevExpress.XtraEditors.TextEdit rtb, CancelEventArgs e)
    {
      if (error != null)
      {
        // Setting Cancel keeps the focus in the invalid box until it is corrected.
        e.Cancel = true;
        dxErrorProvider1.SetError(rtb, error);
        return;
      }
      e.Cancel = false;
      dxErrorProvider1.SetError(rtb, string.Empty);
    }

    private void btnNewProject_Click(object sender, EventArgs e)
    {
      var projectname = UiFormsMain.InvokeBasicInput("Copy To New Project", "Enter Project Name")?.ToUpper();
      if (projectname is null) { return; }
      if (_projects.Any(x => x.Name == projectname))
      {
        MessageBox.Show("Name exists. Please enter unique project name.", "Error. Duplicate name.", MessageBoxButtons.OK);
        return;
      }

      var newProj = new Crudder().CreateNewProject(_dbforms, dbProject.CompanyMainId, dbProject.Id, projectname);
      var (id, projName) = (newProj.Id, newProj.ProjectName);

      Helper.addItem(cbDestProject, new IdName(id, projName), true);
    }

    private void cbDestProject_SelectedIndexChanged(object sender, EventArgs e)
    {
      var projId = Helper.getIdFromList(cbDestProject);
      if (projId is null) { return; }
      loadStands((int)projId);
    }

    private void loadStands(int projId)
    {
      _stands = _dbforms.Stands.GetFromParent(projId).ToList();
      _standids = _stands?.Select(x => new IdName(x.Id, formatStandNameShort(x))).ToList();
      // If reloading leaves the same index selected (e.g. 0 before and 0 after),
      // SelectedIndexChanged may not fire, so the text boxes are refreshed here. With no stands
      // they are cleared.
      var indxCurrent = cbDestStand.SelectedIndex;
      Helper.loadList(cbDestStand, _standids, (_stands?.Count > 0 ? formatStandNameShort(_stands?[0]) : null));
      if ((indxCurrent == cbDestStand.SelectedIndex) || !(_stands?.Count > 0)) { tickleTextBoxes(); }
    }

    private void btnNewStand_Click(object sender, EventArgs e)
    {
      var projId = Helper.getIdFromList(cbDestProject);
      if (projId is null) { return; }
      var stand = findOrCreateDstStand(tbTownship.Text, tbRange.Text, tbSection.Text, tbTract.Text, tbStand.Text, (int)projId);
      // findOrCreateDstStand may return a stand already in the list when its match key exists;
      // only a new stand is added to the lists and combo.
      if (!_standids.Any(x => x.Id == stand.Id))
      {
        // Adding and selecting the item changes the text boxes, so validation is suppressed
        // meanwhile.
        _amLoading = true;
        _stands.Add(stand);
        var standItem = new IdName(stand.Id, formatStandNameShort(stand));
        _standids.Add(standItem);
        Helper.addItem(cbDestStand, standItem, true);
        _amLoading = false;
      }
    }

    private void cbDestStand_SelectedIndexChanged(object sender, EventArgs e)
    {
      tickleTextBoxes();
    }

    private void tickleTextBoxes()
    {
      var standid = Helper.getIdFromList(cbDestStand);
      // With no selection, or an id not in _stands, every box is set to null, which clears it.
      var s = standid is null ? null : _stands.FirstOrDefault(x => x.Id == standid);
      tbTownship.Text = s?.Township;
      tbRange.Text = s?.Range;
      tbSection.Text = s?.Section;
      tbTract.Text = s?.TractName;
      tbStand.Text = s?.StandName;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Validate() raises the Validating events, so any box rejected by tbValidating stops the OK
      // here.
      if (!Validate()) { return; }
      string message = process();
      if (message != null) { HandleError(message, null); return; }
      DialogResult = DialogResult.OK;
    }

    private void flagRecomputeNeeded(int? dstStandId = null)
    {
      _ProjectFlags.Changed = true;
      // No stand id asks for a whole-project recompute; a stand id asks for a recompute of that
      // stand only.
      if (dstStandId is null) { _ProjectFlags.RecomputeProject = true; return; }
      _ProjectFlags.StandId = dstStandId.Value;
      _ProjectFlags.RecomputeStand = true;

    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private string process()
    {
      var dstProjectId = Helper.getIdFromList(cbDestProject);
      if (dstProjectId is null) { return $"Destination project not valid"; }

      var (dstStand, message) = getDestStand((int)dstProjectId);
      if (dstStand is null) { return message; }

      var srcStandId = dstStand.Id;
      // When the helper returns null, every plot of the source stand is merged.
      var ids = Helper.getSelectedIds(lbPlots) ?? _plotids;
      var plotIds = ids?.Select(x => x.Id).ToArray();
      var plotNums = ids?.Select(x => x.Name).ToArray();

      if (!checkOkToProceed(srcStandId, plotNums)) { return null; }

      SplashScreenHandler.Show("Merging ...");
      var err = mergePlots(dstStand, plotIds);
      // Deletion runs only if the merge returned no error and the box is checked. It then marks
      // the whole project for recompute, because the source stand changed too.
      if (err is null && ckbDeleteAfter.CheckState == CheckState.Checked)
      {
        deleteAfter(_standid, plotIds);
        flagRecomputeNeeded();
      }
      else
      {
        // Without deletion, a stand recompute is flagged only when the destination is in the
        // source project.
        if (WasModified && _projectid == dstProjectId) { flagRecomputeNeeded(srcStandId); }
      }
      SplashScreenHandler.Hide();
      return err;
    }

    private void deleteAfter(int dstStandId, int[] ids)
    {
      // With no plot ids the whole stand given is deleted; otherwise each plot is read and deleted
      // one by one.
      if (ids is null || ids.Length == 0) { _crudder.DeleteStand(_dbforms, dstStandId); return; }
      foreach (var plotid in ids)
      {
        var plot = _dbforms.Plots.GetOne(plotid);
        _crudder.DeletePlot(_dbforms, plot, true);
      }
    }

    private (DataStandMain dstStand, string message) getDestStand(int dstProjectId)
    {
      // Township, Range and Section may be empty; Tract and Stand names are required because they
      // are part of the match key.
      if (string.IsNullOrEmpty(tbTract.Text) || string.IsNullOrEmpty(tbStand.Text))
      {
        return (null, "Both Tractname and Standname are required");
      }

      var dstStand = findOrCreateDstStand(tbTownship.Text, tbRange.Text, tbSection.Text, tbTract.Text, tbStand.Text, dstProjectId);
      if (dstStand is null) { return (null, $"Could not create destination stand"); }
      if (dstStand.ZZv2d2_StandSourceCode != "TC") { return (null, $"Destination is not a cruised stand. Can only merge into Cruised stands."); }
      return (dstStand, null);
    }

    private bool checkOkToProceed(int dstStandId, string[] plotNums)
    {
      if (plotNums?.Count() > 0)
      {
        // Example: merging plots "1" and "2" into a stand that already has "2" finds an overlap
        // and asks the user; declining cancels the merge. With no plot numbers there is nothing to
        // compare.
        var existingPlots = _dbforms.Plots.QueryPlots((int)dstStandId).Select(x => x.PlotNumber).ToList();
        if (!existingPlots.Any(x => plotNums.Contains(x))) { return true; }
        return UiFormsMain.InvokeBasicOkCancel("Plots Exist", "Some plots already exist.\nSource trees will get merged into existing plots\nOK to continue?");
      }
      return true;
    }

    private string mergePlots(DataStandMain dstStand, int[] ids)
    {
      var dstProjectId = dstStand.DataProjectMainId;
      ShadowSetForData srcShadow = null, dstShadow = null;
      // A copy to another project needs both projects' shadow sets. Within one project both
      // shadows stay null.
      if (dstProjectId != _projectid)
      {
        var dstFP = _dbforms.DataProjects.ReadOne(dstProjectId)?.ShadowSetForDataId;
        var srcFP = _dbProject.ShadowSetForDataId;
        if (srcFP is null || dstFP is null) { return "Internal project error. Could not complete copy."; }
        srcShadow = _dbforms.DataShadows.ReadOne((int)_dbProject.ShadowSetForDataId);
        dstShadow = _dbforms.DataShadows.ReadOne((int)dstFP);
      }
      _crudder.MergePlots(_dbforms, dbStand, dstStand, ids, _projectid, dstProjectId, srcShadow, dstShadow);
      AnyChanges = true;
      WasModified = true;
      return null;
    }

    private DataStandMain findOrCreateDstStand(string twn, string rge, string sec, string tract, string sname, int dstProjectId)
    {
      // The match key joins the location fields with the stand name before the tract name. An
      // existing stand with the same key in the destination project is reused rather than
      // duplicated.
      var matchkey = Helper.BuildMatchKey(twn, rge, sec, sname, tract);
      var dstStand = _dbforms.Stands.ReadOne(x => x.DataProjectMainId == dstProjectId && x.MatchKey == matchkey);
      if (dstStand != null) { return dstStand; }
      // The source stand id is passed when the new stand is created.
      dstStand = _crudder.CreateNewStand(_dbforms, dstProjectId, _standid, twn, rge, sec, tract, sname, false);
      return dstStand;
    }
  }
}
