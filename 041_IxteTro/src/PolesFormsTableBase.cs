/*
 * Edits one shadow set's pole price and pole diameter (DOB) tables in a grid with one unbound
 * column per pole grade and one row per pole length. Four species boxes, a species-set box, a
 * units box and a price/DOB radio button choose which slice is shown. The controls must be
 * registered through addTopPanelControls, addTop*Controls and initUnits before LoadSelectors and
 * SetHandlers, which read them. shadowgetFiltered caches the specs, tops, diameters, species maps
 * and unit prices, then resets every selector under _amLoading. Grid and text-box edits change
 * those caches and the context, then save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using Common;
using DTOs;
using BllCompute;

using Db_Two2;
using ObneBex;
using BllEdit;
using System.Windows.Forms;

namespace IxteTro
{
    /// <summary>
    /// FormsPolePriceTableRecord is the grid row type and ClassesPolePricing is the per-species-set
    /// pricing record that top, diameter and unit-price rows hang from.
    /// </summary>
    public class PolesFormsTableBase : FormsBase<FormsPolePriceTableRecord, ClassesPolePricing>
    {
        /// <summary>
        /// Reads _rbPrice, so it gives a value only after addTopPanelControls. For example it gives
        /// "Poles Price Table" while the price button is checked and "Poles DOB Table" otherwise.
        /// </summary>
        public override string FORM_TYPE { get { return "Poles " + ((_rbPrice.Checked) ? "Price" : "DOB") + " Table"; } }

        public PolesFormsTableBase()
        {
        }

        public PolesFormsTableBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {
        }

        List<IdName> _allspecies;
        /// <summary>
        /// Species allowed by the stand's or project's tree-species shadow. When it has entries it
        /// is offered instead of _allspecies.
        /// </summary>
        List<IdName> _speciesSubset;
        /// <summary>
        /// Maps each species-set box name ("# 1", "# 2", ...) to a species combo id. Rebuilt by
        /// resetSpeciesSets and repointed by swapSpeciesSet.
        /// </summary>
        List<IdName> _speciesCombos = new List<IdName>();
        /// <summary>
        /// Entry with an empty name, used as the blank choice. Choosing it neither removes nor adds
        /// a species.
        /// </summary>
        IdName _null_species;
        List<IdName> _units;
        string _UnitsName;
        protected string UnitsName { get { return _UnitsName; } }

        List<FormsPolePriceTableRecord> _poledatarows;

        List<ClassesPolePricing> _polespecs;
        List<SpecPoleTop> _poletops;
        List<SpecPoleDia> _poledias;
        List<SpecPoleUnitPrice> _poleunits;
        List<SpecPolePrice> _poleprices;
        List<MapSpeciesCombo> _polespecies;

        /// <summary>
        /// Grades sorted by SortOrder. A grid column or top box Tag is an index into this array and
        /// into _poleGradeIds.
        /// </summary>
        private ClassesPoleGrade[] _polegrades;
        /// <summary>
        /// Tag indexes at or past this length mean no grade (the pole length column). If no grade
        /// table exists the array is empty, so no grade lookup matches.
        /// </summary>
        private int[] _poleGradeIds;
        Shadow _poleLengthTableInUse;
        Shadow _poleGradeTableInUse;
        /// <summary>
        /// Species combo chosen by the species-set box. Every diameter, price and top lookup
        /// filters on it.
        /// </summary>
        int? _speciesComboInUse;

        /// <summary>
        /// Abbreviation each species box showed last, so a change can remove the previous species
        /// before adding the new one.
        /// </summary>
        string[] _species;
        ComboBoxEdit _cbSpeciesSet;
        ComboBoxEdit[] _cbSpecies;
        ComboBoxEdit _cbUnits;
        RadioButton _rbPrice;
        /// <summary>
        /// Unit type id matched against SpecPoleUnitPrice.StaticsUnitTypeId. When it is null
        /// reloadPrices yields no prices.
        /// </summary>
        int? _unitId;

        private const int nSPECIES = 4;

        /// <summary>
        /// Dib and Dob boxes are paired by index with each other and with _poleGradeIds.
        /// SetHandlers indexes the Dob list with the Dib count.
        /// </summary>
        List<TextBox> _tbTopDibs = new List<TextBox>();
        List<TextBox> _tbTopDobs = new List<TextBox>();
        List<Label> _lblTops = new List<Label>();

        /// <summary>
        /// Stores the four species boxes in order, so box i is slot i in _species and in its
        /// handler Tag.
        /// </summary>
        protected void addTopPanelControls(ComboBoxEdit cbeSpeciesSet, ComboBoxEdit cbeSpecies_1, ComboBoxEdit cbeSpecies_2, ComboBoxEdit cbeSpecies_3, ComboBoxEdit cbeSpecies_4, ComboBoxEdit cbeUnits, RadioButton rbPrice)
        {
            _cbSpeciesSet = cbeSpeciesSet;
            _cbSpecies = new ComboBoxEdit[PolesFormsTableBase.nSPECIES];
            _species = new string[PolesFormsTableBase.nSPECIES];
            _cbSpecies[0] = cbeSpecies_1;
            _cbSpecies[1] = cbeSpecies_2;
            _cbSpecies[2] = cbeSpecies_3;
            _cbSpecies[3] = cbeSpecies_4;
            _cbUnits = cbeUnits;
            _rbPrice = rbPrice;
        }
        protected void addTopDibControls(params TextBox[] tbs) { _tbTopDibs.AddRange(tbs); }
        protected void addTopDobControls(params TextBox[] tbs) { _tbTopDobs.AddRange(tbs); }
        protected void addTopLabelControls(params Label[] lbls) { _lblTops.AddRange(lbls); }
        /// <summary>
        /// Keeps the enum name. LoadSelectors upper-cases it to preselect the units box, so this
        /// must run first.
        /// </summary>
        protected void initUnits(UnitType units) { _UnitsName = Enum.GetName(typeof(UnitType), units); }


        protected void LoadSelectors(int? ShadowId)
        {
            _allspecies = _reader.GetStaticSpeciesIdns(_dbforms);
            // The stand's shadow set wins. When the stand or its shadow set is null the project's
            // is used.
            int? ctsshadowid = _dbstand?.ShadowSetForData?.ClassesTreeSpeciesShadowId ?? _dbproject.ShadowSetForData.ClassesTreeSpeciesShadowId;
            if (ctsshadowid != null) { _speciesSubset = _reader.GetCurrentStaticSpeciesIdns(_dbforms, ctsshadowid.Value); }
            // The species whose name is "" is the blank choice and is put first in a non-empty
            // subset, so a species box can be cleared.
            _null_species = _allspecies.FirstOrDefault(x => x.Name == "");
            if (_null_species != null && _speciesSubset?.Count > 0) { _speciesSubset.Insert(0, _null_species); }
            
            // A missing or empty subset falls back to the full species list.
            List<IdName> options = (_speciesSubset?.Count > 0) ? _speciesSubset : _allspecies;
            // All four boxes get the same list and no preselected item. resetSpeciesChoices later
            // writes their text.
            for (int i = 0; i < PolesFormsTableBase.nSPECIES; i++) { loadDropDownBox(_cbSpecies[i], options, null);}

            // The length and grade tables follow the same stand-over-project precedence.
            _poleLengthTableInUse = _dbstand?.ShadowSetForData?.ShadowPoleLength ?? _dbproject.ShadowSetForData.ShadowPoleLength;
            _poleGradeTableInUse = _dbstand?.ShadowSetForData?.ShadowPoleGrade ?? _dbproject.ShadowSetForData.ShadowPoleGrade;

            _units = _dbforms.UnitTypes.SelectiveRead(x => new IdName { Id = x.Id, Name = x.Name }).ToList();
            // The stored unit name is upper-cased to match the unit names as listed.
            loadDropDownBox(_cbUnits, _units, UnitsName.ToUpper());

            _polegrades = _poleGradeTableInUse?.ClassesPoleGrades?.OrderBy(x => x.SortOrder).ToArray();
            _poleGradeIds = _polegrades?.Select(x => x.Id).ToArray() ?? new int[0];

            // Runs after the grades are loaded, since captions are read from _polegrades by Tag
            // index.
            setCaptions();
        }
        /// <summary>
        /// Each call attaches every handler again, so it is meant to run once after LoadSelectors.
        /// </summary>
        protected void SetHandlers()
        {
            _cbSpeciesSet.SelectedValueChanged += new System.EventHandler(speciesSet_SelectedValueChanged);
            // The Tag gives species_SelectedValueChanged the slot index used with _species.
            for (int i = 0; i < PolesFormsTableBase.nSPECIES; i++) { _cbSpecies[i].SelectedValueChanged += new System.EventHandler(species_SelectedValueChanged); _cbSpecies[i].Tag = i ; }

            int n = _tbTopDibs.Count;
            for (int i = 0; i < n; i++)
            {
                _tbTopDibs[i].Tag = i;
                _tbTopDobs[i].Tag = i;

                _tbTopDibs[i].Validated += new System.EventHandler(topDib_Validated);
                _tbTopDobs[i].Validated += new System.EventHandler(topDob_Validated);
                _tbTopDibs[i].KeyDown += new KeyEventHandler(tbKeyDown);
                _tbTopDobs[i].KeyDown += new KeyEventHandler(tbKeyDown);
            }
            _cbUnits.SelectedValueChanged += new System.EventHandler(units_SelectedValueChanged);
            _rbPrice.CheckedChanged += new System.EventHandler(rbPrices_CheckedChanged);
        }

        /// <summary>
        /// Enter is swallowed and focus moves to the next tab stop, wrapping around. Leaving the
        /// box raises Validated, which saves the entry.
        /// </summary>
        private void tbKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
       /// <summary>
       /// For box i it takes the grade at index i, or null when there are more boxes than grades.
       /// It then finds the top row whose pricing belongs to the current combo. For example
       /// MinTopDib 8 shows "8.0", while a missing row or a value of 0 leaves the box blank.
       /// </summary>
       private void resetTopDiams()
        {
            int n = _tbTopDibs.Count;
            for (int i=0; i < n; i++)
            {
                int? gradeId = (i < _poleGradeIds.Length) ? (int?)_poleGradeIds[i] : null;
                SpecPoleTop row = _poletops.Join(_polespecs, x => x.ClassesPolePricingId, y => y.Id, (p, c) => new { p, c })
                                           .Where(c => c.p.ClassesPoleGradeId == gradeId && c.c.SpecSpeciesComboId == _speciesComboInUse).Select(c => c.p)
                                           .FirstOrDefault();

                _tbTopDibs[i].Text = (row?.MinTopDib > 0) ? $"{row.MinTopDib:0.0}" : null;
                _tbTopDobs[i].Text = (row?.MinTopDob > 0) ? $"{row.MinTopDob:0.0}" : null;
            }
        }
        /// <summary>
        /// Builds one "# n" entry per distinct combo id, in order of first appearance. It keeps the
        /// current selection index when it is still in range. For example, with three combos and
        /// selected index 5, index 0 is used: the box shows "# 1" and the combo in use becomes
        /// ids[0].
        /// </summary>
        private void resetSpeciesSets()
        {
            if (!(_polespecies?.Count > 0)) { return; }

            List<int> ids = _polespecies.Select(x => x.SpecSpeciesComboId).Distinct().ToList();
            int cnt = ids.Count;
            int i = _cbSpeciesSet.SelectedIndex;
            int ix = (i >= 0 && i < cnt) ? i : 0;
            _speciesComboInUse = ids[ix];
            List<string> names = new List<string>(); // "# 1", ... , "# cnt"
            // The names are rebuilt on each reload, so each one maps to a set of this table.
            _speciesCombos.Clear();
            for (i = 0; i < cnt; i++)
            {
                string name = $"# {i + 1}";
                names.Add(name);
                _speciesCombos.Add(new IdName(ids[i], name));
            }
            string cb_text = names[ix];
            loadDropDownBox(_cbSpeciesSet, names, cb_text);
        }
        /// <summary>
        /// Members of the current combo, sorted by abbreviation, fill the boxes in order. Boxes
        /// left over get the blank name, and a combo with more than four species shows only the
        /// first four.
        /// </summary>
        private void resetSpeciesChoices()
        {
            if (!(_polespecies?.Count > 0)) { return; }
            List<MapSpeciesCombo> list = _polespecies.Where(x => x.SpecSpeciesComboId == _speciesComboInUse)
                .OrderBy(x => x.StaticsSpecy?.SpcsAbrv).ToList();
            for (int i = 0; i < PolesFormsTableBase.nSPECIES; i++)
            {
                string choice = (list.Count > i) ? list[i].StaticsSpecy.SpcsAbrv : _null_species?.Name;
                _cbSpecies[i].Text = choice;
                _species[i] = choice;
            }
        }
        /// <summary>
        /// Keeps the unit the box already shows if a unit price row exists for it, otherwise takes
        /// the first row's unit. The chosen unit's name has to appear in _units, since First is
        /// used.
        /// </summary>
        private void resetUnits()
        {
            string old = _cbUnits.Text;
            if (_poleunits == null || _poleunits.Count == 0)
            {
                _cbUnits.SelectedIndex = -1;
                _unitId = null;
                return;
            }
            var choice = _poleunits.FirstOrDefault(x => x.StaticsUnitType.Name == old) ?? _poleunits[0];
            IdName li = _units.First(x => x.Name == choice.StaticsUnitType.Name);
            _cbUnits.SelectedItem = li;
            _unitId = li.Id;
        }

        /// <summary>
        /// Skipped while loading. A rejected entry, or a box with no grade, blanks this Dib box.
        /// Otherwise the value is written to the existing or newly added top row and saved.
        /// </summary>
        protected void topDib_Validated(object sender, EventArgs e)
        {
            if (_amLoading) { return; }
            (float? val, SpecPoleTop row)? res = parseTopDiamChange(sender, e, _tbTopDibs);
            if (!res.HasValue)
            {
                if (sender is TextBox tb) { tb.Text = null; }
                return;
            }
            SpecPoleTop item = res.HasValue ? res.Value.row : null;
            double? dia = res.HasValue ? res.Value.val : null;
            // The parsed float? widens to the double? column. Empty text stores null.
            item.MinTopDib = dia;
            _dbforms.SaveNoRethrow();
            AnyChanges = true;
        }
        /// <summary>
        /// Same flow as topDib_Validated for MinTopDob, except a rejected entry leaves the box text
        /// as typed.
        /// </summary>
        protected void topDob_Validated(object sender, EventArgs e)
        {
            if (_amLoading) { return; }
            (float? val, SpecPoleTop row)? res = parseTopDiamChange(sender, e, _tbTopDobs);
            if (!res.HasValue) { return; }

            SpecPoleTop item = res.HasValue ? res.Value.row : null;
            double? dia = res.HasValue ? res.Value.val : null;
            item.MinTopDob = dia;
            _dbforms.SaveNoRethrow();
            AnyChanges = true;
        }
        /// <summary>
        /// The box's Tag selects the slot, and the text is read from that slot in tbs. The value is
        /// parsed before the grade bounds check, so a bad entry reports an error even for a box
        /// with no grade. A missing top row is created and added to the context here, but it is
        /// saved only by the caller.
        /// </summary>
        private (float? val, SpecPoleTop row)? parseTopDiamChange(object sender, EventArgs e, List<TextBox> tbs)
        {
            if (!(sender is TextBox tb)) { return null; }
            int? i = (tb.Tag == null) ? null : ConvertExtensions.parse_i(tb.Tag);
            if (i == null) { return null; }

            var dia = Valids.parseNullableFloat(tbs[i.Value].Text, null, null, "Diameter", _errors, ErrorCategory.PolesAndPilingsValidation);
            if (!dia.Item1) { HandleError(_errors.GetFirstMessage()); return null; }

            if (i >= _poleGradeIds.Length) { return null; }
            int gradeid = _poleGradeIds[i.Value];
            // The pricing row for the current combo ties the top row to this species set.
            int cpp_id = _polespecs.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse).Id;
            SpecPoleTop row = _poletops.FirstOrDefault(x => x.ClassesPoleGradeId == gradeid && x.ClassesPolePricingId == cpp_id);
            if (row == null) 
            {
                row = new SpecPoleTop() 
                {
                    ClassesPoleGradeId = gradeid,
                    ClassesPolePricingId = cpp_id
                };
                _dbforms.PoleTops.Add(row);
            }
            return (dia.Item2, row);
        }

        /// <summary>
        /// Label and column Tags that hold an int index get the grade's ClassName. Other tags keep
        /// their caption. With three grades, a column tagged 3 gets " ".
        /// </summary>
        private void setCaptions()
        {
            if (_polegrades == null) { return; }

            foreach (var lbl in _lblTops)
            {
                if (lbl.Tag != null) { string cap = getCaption(ConvertExtensions.parse_i(lbl.Tag)); lbl.Text = cap ?? lbl.Text;}
            }
            foreach (var gcol in _gv.Columns)
            {
                var col = gcol as GridColumn;
                string cap = getCaption(col.Tag);
                col.Caption = cap ?? col.Caption;
            }
        }
        private string getCaption(Object tag)
        {
            if (!(tag is int)) { return null; }
            int id = (int)tag;
            if (id >= _polegrades.Length) { return " "; }
            return _polegrades[id]?.ClassName ?? " ";
        }

        /// <summary>
        /// Maps the "# n" text back to its combo id, then refreshes the species boxes and tops with
        /// _amLoading set, so the species box handlers ignore the text changes. LayoutChanged
        /// redraws the unbound cells for the new combo.
        /// </summary>
        protected void speciesSet_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_amLoading) { return; }
            if (!(sender is DevExpress.XtraEditors.ComboBoxEdit cb)) { return; }

            bool prevLoading = _amLoading;
            _amLoading = true;
            this._speciesComboInUse = getIdFromName(this._speciesCombos, cb.Text);
            resetSpeciesChoices();
            resetTopDiams();
            _gv.LayoutChanged();
            _amLoading = prevLoading;
        }
        /// <summary>
        /// For example, a box changed from species A to B first removes A from the combo, then adds
        /// B. Either editor call may return another combo id, which swapSpeciesSet then takes over.
        /// A null return stops here and leaves _species[tag] as it was.
        /// </summary>
        protected void species_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_amLoading) { return; }
            if (!(sender is DevExpress.XtraEditors.ComboBoxEdit cb)) { return; }

            if (!(cb.Tag is int tag)) { return; }

            bool prevLoading = _amLoading;
            _amLoading = true;
            // _species[tag] holds the abbreviation this box showed before the edit, as saved by
            // resetSpeciesChoices or the last change, so the old species is taken off the set
            // before the new one is added.
            int? prevSpeciesId = _allspecies.FirstOrDefault(x => x.Name == _species[tag])?.Id;
            if (prevSpeciesId != null && prevSpeciesId != _null_species?.Id)
            {
                int? newSsId = _edtr.RemoveSpeciesFromCombo(_dbforms, _speciesComboInUse.Value, prevSpeciesId.Value, _species[tag]);
                if (newSsId == null) { _amLoading = prevLoading; return; }
                if (newSsId!= _speciesComboInUse) { swapSpeciesSet(newSsId.Value); }
            }
            int? curSpeciesId = getIdFromName(_allspecies, cb.Text);
            if (curSpeciesId != null && curSpeciesId != _null_species?.Id)
            {
                int? newSsId = _edtr.AddSpeciesToCombo(_dbforms, _speciesComboInUse.Value, curSpeciesId.Value, cb.Text);
                if (newSsId == null) { _amLoading = prevLoading; return; }
                if (newSsId != _speciesComboInUse) { swapSpeciesSet(newSsId.Value); }
            }
            _species[tag] = cb.Text;
            // Species maps are reloaded for the shadow selected in _cb, so later resets see the
            // changed combo.
            int? ShadowId = getIdFromName(_shadowtables, _cb.Text); ;
            int id = ShadowId ?? 0;
            if (ShadowId!=null) { _polespecies = _dbforms.PolePriceSpecs.GetPoleSpecies(id, _poleLengthTableInUse.Id, _poleGradeTableInUse.Id); }
            AnyChanges = true;
            _amLoading = prevLoading;
        }

        /// <summary>
        /// Finds the pricing row before _speciesComboInUse changes, because the lookup uses the old
        /// id. The current "# n" entry is then repointed so reselecting it resolves to the new
        /// combo. The change is saved, and a failed save shows an error.
        /// </summary>
        private void swapSpeciesSet(int nooId)
        {
            ClassesPolePricing item = _polespecs.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse);
            getItemFromName(_speciesCombos, _cbSpeciesSet.Text).Id = nooId;
            _speciesComboInUse = nooId;
            item.SpecSpeciesComboId = nooId;

            if (_dbforms.TrySave() != null) { HandleError("Error. Could not change species.");  return; }
        }
        /// <summary>
        /// Ignored while loading, when there are no shadow tables, or when the unit is unchanged.
        /// Otherwise it stores the new name and id, reloads prices for the shadow in _cb and
        /// redraws.
        /// </summary>
        protected void units_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_amLoading) { return; }
            if (!(sender is DevExpress.XtraEditors.ComboBoxEdit cb)) { return; }
            if (!(_shadowtables?.Count>0)) { return; }

            int? newUnitId = getIdFromName(_units, cb.Text);
            if (newUnitId == _unitId) { return; }

            int? ShadowId;
            _UnitsName = cb.Text;
            _unitId = newUnitId;
            ShadowId = getIdFromName(_shadowtables, _cb.Text);
            if (ShadowId != null && _poleLengthTableInUse != null && _poleGradeTableInUse != null) 
            { reloadPrices(ShadowId.Value, _poleLengthTableInUse.Id, _poleGradeTableInUse.Id); }
            _gv.LayoutChanged();
        }
        /// <summary>
        /// Toggling price/DOB only redraws. The getters read the mode on every call.
        /// </summary>
        private void rbPrices_CheckedChanged(object sender, EventArgs e)
        { _gv.LayoutChanged(); }

        /// <summary>
        /// On get, a price shows two decimals and a DOB one. For example 12.5 shows "12.50" in
        /// price mode and "12.5" in DOB mode, and a missing value shows empty text.
        /// </summary>
        protected void gv_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                var val = getDiamOrPrice(e.Row, e.Column);
                e.Value = (_rbPrice.Checked) ? $"{val:0.00}" : $"{val:0.0}";
                return;
            }
            if (e.IsSetData)
            {
                Object val = e.Value;
                // Empty text gives null, and editDiamOrPrice treats null as deleting the cell's
                // record; text that does not parse changes nothing.
                (bool, float?) dbl = Valids.parseNullableFloat(val, null, null, null, null, ErrorCategory.PolesAndPilingsValidation);
                if (dbl.Item1) { editDiamOrPrice(e.Row, (double?)dbl.Item2, e.Column); }
                return;
            }
        }


        /// <summary>
        /// Needs an int column Tag below the grade count, a row with a LengthId, and a pricing row
        /// for the current combo. For example, entering 14 in the column tagged 1 with no stored
        /// record adds a record for _poleGradeIds[1].
        /// </summary>
        private void editDiamOrPrice(object row, double? value, object colum = null)
        {
            AnyChanges = true;

            object t = (colum as GridColumn)?.Tag;
            if (!(t is int colid)) { return; } // not a grade column
            if (colid >= _poleGradeIds.Length) { return; } // pole length column

            
            if (!(row is FormsPolePriceTableRecord dbrow)) { return; }
            int LengthId = dbrow.LengthId ?? default;
            if (dbrow.LengthId == null) { return; }
            int? cpp = _polespecs.FirstOrDefault(x => x.SpecSpeciesComboId == _speciesComboInUse)?.Id;
            if (cpp == null) { return; }
            int cppid = cpp.Value;
            int GradeId = _poleGradeIds[colid];
            object item = getDiamOrPriceObject(cppid, LengthId, GradeId);
            if (value == null) { if (item != null) { deleteItem(item); } return; }
            if (item != null) { updateItem(item, value.Value); return; }
            addItem(cppid, LengthId, GradeId, value.Value);
        }


        /// <summary>
        /// Takes the first unit price row for the chosen unit and loads the prices for that unit
        /// type, shadow, length table and grade table.
        /// </summary>
        private void reloadPrices(int ShadowId, int lthShadowId, int gradeShadowId)
        {
            // Without a unit row for the chosen unit there are no prices to show.
            SpecPoleUnitPrice unitrow = _poleunits.FirstOrDefault(x => x.StaticsUnitTypeId == _unitId);
            if (unitrow == null) { _poleprices = new List<SpecPolePrice>(); return; }
            _poleprices = _dbforms.PolePrices.ShadowGet(ShadowId, lthShadowId, gradeShadowId, (UnitType)unitrow.StaticsUnitType.EnumValue.Value).ToList();
        }
        private double? getDiamOrPrice(object row, object colum)
        {
            return (_rbPrice.Checked) ? getPrice(row, colum)?.Price : getDia(row, colum)?.MinDob;
        }
        /// <summary>
        /// In DOB mode the lookup is direct. In price mode it goes through the unit price row of
        /// this pricing and unit, which First requires to exist.
        /// </summary>
        private object getDiamOrPriceObject(int cppid, int LengthId, int GradeId)
        {
            if (!_rbPrice.Checked)
            {
                return _poledias.FirstOrDefault(x => x.ClassesPolePricingId == cppid && x.ClassesPoleLengthId == LengthId && x.ClassesPoleGradeId == GradeId);
            }
            else
            {
                var newPrice = _poleunits.First(x => x.ClassesPolePricingId == cppid && x.StaticsUnitTypeId == _unitId).Id;
                return _poleprices.FirstOrDefault(x => x.SpecPoleUnitPriceId == newPrice && x.ClassesPoleLengthId == LengthId && x.ClassesPoleGradeId == GradeId);
            }
        }

        /// <summary>
        /// Matches grade, the row's length, and the current combo through the diameter's
        /// ClassesPolePricing navigation.
        /// </summary>
        private SpecPoleDia getDia(object row, object colum)
        {
            object t = (colum as GridColumn)?.Tag;
            if (!(t is int colid)) { return null; } // not a grade column
            if (colid >= _poleGradeIds.Length) { return null; } // pole length column

            if (!(row is FormsPolePriceTableRecord dbrow)) { return null; }

            int gradeId = _poleGradeIds[colid];
            var ret = _poledias.FirstOrDefault(x => x.ClassesPoleGradeId == gradeId && x.ClassesPoleLengthId == dbrow.LengthId
             && x.ClassesPolePricing.SpecSpeciesComboId == _speciesComboInUse);

            return ret;
        }
        /// <summary>
        /// Prices link to the combo only through their unit price row, hence the two joins.
        /// _poleprices already holds only the chosen unit.
        /// </summary>
        private SpecPolePrice getPrice(object row, object colum)
        {
            object t = (colum as GridColumn)?.Tag;
            if (!(t is int colid)) { return null; } // not a grade column
            if (colid >= _poleGradeIds.Length) { return null; } // pole length column

            if (!(row is FormsPolePriceTableRecord dbrow)) { return null; }

            int gradeId = _poleGradeIds[colid];
            return (from p in _poleprices
                    join u in _poleunits on p.SpecPoleUnitPriceId equals u.Id
                    join c in _polespecs on u.ClassesPolePricingId equals c.Id
                    where p.ClassesPoleGradeId == gradeId && p.ClassesPoleLengthId == dbrow.LengthId
                    && c.SpecSpeciesComboId == _speciesComboInUse
                    select p).FirstOrDefault();
        }

        /// <summary>
        /// The price links to the pricing through the unit price row for the chosen unit. The cache
        /// gets the new item only after a successful save, and a failed save shows the first error
        /// and returns null.
        /// </summary>
        private object addPrice(int CppId, int LengthId, int GradeId, double value)
        {
            var newSpecPoleUnitPrice = _poleunits.First(x => x.ClassesPolePricingId == CppId && x.StaticsUnitTypeId == _unitId).Id;
            SpecPolePrice newitem = new SpecPolePrice()
            {
                ClassesPoleGradeId = GradeId,
                ClassesPoleLengthId = LengthId,
                SpecPoleUnitPriceId = newSpecPoleUnitPrice,
                Price = value
            };
            AnyChanges = true;
            _dbforms.PolePrices.Add(newitem);
            List<string> errs = _dbforms.TrySave();
            if (errs != null) { HandleError(errs[0]); return null; }
            _poleprices.Add(newitem);
            return newitem;
        }
        /// <summary>
        /// Unlike prices, a diameter links straight to the pricing row. It is cached only after a
        /// successful save.
        /// </summary>
        private object addDia(int CppId, int LengthId, int GradeId, double value)
        {
            SpecPoleDia newitem = new SpecPoleDia()
            {
                ClassesPolePricingId = CppId,
                ClassesPoleGradeId = GradeId,
                ClassesPoleLengthId = LengthId,
                MinDob = value
            };
            _dbforms.PoleDiams.Add(newitem);
            AnyChanges = true;
            List<string> errs = _dbforms.TrySave();
            if (errs != null) { HandleError(errs[0]); return null; }
            _poledias.Add(newitem);
            return newitem;
        }
        private object addItem(int CppId, int LengthId, int GradeId, double value)
        { return (_rbPrice.Checked) ? addPrice(CppId, LengthId, GradeId, value) : addDia(CppId, LengthId, GradeId, value); }
        /// <summary>
        /// The cast follows the current mode, matching getDiamOrPriceObject within the same edit.
        /// </summary>
        private void updateItem(object item, double value)
        {
            if (!_rbPrice.Checked) { ((SpecPoleDia)item).MinDob = value; } else { ((SpecPolePrice)item).Price = value; }
            AnyChanges = true;
            if (_dbforms.TrySave() is List<string> errs) { HandleError(errs[0]); }
        }
        /// <summary>
        /// Removes the item from both the context and the cache before saving, so the cell reads
        /// empty at once.
        /// </summary>
        private void deleteItem(object item)
        {
            if (!_rbPrice.Checked)
            { SpecPoleDia curitem = (SpecPoleDia)item; _dbforms.PoleDiams.Remove(curitem); _poledias.Remove(curitem); }
            else
            { SpecPolePrice curitem = (SpecPolePrice)item; _dbforms.PolePrices.Remove(curitem); _poleprices.Remove(curitem); }
            AnyChanges = true;
            if (_dbforms.TrySave() is List<string> errs) { HandleError(errs[0]); }
        }

        /// <summary>
        /// Puts the first error text on a DevExpress editor's validating args. It always cancels
        /// validation.
        /// </summary>
        private void flagError(CancelEventArgs e, Errors errors)

        {
            switch (e)
            {
                case BaseEditValidatingEventArgs err:
                    err.ErrorText = errors.GetFirstMessage();
                    break;
                default:
                    break;
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Shows a non-empty error in a message box, then sets ExceptionMode.Ignore in place of the
        /// library's default handling.
        /// </summary>
        private void trapErrorMessaging(object sender, InvalidValueExceptionEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.ErrorText))
            { DevExpress.XtraEditors.XtraMessageBox.Show(this, e.ErrorText, "Invalid Action", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            e.ExceptionMode = ExceptionMode.Ignore;
        }

        /// <summary>
        /// Returns null when the shadow has no records, leaving the caches as they were. The resets
        /// run in dependency order: the set picks the combo, which the choices and tops use, then
        /// the units pick _unitId, which reloadPrices uses. All of this runs with _amLoading set so
        /// the selector handlers ignore the changes.
        /// </summary>
        public override IList<FormsPolePriceTableRecord> shadowgetFiltered(int ShadowId)
        {
            _poledatarows = _dbforms.DataProjects.ShadowGetPolePriceFormTableRecords(ShadowId, _poleLengthTableInUse?.Id, _poleGradeTableInUse?.Id)?.ToList();
            if (!(_poledatarows?.Count() > 0)) { return null; }
            int gradeid = _poleGradeTableInUse.Id;
            int lengthid = _poleLengthTableInUse.Id;
            if (_poleGradeTableInUse != null && _poleLengthTableInUse != null)
            {
                _polespecs = _dbforms.PolePriceSpecs.ShadowGet(ShadowId, lengthid, gradeid);
                _poletops = _dbforms.PoleTops.ShadowGet(ShadowId, lengthid, gradeid);
                _poledias = _dbforms.PoleDiams.ShadowGet(ShadowId, lengthid, gradeid);
                _polespecies = _dbforms.PolePriceSpecs.GetPoleSpecies(ShadowId, lengthid, gradeid);
                _poleunits = _dbforms.PoleUnitPrices.ShadowGet(ShadowId, lengthid, gradeid);
            }
            bool prevLoading = _amLoading;
            _amLoading = true;
            resetSpeciesSets();
            resetSpeciesChoices();
            resetTopDiams();
            resetUnits();
            reloadPrices(ShadowId, lengthid, gradeid);
            _amLoading = prevLoading;
            return _poledatarows;
        }
        /// <summary>
        /// Same records as shadowgetFiltered, without refreshing any cache or selector.
        /// </summary>
        public override IList<FormsPolePriceTableRecord> shadowgetUnfiltered(int ShadowId)
        { return _dbforms.DataProjects.ShadowGetPolePriceFormTableRecords(ShadowId, _poleLengthTableInUse?.Id, _poleGradeTableInUse?.Id).ToList(); }
        
        /// <summary>
        /// Rows are not added or removed here, and duplicateitem reports true without changing
        /// anything.
        /// </summary>
        public override void additem(FormsPolePriceTableRecord item, int ShadowId) {}
        public override void removeitem(FormsPolePriceTableRecord item) {}
        public override bool? duplicateitem(FormsPolePriceTableRecord old, FormsPolePriceTableRecord noo, int ShadowId)
        { return true; }
        /// <summary>
        /// Copies the pole pricing of the shadow selected in _cb into ShadowId. It reports true
        /// whether or not a source was found.
        /// </summary>
        protected override bool duplicateTable(int ShadowId)
        {
            int? sourceShadowId = getIdFromName(_shadowtables, _cb.Text);
            if (sourceShadowId != null) { _crudder.CopyPolePricing(_dbforms, ShadowId, sourceShadowId.Value); }

            return true;
        }

    }
}
