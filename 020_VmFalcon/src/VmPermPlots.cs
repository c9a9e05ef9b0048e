/*
 * Wires a DevExpress grid of DataStandPermPlot rows to one MetaStand. It loads that stand's rows
 * into a binding source, stamps each new row with the stand id, checks edited cells, and sets the
 * parent's AnyChanges flag on new rows, valid edits and removals. Calls must come in order:
 * InitPermPlotSystem stores the form, binding, parent and grid, Init_Finalize hooks the grid
 * events, and LoadPermPlots supplies the handler and the stand id that new rows need. Tab handling
 * lets keyboard focus leave the grid at its first and last cells.
 */
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using ObneBex;
using System.Windows.Forms;

namespace VmFalcon
{
    public class VmPermPlots
    {
        private Form _mainform;
        private GridView _gv;
        private GridControl _gc;
        private BindingSource _binding;
        /// <summary>
        /// Stand id from the last LoadPermPlots call; until a load happens it stays 0, and new rows
        /// get that value.
        /// </summary>
        private int _standid;
        private MetaStand _parent;
        private One8Handler _db;

        public void InitPermPlotSystem(Form mainform,
            BindingSource binding,
            MetaStand mStand, 
            GridView gv,
            GridControl gc)
        {
            _mainform = mainform;
            _binding = binding;
            _parent = mStand;
            _gv = gv;
            _gc = gc;


        }

        /// <summary>
        /// Must run after InitPermPlotSystem, because it dereferences _gv and _gc.
        /// </summary>
        public void Init_Finalize()
        {
            _gv.OptionsNavigation.AutoMoveRowFocus = true;
            _gv.OptionsNavigation.EnterMoveNextColumn = true;
            _gc.ProcessGridKey += gc_ProcessGridKey;
            _gc.EmbeddedNavigator.ButtonClick += gc_EmbeddedNavigator_ButtonClick;



            _gv.InitNewRow += gv_InitNewRow;
            _gv.ValidatingEditor += gv_ValidatingEditor;
        }

        private void gv_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            Db_Two2.DataStandPermPlot dr = _gv.GetRow(e.RowHandle) as Db_Two2.DataStandPermPlot;
            if (dr == null) return;

            // Links the new row to the currently loaded stand.
            dr.DataStandMainId = _standid;
            _parent.AnyChanges = true;
        }


        private void gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string member = ParseCore.ParseMemberName(_gv.FocusedColumn.FieldName);
            e.Valid = validate(member, e.Value);
            _parent.AnyChanges = e.Valid || _parent.AnyChanges; // when valid set anychanges true, but do not let false occur
        }


        private bool validate(string member, object val)
        {
            Db_Two2.DataStandPermPlot dr = _gv.GetFocusedRow() as Db_Two2.DataStandPermPlot;
            if (dr == null) return false;

            string sval = val?.ToString();

            if (string.IsNullOrEmpty(sval)) return true; // don't check for blanks at this point

            switch (member)
            {
                // Any non-blank date value is accepted here.
                case nameof(dr.DateMeasured):
                    return true;

                case nameof(dr.GrowthYears):
                    // Passes only when Valids.parseValidInt returns a value rather than null.
                    return Valids.parseValidInt(val, null, null, member, null, ErrorCategory.IncorrectInput, null, true) != null;
            }

            // Any other column with a non-blank value is rejected, so gv_ValidatingEditor refuses
            // the edit.
            return false;
        }

        public void LoadPermPlots(One8Handler db, int StandId)
        {
            _db = db;

            _standid = StandId;
            // Clearing first drops the previous stand's rows before the new list is bound.
            if (_binding?.Count > 0) _binding.Clear();
            _binding.DataSource = db.Stands.GetStandPermPlots(StandId);
        }

        private void gc_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            NavigatorButtonType btn = e.Button.ButtonType;
            switch (btn)
            {

                case NavigatorButtonType.Remove:

                    Db_Two2.DataStandPermPlot dr = _gv.GetFocusedRow() as Db_Two2.DataStandPermPlot;
                    if (dr == null) return;

                    // e.Handled stays false, so the navigator's default remove still runs after
                    // the flag is set.
                    _parent.AnyChanges = true;
                    break;
            }


        }

        /// <summary>
        /// Tab on the last cell, or shift-tab on the first cell, moves focus out of the grid
        /// to the next or previous control on the form.
        /// </summary>
        private void gc_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Tab) return;

            GridControl g = sender as GridControl;
            if (g == null) return;

            GridView xv = g.FocusedView as GridView;
            // With 5 visible columns, a plain Tab on the last row in the column with VisibleIndex
            // 4 counts as the last cell.
            bool IsLastCell = e.Modifiers == Keys.None && 
                xv.IsLastRow && 
                xv.FocusedColumn.VisibleIndex == xv.VisibleColumns.Count - 1;

            bool IsFirstCell = e.Modifiers == Keys.Shift &&
                xv.IsFirstRow &&
                xv.FocusedColumn.VisibleIndex == 0;


            if (IsLastCell || IsFirstCell)
            {
                // Closes any open editor before focus leaves the grid.
                if (xv.IsEditing) xv.CloseEditor();
                // Moves forward only for a plain Tab, so Shift+Tab selects the previous control;
                // the last three arguments are all true.
                _mainform.SelectNextControl(_mainform.ActiveControl, e.Modifiers == Keys.None, true, true, true);
                e.Handled = true;
            }

        }
    }
}
