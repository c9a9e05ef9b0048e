/*
 * Provides the shared behaviour of a grid page in which each row is one segment of a tree, bound
 * through a BindingSource to a list of ComboTreeForEdits. Subclasses hand in the grid, view,
 * binding and meta manager through initGrids and initBindings, which must run before any handler
 * here fires, since the methods read those fields without null checks. Row styling colours virtual
 * and count rows, and display-text hooks blank repeated tree columns on continuation segment rows
 * and segment columns on count trees. Key handling moves focus sideways through the subclass's
 * canJump and jumpAhead, or up and down across visible rows, adding a row past the end.
 */
using Common;
using Db_Two2;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VmFalcon;

namespace VmMainScreens
{
   public abstract class BaseTreeEditPage : BaseMnTabPage
   {
      protected CustomGridControl _gc;
      protected CustomGridView _gv;
      /// <summary>
      /// FocusRow casts this to MetaSegment, so that path needs the concrete type.
      /// </summary>
      protected IMeta _manager;
      protected OptionsCompute _optionsCompute;
      protected BindingSource _binding;

      /// <summary>
      /// Receives the focused column, whether the editor holds text and whether the cell has a
      /// stored value; only a true result lets jumpAhead run, and jumpAhead's result becomes the
      /// key's Handled flag.
      /// </summary>
      protected abstract bool canJump(string fieldname, bool wasEdited, bool hasData);
      protected abstract bool jumpAhead(string fieldname);
      /// <summary>
      /// Called after a downward move with bMakeEditable set, when the new row is not a virtual
      /// segment.
      /// </summary>
      protected abstract void setStartColumn(bool bForTree = false);
      /// <summary>
      /// Called by moveDown instead of moving when the binding sits on its last position.
      /// </summary>
      protected abstract void addRow();
      /// <summary>
      /// Receives every newly focused handle except the new-item row.
      /// </summary>
      protected abstract void markRowChange(int rowHandle);

      protected void initGrids(CustomGridControl gc, CustomGridView gv)
      {
         this._gc = gc;
         this._gv = gv;
      }

      protected void initBindings(BindingSource binding, IMeta manager, OptionsCompute optionsCompute)
      {
         this._binding = binding;
         this._manager = manager;
         this._optionsCompute = optionsCompute;
      }

      /// <summary>
      /// Tries the segment id first, then the tree id, then the first row; ids are looked up by
      /// data-source index and turned into view handles with GetRowHandle.
      /// </summary>
      public void SetStartRow(int? segid, int? treeid)
      {
         var lstRows = _binding.DataSource as List<DTOs.ComboTreeForEdits>;
         int? newRow = null;
         int i;
         if (segid.HasValue)
         {
            // IndexOf gives -1 when the id is absent, so n is null only when the list itself is
            // null; a -1 index yields a handle that the check below compares against
            // InvalidRowHandle.
            int? n = lstRows?.Select(x => x.seg?.Id).ToList()?.IndexOf(segid);
            i = n ?? default;
            if (n != null) newRow = _gv.GetRowHandle(i);
         }
         // The tree lookup runs only when no usable segment handle was found, e.g. segid 7 missing
         // but treeid 3 present focuses the first row whose tree has TreeId 3.
         if (treeid.HasValue && (!newRow.HasValue || newRow == GridControl.InvalidRowHandle))
         {
            i = lstRows.Select(x => x.tree?.TreeId).ToList().IndexOf(treeid);

            newRow = _gv.GetRowHandle(i);
         }
         // Falls back to the first data-source row when neither id matched.
         if (!newRow.HasValue || newRow == GridControl.InvalidRowHandle)
         {
            newRow = _gv.GetRowHandle(0);
         }
         _gv.FocusedRowHandle = (int)newRow;
      }

      /// <summary>
      /// With no segment id nothing happens; on another page the segment is loaded into the manager
      /// and the page switched, returning before any row is focused.
      /// </summary>
      public void FocusRow(int? TreeId, int? SegmentId)
      {
         if (!SegmentId.HasValue) return;
         if (_tabPaneMain.SelectedPage != _tpgMe)
         {
            _manager.SetMeta(SegmentId, _idbh.getDb());
            _tabPaneMain.SelectedPage = _tpgMe;
            return;
         }

         var lstRows = _binding.DataSource as List<DTOs.ComboTreeForEdits>;
         // The tree meta gives the data-source index of the segment's first row; null means it is
         // not in the list.
         var nRow = (_manager as MetaSegment)._mtree.GetSegmentStartInDataSource(lstRows, (int)SegmentId);
         if (!nRow.HasValue) return;

         var nRowHandle = _gv.GetRowHandle((int)nRow);
         _gv.FocusedRowHandle = nRowHandle;
      }

      /// <summary>
      /// When the focused row is off screen, the row whose handle is one less becomes the top row,
      /// so the focused row shows just below it; e.g. focused handle 40 sets the top to the visible
      /// index of handle 39.
      /// </summary>
      public void ReframeView()
      {
         int curBinding = _binding.Position;
         if (curBinding == 0)
         {
            return;
         }

         int rowHandle = _gv.FocusedRowHandle;
         if (_gv.IsRowVisible(rowHandle) == RowVisibleState.Visible)
         {
            return;
         }

         int boundRow = _gv.GetVisibleIndex(rowHandle - 1);
         // A handle with no visible index gives a negative value, which is clamped to the top of
         // the grid.
         if (boundRow < 0) boundRow = 0;
         _gv.TopRowIndex = boundRow;

         return;
      }

      protected void _gv_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
      {
         // Only the Finalize pass assigns a result; the grid must have a PlotNumberGroup column,
         // and a group level equal to its group index marks the summary as the top-level one.
         if (e.SummaryProcess != DevExpress.Data.CustomSummaryProcess.Finalize) return;

         var bIsTopExpr = _gv.Columns["PlotNumberGroup"].GroupIndex == e.GroupLevel;
         this._vmSummarize.AssignGrownSummary(e, bIsTopExpr);
      }

      protected void _gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         var handle = e.FocusedRowHandle;
         // The new-item row has no bound item to mark, so it is skipped.
         if (handle == GridControl.NewItemRowHandle) return;
         this.markRowChange(handle);
         ReframeView();
      }

      protected virtual bool styleRows(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
      {
         // Virtual segments are tested first, so a virtual segment of a count tree is
         // LightSlateGray rather than Gray; true means a colour was applied.
         if (row.seg?.VirtualSegment ?? false)
         {
            styleVirtualRows(gv, e);
            return true;
         }
         if (row.tree.IsCountTree)
         {
            styleCountRows(gv, e);
            return true;
         }
         return false;
      }

      protected virtual bool styleCell(GridView gv, RowCellStyleEventArgs e, int ndx, ComboTreeForEdits row)
      {
         // Because the row-style handler stops on a true result, the Comments cell stays red even
         // on virtual or count rows.
         if (e.Column.FieldName.Equals("Comments"))
         {
            e.Appearance.ForeColor = Color.Red;
            return true;
         }
         return false;
      }

      protected virtual void _gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
      {

         var view = sender as GridView;
         // Negative indexes, which have no bound item, are skipped below.
         var ndx = view?.GetDataSourceRowIndex(e.RowHandle);
         if (ndx==null) return;
         if (ndx < 0) return;

         var row = _binding[(int)ndx] as ComboTreeForEdits;
         if (row == null) return;

         // Cell styling wins over row styling.
         if (styleCell(view, e, (int)ndx, row)) return;

         if (styleRows(view, e, (int)ndx, row)) return;
      }

      protected void styleVirtualRows(ColumnView view, RowCellStyleEventArgs e)
      {
         this.colorRow(e, Color.LightSlateGray);
      }

      protected void styleCountRows(ColumnView view, RowCellStyleEventArgs e)
      {
         this.colorRow(e, Color.Gray);
      }

      protected void colorRow(RowCellStyleEventArgs e, Color c)
      {
         e.Appearance.ForeColor = c;
      }

      /// <summary>
      /// Count-tree blanking and the TopHeight sum are applied first, then the row is classed as a
      /// tree's first row or a continuation segment; later steps can overwrite earlier DisplayText.
      /// </summary>
      protected void _gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
      {
         var view = sender as ColumnView;

         var ndx = e.ListSourceRowIndex;
         if (ndx < 0) return;

         object o_isCountTree = view.GetListSourceRowCellValue(ndx, "tree.IsCountTree");
         // A missing value counts as not a count tree.
         bool b_isCountTree = (o_isCountTree == null ? null : Common.ConvertExtensions.parse_bool(o_isCountTree)) ?? false;

         this.styleCountTreeContent(e, b_isCountTree);
         this.styleAllRowContent(view, e, b_isCountTree);

         var lstData = _binding.DataSource as List<DTOs.ComboTreeForEdits> ;
         if (lstData==null) return;

         // The key is tree id plus TreeNumberGroup; row 0 has no previous item, so its previous
         // key is "::" and it is a new tree unless both its own parts are null.
         var prevRow = ndx > 0 ? lstData[ndx - 1] : null;
         string curtree = prevRow?.tree?.TreeId + "::" + prevRow?.TreeNumberGroup;

         var row = lstData[ndx];
         var newtree = row.tree?.TreeId+"::"+row.TreeNumberGroup;
         // E.g. keys "5::A", "5::A", "6::A" make rows 0 and 2 tree rows and row 1 a segment row.
         var bIsNewSeg = newtree != curtree;
         if (bIsNewSeg)
         {
            this.styleTreeRowContent(view, e, b_isCountTree);
         }
         else
         {
            this.styleSegmentRowContent(view, e, b_isCountTree);
         }
      }

      protected virtual void styleAllRowContent(ColumnView view, CustomColumnDisplayTextEventArgs e, bool isCountTree)
      {
         if (isCountTree) return;

         var f = e.Column.FieldName;
         if (f == "s_computes.TopHeight")
         {
            // Shows top height plus trim rounded to a whole number, e.g. 31.6 + 2.0 shows "34"; on
            // continuation rows the segment step later blanks this column.
            float top = Helper.safe_cvt_zf(view.GetListSourceRowCellValue(e.ListSourceRowIndex, "s_computes.TopHeight"));
            float trim = Helper.safe_cvt_zf(view.GetListSourceRowCellValue(e.ListSourceRowIndex, "s_computes.Trim"));
            e.DisplayText = $"{(top + trim):0}";
         }
      }

      protected virtual void styleTreeRowContent(ColumnView view, CustomColumnDisplayTextEventArgs e, bool isCountTree)
      {
         var f = e.Column.FieldName;

         if (f == "tree.PlotFactor")
         {
            string s_pf = view.GetListSourceRowCellValue(e.ListSourceRowIndex, "tree.PlotFactor")?.ToString();

            var pf = ParseCore.parsePfType(s_pf);
            // Only variable-radius plot factors are reshown, as "V" plus the whole value. Other factor
            // types keep their raw text.
            if (pf == ParseCore.PfType.VariableRadius)
            {
               var n_pfvalue = ParseCore.parsePfValue(pf, s_pf, null);
               if (n_pfvalue != null)
               {
                  // E.g. a parsed value of 20.4 shows as "V20"; a null parse keeps the raw text.
                  e.DisplayText = $"V{n_pfvalue:0}";
               }
            }
         }
      }

      protected virtual void styleSegmentRowContent(ColumnView view, CustomColumnDisplayTextEventArgs e, bool isCountTree)
      {
         // Count trees keep these columns on every row; their own blanking is done in
         // styleCountTreeContent.
         if (isCountTree) return;

         var f = e.Column.FieldName;
         // Tree-level columns and the computed top height are blanked so they show only on the
         // tree's first row.
         switch (f)
         {
            case "tree.TreeNumber":
            case "tree.PlotNumber":
            case "tree.PlotFactor":
            case "tree.Age":
            case "tree.Species":
            case "tree.Status":
            case "tree.Count":
            case "tree.Dbh":
            case "tree.FormPoint":
            case "tree.FormFactor":
            case "tree.TDF":
            case "tree.BoleHeight":
            case "DisplayTreeHeight":
            case "tree.TotalHeight":
            case "t_computes.ComputedHeight":
            case "tree.CP":
            case "tree.CR":
            case "tree.VI":
            case "tree.DA":
            case "tree.UD":
            case "t_computes.FP":
            case "t_computes.FormFactor":
            case "t_computes.TdfPercent":
            case "s_computes.TopHeight":
               e.DisplayText = string.Empty;
               break;
         }
      }

      protected void styleCountTreeContent(CustomColumnDisplayTextEventArgs e, bool isCountTree)
      {
         if (!isCountTree) return;

         var f = e.Column.FieldName;
         // Diameter, top height, bark, ASubO and log value mean nothing for a count tree, so they
         // are blanked on each of its rows.
         switch (f)
         {
            case "s_computes.TopDib":
            case "s_computes.ButtDib":
            case "s_computes.TopDibForDisplay":
            case "s_computes.ButtDibForDisplay":
            case "s_computes.TopHeight":
            case "s_computes.BarkFactor":
            case "t_computes.ASubO":
            case "LogValue":
               e.DisplayText = string.Empty;
               break;
         }
      }

      protected void logMsg(string msg)
      {
         int? n_treeid = this._treemanager._Id;
         int? n_segid = this._segmentmanager._Id;
         // Prefixes each log line with the current tree and segment manager ids.
         Logger.add($"cT:{n_treeid}. cS:{n_segid} :: {msg}");
      }

      protected void _gv_KeyDown(object sender, KeyEventArgs e)
      {
         switch (e.KeyCode)
         {
            // Handled takes the mover's result, so a false return lets the grid process Tab,
            // Return or Right itself; Up and Down always return true.
            case Keys.Tab: e.Handled = movePositionally(); break;
            case Keys.Up: e.Handled = moveUp(); break;
            case Keys.Down: e.Handled = moveDown(); break;
            case Keys.Return: e.Handled = movePositionally(); break;
            case Keys.Right: e.Handled = movePositionally(); break;
         }
      }

      protected void _gv_Click(object sender, EventArgs e)
      {
      }

      protected virtual bool movePositionally()
      {
         logMsg("MOVE SIDE.");
         string fieldname = _gv.FocusedColumn.FieldName;

         var text = _gv.ActiveEditor?.Text;
         // No active editor, or an empty one, counts as not edited; hasData reads the stored cell
         // value, which can differ from the editor text.
         var hasContent = !string.IsNullOrEmpty(text);
         bool wasEdited = hasContent;

         bool hasData = _gv.GetFocusedRowCellValue(fieldname) != null;

         if (this.canJump(fieldname, wasEdited, hasData))
         {
            return jumpAhead(fieldname);
         }

         return false;
      }

      protected virtual bool moveUp()
      {
         logMsg("MOVE UP.");

         // A failed validation still returns true, so the key is swallowed and focus stays on the
         // invalid row.
         var ok = this._mainform.Validate();
         if (!ok) return true;

         if (_binding.Position == 0) { }
         else move(-1);

         return true;
      }

      protected virtual bool moveDown(bool bMakeEditable = false)
      {
         logMsg("MOVE DOWN.");
         var ok = this._mainform.Validate();
         if (!ok) return true;

         // E.g. Count 10 and Position 9 adds a row rather than moving.
         var lastRow = _binding.Position == (_binding.Count - 1);
         if (lastRow)
         {
            addRow();
         }
         else
         {
            move(1, bMakeEditable);
         }

         return true;
      }

      /// <summary>
      /// Steps by visible index from the focused row, skipping group rows, and leaves focus
      /// unchanged if it still lands on a group row.
      /// </summary>
      private void move(int increment, bool bMakeEditable = false)
      {
         int visibleIndex = _gv.GetVisibleIndex(_gv.FocusedRowHandle) + increment;
         int visibleRow = _gv.GetVisibleRowHandle(visibleIndex);
         // The visibleIndex > 0 bound stops an upward search at the first visible row.
         while (_gv.IsGroupRow(visibleRow) && visibleIndex > 0)
         {
            visibleIndex += increment;
            visibleRow = _gv.GetVisibleRowHandle(visibleIndex);
         }
         if (_gv.IsGroupRow(visibleRow)) return;

         // Any exception while setting focus makes the move a no-op.
         try
         {
            _gv.FocusedRowHandle = visibleRow;
         }
         catch (Exception ex)
         {
            return;
         }
         var dsRowCur = _binding.Current as DTOs.ComboTreeForEdits;
         bool bIsVirtual = dsRowCur?.seg?.VirtualSegment == true;
         // Runs at most once because it returns, so it acts as a condition: only non-virtual rows
         // get the start column set.
         while (!bIsVirtual && bMakeEditable)
         {
            setStartColumn();
            return;
         }
      }

      public void RefreshErrors()
      {
         // With no rows nothing is shown or redrawn; RefreshData redraws the grid so the new error
         // state appears.
         if (_binding?.Count > 0)
         {
            _errorMessenger.ShowErrors(_binding.DataSource, this._idbh.getDb(), this._standmanager);
            this._gv.RefreshData();
         }
      }

      protected bool handleValidationErrors(bool isError, Errors errs, BaseContainerValidateEditorEventArgs e=null)
      {
         // With no errors, or no current tree id, nothing is logged and e is left untouched.
         if (errs.Count == 0) return false;

         var datatree = this._treemanager._data;
         if (datatree?.Id == null) return false;

         if (errs?.Count>0)
         {
            this._errorMessenger.AddMessage(errs.combined, datatree?.Id, datatree?.DataPlotMain.PlotNumber, datatree?.TreeNumber, datatree.Id);
         }

         if (e != null)
         {
            // With isError false the text is the fixed placeholder, but Valid is true so the edit
            // is accepted.
            e.ErrorText = isError && errs.Count > 0 ? errs.GetFirstMessage() : "Unrecorded error";
            e.Valid = !isError;
         }

         return isError;
      }


      protected void ClearTreeErrors(GridView gv = null, string gvcol=null)
      {
         // With a view given, the named column of the focused row is emptied before the messages
         // are cleared.
         if (gv != null) gv.SetFocusedRowCellValue(gvcol, "");
         this._errorMessenger.Clear();
      }
   }
}
