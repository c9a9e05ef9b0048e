/*
 * Keeps a fixed row of age text boxes in step with the age records of one stand. Init_Ages takes
 * the boxes in age-code order, then Init_Finalize hooks each box's Validated event and tags it
 * with its zero-based index; both must run before LoadAgeCodes, which clears and refills the boxes
 * only when the stand id changes. When an edited box loses focus, its text is parsed and the
 * record for that code is added, updated or deleted, and a refused delete undoes the edit. The
 * amLoading and amProcessing flags keep saves from firing while boxes are being filled or another
 * save is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Common;

using Db_Two2;

using VmFalcon;

using ObneBex;
using DevExpress.XtraEditors;
using UiForms;
using Repopo = ObneBex;
using BllCrud;

namespace VmFalcon
{
  public class VmAgeCodes
    {
    #region private and protected members
    private Form _mainform;
    private One8Handler _db;

    /// <summary>
    /// Id of the stand whose ages are shown; LoadAgeCodes skips reloading while it matches, and
    /// ResetCache nulls it to force the next load.
    /// </summary>
    private Int32? _standid = null;
    private MetaStand _parent = null;
    /// <summary>
    /// Age records of the loaded stand, kept in step with adds and deletes; it stays null until the
    /// first load, which blocks saves.
    /// </summary>
    private List<DataStandTreeAge> _dbAges = null;

    private TextEdit[] _ages = null;
    private Int32 _nMaxAgeCodes = 0;
    private Errors _errors = new Errors();

    private Crudder _crudder = new Crudder();
    private Boolean amLoading = false;
    private Boolean amProcessing = false;
    #endregion

    public VmAgeCodes(Form mainform)
      {
      _mainform = mainform;
      }

    public void ResetCache()
      {
      _standid = null;
      }

    #region public methods
    /// <summary>
    /// Boxes must come in age-code order, so box i shows code i+1. A later call must pass the same
    /// number of boxes or it throws.
    /// </summary>
    public void Init_Ages(params TextEdit[] tbs)
      {
      if ( this._ages == null )
        this._ages = new TextEdit[tbs.Length];

      if ( this._ages.Length != tbs.Length )
        throw new ApplicationException("App Error. Incorrect initialization of Age controls");

      for ( Int32 i = 0; i < tbs.Length; ++i )
        {
        this._ages[i] = tbs[i];
        }
      this._nMaxAgeCodes = tbs.Length;
      }

    public void Init_Finalize()
      {
      // called after all the TextEdit controls have been entered
      for ( Int32 i = 0; i < this._ages.Length; ++i )
        {
        var ctl = (Control) this._ages[i];
        ctl.Validated += tbAge_Validated;
        // The tag is the zero-based index that tbAge_Validated turns back into an age code.
        ctl.Tag = i;
        }
      } // Init_Finalize()

    public void LoadAgeCodes(One8Handler db, VmfRead rdr, MetaStand Parent)
      {
      _db = db;

      var id = Parent._Id;
      // The same stand as the cached one means the boxes already show its ages.
      if ( _standid == id ) return;
      if ( !id.HasValue   ) return;

      this._parent = Parent;
      this._standid = id;

      amLoading = true;
      this.clearAgeCodes();
      this._dbAges = rdr.GetAgesForStand(db, id);
      this.loadAges(this._dbAges);
      amLoading = false;
      } // LoadAgeCodes()
    #endregion // public methods

    #region private and protected methods
    private void defaultAgeCode()
      {
      } // defaultAgeCode()

    private void clearAgeCodes()
      {
      for ( Int32 i = 0; i < this._ages.Length; ++i )
        {
        this._ages[i].Text = "";
        }
      } // clearAgeCodes()

    private void loadAges(IEnumerable<DataStandTreeAge> dbages)
      {
      foreach ( var item in dbages )
        {
        // Codes run from 1 to the box count. With 5 boxes, a code of 0 or 6 is logged and skipped,
        // while code 3 goes to box index 2.
        if ( item.AgeCode < 1 || item.AgeCode > _nMaxAgeCodes )
          {
          ErrorHandler.LogError("Db error. Invalid Age Code encountered: " + item.AgeCode);
          }
        else
          this._ages[item.AgeCode - 1].Text = item.Age.ToString();
        }
      } // loadAges()

    private void tbAge_EditValueChanging(Object sender, EventArgs e)
      {
      // during editing, TextEdit fires this event for each keystroke
      // we catch invalid keystrokes here
      if ( !(sender is TextEdit ctl) ) return;

      this.amProcessing = true;

      var newval = ctl.Text;
      if ( string.IsNullOrEmpty(newval) )
        return;

      _errors.Clear();
      Valids.parseValidInt(newval, 1, null, "Age", _errors, ErrorCategory.IncorrectInput, null, true);

      if ( _errors.Count > 0 )
        this.messageStandMasterErrors(_errors.GetFirstMessage(), "Invalid Input");

      this.amProcessing = false;
      } // tbAge_EditValueChanging()

    private void tbAge_Validated(Object sender, EventArgs e)
      {
      // Skips saves while loading and while another save or check is running, so writing a box
      // does not save again; until a stand's ages are loaded there is nothing to save to.
      if ( this.amLoading || this.amProcessing || this._dbAges == null ) return;

      var ctl = sender as TextEdit;

      if ( !( ctl?.Tag is Int32 ageIndex ) )
        return;

      this.amProcessing = true;

      var agecode = ageIndex+1;
     
      // A null result is taken by saveAge as clearing the age for this code.
      var newval = ctl.Text?.parse_i();
      if (!saveAge(agecode, newval))
        ctl.Undo();
      
      this.amProcessing = false;
      } // tbAge_Validated()

    private Boolean saveAge(Int32 agecode, Int32? val)
      {
      var item = this._dbAges.FirstOrDefault(x => x.AgeCode == agecode);
      if (item == null && val == null) return true;   // invalid entry = null against null

      // No record plus a value adds one, a record plus null deletes it, and a record plus a value
      // updates it. Only a refused delete returns false.
      if (item == null)
        this.addNewAge(agecode, (Int32) val);
      else
        {
        if ( val == null )
          return this.deleteAge(item);

        this.updateAge(item, (Int32) val);
        }

      return true;
      } // saveAge()

    private void addNewAge(Int32 agecode, Int32 age)
      {
      DataStandTreeAge item = new DataStandTreeAge();

      // The record is registered in both the context and the local list before its fields are set.
      _db.Ages.Add(item);
      this._dbAges.Add(item);

      item.DataStandMainId = this._standid.Value;

      item.AgeCode = (Byte) agecode;
      item.Age = (Int16) age;
      
      // Adding saves the stand at once, while updates and deletes only mark it as changed.
      this._parent.AnyChanges = true;
      this._parent.Save(_db);
      } // addNewAge()

    private void updateAge(DataStandTreeAge item, Int32 val)
      {
      item.Age = (Int16) val;

      this._parent.NeedsRecompute = true;
      this._parent.AnyChanges = true;
      } // updateAge()

    private Boolean deleteAge(DataStandTreeAge item)
      {
      // DeleteAge gives null when the entry is refused because trees use it, false when there was
      // nothing to delete, and true otherwise. The local list drops the item in both of the last
      // two cases.
      var ret = _crudder.DeleteAge(_db, item.Id);
      if (ret == null )
        {
        this.messageStandMasterErrors("Cannot delete age entry. This entry is in use by trees in this stand.");
        return false;
        }

      this._dbAges.Remove(item);
      if ( ret == false ) return true; // nothing to delete

      this._parent.AnyChanges = true;
      return true;
      } // deleteAge()

    /// <summary>
    /// Always returns null after the user closes the message box.
    /// </summary>
    private Boolean? messageStandMasterErrors(String message, String caption = "Invalid Action")
      {
      XtraMessageBox.Show(_mainform, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
      return null;
      } // messageStandMasterErrors()

    #endregion // private methods
    } // VmAgeCodes
}
