/*
 * Edits a piling table for one shadow table as a grid whose unbound columns carry integer tags:
 * tag >> 1 picks a grade, and tag % 2 picks the 3 ft (even) or top (odd) field. The price radio
 * switches the grid between minimum-diameter values kept on SpecPilingDim rows and prices kept on
 * SpecPilingPrice rows per dim and unit. addTopPanelControls must run before LoadSelectors and
 * SetHandlers, which use the stored controls. shadowgetFiltered loads the cached specs, dims,
 * species, units and prices, then resets the selectors with _amLoading raised so their handlers do
 * nothing. Cell reads and writes go through getDiamOrPrice and editDiamOrPrice, which look up
 * cached rows and save through _dbforms.
 */
using Common;
using BllCompute;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ObneBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Customization;
using UiForms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using BllCrud;
using BllEdit;
using BllRead;
using DTOs;
using Db_Two2;

namespace IxteTro
{
  public class PilingsFormsBase : FormsBase<FormsPilingPriceRecord,ClassesPilingPricing>
  {
    /// <summary>
    /// Holds a unit name: the enum member name from initUnits, or the text of the units box after a
    /// user change. LoadSelectors calls ToUpper on it, so initUnits must run first or that call
    /// throws.
    /// </summary>
    protected string UnitsName {
      get;
      private set;
    }

    #region Selectors
    private const int nSPECIES = 4;
    /// <summary>
    /// Pairs each "# n" label in the species-set box with its combo id; resetSpeciesSets rebuilds
    /// it and swapSpeciesSet changes an Id in place.
    /// </summary>
    private List<IdName> _speciesCombos = new List<IdName>();
    private List<IdName> _allspecies = null;
    private List<IdName> _speciesSubset = null;
    /// <summary>
    /// The species whose name is empty, meaning no species; it fills boxes that have no species.
    /// </summary>
    private IdName _null_species = null;
    private List<IdName> _units = null;

    private List<FormsPilingPriceRecord> _pilingdatarows = null;
    private List<ClassesPilingPricing> _pilingspecs = null;
    private List<SpecPilingDim> _pilingdims = null;
    private List<SpecPilingPrice> _pilingprices = null;
    private List<MapSpeciesCombo> _pilingspecies = null;
    private ClassesPilingGrade[] _pilinggrades = null;
    private List<StaticsUnitType> _pilingunits = null;

    /// <summary>
    /// Used only to bound the grade index taken from a column tag; it is an empty array when there
    /// is no grade table, so every lookup then stops early.
    /// </summary>
    private int[] _pilingGradeIds = null;

    /// <summary>
    /// The length and grade tables come from the stand's shadow set when it has them, else from the
    /// project's.
    /// </summary>
    private Shadow _pilingLengthTableInUse = null;
    private Shadow _pilingGradeTableInUse = null;
    /// <summary>
    /// Combo id whose species fill the boxes and whose spec row the grid reads and writes.
    /// </summary>
    private int? _speciesComboInUse = null;
    /// <summary>
    /// Last accepted text of each species box, in the same order as _cbSpecies; the change handler
    /// uses it to know which species to take out of the combo.
    /// </summary>
    private string[] _species = null;

    private ComboBoxEdit _cbSpeciesSet = null;
    private ComboBoxEdit[] _cbSpecies = null;
    private ComboBoxEdit _cbUnits = null;
    private LabelControl _lblUnits = null;
    private RadioButton _rbPrice = null;
    /// <summary>
    /// Id of the chosen unit; while null, cells show blank and edits are ignored.
    /// </summary>
    private int? _unitId = null;

    /// <summary>
    /// Stores the selector controls. The four species boxes set the size of _species, so both
    /// arrays hold four entries.
    /// </summary>
    protected void addTopPanelControls(
      ComboBoxEdit cbeSpeciesSet, ComboBoxEdit cbeSpecies_1, ComboBoxEdit cbeSpecies_2, ComboBoxEdit cbeSpecies_3, ComboBoxEdit cbeSpecies_4,
      RadioButton rbPrice, ComboBoxEdit cbeUnits, LabelControl lblUnits)
    {
      this._cbSpeciesSet = cbeSpeciesSet;
      this._cbSpecies = new[] { cbeSpecies_1, cbeSpecies_2, cbeSpecies_3, cbeSpecies_4 };
      this._species = new string[_cbSpecies.Length];
      this._rbPrice = rbPrice;
      this._cbUnits = cbeUnits;
      this._lblUnits = lblUnits;
    }

    #endregion

    #region Accessors

    /// <summary>
    /// Reads as "Pilings Price Table" or "Pilings DIB Table", following the price radio.
    /// </summary>
    public override string FORM_TYPE
    {
      get
      {
        return "Pilings " + (_rbPrice.Checked ? "Price" : "DIB") + " Table";
      }
    }
    #endregion

    #region Constructors

    public PilingsFormsBase() : base()
    {
    }

    public PilingsFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
      : base(project, stand, ProjectFlags)
    {
    }

    protected void initUnits(UnitType units)
    {
      this.UnitsName = Enum.GetName(typeof(UnitType), units);
    }
    #endregion

    #region General Form Implements
    /// <summary>
    /// Fills the species boxes with the tree-species subset of the stand or project shadow set, or
    /// with all species when that subset is missing or empty. It also picks the grade and length
    /// tables, orders the grades, loads all unit types and sets the column captions.
    /// </summary>
    protected void LoadSelectors(int? ShadowId)
    {
      _allspecies = _reader.GetStaticSpeciesIdns(_dbforms);
      // The project's id is used when the stand, its shadow set or its id is null.
      int? treespeciessetid = _dbstand?.ShadowSetForData?.ClassesTreeSpeciesShadowId ?? _dbproject.ShadowSetForData.ClassesTreeSpeciesShadowId;
      if (treespeciessetid != null)
        _speciesSubset = _reader.GetCurrentStaticSpeciesIdns(_dbforms, treespeciessetid.Value);
      // The species with an empty name stands for "no species". It is placed first in a
      // non-empty subset so each box can be cleared.
      _null_species = _allspecies.FirstOrDefault(x => x.Name == "");
      if (_null_species != null && _speciesSubset?.Count > 0)
        _speciesSubset.Insert(0, _null_species);

      var speciesList = _speciesSubset?.Count > 0 ? _speciesSubset : _allspecies;
      for (int i = 0; i < _cbSpecies.Length; ++i) {
        loadDropDownBox(_cbSpecies[i], speciesList, null);
      }

      this._pilingLengthTableInUse = _dbstand?.ShadowSetForData?.ShadowPilingLength ?? _dbproject.ShadowSetForData.ShadowPilingLength;
      this._pilingGradeTableInUse = _dbstand?.ShadowSetForData?.ShadowPilingGrade ?? _dbproject.ShadowSetForData.ShadowPilingGrade;
      // Sort order fixes which grade a column pair means: tags 0 and 1 are the first grade, 2 and
      // 3 the second.
      _pilinggrades = _pilingGradeTableInUse?.ClassesPilingGrades?.OrderBy(x => x.SortOrder).ToArray();
      _pilingGradeIds = _pilinggrades?.Select(x => x.Id).ToArray() ?? new int[0];

      // All unit types; shadowgetFiltered replaces this with only the units used by the loaded
      // shadow.
      this._units = _dbforms.UnitTypes.SelectiveRead(x => new IdName()
      {
        Id = x.Id,
        Name = x.Name,
      }).ToList();

      // The initial unit is chosen by the upper-cased enum name, e.g. a stored name of "Metric"
      // would select "METRIC".
      loadDropDownBox(_cbUnits, this._units, UnitsName.ToUpper());

      setCaptions();
    }

    /// <summary>
    /// Each species box is tagged with its index so species_SelectedValueChanged knows which
    /// _species slot it is editing.
    /// </summary>
    protected void SetHandlers()
    {
      _cbSpeciesSet.SelectedValueChanged += speciesSet_SelectedValueChanged;
      for (int i = 0; i < _cbSpecies.Length; ++i) {
        _cbSpecies[i].SelectedValueChanged += species_SelectedValueChanged;
        _cbSpecies[i].Tag = i;
      }
      _cbUnits.SelectedValueChanged += units_SelectedValueChanged;
      _rbPrice.CheckedChanged += rbPrices_CheckedChanged;
    }

    /// <summary>
    /// Labels each distinct combo id, in order of first appearance, as "# 1" to "# m". The current
    /// selected index is kept if it is still in range, else the first set is used. Example: 3
    /// combos with index 5 selected gives y = 0, the first combo id and the label "# 1".
    /// </summary>
    private void resetSpeciesSets()
    {
      if (_pilingspecies?.Count is not > 0)
        return;
      var speciesComboIds = _pilingspecies.Select(x => x.SpecSpeciesComboId).Distinct().ToList();
      var m = speciesComboIds.Count;
      var x = _cbSpeciesSet.SelectedIndex;
      var y = x >= 0 && x < m ? x : 0;
      _speciesComboInUse = speciesComboIds[y];

      var names = new List<string>();
      _speciesCombos.Clear();
      for (int i = 0; i < m; ++i) {
        var name = $"# {i + 1}";
        names.Add(name);
        _speciesCombos.Add(new IdName(speciesComboIds[i], name));
      }

      var choice = names[y];
      loadDropDownBox(_cbSpeciesSet, names, choice);
    }

    /// <summary>
    /// Shows the species of the combo in use, sorted by abbreviation, one per box in order. Boxes
    /// past the last species get the empty no-species name; with more than four species only the
    /// first four are shown.
    /// </summary>
    private void resetSpeciesChoices()
    {
      if (_pilingspecies?.Count is not > 0)
        return;
      var species = _pilingspecies
        .Where(x => x.SpecSpeciesComboId == _speciesComboInUse)
        .OrderBy(x => x.StaticsSpecy?.SpcsAbrv)
        .ToList();
      for (int i = 0; i < _cbSpecies.Length; ++i) {
        var name = species.Count > i ? species[i].StaticsSpecy.SpcsAbrv : _null_species?.Name;
        _cbSpecies[i].Text = name;
        _species[i] = name;
      }
    }

    /// <summary>
    /// Changes made while loading are ignored; the flag is raised here so the box updates made by
    /// resetSpeciesChoices do not start species edits.
    /// </summary>
    protected void speciesSet_SelectedValueChanged(object sender, EventArgs e)
    {
      if (_amLoading)
        return;
      if (!(sender is ComboBoxEdit cb))
        return;

      bool amLoading_save = _amLoading;
      _amLoading = true;
      _speciesComboInUse = getIdFromName(_speciesCombos, cb.Text);
      resetSpeciesChoices();
      _gv.LayoutChanged();
      _amLoading = amLoading_save;
    }

    /// <summary>
    /// Takes the species that the box held before out of the combo, then adds the newly chosen one.
    /// Either editor call may return another combo id, which swapSpeciesSet then puts into use. A
    /// null return stops the change before _species[cnum] is updated.
    /// </summary>
    protected void species_SelectedValueChanged(object sender, EventArgs e)
    {
      if (_amLoading)
        return;
      if (!(sender is ComboBoxEdit cb))
        return;
      if (!(cb.Tag is int cnum))
        return;

      bool amLoading_save = _amLoading;
      _amLoading = true;
      // The old species is found by its name in _species, since the box already shows the new
      // text.
      int? old_speciesId = _allspecies.FirstOrDefault(x => x.Name == _species[cnum])?.Id;
      if (old_speciesId != null && old_speciesId != _null_species.Id) {
        int? noo_speciesComboId = _edtr.RemoveSpeciesFromCombo(_dbforms,
          _speciesComboInUse.Value, old_speciesId.Value, _species[cnum]);
        if (noo_speciesComboId == null)
        {
          _amLoading = amLoading_save;
          return;
        }
        if (noo_speciesComboId != _speciesComboInUse)
          swapSpeciesSet(noo_speciesComboId.Value);
      }
      int? new_speciesId = getIdFromName(_allspecies, cb.Text);
      if (new_speciesId != null && new_speciesId != _null_species.Id) {
        int? noo_speciesComboId = _edtr.AddSpeciesToCombo(_dbforms,
          _speciesComboInUse.Value, new_speciesId.Value, cb.Text);
        if (noo_speciesComboId == null)
        {
          _amLoading = amLoading_save;
          return;
        }
        if (noo_speciesComboId != _speciesComboInUse)
          swapSpeciesSet(noo_speciesComboId.Value);
      }
      _species[cnum] = cb.Text;

      // Reloads the species mapping for the table named in _cb, using the current grade and length
      // tables.
      int? ShadowId = getIdFromName(_shadowtables, _cb.Text);
      if (ShadowId != null) {
        var gid = _pilingGradeTableInUse.Id;
        var lid = _pilingLengthTableInUse.Id;
        _pilingspecies = _dbforms.PilingPriceSpecs.GetPilingSpecies(ShadowId.Value, lid, gid);
      }
      _amLoading = amLoading_save;
    }

    /// <summary>
    /// The spec must be found by the old combo id before _speciesComboInUse changes. Then the spec,
    /// the label entry and the field all point to the new id, and the change is saved.
    /// </summary>
    private void swapSpeciesSet(int nooId)
    {
      var spec = _pilingspecs.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse);
      getItemFromName(_speciesCombos, _cbSpeciesSet.Text).Id = nooId;
      _speciesComboInUse = nooId;
      spec.SpecSpeciesComboId = nooId;
      if (_dbforms.TrySave() != null)
      {
        HandleError("Error. Could not change species.");
        return;
      }
    }

    /// <summary>
    /// Picking the unit already in use does nothing; otherwise the grid is redrawn so the unbound
    /// cells are read again for the new unit.
    /// </summary>
    protected void units_SelectedValueChanged(object sender, EventArgs e)
    {
      if (_amLoading)
        return;
      if (!(sender is ComboBoxEdit cb))
        return;

      int? unit = getIdFromName(_units, cb.Text);
      if (unit == _unitId)
        return;
      this.UnitsName = cb.Text;
      this._unitId = unit;
      _gv.LayoutChanged();
    }

    /// <summary>
    /// Keeps the unit shown before when the loaded shadow has it, else takes its first unit. With
    /// no units the box is cleared and _unitId set to null, so every cell reads blank.
    /// </summary>
    private void resetUnits()
    {
      var old = _cbUnits.Text;
      if (_pilingunits == null || _pilingunits.Count == 0)
      {
        _cbUnits.SelectedIndex = -1;
        _unitId = null;
        return;
      }
      var choice = _pilingunits.FirstOrDefault(x => x.Name == old) ?? _pilingunits[0];
      var idname = _units.First(x => x.Name == choice.Name);
      _cbUnits.SelectedItem = idname;
      _unitId = idname.Id;
    }

    /// <summary>
    /// Only columns tagged with an int are touched. In price mode only even columns take focus,
    /// since odd columns hold no price.
    /// </summary>
    private void setCaptions()
    {
      if (_pilinggrades == null)
        return;
      foreach (var item in _gv.Columns)
      {
        if (!(item is GridColumn gcol))
          continue;
        if (gcol?.Tag is var tag && (tag is int cnum))
        {
          gcol.Caption = getCaption(cnum);
          gcol.OptionsColumn.AllowFocus = !_rbPrice.Checked || cnum % 2 == 0;
        }
      }
    }

    /// <summary>
    /// Odd columns get a blank caption in price mode; in DIB mode even columns are the 3 ft minimum
    /// and odd columns the top minimum.
    /// </summary>
    private string getCaption(int cnum)
    {
      bool price = _rbPrice.Checked;
      switch (cnum)
      {
        case 0://H3grade, H3minD
          return price ? "$ per" : "Min Dob    (@ 3ft)";
        case 1://H3grade, topD:
          return price ? " " : "Min Dob    (@ top)";
        case 2://topgrade, H3D
          return price ? "$ per" : "Min Dob    (@ 3ft)";
        case 3://topgrade, topD
          return price ? " " : "Min Dob    (@ top)";
      }
      return null;
    }

    /// <summary>
    /// Switching mode rewrites captions and redraws, so every cell is read again from dims or
    /// prices.
    /// </summary>
    private void rbPrices_CheckedChanged(object sender, EventArgs e)
    {
      setCaptions();
      _gv.LayoutChanged();
    }

    private void reloadPrices(int ShadowId)
    {
    }

    /// <summary>
    /// Prices are shown with two decimals and diameters with one; a null value formats as an empty
    /// string.
    /// </summary>
    protected void gv_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
      if (e.IsGetData)
      {
        var value = getDiamOrPrice(e.Row, e.Column);
        e.Value = this._rbPrice.Checked ? $"{value:0.00}" : $"{value:0.0}";
      }
      else if (e.IsSetData)
      {
        object o = e.Value;
        // An empty value becomes null, and editDiamOrPrice treats null as deleting the stored
        // item; a value that does not parse changes nothing.
        var newval = Valids.parseNullableFloat(o, null, null, null);
        if (newval.Item1)
          editDiamOrPrice(e.Row, newval.Item2, e.Column);
      }
    }

    /// <summary>
    /// AnyChanges is set before any check, so it is set even when the edit is dropped. A null value
    /// deletes the existing dim or price, a value updates it, and when none exists a dim is found
    /// or created for the length and grade, then in price mode a price row is added. Example: tag 3
    /// gives grade index 1 and the top field. speciesComboId is the Id of the spec matching the
    /// combo in use, or 0 when there is none.
    /// </summary>
    private void editDiamOrPrice(object row, double? value, object colum = null)
    {
      this.AnyChanges = true;
      if ((colum as GridColumn)?.Tag is not int cnum) return;
      if (row is not FormsPilingPriceRecord rec) return;
      if (rec.LengthId == null) return;
      var speciesComboId = _pilingspecs?.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse)?.Id ?? 0;
      int gradeIndex = cnum >> 1;
      if (gradeIndex >= _pilingGradeIds.Length) return;
      var gid = _pilinggrades[gradeIndex]?.Id;
      if (gid == null) return;
      if (_unitId == null) return;
      var obj = getDiamOrPriceObject(rec.LengthId.Value, gid.Value, _unitId.Value);
      if (!value.HasValue && obj == null)
        return;
      if (!value.HasValue)
        deleteItem(obj);
      else if (obj != null)
        updateItem(obj, cnum, value.Value);
      else
      {
        var pdim = findPilingDim(rec.LengthId.Value, gid.Value);
        if (pdim == null)
          pdim = addDim(speciesComboId, rec.LengthId.Value, gid.Value, cnum, _rbPrice.Checked ? 0 : value);
        if (pdim == null)
          return;
        if (!_rbPrice.Checked)
          return;
        addPrice(pdim.Id, _unitId.Value, value);
      }
    }

    /// <summary>
    /// Returns null when the tag, row, length, spec, grade or unit is missing. Dims are matched by
    /// length and grade only. Example in DIB mode: tag 2 gives grade index 1 and MinH3Dob. In price
    /// mode odd tags give null, and even tags give the price of the dim for the chosen unit.
    /// </summary>
    private double? getDiamOrPrice(object row, object colum)
    {
      if ((colum as GridColumn)?.Tag is not int cnum) return null;
      if (row is not FormsPilingPriceRecord rec) return null;
      if (rec.LengthId == null) return null;
      var gs = _pilingspecs?.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse)?.Id;
      if (gs == null) return null;
      int gradeIndex = cnum >> 1;
      if (gradeIndex >= _pilingGradeIds.Length) return null;
      var gid = _pilinggrades[gradeIndex]?.Id;
      if (gid == null) return null;
      if (_unitId == null) return null;
      var pdim = findPilingDim(rec.LengthId.Value, gid.Value);

      if (!_rbPrice.Checked)
      {
        if ((cnum % 2) != 0)
          return pdim?.MinTopDob;
        else
          return pdim?.MinH3Dob;
      }
      else
      {
        if ((cnum % 2) != 0)
          return null;
        else
          return _pilingprices
            .FirstOrDefault(x=>x.SpecPilingDimId==pdim?.Id && x.StaticsUnitTypeId == _unitId)
            ?.Price;
      }
    }

    /// <summary>
    /// Gives the dim in DIB mode, or in price mode the price row for the dim and unit, which is
    /// null when either is missing.
    /// </summary>
    private object getDiamOrPriceObject(int LengthId, int GradeId, int UnitId)
    {
      var pdim = findPilingDim(LengthId, GradeId);
      if (!_rbPrice.Checked) return pdim;
      return _pilingprices.FirstOrDefault(x => x.SpecPilingDimId == pdim?.Id && x.StaticsUnitTypeId == UnitId);
    }

    /// <summary>
    /// Returns the first cached dim for the grade and length, or null.
    /// </summary>
    private SpecPilingDim findPilingDim(int LengthId, int GradeId)
    {
      return _pilingdims.FirstOrDefault(x => x.ClassesPilingGradeId == GradeId && x.ClassesPilingLengthId == LengthId);
    }

    /// <summary>
    /// Saves a new dim with the value in the field picked by the tag. On a save error the first
    /// message is shown and null is returned, and the dim is not put in the cache.
    /// </summary>
    private SpecPilingDim addDim(int CppId, int LengthId, int GradeId, int cnum, double? value)
    {
      if (cnum>>1 >= _pilingGradeIds.Length)
        return null;
      var dim = new SpecPilingDim()
      {
        ClassesPilingPricingId = CppId,
        ClassesPilingGradeId = GradeId,
        ClassesPilingLengthId = LengthId,
      };
      _dbforms.PilingDims.Add(dim);
      if ((cnum % 2) == 0)
        dim.MinH3Dob = value;
      else
        dim.MinTopDob = value;
      _dbforms.PilingDims.Add(dim);
      var errors = _dbforms.TrySave();
      if (errors != null)
      {
        HandleError(errors[0]);
        return null;
      }
      _pilingdims.Add(dim);
      return dim;
    }

    /// <summary>
    /// Saves a new price for a dim and unit; on a save error the first message is shown and null is
    /// returned without caching.
    /// </summary>
    private object addPrice(int DimId, int UnitId, double? price)
    {
      SpecPilingPrice newobj = new SpecPilingPrice()
      {
        SpecPilingDimId = DimId,
        StaticsUnitTypeId = UnitId,
        Price = price,
      };
      _dbforms.PilingPrices.Add(newobj);
      var errors = _dbforms.TrySave();
      if (errors != null)
      {
        this.HandleError(errors[0]);
        return null;
      }
      _pilingprices.Add(newobj);
      newobj.Price = price;
      return newobj;
    }

    private object addItem(int CppId, int DimId, int LengthId, int GradeId, int UnitId, int cnum, double value)
    {
      if (_rbPrice.Checked)
        return addPrice(DimId, UnitId, value);
      else
        return addDim(CppId, LengthId, GradeId, cnum, value);
    }

    /// <summary>
    /// The item must be the type that matches the current mode, as given by getDiamOrPriceObject in
    /// the same edit. A save error shows only the first message.
    /// </summary>
    private void updateItem(object item, int cnum, double value)
    {
      if (!_rbPrice.Checked)
      {
        var pdim = item as SpecPilingDim;
        if ((cnum % 2) == 0)
          pdim.MinH3Dob = value;
        else
          pdim.MinTopDob = value;
      }
      else
      {
        var pp = item as SpecPilingPrice;
        pp.Price = value;
      }
      if (_dbforms.TrySave() is List<string> errors)
        HandleError(errors[0]);
    }

    /// <summary>
    /// Removes the item from both the context and the cache before saving, using the type that
    /// matches the current mode.
    /// </summary>
    private void deleteItem(object item)
    {
      if (!_rbPrice.Checked)
      {
        var x = item as SpecPilingDim;
        _dbforms.PilingDims.Remove(x);
        _pilingdims.Remove(x);
      }
      else
      {
        var x = item as SpecPilingPrice;
        _dbforms.PilingPrices.Remove(x);
        _pilingprices.Remove(x);
      }
      if (_dbforms.TrySave() is List<string> errors)
        HandleError(errors[0]);
    }

    /// <summary>
    /// Cancels the edit and shows the first message on editors that support error text.
    /// </summary>
    private void flagError(CancelEventArgs e, Errors errors)
    {
      if (e is BaseEditValidatingEventArgs be)
        be.ErrorText = errors.GetFirstMessage();
      e.Cancel = true;
    }

    /// <summary>
    /// Shows the editor's error text in a box, then sets the exception mode to Ignore so the editor
    /// does not handle the value further.
    /// </summary>
    private void trapErrorMessaging(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      if (!string.IsNullOrEmpty(e.ErrorText))
      {
        XtraMessageBox.Show(this, e.ErrorText, "Invalid Action", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      e.ExceptionMode = ExceptionMode.Ignore;
    }
    #endregion

    #region Specified FormsBase implements
    /// <summary>
    /// Records come from the length table in use. The cached lookups are reloaded only when both
    /// grade and length tables are set.
    /// </summary>
    public override System.Collections.Generic.IList<FormsPilingPriceRecord> shadowgetFiltered(int ShadowId)
    {
      _pilingdatarows = _dbforms.DataProjects.ShadowGetPilingPriceFormRecords(_pilingLengthTableInUse?.Id, ShadowId)?.ToList();
      // An empty or missing record list returns null, and the selectors are left as they were.
      if (!(_pilingdatarows?.Count > 0))
        return null;
      if (_pilingGradeTableInUse != null && _pilingLengthTableInUse != null)
      {
        var gid = _pilingGradeTableInUse.Id;
        var lid = _pilingLengthTableInUse.Id;
        _pilingspecs = _dbforms.PilingPriceSpecs.ShadowGet(ShadowId, lid, gid);
        _pilingdims = _dbforms.PilingDims.ShadowGet(ShadowId, lid, gid);
        _pilingspecies = _dbforms.PilingPriceSpecs.GetPilingSpecies(ShadowId, lid, gid);
        _pilingunits = _dbforms.PilingPrices.GetPilingsUnits(ShadowId, lid, gid);
        // Narrows _units to the units the shadow uses, which resetUnits then matches against by
        // name.
        _units = _pilingunits.Select(x => new IdName() { Id = x.Id, Name = x.Name }).ToList();
        _pilingprices = _dbforms.PilingPrices.ShadowGet(ShadowId, lid, gid);
      }

      // Raised while the selectors are reset so their change handlers do not edit data.
      var save = _amLoading;
      _amLoading = true;
      this.resetSpeciesSets();
      this.resetSpeciesChoices();
      this.resetUnits();
      _amLoading = save;
      return _pilingdatarows;
    }

    /// <summary>
    /// Runs the same record query but leaves the cached lookups and selectors as they are.
    /// </summary>
    public override System.Collections.Generic.IList<FormsPilingPriceRecord> shadowgetUnfiltered(int ShadowId)
    {
      return _dbforms.DataProjects.ShadowGetPilingPriceFormRecords(_pilingLengthTableInUse?.Id, ShadowId).ToList();
    }

    #region Change Controls: Required by one8GridFormsBase, like not!
    /// <summary>
    /// Rows are not added or removed here; duplicateitem reports success without copying anything.
    /// </summary>
    public override void additem(FormsPilingPriceRecord item, int ShadowId)
    {
    }
    public override void removeitem(FormsPilingPriceRecord item)
    {
    }
    public override bool? duplicateitem(FormsPilingPriceRecord old,
      FormsPilingPriceRecord noo, int ShadowId)
    {
      return true;
    }
    #endregion
    /// <summary>
    /// Copies the piling pricing of the table named in _cb into ShadowId; it returns true even when
    /// no table matched that name.
    /// </summary>
    protected override bool duplicateTable(int ShadowId)
    {
      int? oldid = getIdFromName(_shadowtables, _cb.Text);
      if (oldid != null)
        _crudder.CopyPilingPricing(_dbforms, ShadowId, oldid.Value);
      return true;
    }
    #endregion
  }
}
