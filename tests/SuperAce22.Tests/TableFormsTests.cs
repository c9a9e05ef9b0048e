/*
 * Opens the project table forms through the main window's menu items and works them as a user
 * would, while the dialog boxes they raise are answered alongside. Each test seeds the database
 * through the callback given to `TheWindow.Open`, runs its actions inside `open`, and then checks
 * the messages recorded and what SQL reads back from the SQLite file. While the menu item is
 * clicked, `open` keeps two answerers alive. One answers message boxes and the new-table name
 * prompt; the other runs the test's work once on the opened form and then closes it. `button` and
 * `grid` find toolbar items by text and the first grid among a form's controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The project table forms, opened from their menu items on the main window; the actions
    /// they share are tried once, on the sorts.
    /// </summary>
    [Collection("Connectors")]
    public class TableFormsTests
    {
        /// <summary>
        /// Searches every toolbar of the form; `First` throws if no item has the text.
        /// </summary>
        static ToolStripItem button(Form f, string text) =>
            TheWindow.All(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text);

        /// <summary>
        /// Only the first grid; forms with two grids are reached by name through `TheWindow.Find`.
        /// </summary>
        static GridView grid(Form f) => (GridView)TheWindow.All(f).OfType<DevExpress.XtraGrid.GridControl>().First().MainView;

        /// <summary>
        /// Opens the table form of the menu item; work runs once on it, inside the dialog, while
        /// the boxes it raises are answered: a name is typed into "Save To New Table", questions
        /// get Yes and messages are kept.
        /// </summary>
        static void open<T>(MainForm form, string menu, Action<T> work, List<string> said, string newName = null) where T : Form
        {
            // Keeps the work from running twice when the answerer sees the form again.
            var done = false;
            using (TheWindow.Answer(f =>
            {
                // A form for which `TheWindow.Said` returns text counts as a message. Its text is
                // recorded in order, and it is answered Yes when it has a Yes button, otherwise
                // closed.
                if (TheWindow.Said(f) is string s)
                {
                    said.Add(s);
                    var yes = TheWindow.All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes);
                    if (yes != null) yes.PerformClick(); else f.Close();
                }
                else if (f is UiForms.frmBasicInput input)
                {
                    // The name prompt gets `newName` in its first text box and is accepted, as for
                    // "Save To New Table".
                    input.Controls.OfType<TextBox>().First().Text = newName;
                    ((Button)input.AcceptButton).PerformClick();
                }
            }))
            // A timer that is busy in the work does not tick again, so the work has one of its own.
            using (TheWindow.Answer(f =>
            {
                // Forms of other types, and this form once worked, are left alone.
                if (!(f is T t) || done) return;
                done = true;
                work(t);
                // Closing the form ends its dialog, so the menu click returns.
                t.Close();
            }))
                TheWindow.Click(form, menu);
        }

        static Shadow table(ObneBex.One8Handler db, DataProjectMain p, string name)
        {
            // Each table is a shadow in the project data set's company folder, saved at once so
            // its Id can be used.
            var s = new Shadow { Name = name, CompanyFolderId = p.ShadowSetForData.CompanyFolderId };
            db.Shadows.Add(s);
            db.Save();
            return s;
        }

        [Fact]
        public async Task ARowIsSavedCopiedToANewDefaultTableWhichCannotBeDeleted()
        {
            int general = 0;
            using (var form = await TheWindow.Open((db, p) =>
            {
                // GENERAL is both the project's sort table and the one the added row goes into.
                general = table(db, p, "GENERAL").Id;
                db.LogSorts.Add(new ClassesLogSort { ShadowId = general, InputCode = "1", Abbreviation = "SAW", Description = "SAWLOG" });
                p.ShadowSetForData.ClassesLogSortShadowId = general;
                db.Save();
            }))
            {
                var said = new List<string>();
                open<IxteTro.SortForm>(form, "barBtnTableSorts", f =>
                {
                    // A row 2/PLP is added and saved, copied to a new table named "north", made
                    // the default, and then its deletion is tried.
                    button(f, "Add Row").PerformClick();
                    var gv = grid(f);
                    gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns["logSort.InputCode"], "2");
                    gv.SetRowCellValue(gv.FocusedRowHandle, gv.Columns["logSort.Abbreviation"], "PLP");
                    button(f, "Save").PerformClick();
                    button(f, "Save To New Table").PerformClick();
                    button(f, "Set As Default").PerformClick();
                    button(f, "Delete Table").PerformClick();
                }, said, "north");
                // The only message is the refusal to delete the default; the copy and the default
                // change go through silently.
                Assert.Equal(new[] { "Cannot delete the Project default table.\nTo delete, change the default table to a different table." }, said);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var db = dbh._One8Handler;
                    // The name typed as "north" is stored as NORTH.
                    var north = db.Shadows.GetId(db.Shadows.GetOne(general).CompanyFolderId, "NORTH");
                    Assert.NotNull(north);
                    var sorts = db.LogSorts.ReadAll().ToList();
                    Assert.Equal(new[] { "1:SAW", "2:PLP" }, sorts.Where(x => x.ShadowId == general).Select(x => x.InputCode + ":" + x.Abbreviation).OrderBy(x => x));
                    Assert.Equal(new[] { "1:SAW", "2:PLP" }, sorts.Where(x => x.ShadowId == north).Select(x => x.InputCode + ":" + x.Abbreviation).OrderBy(x => x));
                    // Both tables hold both rows, and the project's sort table is now NORTH.
                    Assert.Equal(north, db.DataProjects.GetOne(1).ShadowSetForData.ClassesLogSortShadowId);
                }
            }
        }

        [Fact]
        public async Task LengthsStopAtEightRowsAndDiametersKeepOne()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                var t = table(db, p, "GENERAL");
                // Eight lengths of 8 to 64 feet, each covering the 8 feet below it; the last is 64
                // with bounds 57 to 64.
                for (short n = 1; n <= 8; n++) db.LogLengths.Add(new ClassesLogLength { ShadowId = t.Id, Length = (short)(8 * n), Lower = (short)(8 * n - 7), Upper = (short)(8 * n) });
                db.LogDiams.Add(new ClassesLogDia { ShadowId = t.Id, Lower = 1, Upper = 99 });
                p.ShadowSetForData.ClassesLogLengthShadowId = p.ShadowSetForData.ClassesLogDiaShadowId = t.Id;
                db.Save();
            }))
            {
                var said = new List<string>();
                open<IxteTro.DualDiaLthForm>(form, "barBtnTableLogLengths", f =>
                {
                    // Focusing a grid decides which table the toolbar buttons act on.
                    TheWindow.Find<DevExpress.XtraGrid.GridControl>(f, "gcLogLengths").Focus();
                    button(f, "Add Row").PerformClick();
                    TheWindow.Find<DevExpress.XtraGrid.GridControl>(f, "gcLogDiameters").Focus();
                    button(f, "Delete Row(s)").PerformClick();
                }, said);
                // Both actions are refused with these messages, and the stored counts stay at 8
                // lengths and 1 diameter.
                Assert.Equal(new[] { "Cannot have more than 8 length rows", "Must have at least one row in table" }, said);
                Assert.Equal(8L, TheWindow.Sql(DbConfigure.SqliteFilename, "select count(*) from ClassesLogLength"));
                Assert.Equal(1L, TheWindow.Sql(DbConfigure.SqliteFilename, "select count(*) from ClassesLogDia"));
            }
        }

        [Fact]
        public async Task PriceColumnsNameTheirLengths()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                var t = table(db, p, "GENERAL");
                // The second length has no upper bound, so its column is captioned "21+" rather
                // than a range.
                db.LogLengths.Add(new ClassesLogLength { ShadowId = t.Id, Lower = 1, Upper = 20 });
                db.LogLengths.Add(new ClassesLogLength { ShadowId = t.Id, Lower = 21 });
                p.ShadowSetForData.ClassesLogLengthShadowId = p.ShadowSetForData.ClassesLogPricingShadowId = t.Id;
                db.Save();
            }))
            {
                var captions = new string[0];
                open<IxteTro.PriceForm>(form, "barBtnTablePrices", f =>
                    captions = grid(f).Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.FieldName.StartsWith("LthClass") && c.Visible).Select(c => c.Caption).ToArray(), new List<string>());
                Assert.Equal(new[] { "1-20", "21+" }, captions);
            }
        }

        /// <summary>The pole and piling pricing forms open without a message and offer DF in their species boxes.</summary>
        static void poleAndPilingPricingListDf(MainForm form)
        {
            var said = new List<string>();
            var listed = new List<bool>();
            bool df(Form f) => TheWindow.All(f).OfType<ComboBoxEdit>().Any(c => c.Properties.Items.Contains("DF"));
            open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f => listed.Add(df(f)), said);
            open<IxteTro.PilingsForm>(form, "barBtnTablePilingPricing", f => listed.Add(df(f)), said);
            Assert.Empty(said);
            Assert.Equal(new[] { true, true }, listed);
        }

        [Fact]
        public async Task PoleAndPilingPricingListASpeciesWithoutADescription()
        {
            using (var form = await TheWindow.Open((db, p) => TheWindow.PriceDf(db, p)))
                poleAndPilingPricingListDf(form);
        }

        [Fact]
        public async Task PoleAndPilingPricingListEverySpeciesWhenNoSpeciesTableIsSet()
        {
            // The same check with the project's species table cleared.
            using (var form = await TheWindow.Open((db, p) => { TheWindow.PriceDf(db, p); p.ShadowSetForData.ClassesTreeSpeciesShadowId = null; db.Save(); }))
                poleAndPilingPricingListDf(form);
        }

        [Fact]
        public async Task PoleAndPilingPricingListEverySpeciesWhenTheSpeciesTableIsEmpty()
        {
            // The same check with the species table pointing at a new table that has no rows.
            using (var form = await TheWindow.Open((db, p) => { TheWindow.PriceDf(db, p); p.ShadowSetForData.ClassesTreeSpeciesShadowId = table(db, p, "EMPTY").Id; db.Save(); }))
                poleAndPilingPricingListDf(form);
        }

        /// <summary>A pole pricing table of the project whose species set holds WH.</summary>
        static void whPolePricing(ObneBex.One8Handler db, DataProjectMain p)
        {
            TheWindow.PriceDf(db, p);
            var combo = new SpecSpeciesCombo { SpcsAbrvGroup = "WH" };
            db.SpeciesComboMaps.Add(new MapSpeciesCombo { SpecSpeciesCombo = combo, StaticsSpeciesId = db.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == "WH").Id });
            Shadow pg = table(db, p, "PG"), pl = table(db, p, "PL"), pp = table(db, p, "PP");
            // One pricing row whose species set is WH, with grade H1 and a 30 foot length (30 to
            // 40), priced by the piece; grade, length and pricing then become the project's
            // tables.
            var pr = new ClassesPolePricing { Shadow = pp, SpecSpeciesCombo = combo, UnlinkedPoleGradeShadowId = pg.Id, UnlinkedPoleLengthShadowId = pl.Id };
            db.PoleDiams.Add(new SpecPoleDia { ClassesPolePricing = pr, ClassesPoleGrade = new ClassesPoleGrade { Shadow = pg, ClassName = "H1", SortOrder = 1 }, ClassesPoleLength = new ClassesPoleLength { Shadow = pl, Length = 30, Lower = 30, Upper = 40 } });
            db.PoleUnitPrices.Add(new SpecPoleUnitPrice { ClassesPolePricing = pr, StaticsUnitTypeId = db.UnitTypes.ReadAll().First(x => x.EnumValue == (int)UnitType.Piece).Id });
            ShadowSetForData d = p.ShadowSetForData; d.ClassesPoleGradeShadowId = pg.Id; d.ClassesPoleLengthShadowId = pl.Id; d.ClassesPolePricingShadowId = pp.Id;
            db.Save();
        }

        [Fact]
        public async Task ASpeciesPickedInAPolePricingBoxJoinsTheSet()
        {
            using (var form = await TheWindow.Open(whPolePricing))
            {
                var said = new List<string>();
                // DF is picked in the second species box of the form's one set.
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f => TheWindow.Find<ComboBoxEdit>(f, "cbSpecies_2").EditValue = "DF", said);
                Assert.Empty(said);
                // The set's group is stored as its species joined by spaces.
                Assert.Equal("WH DF", TheWindow.Sql(DbConfigure.SqliteFilename, "select SpcsAbrvGroup from SpecSpeciesCombo c join ClassesPolePricing p on p.SpecSpeciesComboId = c.Id"));
            }
        }

        [Fact]
        public async Task APolePricingSpeciesBoxChangedTwiceLeavesTheSetHoldingWhatTheBoxesShow()
        {
            using (var form = await TheWindow.Open(whPolePricing))
            {
                var said = new List<string>();
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f =>
                {
                    TheWindow.Find<ComboBoxEdit>(f, "cbSpecies_2").EditValue = "DF";
                    // Clearing the box again takes DF back out of the stored group.
                    TheWindow.Find<ComboBoxEdit>(f, "cbSpecies_2").EditValue = "";
                }, said);
                Assert.Empty(said);
                Assert.Equal("WH", TheWindow.Sql(DbConfigure.SqliteFilename, "select SpcsAbrvGroup from SpecSpeciesCombo c join ClassesPolePricing p on p.SpecSpeciesComboId = c.Id"));
            }
        }

        [Fact]
        public async Task APolePricingSpeciesSetPickedAfterAChangeOfTableShowsThatTablesSpecies()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                whPolePricing(db, p);
                var pp2 = table(db, p, "PP2");
                foreach (var s in new[] { "DF", "WH" })
                {
                    var combo = new SpecSpeciesCombo { SpcsAbrvGroup = s };
                    db.SpeciesComboMaps.Add(new MapSpeciesCombo { SpecSpeciesCombo = combo, StaticsSpeciesId = db.StaticSpecies.ReadAll().First(x => x.SpcsAbrv == s).Id });
                    // The second table's two sets reuse the project's pole grade and length tables
                    // that `whPolePricing` set.
                    db.PolePriceSpecs.Add(new ClassesPolePricing { Shadow = pp2, SpecSpeciesCombo = combo, UnlinkedPoleGradeShadowId = p.ShadowSetForData.ClassesPoleGradeShadowId.Value, UnlinkedPoleLengthShadowId = p.ShadowSetForData.ClassesPoleLengthShadowId.Value });
                }
                db.Save();
            }))
            {
                var shown = new List<string>();
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f =>
                {
                    // The table is switched before the sets are walked.
                    TheWindow.Find<ComboBoxEdit>(f, "cbPrimarytable").EditValue = "PP2";
                    var set = TheWindow.Find<ComboBoxEdit>(f, "cbSpcsSet");
                    // Records the first species box after picking set 1, then set 2, then set 1
                    // again.
                    foreach (var n in new[] { "# 1", "# 2", "# 1" }) { set.EditValue = n; shown.Add(TheWindow.Find<ComboBoxEdit>(f, "cbSpecies_1").Text); }
                }, new List<string>());
                // The two sets show DF and WH in either order, and returning to set 1 shows what
                // it showed first.
                Assert.Equal(new[] { "DF", "WH" }, shown.Take(2).OrderBy(x => x));
                Assert.Equal(shown[0], shown[2]);
            }
        }

        [Fact]
        public async Task APilingPricingWithALengthTableButNoGradeTableShowsItsLengthsEmpty()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                TheWindow.PriceDf(db, p);
                Shadow pl = table(db, p, "PL"), pp = table(db, p, "PP");
                db.PilingLengths.Add(new ClassesPilingLength { ShadowId = pl.Id, Length = 30, Lower = 30, Upper = 40 });
                // A length table with one row and no grade table.
                ShadowSetForData d = p.ShadowSetForData; d.ClassesPilingLengthShadowId = pl.Id; d.ClassesPilingPricingShadowId = pp.Id; d.ClassesPilingGradeShadowId = null;
                db.Save();
            }))
            {
                var said = new List<string>();
                var shown = "?";
                // Reads the row count and the first cell's text: "1:" means one row with an empty
                // cell.
                open<IxteTro.PilingsForm>(form, "barBtnTablePilingPricing", f => shown = grid(f).RowCount + ":" + grid(f).GetRowCellDisplayText(0, "0"), said);
                Assert.Empty(said);
                Assert.Equal("1:", shown);
            }
        }

        /// <summary>The WH pole pricing with a diameter of 10 in its one cell.</summary>
        static void whPoleDiameter(ObneBex.One8Handler db, DataProjectMain p)
        {
            whPolePricing(db, p);
            // `x => true` takes the one diameter row from `whPolePricing`.
            db.PoleDiams.GetOne(x => true).MinDob = 10;
            db.Save();
        }

        [Fact]
        public async Task APolePricingCellGivenTextThatIsNoNumberKeepsItsValue()
        {
            using (var form = await TheWindow.Open(whPoleDiameter))
            {
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f => grid(f).SetRowCellValue(0, grid(f).Columns["0"], "ten"), new List<string>());
                // Text that is no number leaves the stored 10 as it was.
                Assert.Equal(10.0, TheWindow.Sql(DbConfigure.SqliteFilename, "select MinDob from SpecPoleDia"));
            }
        }

        [Fact]
        public async Task APolePricingUnitWithoutPricesShowsNoPrices()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                whPolePricing(db, p);
                var d = db.PoleDiams.ReadAll().First();
                // A price of 5 is stored only for the PIECE unit row.
                db.PolePrices.Add(new SpecPolePrice { SpecPoleUnitPriceId = db.PoleUnitPrices.ReadAll().First().Id, ClassesPoleGradeId = d.ClassesPoleGradeId, ClassesPoleLengthId = d.ClassesPoleLengthId, Price = 5 });
                db.Save();
            }))
            {
                var shown = new List<string>();
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f =>
                {
                    TheWindow.Find<RadioButton>(f, "rbPrices").Checked = true;
                    // PIECE shows 5.00; MBF has no unit row of its own, so its cell shows nothing.
                    foreach (var u in new[] { "PIECE", "MBF" }) { TheWindow.Find<ComboBoxEdit>(f, "cbUnits").EditValue = u; shown.Add(grid(f).GetRowCellDisplayText(0, "0")); }
                }, new List<string>());
                Assert.Equal(new[] { "5.00", "" }, shown);
            }
        }

        [Theory]
        [InlineData("12")]
        [InlineData("")]
        public async Task APolePricingCellWhoseSaveFailsSaysSoAndShowsTheStoredValue(string typed)
        {
            using (var form = await TheWindow.Open(whPoleDiameter))
            {
                // The triggers abort every update and delete on `SpecPoleDia`, so typing a value
                // or clearing the cell cannot be stored.
                TheWindow.Sql(DbConfigure.SqliteFilename, "create trigger keepu before update on SpecPoleDia begin select raise(abort, 'kept'); end;"
                    + "create trigger keepd before delete on SpecPoleDia begin select raise(abort, 'kept'); end;");
                var said = new List<string>();
                var shown = "";
                open<IxteTro.PolesFormTable>(form, "barBtnTablePolePricing", f =>
                {
                    grid(f).SetRowCellValue(0, grid(f).Columns["0"], typed);
                    shown = grid(f).GetRowCellDisplayText(0, "0");
                    // The triggers are dropped inside the work, after the cell has been read and
                    // before the form is closed.
                    TheWindow.Sql(DbConfigure.SqliteFilename, "drop trigger keepu; drop trigger keepd;");
                }, said);
                // The failure raises exactly one message, and the cell falls back to the stored
                // 10, shown as "10.0".
                Assert.Single(said);
                Assert.Equal("10.0", shown);
            }
        }

        [Fact]
        public async Task ANewDatabasesEmptyLengthTableTakesItsFirstRow()
        {
            // Opened with no seed, so the form works on the database's own empty table.
            using (var form = await TheWindow.Open())
            {
                var said = new List<string>();
                var table = "";
                open<IxteTro.DualDiaLthForm>(form, "barBtnTableLogLengths", f =>
                {
                    table = TheWindow.Find<ComboBoxEdit>(f, "comboBoxEditTableName").Text;
                    var gc = TheWindow.Find<DevExpress.XtraGrid.GridControl>(f, "gcLogLengths");
                    gc.Focus();
                    button(f, "Add Row").PerformClick();
                    // The upper bound is typed as the grid's editor takes it.
                    var dgv = gc.Controls.OfType<DataGridView>().Single();
                    ((GridView)gc.MainView).FocusedColumn = ((GridView)gc.MainView).Columns["Upper"];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = "16";
                    dgv.EndEdit();
                    button(f, "Save").PerformClick();
                }, said);
                Assert.Empty(said);
                Assert.Equal("GENERAL", table);
                // The saved row is the one in project 1's log length table.
                Assert.Equal(16, Convert.ToInt32(TheWindow.Sql(DbConfigure.SqliteFilename,
                    "select Upper from ClassesLogLength join ShadowSetForData d on ShadowId = d.ClassesLogLengthShadowId where d.DataProjectMainId = 1")));
            }
        }

        [Fact]
        public async Task ARefusedCellShowsItsTextAtTheCellAndNoBox()
        {
            // One species group named CONIF is seeded through the crud layer.
            using (var form = await TheWindow.Open((db, p) => new BllCrud.Crudder().AddSsgGroup(db, p.ShadowSetForData.CompanyFolderId, "CONIF", new[] { 1 })))
            {
                var said = new List<string>();
                (string, bool) cell = default;
                open<IxteTro.GroupSpeciesSortGradeForm>(form, "barBtnGroupSsg", f =>
                {
                    var gv = grid(f);
                    var dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
                    gv.FocusedColumn = gv.Columns["CsvSpecies"];
                    dgv.BeginEdit(true);
                    // Species separated by a semicolon are refused.
                    dgv.EditingControl.Text = "DF;WH";
                    dgv.EndEdit();
                    // Records the cell's error text and whether it is still being edited, both
                    // read before the form closes.
                    cell = (dgv.CurrentCell.ErrorText, dgv.IsCurrentCellInEditMode);
                }, said);
                Assert.Empty(said);
                // The refusal shows at the cell and keeps it in edit mode, and no message box is
                // raised.
                Assert.Equal(("Malformed species group. Separate spcs abreviations with commas.", true), cell);
            }
        }

        [Fact]
        public async Task AnotherTitlesDefaultTableCannotBeDeleted()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                var general = table(db, p, "GENERAL");
                var spare = table(db, p, "SPARE");
                // SPARE is ASPECT's default and GENERAL is VEGETATION's; each holds one VEGETATION
                // row coded by its first letter, G or S.
                p.ShadowSetForSupple.SuppleAspectShadowId = spare.Id;
                p.ShadowSetForSupple.SuppleVegetationShadowId = general.Id;
                foreach (var t in new[] { general, spare })
                    db.SuppleData.Add(new SupplementaryData { ShadowId = t.Id, TitleId = db.SuppleTitles.ReadOne(x => x.Name == "VEGETATION").Id, Code = t.Name.Substring(0, 1) });
                db.Save();
            }))
            {
                var said = new List<string>();
                open<IxteTro.SuppleDataForm>(form, "barBtnTableSuppleData", f =>
                {
                    TheWindow.All(f).OfType<ComboBoxEdit>().Single(c => c.Properties.Items.Contains("VEGETATION")).EditValue = "VEGETATION";
                    var tables = TheWindow.All(f).OfType<ComboBoxEdit>().Single(c => c.Properties.Items.Contains("SPARE"));
                    // GENERAL is refused as VEGETATION's default.
                    tables.EditValue = "GENERAL";
                    button(f, "Delete Table").PerformClick();
                    // SPARE, set as VEGETATION's default, is refused in its turn
                    tables.EditValue = "SPARE";
                    button(f, "Set As Default").PerformClick();
                    button(f, "Delete Table").PerformClick();
                }, said);
                // Both deletions are refused, so GENERAL's G row is still stored.
                Assert.Equal(Enumerable.Repeat("Cannot delete the Project default table.\nTo delete, change the default table to a different table.", 2), said);
                Assert.Equal(1L, TheWindow.Sql(DbConfigure.SqliteFilename, "select count(*) from SupplementaryData where Code = 'G'"));
            }
        }

        [Fact]
        public async Task HabitatWithNoProjectTableTakesRowsIntoTheTableInTheBox()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                // Only SPARE exists, with one ASPECT row, and the project has no HABITAT table.
                db.SuppleData.Add(new SupplementaryData { ShadowId = table(db, p, "SPARE").Id, TitleId = db.SuppleTitles.ReadOne(x => x.Name == "ASPECT").Id, Code = "N" });
                db.Save();
            }))
            {
                var said = new List<string>();
                var boxes = new List<string>();
                // The title box is the one listing HABITAT and the table box is the other;
                // `Single` throws if there are more.
                ComboBoxEdit title(Form f) => TheWindow.All(f).OfType<ComboBoxEdit>().Single(c => c.Properties.Items.Contains("HABITAT"));
                ComboBoxEdit box(Form f) => TheWindow.All(f).OfType<ComboBoxEdit>().Single(c => !c.Properties.Items.Contains("HABITAT"));
                void type(Form f, string code)
                {
                    // Records which table the box shows before each row is added, typed and saved.
                    boxes.Add(box(f).Text);
                    button(f, "Add Row").PerformClick();
                    // The code is typed as the grid's editor takes it.
                    var gc = TheWindow.All(f).OfType<DevExpress.XtraGrid.GridControl>().First();
                    var dgv = gc.Controls.OfType<DataGridView>().Single();
                    ((GridView)gc.MainView).FocusedColumn = ((GridView)gc.MainView).Columns["data.Code"];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = code;
                    dgv.EndEdit();
                    button(f, "Save").PerformClick();
                }
                open<IxteTro.SuppleDataForm>(form, "barBtnTableSuppleData", f =>
                {
                    // SPARE, chosen on ASPECT, stays in the box on HABITAT, which has no rows yet
                    box(f).EditValue = "SPARE";
                    title(f).EditValue = "HABITAT";
                    type(f, "RP");
                    // and so does ASP4, ASPECT's new default, which HABITAT's rows are not in
                    title(f).EditValue = "ASPECT";
                    button(f, "Save To New Table").PerformClick();
                    button(f, "Set As Default").PerformClick();
                    title(f).EditValue = "HABITAT";
                    type(f, "AP");
                }, said, "asp4");
                var codes = new List<string>();
                void read(Form f)
                {
                    var gv = grid(f);
                    for (var r = 0; r < gv.RowCount; r++) codes.Add(box(f).Text + ":" + gv.GetRowCellValue(r, gv.Columns["data.Code"]));
                }
                // The form is opened again to read HABITAT's rows under each table.
                open<IxteTro.SuppleDataForm>(form, "barBtnTableSuppleData", f =>
                {
                    title(f).EditValue = "HABITAT";
                    read(f);
                    box(f).EditValue = "SPARE";
                    read(f);
                }, said);
                Assert.Empty(said);
                // Each row went into the table the box showed at the time.
                Assert.Equal(new[] { "SPARE", "ASP4" }, boxes);
                Assert.Equal(new[] { "ASP4:AP", "SPARE:RP" }, codes);
                Assert.Equal("ASP4:AP SPARE:RP", TheWindow.Sql(DbConfigure.SqliteFilename,
                    "select group_concat(n, ' ') from (select s.Name || ':' || Code n from SupplementaryData join SupplementaryTitle t on t.Id = TitleId join Shadow s on s.Id = ShadowId where t.Name = 'HABITAT' order by n)"));
            }
        }

        [Fact]
        public async Task ANewNormalityRowMustBeFinishedBeforeAnother()
        {
            using (var form = await TheWindow.Open((db, p) =>
            {
                var t = table(db, p, "GENERAL");
                db.StaticSpecies.Add(new StaticsSpecy { SpcsAbrv = "DF" });
                for (var a = 0; a < 10; a++) db.NormalityRules.Add(new RulesNormality { ShadowId = t.Id, SpcsAbrv = "DF", NormLow = 50, NormHigh = 60, AgeClass = a, Result = 100 + a });
                p.ShadowSetForRule.RulesYieldShadowId = t.Id;
                db.Save();
                TheWindow.Sql(DbConfigure.SqliteFilename, $"insert into RulesYield (ShadowId, SpcsAbrv, SiteIndex) values ({t.Id}, 'DF', 100)");
            }))
            {
                var said = new List<string>();
                var rows = 0;
                open<IxteTro.NormalityYieldForm>(form, "barBtnTableNormalityYield", f =>
                {
                    // The second Add Row comes while the first new row is unfinished, and it is
                    // refused with this message.
                    button(f, "Add Row").PerformClick();
                    button(f, "Add Row").PerformClick();
                    rows = TheWindow.All(f).OfType<DevExpress.XtraGrid.GridControl>().Select(g => ((GridView)g.MainView).RowCount).Max();
                }, said);
                Assert.Equal(new[] { "Finish editing existing new entry first before starting another" }, said);
                // Only the first Add Row takes effect, so the fullest grid ends with two rows.
                Assert.Equal(2, rows);
            }
        }
    }
}
