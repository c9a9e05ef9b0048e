/*
 * Drives the project, table-set, stand-maintenance and lookup-table forms against a per-test
 * database, then checks what each form wrote back. Each test seeds rows through the shared
 * One8Handler and opens a form modelessly with Show. It then pushes input through the form's
 * private handlers, toolbar items and grid views, which it reaches by reflection or by walking the
 * control tree. Message boxes are closed by a WinForms timer, and their text is expected on Trace,
 * where Listener collects it. Results are read back through a new DbHandler, so assertions see
 * what was stored rather than the entities the test still holds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BllCompute;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IxteTro;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The project and table forms of IxteTro, shown modeless under a virtual display on a main
    /// database made from the schema, and driven through their own handlers.
    /// </summary>
    [Collection("Connectors")]
    public class FormsTests : IDisposable, IDbHandler
    {
        /// <summary>
        /// Per-test folder under the temp path; the constructor hands it to TestDatabases and
        /// Dispose deletes it.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The handler every test seeds through; getDb also returns it to the hauling view model,
        /// which is given this class as its IDbHandler.
        /// </summary>
        readonly DbHandler _dbh;
        readonly ObneBex.One8Handler _db;
        /// <summary>
        /// Shared by the project's three table sets and by every Shadow the tests create, so all
        /// tables land in this one folder.
        /// </summary>
        readonly CompanyFolder _folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
        /// <summary>
        /// The project under test; its Id and its sets' ids are usable only after the constructor's
        /// Save.
        /// </summary>
        readonly DataProjectMain _proj;

        public FormsTests()
        {
            // Runs before the DbHandler is built, so that handler and the ones made later for
            // read-back use the databases set up under _dir.
            TestDatabases.Configure(_dir);
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _db = _dbh._One8Handler;
            // The supplementary titles are the new database's own.
            _proj = new DataProjectMain { ProjectName = "P1", CompanyMain = _folder.CompanyMain,
                ShadowSetForData = new ShadowSetForData { CompanyFolder = _folder }, ShadowSetForRule = new ShadowSetForRule { CompanyFolder = _folder },
                ShadowSetForSupple = new ShadowSetForSupple { CompanyFolder = _folder } };
            // One Save stores the project with its company and its three table sets, which later
            // tests address by id.
            _db.DataProjects.Add(_proj);
            _db.Save();
        }

        public void Dispose()
        {
            // The handler is disposed and SQLite's connection pools are cleared before the delete,
            // because a pooled connection still holding the database file would stop the folder
            // from being removed.
            _dbh.Dispose();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            // An IOException is swallowed, so a file that is still locked leaves the temp folder
            // behind instead of failing the test.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Reads a private instance field by name, walking up the base types because GetField with
        /// NonPublic does not return private fields declared on a base class. Throws
        /// MissingFieldException when no type in the chain has the field, and InvalidCastException
        /// when T does not match.
        /// </summary>
        static T field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Invokes a non-public instance method looked up on o's runtime type. Unlike field it does
        /// not walk base types for private members, and an overloaded name makes GetMethod throw
        /// AmbiguousMatchException. An exception thrown by the method comes back wrapped in
        /// TargetInvocationException.
        /// </summary>
        static object call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>
        /// IDbHandler member: VmHauling receives this test object and gets the test's own handler
        /// through it.
        /// </summary>
        public DbHandler getDb() => _dbh;

        /// <summary>
        /// Depth-first, parent before children, over every nested control, so that toolbars, grids
        /// and combos inside panels or tabs are found.
        /// </summary>
        static IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
        /// <summary>
        /// The first item on any toolbar of the form whose Text matches exactly; First throws when
        /// no item has that text.
        /// </summary>
        static ToolStripItem button(Form frm, string text) => all(frm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text);

        /// <summary>A cell typed as the grid takes it: the handler's ValidatingEditor, then the value into the row; gives the refusal.</summary>
        static string edit(object handler, GridView gv, int row, string column, object value)
        {
            // The handler receives only the view and the event args, so the row and column being
            // edited are conveyed through the view's focus.
            gv.FocusedRowHandle = row;
            gv.FocusedColumn = gv.Columns[column];
            var e = new BaseContainerValidateEditorEventArgs(value);
            call(handler, "gv_ValidatingEditor", gv, e);
            // Only an accepted value reaches the row, and it is e.Value that is written, so any
            // change the handler made to the value is what lands in the cell.
            if (e.Valid) gv.SetRowCellValue(row, gv.Columns[column], e.Value);
            // null means the handler accepted the value; otherwise the result is the ErrorText it
            // set.
            return e.Valid ? null : e.ErrorText;
        }

        /// <summary>
        /// Loads _proj as it stands at the time of the call, so it is called only after the test's
        /// rows are saved.
        /// </summary>
        ComputeProject compute() { var cp = new ComputeProject(); cp.SetDbData(_proj); return cp; }

        /// <summary>
        /// Read through a new handler, so the name is the stored one and not _proj's in-memory
        /// copy.
        /// </summary>
        string projectName() { using (var h = new DbHandler(WhichDb.SuperAce22)) return h._One8Handler.DataProjects.GetOne(_proj.Id).ProjectName; }

        [Fact]
        public void EditProjectSavesTheNameOnlyWhenOneIsGiven()
        {
            var flags = new Flags();
            // Opens _proj in edit mode, with P1 and P2 given as the list of names.
            using (var frm = new ProjectAddEditForm(_proj.Id, AddEditFormType.Edit, new List<string> { "P1", "P2" }, flags))
            {
                frm.Show();
                var name = field<TextEdit>(frm, "ProjectNameTextBoxEdit");
                Assert.Equal("P1", name.Text);
                var save = field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1");
                // A blank name: the save must put the required-name error on the box and leave the
                // stored name at P1.
                name.Text = " ";
                save.PerformClick();
                Assert.Equal("Project Name is required", field<DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider>(frm, "dxErrorProvider1").GetError(name));
                Assert.Equal("P1", projectName());
                // Emptied first, so the saved name consists only of the characters typed below.
                name.Text = "";
                // Typed key by key, as the box takes a user's keys.
                foreach (var c in "north ridge") call(name.Controls.OfType<TextBox>().Single(), "WndProc", Message.Create(IntPtr.Zero, 0x102, (IntPtr)c, IntPtr.Zero));
                save.PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Checked after the form is disposed: the name typed in lower case is expected to be
            // stored in upper case.
            Assert.Equal("NORTH RIDGE", projectName());
        }

        [Fact]
        public void TheProjectDefaultTableCannotBeDeleted()
        {
            // Each call makes a Shadow in the folder plus one stand-source row with code C, so the
            // two tables hold two rows in all.
            Shadow table(string n) { var s = new Shadow { Name = n, CompanyFolder = _folder }; _db.Shadows.Add(s); _db.Save(); _db.StandSource.Add(new ClassesStandSource { ShadowId = s.Id, Code = "C" }); return s; }
            var general = table("GENERAL");
            table("SPARE");
            // GENERAL becomes the project's default stand-source table, which is the table the
            // delete must refuse to remove.
            _proj.ShadowSetForData.ClassesStandSourceShadowId = general.Id;
            _db.Save();
            var cp = new ComputeProject();
            cp.SetDbData(_proj);
            var said = new List<string>();
            // The refusal is expected as text written to Trace, so the listener collects every
            // message until the finally block removes it.
            var listener = new Listener(said);
            Trace.Listeners.Add(listener);
            // The message box is modal and would block DeleteTable; this timer ticks inside the
            // box's message loop and closes every open form whose type is named MessageBoxForm,
            // every 100 ms.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            try
            {
                // The base form is used on its own, with no designer grid; BaseLoad below supplies
                // a bare BindingSource, a GridView, and a combo added to the form's controls.
                using (var frm = new StandSourceFormsBase(cp, null, new Flags()))
                {
                    var cb = new ComboBoxEdit();
                    frm.Controls.Add(cb);
                    frm.Show();
                    // BaseLoad fills the combo and selects the project's default table, GENERAL,
                    // which DeleteTable then acts on.
                    frm.BaseLoad(new BindingSource(), new GridView(), new BllEdit.ValidateStandSource(), cb, ShadowedObject.StandSource);
                    Assert.Equal("GENERAL", cb.Text);
                    // Started just before the call whose message box it has to close.
                    closer.Start();
                    call(frm, "DeleteTable");
                }
            }
            finally { closer.Dispose(); Trace.Listeners.Remove(listener); }
            // The refusal was written and both rows remain, so nothing was deleted.
            Assert.Contains(said, m => m.StartsWith("Cannot delete the Project default table."));
            Assert.Equal(2, _db.StandSource.ReadAll().Count());
        }

        [Fact]
        public void SaveToNewTableCopiesTheRowsIntoTheNamedTable()
        {
            var general = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _db.Shadows.Add(general);
            _db.Save();
            _db.StandSource.Add(new ClassesStandSource { ShadowId = general.Id, Code = "A", Description = "Aerial" });
            _db.StandSource.Add(new ClassesStandSource { ShadowId = general.Id, Code = "B", Description = "Boundary" });
            _proj.ShadowSetForData.ClassesStandSourceShadowId = general.Id;
            _db.Save();
            var cp = new ComputeProject();
            cp.SetDbData(_proj);
            // Answers the name prompt by typing " north " into its first TextBox and clicking its
            // accept button; the table is expected to be named NORTH, trimmed and upper-cased.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.OfType<UiForms.frmBasicInput>().ToList())
                {
                    f.Controls.OfType<TextBox>().First().Text = " north ";
                    ((Button)f.AcceptButton).PerformClick();
                }
            };
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            try
            {
                using (var frm = new StandSourceForm(cp, null, new Flags()))
                {
                    frm.Show();
                    var cb = all(frm).OfType<ComboBoxEdit>().First();
                    Assert.Equal("GENERAL", cb.Text);
                    answer.Start();
                    // The click blocks inside the prompt's modal loop until the timer's tick
                    // answers it.
                    all(frm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == "Save To New Table").PerformClick();
                    // The form switches its combo to the new table.
                    Assert.Equal("NORTH", cb.Text);
                }
            }
            finally { answer.Dispose(); }
            using (var h = new DbHandler(WhichDb.SuperAce22))
            {
                // Looks the name up within the folder; null would mean no table called NORTH was
                // made.
                var north = h._One8Handler.Shadows.GetId(_folder.Id, "NORTH");
                Assert.NotNull(north);
                var rows = h._One8Handler.StandSource.ReadAll().ToList();
                // The rows are copied, not moved: NORTH holds A and B, and GENERAL still holds its
                // own two rows.
                Assert.Equal(new[] { "A:Aerial", "B:Boundary" }, rows.Where(x => x.ShadowId == north).Select(x => x.Code + ":" + x.Description).OrderBy(x => x));
                Assert.Equal(2, rows.Count(x => x.ShadowId == general.Id));
            }
        }

        [Fact]
        public void AnAtmRowAddedFromATreeIsSavedToTheStand()
        {
            // A stand and a plot made through the BLL; plot number 7 is expected on the saved row
            // even though it is never typed in the grid.
            var crud = new BllCrud.Crudder();
            var stand = crud.CreateNewStand(_db, _proj.Id);
            var plot = crud.CreateNewPlot(_db, stand.Id);
            plot.PlotNumber = "7";
            _db.Save();
            IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // The form is built for tree 3 of species DF on that plot.
            using (var frm = Forms.BuildAtm(_proj, stand, new DataTreeMain { DataPlotMainId = plot.Id, TreeNumber = 3, SpcsAbrv = "DF" }))
            {
                frm.Show();
                ToolStripItem button(string text) => all(frm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
                // Add Row makes row 0 and only Dbh is typed; plot, tree number and species must
                // come from the tree passed to BuildAtm.
                button("Add Row").PerformClick();
                var gv = (GridView)all(frm).OfType<DevExpress.XtraGrid.GridControl>().First().MainView;
                gv.SetRowCellValue(0, gv.Columns["Dbh"], 14.5);
                button("Save").PerformClick();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
            {
                var atm = h._One8Handler.ATMs.ReadFromParent(stand.Id).Single();
                // The four saved values are compared as one tuple, so a single failure message
                // shows all of them.
                Assert.Equal(("7", (short?)3, "DF", (double?)14.5), (atm.PlotNumber, atm.TreeNumber, atm.SpcsAbrv, atm.Dbh));
            }
        }

        /// <summary>
        /// Collects every Write and WriteLine message; the tests match with StartsWith because a
        /// message may carry more text after the part they check.
        /// </summary>
        class Listener : TraceListener
        {
            readonly List<string> _said;
            public Listener(List<string> said) { _said = said; }
            public override void Write(string message) => _said.Add(message);
            public override void WriteLine(string message) => _said.Add(message);
        }

        [Fact]
        public void ProjectTablesFormSavesTheChosenSpeciesTable()
        {
            // Two species tables in the folder, each holding a DF row; GENERAL starts as the
            // project's species table.
            Shadow table(string n) { var s = new Shadow { Name = n, CompanyFolder = _folder }; _db.Shadows.Add(s); _db.Save(); _db.Species.Add(new ClassesTreeSpecy { ShadowId = s.Id, SpcsAbrv = "DF" }); return s; }
            var general = table("GENERAL");
            var west = table("WEST");
            _proj.ShadowSetForData.ClassesTreeSpeciesShadowId = general.Id;
            _db.Save();
            var flags = new Flags();
            // Opened with the project id and the ids of its three table sets.
            using (var frm = new ProjectTablesForm(_proj.Id, flags, _proj.ShadowSetForData.Id, _proj.ShadowSetForRule.Id, _proj.ShadowSetForSupple.Id))
            {
                frm.Show();
                var species = field<ComboBoxEdit>(frm, "cbeSpecies");
                Assert.Equal("GENERAL", species.Text);
                // The test reaches the WinForms ComboBox held as the editor's first child and
                // picks WEST by index, as a user's choice would.
                var box = (ComboBox)species.Controls[0];
                box.SelectedIndex = box.Items.IndexOf("WEST");
                // Picking another table sets the shared Flags before anything is saved.
                Assert.True(flags.ShadowChanged);
                // Save; the data table set must now name WEST as its species table.
                field<DevExpress.XtraBars.BarButtonItem>(frm, "barButtonItem1").PerformClick();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(west.Id, h._One8Handler.DataShadows.GetOne(_proj.ShadowSetForData.Id).ClassesTreeSpeciesShadowId);
        }

        [Fact]
        public void ASpeciesGroupMustBeACommaList()
        {
            _db.StaticSpecies.Add(new StaticsSpecy { SpcsAbrv = "DF" });
            _db.StaticSpecies.Add(new StaticsSpecy { SpcsAbrv = "WH" });
            _db.Save();
            // Adds the group CONIF to the folder with a single species id, giving the row 0 that
            // the edits below target.
            new BllCrud.Crudder().AddSsgGroup(_db, _folder.Id, "CONIF", new[] { 1 });
            var cp = new ComputeProject();
            cp.SetDbData(_proj);
            using (var frm = new GroupSpeciesSortGradeForm(cp))
            {
                frm.Show();
                // All edits target the CsvSpecies cell of row 0, the group made above.
                var gv = field<GridView>(frm, "gridView1");
                gv.FocusedRowHandle = 0;
                gv.FocusedColumn = gv.Columns["CsvSpecies"];
                // Runs only the validation and never writes the cell, so every check starts from
                // the same stored row.
                string edit(string text)
                {
                    var e = new BaseContainerValidateEditorEventArgs(text);
                    call(frm, "gv_ValidatingEditor", gv, e);
                    return e.Valid ? null : e.ErrorText;
                }
                // A semicolon is refused as malformed; a comma list with an unknown code names
                // that code; DF,WH, both static species, passes.
                Assert.Equal("Malformed species group. Separate spcs abreviations with commas.", edit("DF;WH"));
                Assert.Equal("Unrecognized species XX. Please add to species tables", edit("DF,XX"));
                Assert.Null(edit("DF,WH"));
            }
        }

        [Fact]
        public void TheAdjustmentsFormShowsTheProjectTableAndSavesAnAddedRow()
        {
            var general = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _db.Shadows.Add(general);
            _db.Save();
            _db.Adjustments.Add(new ClassesAdjustment { ShadowId = general.Id, DisplayCode = "A1" });
            _db.Adjustments.Add(new ClassesAdjustment { ShadowId = general.Id, DisplayCode = "A2" });
            _proj.ShadowSetForData.ClassesAdjustmentShadowId = general.Id;
            _db.Save();
            // BuildForm picks the adjustments form for the enum value and gives it the project's
            // data.
            using (var frm = Forms.BuildForm(TableForms.Adjustments, compute(), null, new Flags()))
            {
                frm.Show();
                Assert.Equal("GENERAL", all(frm).OfType<ComboBoxEdit>().First().Text);
                var gv = (GridView)all(frm).OfType<GridControl>().First().MainView;
                Assert.Equal(2, gv.DataRowCount);
                button(frm, "Add Row").PerformClick();
                // The added row is found as the one without a DisplayCode rather than by an
                // assumed row handle.
                var added = Enumerable.Range(0, gv.DataRowCount).Single(i => gv.GetRowCellValue(i, gv.Columns["DisplayCode"]) == null);
                // Only the species column is set, so the added row is stored with no DisplayCode.
                Assert.Null(edit(frm, gv, added, "ZZv3d13_SpcsAbrv", "DF"));
                button(frm, "Save").PerformClick();
            }
            // Three rows in GENERAL, sorted: a null DisplayCode renders as an empty string, so the
            // added row sorts first as ":DF".
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(new[] { ":DF", "A1:", "A2:" }, h._One8Handler.Adjustments.ShadowGet(general.Id).Select(x => x.DisplayCode + ":" + x.ZZv3d13_SpcsAbrv).OrderBy(x => x));
        }

        [Fact]
        public void SpeciesCodesAreCheckedAndAnEditAfterAnErrorMessageIsSaved()
        {
            // GENERAL and WEST each hold DF and WH; GENERAL is the project's default table.
            Shadow table(string n) { var s = new Shadow { Name = n, CompanyFolder = _folder }; _db.Shadows.Add(s); _db.Save(); foreach (var c in new[] { "DF", "WH" }) _db.Species.Add(new ClassesTreeSpecy { ShadowId = s.Id, SpcsAbrv = c }); return s; }
            var general = table("GENERAL");
            table("WEST");
            _proj.ShadowSetForData.ClassesTreeSpeciesShadowId = general.Id;
            _db.Save();
            var said = new List<string>();
            var listener = new Listener(said);
            Trace.Listeners.Add(listener);
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            string first;
            try
            {
                using (var frm = Forms.BuildForm(TableForms.Species, compute(), null, new Flags()))
                {
                    frm.Show();
                    var gv = (GridView)all(frm).OfType<GridControl>().First().MainView;
                    // Row 0's code is read rather than assumed, because the test does not fix the
                    // grid's row order.
                    first = (string)gv.GetRowCellValue(0, gv.Columns["species.SpcsAbrv"]);
                    // The default table's codes cannot change: a message, and the rows are read again.
                    closer.Start();
                    edit(frm, gv, 0, "species.SpcsAbrv", "XX");
                    Assert.Contains(said, m => m.StartsWith("Cannot add/delete rows"));
                    // A description edit on the default table is accepted and then saved into
                    // GENERAL.
                    Assert.Null(edit(frm, gv, 0, "species.Description", "FIRST"));
                    button(frm, "Save").PerformClick();

                    // After switching to WEST, the primary-column checks apply: a blank code and a
                    // code another row already holds are both refused.
                    var box = (ComboBox)all(frm).OfType<ComboBoxEdit>().First().Controls[0];
                    box.SelectedIndex = box.Items.IndexOf("WEST");
                    Assert.Equal("Primary column cannot be empty", edit(frm, gv, 0, "species.SpcsAbrv", " "));
                    // other is the code that is not on row 0; for example, a first code of DF
                    // gives WH, so the duplicate check fires.
                    var other = first == "DF" ? "WH" : "DF";
                    Assert.Equal("Already have entry for " + other, edit(frm, gv, 0, "species.SpcsAbrv", other));
                }
            }
            finally { closer.Dispose(); Trace.Listeners.Remove(listener); }
            // Only GENERAL's saved description is checked; the edits on WEST were refused and
            // never saved.
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("FIRST", h._One8Handler.Species.ShadowGet(general.Id).Single(x => x.SpcsAbrv == first).Description);
        }

        [Fact]
        public void TheFirstSpeciesGroupOfAFolderIsSaved()
        {
            // DF is the only static species, so a group made of just DF is valid.
            _db.StaticSpecies.Add(new StaticsSpecy { SpcsAbrv = "DF" });
            _db.Save();
            using (var frm = new GroupSpeciesSortGradeForm(compute()))
            {
                frm.Show();
                var gv = field<GridView>(frm, "gridView1");
                button(frm, "Add Row").PerformClick();
                Assert.Null(edit(frm, gv, gv.FocusedRowHandle, "Abbrev", "CONIF"));
                Assert.Null(edit(frm, gv, gv.FocusedRowHandle, "CsvSpecies", "DF"));
                // No Save button is clicked: the row is committed with UpdateCurrentRow, and
                // closing the form is expected to store it.
                gv.UpdateCurrentRow();
                frm.Close();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("CONIF:DF", h._One8Handler.SortGradeSpeciesGroups.getEditable(_folder.Id).Select(x => x.Abbrev + ":" + x.CsvSpecies).Single());
        }

        [Fact]
        public void ARenamedSpeciesGroupIsSavedUnderItsNewName()
        {
            // Renaming row 0 from CONIF to FIRS must leave a single editable group, FIRS, and not
            // two.
            new BllCrud.Crudder().AddSsgGroup(_db, _folder.Id, "CONIF", new[] { 1 });
            using (var frm = new GroupSpeciesSortGradeForm(compute()))
            {
                frm.Show();
                var gv = field<GridView>(frm, "gridView1");
                Assert.Null(edit(frm, gv, 0, "Abbrev", "FIRS"));
                gv.UpdateCurrentRow();
                frm.Close();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("FIRS", h._One8Handler.SortGradeSpeciesGroups.getEditable(_folder.Id).Single().Abbrev);
        }

        [Fact]
        public void AMergeOfAStandLeftUnchangedInItsProjectKeepsTheStand()
        {
            // The project's one stand, named S1.
            var stand = new BllCrud.Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S1", 40);
            _proj.ShadowSetForData.DataProjectMainId = _proj.Id;
            _db.Save();
            // The BLL's SQL scripts are initialised before the form runs the merge.
            BllCrud.SqlScripts.Init();
            var id = stand.Id;
            using (var frm = new StandMaintainForm(_proj, new List<int> { id }, new Flags()))
            {
                frm.Show();
                // Merge with delete-after on the only stand; the stand must survive with its name.
                field<RadioButton>(frm, "rbMerge").Checked = true;
                field<CheckBox>(frm, "ckbDeleteAfter").Checked = true;
                field<Button>(frm, "btnOK").PerformClick();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal("S1", h._One8Handler.Stands.GetOne(id)?.StandName);
        }

        [Fact]
        public void ALegalAcresChangeMakesTheSectionsFirstZpStand()
        {
            // GENERAL holds the non-timbered codes ZM and ZP and becomes the project's
            // non-timbered table.
            var nt = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _db.Shadows.Add(nt);
            _db.Save();
            var title = _db.SuppleTitles.GetMany(x => x.Name == "NONTIMBERED").Single();
            var zp = new SupplementaryData { ShadowId = nt.Id, SupplementaryTitle = title, Code = "ZP" };
            _db.SuppleData.Add(new SupplementaryData { ShadowId = nt.Id, SupplementaryTitle = title, Code = "ZM" });
            _db.SuppleData.Add(zp);
            _proj.ShadowSetForSupple.SuppleNonTimberedShadowId = nt.Id;
            new BllCrud.Crudder().CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S1", 40);
            _db.Save();
            // The ownership form shows the project's one stand, S1 of 40 acres.
            using (var frm = Forms.BuildForm(TableForms.Ownership, compute()))
            {
                frm.Show();
                var gv = field<GridView>(frm, "gridView1");
                // Legal acres of 42.5 on that 40-acre stand are expected to add a stand for the
                // difference, 42.5 − 40 = 2.5 acres, under ZP and not under ZM.
                Assert.Null(edit(frm, gv, 0, "ubLegalAcres", "42.5"));
                // A second change updates that stand and makes no other.
                Assert.Null(edit(frm, gv, 0, "ubLegalAcres", "42.5"));
                frm.Close();
            }
            using (var h = new DbHandler(WhichDb.SuperAce22))
                Assert.Equal(2.5, h._One8Handler.Stands.GetMany(x => x.DataProjectMainId == _proj.Id && x.NonTimberedId == zp.Id).Single().GrossGeographicAcres);
        }

        [Fact]
        public void ClearAllRemovesTheStandsHaulingOverrides()
        {
            // Hauling table H1 with a single destination, MILL A, at 2 hours.
            var table = new Shadow { Name = "H1", CompanyFolder = _folder };
            _db.Shadows.Add(table);
            _db.Save();
            _db.HaulingCosts.Add(new ClassesHaulingCost { ShadowId = table.Id, Destination = "MILL A", Hours = 2 });
            var stand = new BllCrud.Crudder().CreateNewStand(_db, _proj.Id);
            _db.Save();
            // Wired as the stand hauling page wires it.
            var binding = new BindingSource();
            var gv = new GridView();
            gv.Columns.Add(new GridColumn { FieldName = "Hours", Visible = true });
            // The GridControl is made only to give the view a grid; it is not kept in a variable.
            new GridControl { MainView = gv, DataSource = binding };
            var clearAll = new SimpleButton();
            var hauling = new VmFalcon.VmHauling();
            // The view model gets this test as its IDbHandler plus a spare Form and button; only
            // clearAll is kept so it can be clicked.
            hauling.InitHaulingSystem(new Form(), null, this, binding, gv, gv.GridControl, new SimpleButton(), clearAll);
            hauling.Init_Finalize();
            // Loads the stand's rows from table H1 into the binding.
            hauling.Load(stand.Id, table.Id);
            // Typing 5 hours writes one override row for the stand.
            Assert.Null(edit(hauling, gv, 0, "Hours", "5"));
            int overrides() { using (var h = new DbHandler(WhichDb.SuperAce22)) return h._One8Handler.StandHaulings.GetMany(x => x.DataStandMainId == stand.Id).Count(); }
            Assert.Equal(1, overrides());
            // Clear All puts the table's 2 hours back into the row and deletes the stand's
            // override.
            clearAll.PerformClick();
            Assert.Equal((short?)2, ((DataStandHaulingCost)binding[0]).Hours);
            Assert.Equal(0, overrides());
        }
    }
}
