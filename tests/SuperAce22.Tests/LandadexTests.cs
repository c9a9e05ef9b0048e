using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Db_LandadexIn;
using Db_LandadexOut;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Grow stands: the keyword file and the input tables are written as the program writes them, and the
    /// growth simulator (its stand-in) is started from landadex/ in the working directory as the program starts it.
    /// </summary>
    public class LandadexTests
    {
        static void runSql(string file, string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + file))
            {
                c.Open();
                new SQLiteCommand(sql, c).ExecuteNonQuery();
            }
        }

        static string schema(System.Type inAssembly, string name)
        {
            using (var rd = new StreamReader(inAssembly.Assembly.GetManifestResourceStream(name)))
                return rd.ReadToEnd();
        }

        [Fact]
        public void GrowingAStandListsEveryTreeForEachCycleWithGrownDiameters()
        {
            string bin = Path.GetDirectoryName(typeof(LandadexTests).Assembly.Location);
            Directory.SetCurrentDirectory(bin);
            string dir = Directory.CreateDirectory(Path.Combine(bin, "landadex")).FullName;
            // The program's build copies these beside its exe in landadex/; the tests' build puts them in bin.
            foreach (var f in new[] { "qLANDADEXpn.exe", "System.Data.SQLite.dll", "SQLite.Interop.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(dir, f), true);
            string dbIn = Path.Combine(dir, "SaToLandadexLite.db"), dbOut = Path.Combine(dir, "LandadexToSaLite.db");
            foreach (var f in new[] { dbIn, dbOut, Path.Combine(dir, "SuperACE.key") })
                File.Delete(f);
            runSql(dbIn, schema(typeof(SaToLandadex), "SaToLandadexSqlite.sql") +
                "INSERT INTO LANDADEX_StandInit (STAND_ID, VARIANT, INV_YEAR, AGE) VALUES ('7', 'pn', 2020, 40);" +
                "INSERT INTO LANDADEX_TreeInit (STAND_ID, PLOT_ID, TREE_ID, TREE_COUNT, HISTORY, SPECIES, DIAMETER, HT, CRRATIO) VALUES " +
                "('7', 1, 101, 20, 1, 'DF', 12, 80, 5), ('7', 1, 102, 40, 1, 'WH', 6, NULL, NULL), ('7', 2, 103, 10, 1, 'RC', 20, 110, 60)," +
                "('8', 3, 104, 10, 1, 'DF', 10, 60, 4);");
            runSql(dbOut, schema(typeof(LandadexToSa), "LandadexToSaSqlite.sql"));

            var keys = new LandadexKeyfile();
            Assert.Null(keys.WriteKeyfile(keys.GenerateKeyfileEntries_Cruised(7, 1, 2020, 2020, new List<string>())));
            using (var landadex = new LandadexExecute())
                Assert.Null(landadex.ProcessLandadex("PN"));

            using (var c = new SQLiteConnection("Data Source=" + dbOut))
            {
                c.Open();
                Assert.Equal("7", new SQLiteCommand("SELECT StandID FROM LANDADEX_Cases", c).ExecuteScalar());
                var rows = new List<(string id, long year, double dbh, double tpa)>();
                using (var rd = new SQLiteCommand("SELECT TreeId, Year, DBH, TPA FROM LANDADEX_TreeList ORDER BY TreeId, Year", c).ExecuteReader())
                    while (rd.Read())
                        rows.Add((rd.GetString(0), rd.GetInt64(1), rd.GetDouble(2), rd.GetDouble(3)));
                // The keyword file asks for 20 cycles of 5 years; each year from 2020 to 2120 lists the stand's three trees.
                var years = Enumerable.Range(0, 21).Select(k => 2020L + 5 * k).ToList();
                Assert.Equal(new[] { "101", "102", "103" }, rows.Select(r => r.id).Distinct());
                foreach (var tree in rows.GroupBy(r => r.id))
                {
                    Assert.Equal(years, tree.Select(r => r.year));
                    Assert.All(tree.Zip(tree.Skip(1), (a, b) => b.dbh > a.dbh && b.tpa < a.tpa), Assert.True);
                }
                // Tree counts spread over the stand's two plots.
                Assert.Equal(10, rows.First(r => r.id == "101").tpa, 6);
                Assert.Equal(12, rows.First(r => r.id == "101").dbh, 6);
                Assert.Equal(21L, new SQLiteCommand("SELECT COUNT(*) FROM LANDADEX_Summary2 WHERE StandID = '7'", c).ExecuteScalar());
            }
        }
    }
}
