/*
 * Each test gets its own temporary folder holding a main and a growth SQLite file. It seeds one
 * company folder, a "GENERAL" shadow and project P1 with its three shadow sets. It then drives
 * Crudder, ShadowManager, Editor and the validators, and checks the outcome with raw count
 * queries. The stand and project helpers build fixture rows through the main handler and save
 * them. count opens its own connection to the main file, so an assert sees only what has been
 * saved. Dispose closes both handlers and clears the connection pools before deleting the folder,
 * so no pooled connection still holds a file open.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using BllCrud;
using BllEdit;
using BllShadow;
using Common;
using Db_Two2;
using DbAccess;
using ObneBex;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Project, stand, plot and tree edits and the project tables, through Crudder, ShadowManager,
    /// Editor and the validators, on main and growth SQLite files made from the schemas.
    /// </summary>
    [Collection("Connectors")]
    public class CrudTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID folder per instance. xUnit builds a new instance for each test, so no test
        /// sees another's rows.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One handler for the main database and one for the growth database. _db is taken from the
        /// main handler's One8Handler in the constructor.
        /// </summary>
        readonly DbHandler _dbh = new DbHandler(WhichDb.SuperAce22), _gdbh = new DbHandler(WhichDb.SuperAceGrowth);
        readonly One8Handler _db;
        readonly Crudder _crud = new Crudder();
        readonly ShadowManager _sm = new ShadowManager();
        readonly CompanyFolder _folder = new CompanyFolder { CompanyMain = new CompanyMain { Name = "Co" } };
        readonly DataProjectMain _proj;
        /// <summary>
        /// The "GENERAL" shadow is reused as the species table of every project made by project(),
        /// and as the source table in several tests.
        /// </summary>
        readonly Shadow _spcs;

        public CrudTests()
        {
            // count and the growth test build their connection strings from DbConfigure's file
            // names, which are expected to lie under _dir once this has run.
            TestDatabases.Configure(_dir);
            BllCrud.SqlScripts.Init();
            BllShadow.SqlScripts.Init();
            _db = _dbh._One8Handler;
            // The shadow is saved before project() runs, because project() copies its Id into
            // ClassesTreeSpeciesShadowId and needs the saved value.
            _spcs = new Shadow { Name = "GENERAL", CompanyFolder = _folder };
            _db.Shadows.Add(_spcs);
            _db.Save();
            _proj = project("P1");
        }

        public void Dispose()
        {
            _dbh.Dispose();
            _gdbh.Dispose();
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Builds a project with new data, rule and supple sets. The sets are added and saved
        /// first, then the project is pointed at them and saved again to store those links.
        /// </summary>
        DataProjectMain project(string name)
        {
            var p = new DataProjectMain { ProjectName = name, CompanyMain = _folder.CompanyMain };
            var d = new ShadowSetForData { CompanyFolder = _folder, DataProjectMain = p, ClassesTreeSpeciesShadowId = _spcs.Id };
            var r = new ShadowSetForRule { CompanyFolder = _folder, DataProjectMain = p };
            var s = new ShadowSetForSupple { CompanyFolder = _folder, DataProjectMain = p };
            _db.DataShadows.Add(d); _db.RuleShadows.Add(r); _db.SuppleShadows.Add(s);
            _db.Save();
            p.ShadowSetForData = d; p.ShadowSetForRule = r; p.ShadowSetForSupple = s;
            _db.Save();
            return p;
        }

        /// <summary>A cruised stand with plots 0001 and 0002, each with a DF tree of two segments.</summary>
        DataStandMain stand(DataProjectMain p, string name = "S1")
        {
            // The arguments are township, range, section, a code, the stand name, acres, state and
            // county. The copy test shows the match key is built as
            // township:range:section:name:code, so S1 gets 1N:2W:3:S1:T1.
            var st = _crud.CreateNewStand(_db, p.Id, "1N", "2W", "3", "T1", name, 40, "OR", "LANE", true);
            // The plot factor is never added to _db directly. Both trees refer to this same
            // object, so each stand is expected to get exactly one B1 row when the trees are
            // saved.
            var pf = new DataStandPlotFactor { DataStandMainId = st.Id, InputCode = "B1", PfNumber = 1, PfType = 2, PfValue = 20 };
            foreach (var n in new[] { "0001", "0002" })
            {
                var plot = new DataPlotMain { PlotNumber = n, DataStandMainId = st.Id };
                // This relies on CreateNewStand having made at least one tree age. Each stand ends
                // with 2 plots, 2 trees and 4 segments.
                var tree = new DataTreeMain { TreeNumber = 1, SpcsAbrv = "DF", PlotFactorInput = "B1", DataStandPlotFactor = pf, DataStandTreeAge = st.DataStandTreeAges.First() };
                tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 1, SortCode = "2", GradeCode = "S" });
                tree.DataTreeSegments.Add(new DataTreeSegment { SegmentNumber = 2, SortCode = "3", GradeCode = "S" });
                plot.DataTreeMains.Add(tree);
                _db.Plots.Add(plot);
            }
            _db.Save();
            return st;
        }

        /// <summary>
        /// SQLite returns count(*) as a 64-bit integer, hence the cast to long and the long
        /// literals compared against it.
        /// </summary>
        long count(string sql) { using (var c = new SQLiteConnection($"Data Source={DbConfigure.SqliteFilename}")) { c.Open(); return (long)new SQLiteCommand(sql, c).ExecuteScalar(); } }

        [Fact]
        public void NewProjectCopiesTheShadowSetsAndUndoRemovesIt()
        {
            // The new project is copied from P1. It should keep P1's species shadow id but get its
            // own data set.
            var p = _crud.CreateNewProject(_db, _proj.CompanyMainId, _proj.Id, "P2");
            Assert.Equal(_spcs.Id, p.ShadowSetForData.ClassesTreeSpeciesShadowId);
            Assert.NotEqual(_proj.ShadowSetForDataId, p.ShadowSetForDataId);
            // The new database's first project holds one set of each beside P1's.
            Assert.Equal(3, count("select count(*) from ShadowSetForRules"));
            _crud.UndoNewProject(_db, p);
            // After the undo, only the database's own first project and P1 remain, along with
            // their two supple sets.
            Assert.Equal(2, count("select count(*) from DataProjectMain"));
            Assert.Equal(2, count("select count(*) from ShadowSetForSupples"));
        }

        [Fact]
        public void DeletingAStandOrAProjectRemovesTheirRows()
        {
            var s1 = stand(_proj);
            var s2 = stand(_proj, "S2");
            // S2's rows survive: 2 plots and 4 segments. A single tree-age row is left, so each
            // stand owns one tree age.
            _crud.DeleteStand(_db, s1);
            Assert.Equal(2, count("select count(*) from DataPlotMain"));
            Assert.Equal(4, count("select count(*) from DataTreeSegment"));
            Assert.Equal(1, count("select count(*) from DataStandTreeAge"));
            // Deleting the project must cascade through every stand, tree and section it owns.
            _crud.DeleteProject(_db, _proj.Id);
            foreach (var t in new[] { "DataStandMain", "DataTreeMain", "DataSectionMain" })
                Assert.Equal(0, count("select count(*) from " + t));
            // Only the new database's first project and its set remain.
            foreach (var t in new[] { "DataProjectMain", "ShadowSetForData" })
                Assert.Equal(1, count("select count(*) from " + t));
        }

        [Fact]
        public void GrowthOfChosenStandsIsDeletedInBothDatabases()
        {
            var s1 = stand(_proj);
            using (var c = new SQLiteConnection($"Data Source={DbConfigure.GrowthFilename}"))
            {
                c.Open();
                // Growth rows are written straight into the growth file. Stand 7 gets one grown
                // row and one landadex row, and stand 17 gets two grown rows, one landadex row and
                // one segment.
                new SQLiteCommand("insert into DataTreeGrown (DataStandMainId) values (7),(17),(17);insert into DataTreeLandadex (DataStandMainId) values (7),(17);" +
                    "insert into DataTreeSegment (DataTreeMainId, IsLengthDashDash, DataStandMainId) values (1,0,17)", c).ExecuteNonQuery();
            }
            var gdb = _gdbh._GrowthHandler;
            // Stand 3 has no growth rows, so this also checks that an id with nothing to delete is
            // accepted. Only stand 7's rows should be left.
            _crud.DeleteStandGrowthAll(gdb, new[] { 17, 3 });
            Assert.Equal(1, gdb.ExecuteSqlQueryScalarNonTransactional<long>("select count(*) from DataTreeGrown where DataStandMainId = 7"));
            Assert.Equal(1, gdb.ExecuteSqlQueryScalarNonTransactional<long>("select count(*) from DataTreeLandadex"));
            Assert.Equal(0, gdb.ExecuteSqlQueryScalarNonTransactional<long>("select count(*) from DataTreeSegment"));

            // Two DBH rows, and only the second carries a grown age of 60.
            var m = new DataStandMetric { DataStandMainId = s1.Id, SpcsAbrv = "DF" };
            m.DataTreeDbhMetrics.Add(new DataTreeDbhMetric { Dbh = 10 });
            m.DataTreeDbhMetrics.Add(new DataTreeDbhMetric { Dbh = 12, GrownAge = 60 });
            _db.StandMetrics.Add(m);
            _db.Save();
            _crud.UpdateGrowthDate(_db, new[] { s1.Id }, new DateTime(2030, 1, 1));
            Assert.Equal(1, count("select count(*) from DataStandMain where GrownDate is not null"));
            // Taken together, these two calls must leave a single DBH row with no GrownAge, and no
            // stand with a growth date.
            _crud.DeleteStandGrownKeyboard(_db, new[] { s1.Id });
            _crud.ClearStandGrowthDates(_db, new[] { s1.Id });
            Assert.Equal(1, count("select count(*) from DataTreeDbhMetric where GrownAge is null"));
            Assert.Equal(1, count("select count(*) from DataTreeDbhMetric"));
            Assert.Equal(0, count("select count(*) from DataStandMain where GrownDate is not null"));
        }
        [Fact]
        public void StatesCountiesAndCodesChangeAcrossTheProject()
        {
            var s1 = stand(_proj);
            // State "OR" becomes "wa" and is expected to be stored upper-cased as WA. The county's
            // new value is empty, and LANE is expected to stay.
            var rec = new DTOs.FormsChangeStateCountyRecord { state = new DTOs.FormsChangeSsgRecord { old = "OR", noo = "wa" }, county = new DTOs.FormsChangeSsgRecord { old = "LANE", noo = "" } };
            _crud.ChangeStatesAndCounties(_db, _gdbh._GrowthHandler, _proj.Id, new List<DTOs.FormsChangeStateCountyRecord> { rec });
            // Saved here so that count, which reads the file, sees the change.
            _db.Save();
            Assert.Equal(1, count("select count(*) from DataStandMain where State = 'WA' and County = 'LANE'"));

            // A null return means success. Both DF trees become WH and are linked to species id 5.
            Assert.Null(_crud.RelinkProjectSpecies(_db, _proj.Id, "DF", 5, "WH"));
            Assert.Equal(2, count("select count(*) from DataTreeMain where SpcsAbrv = 'WH' and ClassesTreeSpeciesId = 5"));
            // Sort 2 becomes 4 across the project for WH, then grade S becomes 1 in S1. Each
            // tree's first segment goes from 2/S to 4/1 and its second from 3/S to 3/1, so 2
            // segments match.
            Assert.Null(_crud.RelinkProjectSortsGrades(_db, _proj.Id, ShadowedObject.LogSort, "2", "4", "WH"));
            Assert.Null(_crud.RelinkStandSortsGrades(_db, s1.Id, ShadowedObject.LogGrade, "S", "1", ""));
            Assert.Equal(2, count("select count(*) from DataTreeSegment where SortCode = '4' and GradeCode = '1'"));
            // Yield is neither a sort nor a grade, so the request is refused with this message
            // instead of null.
            Assert.Equal("Invalid change request", _crud.RelinkProjectSortsGrades(_db, _proj.Id, ShadowedObject.Yield, "2", "4", null));
        }

        [Fact]
        public void SectionOwnershipGivesZmZpStands()
        {
            var s1 = stand(_proj);
            // A non-timbered table with codes ZM and ZP, hooked into P1's supple set.
            var nt = new Shadow { Name = "NT", CompanyFolder = _folder };
            _db.Shadows.Add(nt);
            _db.Save();
            foreach (var code in new[] { "ZM", "ZP" })
                _db.SuppleData.Add(new SupplementaryData { ShadowId = nt.Id, TitleId = (int)SuppleTitles.NONTIMBERED, Code = code });
            _proj.ShadowSetForSupple.SuppleNonTimberedShadowId = nt.Id;
            // The section has 50 legal acres and the stand covers 40. The ZP stand is expected to
            // take the remaining 50 - 40 = 10 acres.
            _db.Sections.GetOne(s1.DataSectionMainId.Value).LegalAcres = 50;
            _db.Save();
            _crud.RegenZmzpStands(_db, _proj.Id);
            Assert.Equal(1, count("select count(*) from DataStandMain where StandName = 'ZP' and GrossGeographicAcres = 10 and NtnsCategory = 'NT'"));
            // ShowZmzp reflects the project's state after regenerating and after hiding.
            Assert.True(_crud.ShowZmzp(_proj));
            _crud.HideZmzpStands(_db, _proj.Id);
            Assert.False(_crud.ShowZmzp(_proj));
        }

        [Fact]
        public void SpeciesGroupsForSortsAndGrades()
        {
            // The group starts with species 1 and 2, and the edit gives 2 and 3. A sum of 5 shows
            // the members were replaced. Appending would give 1+2+2+3 = 8.
            int g = _crud.AddSsgGroup(_db, _folder.Id, "DFWH", new[] { 1, 2 });
            _crud.EditSsgGroup(_db, _folder.Id, g, new[] { 2, 3 });
            Assert.Equal(5, count("select sum(StaticsSpeciesId) from MapSpeciesSortGradeGroup where GroupSpeciesSortGradeId = " + g));
            // The added abbreviation is upper-cased and space-separated. Removing one from the
            // middle leaves its neighbours joined by one space.
            Assert.Equal("DF WH", _crud.AddToSpcsAbrvGrp("DF", "wh"));
            Assert.Equal("DF RC", _crud.RemoveFromSpcsAbrvGrp("DF WH RC", "WH"));
        }

        [Fact]
        public void NewStandTakesTheLastStandsPlotFactorsAndUndoRemovesIt()
        {
            stand(_proj);
            // The short overload copies the last stand's location, so Township is 1N again.
            var st = _crud.CreateNewStand(_db, _proj.Id, true);
            Assert.Equal("1N", st.Township);
            // PrePopulate gives the new stand its own B1 plot factor, making two B1 rows in all.
            DragDown.PrePopulate(_db, st);
            Assert.Equal(2, count("select count(*) from DataStandPlotFactor where InputCode = 'B1'"));
            _crud.UndoNewStand(_db, st);
            Assert.Equal(1, count("select count(*) from DataStandMain"));
        }

        [Fact]
        public void StandsAreCopiedToAnotherProjectAndPlotsMerged()
        {
            var s1 = stand(_proj);
            var p2 = project("P2");
            // Copies S1 into P2 with section 9 and name S9. The new match key reflects both
            // values, and a section 9 row is created in P2.
            int? id = _crud.CopyStandTo(_db, s1.Id, p2.Id, null, _proj.ShadowSetForData, p2.ShadowSetForData, null, null, null, "9", null, "S9", true);
            Assert.Equal(1, count($"select count(*) from DataStandMain where Id = {id} and MatchKey = '1N:2W:9:S9:T1' and DataProjectMainId = {p2.Id}"));
            // All 4 segments must hang off trees whose plot and tree age both belong to the copy,
            // not to S1.
            Assert.Equal(4, count($"select count(*) from DataTreeSegment g join DataTreeMain t on t.Id = g.DataTreeMainId join DataPlotMain p on p.Id = t.DataPlotMainId join DataStandTreeAge a on a.Id = t.DataStandTreeAgeId where p.DataStandMainId = {id} and a.DataStandMainId = {id}"));
            Assert.Equal(1, count($"select count(*) from DataSectionMain where DataProjectMainId = {p2.Id} and Section = '9'"));

            // S2 already has a plot 0002, so S1's 0002 is merged into it while 0001 is added,
            // giving 2 plots.
            var s2 = _crud.CreateNewStand(_db, _proj.Id, "1N", "2W", "3", "T1", "S2", 40, "OR", "LANE", false);
            _db.Plots.Add(new DataPlotMain { PlotNumber = "0002", DataStandMainId = s2.Id });
            _db.Save();
            var plots = _db.Plots.ReadMany(x => x.DataStandMainId == s1.Id).Select(x => x.Id).ToArray();
            new Editor().MergePlots(_db, plots, s2.Id);
            Assert.Equal(2, count($"select count(*) from DataPlotMain where DataStandMainId = {s2.Id}"));
            // The merged trees must point at S2's own plot factor.
            Assert.Equal(2, count($"select count(*) from DataTreeMain t join DataPlotMain p on p.Id = t.DataPlotMainId join DataStandPlotFactor f on f.Id = t.DataStandPlotFactorId where p.DataStandMainId = {s2.Id} and f.DataStandMainId = {s2.Id}"));
            // S1 keeps both its plots, so this merge copies rather than moves.
            Assert.Equal(2, count($"select count(*) from DataPlotMain where DataStandMainId = {s1.Id}"));
        }

        [Fact]
        public void MergedTreesAreNumberedAfterTheirPlotsOwn()
        {
            var s1 = stand(_proj);
            var s2 = stand(_proj, "S2");
            // Each plot of S2 keeps its own tree 1, and the tree merged from S1 is numbered 2.
            // That gives 4 distinct plot/tree pairs.
            _crud.MergePlots(_db, s1, s2, null, _proj.Id, _proj.Id);
            Assert.Equal(4, count($"select count(distinct p.PlotNumber || '/' || t.TreeNumber) from DataTreeMain t join DataPlotMain p on p.Id = t.DataPlotMainId where p.DataStandMainId = {s2.Id} and t.TreeNumber in (1, 2)"));
        }

        [Fact]
        public void PlotsAndTreesAreAddedAndDeleted()
        {
            var s1 = stand(_proj);
            var plot = _crud.CreateNewPlot(_db, s1.Id);
            var errs = new Errors();
            // The entry "2" is padded to 0002, which already exists. The result is null, and the
            // message lands in errs.
            Assert.Null(new ValidatePlot().ValidateEdits(plot, s1, _db, "PlotNumber", "2", errs));
            Assert.Equal("plot with plot number '0002' already exists", errs.joined);
            // "3" is accepted and padded to four digits.
            Assert.Equal(true, new ValidatePlot().ValidateEdits(plot, s1, _db, "PlotNumber", "3", errs));
            Assert.Equal("0003", plot.PlotNumber);
            _crud.UndoNewPlot(_db, plot);
            var first = _db.Plots.ReadMany(x => x.DataStandMainId == s1.Id).ToList();
            // The first plot loses its only tree and the second plot is deleted with its tree. One
            // empty plot and no segments should remain.
            _crud.DeleteTree(_db, _db.Trees.GetOne(first[0].DataTreeMains.First().Id), true);
            _crud.DeletePlot(_db, _db.Plots.GetOne(first[1].Id), true);
            _db.Save();
            Assert.Equal(1, count("select count(*) from DataPlotMain"));
            Assert.Equal(0, count("select count(*) from DataTreeMain"));
            Assert.Equal(0, count("select count(*) from DataTreeSegment"));
        }
        [Fact]
        public void AnEmptyGradeCodeIsRefusedWithItsMessage()
        {
            var errs = new Errors();
            var grade = new DTOs.FormsLogGradeRecord { logGrade = new ClassesLogGrade() };
            // A blank of a single space counts as empty for the primary column.
            Assert.Null(new ValidateGrade().ValidateAndAssign(_db, _folder, _proj, grade, "InputCode", " ", errs));
            Assert.Equal("Primary column cannot be empty", errs.joined);
        }
        [Fact]
        public void SpeciesWoodtypeAndComponentUseOnlyTheLoadedProjectsTables()
        {
            var title = _db.SuppleTitles.GetMany(x => x.Name == "WOODTYPE").Single();
            // The title's data is stored under the GENERAL shadow, and only P2's supple set points
            // its woodtype table at it.
            _db.SuppleData.Add(new SupplementaryData { ShadowId = _spcs.Id, SupplementaryTitle = title, Code = "H", Description = "Hardwood" });
            var p2 = project("P2");
            p2.ShadowSetForSupple.SuppleWoodtypeShadowId = _spcs.Id;
            _db.Save();
            var rec = new DTOs.FormsSpeciesRecord { species = new ClassesTreeSpecy() };
            var v = new ValidateSpecies();
            v.LoadValidator(_db, p2, _spcs.Id);
            // For P2, the description "Hardwood" maps to code H. P2 has no component table, so "X"
            // is kept as entered.
            Assert.Equal("H", v.ValidateAndAssign(_db, _folder, p2, rec, "WoodtypeCode", "Hardwood", new Errors()).Item2);
            Assert.Equal("X", v.ValidateAndAssign(_db, _folder, p2, rec, "ComponentCode", "X", new Errors()).Item2);
            // P1 has no woodtype table, so the text is kept as entered.
            v.LoadValidator(_db, _proj, _spcs.Id);
            Assert.Equal("Hardwood", v.ValidateAndAssign(_db, _folder, _proj, rec, "WoodtypeCode", "Hardwood", new Errors()).Item2);
        }
        [Fact]
        public void ADefaultSpeciesWithNoAbbreviationIsNotEditable()
        {
            var rec = new DTOs.FormsSpeciesRecord { species = new ClassesTreeSpecy() };
            // CanEditItem returns false when its first argument is true, the field is SpcsAbrv and
            // the record's species has no abbreviation yet.
            Assert.False(new ValidateSpecies().CanEditItem(true, "SpcsAbrv", rec, "DF"));
        }
        [Fact]
        public void ACloneOfASuppleSetKeepsEveryTitlesTable()
        {
            // Reflection picks up every Supple...ShadowId property, so a newly added table id is
            // covered without changing this test.
            var ids = typeof(ShadowSetForSupple).GetProperties().Where(x => x.Name.StartsWith("Supple") && x.Name.EndsWith("ShadowId")).ToList();
            foreach (var id in ids)
                id.SetValue(_proj.ShadowSetForSupple, _spcs.Id);
            var copy = _sm.Clone(_db, _proj.ShadowSetForSupple);
            Assert.All(ids, id => Assert.Equal(_spcs.Id, id.GetValue(copy)));
        }
        [Fact]
        public void ACoefficientCOfAnASubORuleIsTakenAsANumber()
        {
            // The text "-6.15" must come back as the number -6.15.
            var result = new ValidateASubO().ValidateAndAssign(_db, _folder, _proj, new RulesASubO(), "Cvalue", "-6.15", new Errors());
            Assert.Equal(-6.15, result.Item2);
        }
        [Fact]
        public void AWholeNumberOutsideItsColumnsRangeIsRefused()
        {
            var grade = new DTOs.FormsLogGradeRecord { logGrade = new ClassesLogGrade() };
            // -1 knots per foot and a length of 40000 both fall outside their columns' ranges, so
            // each returns null.
            Assert.Null(new ValidateGrade().ValidateAndAssign(_db, _folder, _proj, grade, "KnotsPerFoot", "-1", new Errors()));
            Assert.Null(new ValidateGrade().ValidateAndAssign(_db, _folder, _proj, grade, "Length", "40000", new Errors()));
        }
        [Fact]
        public void ShadowTablesAreSavedAsSetAsDefaultRefusedInUseAndDeleted()
        {
            // A second call with the same name returns the same id instead of adding a duplicate.
            int copy = _sm.FindOrAddShadowTableName(_db, _folder.Id, "ACI");
            Assert.Equal(copy, _sm.FindOrAddShadowTableName(_db, _folder.Id, "ACI"));
            _db.LogSorts.Add(new ClassesLogSort { ShadowId = copy, InputCode = "2" });
            // The pole and piling rows share one species combo and each has a single child row,
            // all under GENERAL.
            var pole = new ClassesPolePricing { ShadowId = _spcs.Id, SpecSpeciesCombo = new SpecSpeciesCombo { SpcsAbrvGroup = "DF" } };
            pole.SpecPoleTops.Add(new SpecPoleTop { ClassesPoleGradeId = 1, MinTopDib = 7 });
            _db.PolePriceSpecs.Add(pole);
            var piling = new ClassesPilingPricing { ShadowId = _spcs.Id, SpecSpeciesCombo = pole.SpecSpeciesCombo };
            piling.SpecPilingDims.Add(new SpecPilingDim { MinTopDib = 6 });
            _db.PilingPriceSpecs.Add(piling);
            _db.Save();
            // Each copy should produce exactly one child row under the new table.
            _crud.CopyPolePricing(_db, copy, _spcs.Id);
            _crud.CopyPilingPricing(_db, copy, _spcs.Id);
            Assert.Equal(1, count($"select count(*) from SpecPoleTop t join ClassesPolePricing r on r.Id = t.ClassesPolePricingId where r.ShadowId = {copy}"));
            Assert.Equal(1, count($"select count(*) from SpecPilingDim t join ClassesPilingPricing r on r.Id = t.ClassesPilingPricingId where r.ShadowId = {copy}"));

            // LogSort is read back through the data set and BdFtRule through the rule set. The
            // assertions show both are stored where GetShadowSetEntry finds them.
            _sm.SetShadowSetEntry(_db, ShadowedObject.LogSort, copy, _proj);
            _sm.SetShadowSetEntry(_db, ShadowedObject.BdFtRule, copy, _proj);
            Assert.Equal(copy, _sm.GetShadowSetEntry(_proj.ShadowSetForData, _proj.ShadowSetForRule, ShadowedObject.LogSort));
            Assert.Equal(copy, _sm.GetShadowSetEntry(_proj.ShadowSetForData, _proj.ShadowSetForRule, ShadowedObject.BdFtRule));

            var s1 = stand(_proj);
            // The result is null, not an empty list, while no stand uses the table.
            Assert.Null(_sm.GetStandsUsingShadowTable<ClassesPolePricing>(_db, copy));
            _sm.ChangeShadowLinksForStand(_db, _proj, _db.Stands.GetOne(s1.Id), ShadowedObject.PolePricing, copy);
            _db.Save();
            Assert.Equal(new[] { s1.Id }, _sm.GetStandsUsingShadowTable<ClassesPolePricing>(_db, copy));

            // Each kind must report true, including YardingSystem, which has no rows under this
            // table.
            foreach (var kind in new[] { ShadowedObject.LogSort, ShadowedObject.PolePricing, ShadowedObject.PilingPricing, ShadowedObject.YardingSystem })
                Assert.True(_sm.DeleteShadowedEntriesFromShadowedObject(_db, kind, copy));
            Assert.Equal(0, count($"select count(*) from ClassesLogSort where ShadowId = {copy}"));
            // Only GENERAL's original pole and piling rows remain, one per table.
            foreach (var t in new[] { "ClassesPolePricing", "SpecPoleTop", "ClassesPilingPricing", "SpecPilingDim" })
                Assert.Equal(1, count("select count(*) from " + t));
        }
    }
}
