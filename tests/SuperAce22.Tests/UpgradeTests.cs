using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DbAccess;
using JalteZa;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The start's upgrade check on SQLite files that DbConfigure makes from the shipped schemas;
    /// an older database is made by rewinding the Version row.
    /// </summary>
    [Collection("Connectors")]
    public class UpgradeTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public UpgradeTests()
        {
            Assert.True(TestDatabases.Configure(_dir));
            // Two identical reforest classes: the 4.5 step keeps one of them.
            Sql("INSERT INTO ClassesReforestGrade (ShadowId, ClassName, SortOrder, Lower, Upper) VALUES (1, 'A', 1, 0, 10), (1, 'A', 1, 0, 10), (1, 'B', 2, 10, 20)");
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_dir, true);
        }

        object Sql(string sql)
        {
            using (var c = new SQLiteConnection($"Data Source={DbConfigure.SqliteFilename}"))
            {
                c.Open();
                return new SQLiteCommand(sql, c).ExecuteScalar();
            }
        }

        [Fact]
        public void ANewDatabaseIsAtTheLatestVersionAndRunsNoStep()
        {
            Assert.True(new SaUpgrades(null, _dir).UpgradeDatabasesAndFiles());
            Assert.Equal("4.9.0.0", Sql("SELECT Version FROM Version"));
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM ClassesReforestGrade"));
        }

        [Fact]
        public void AnOlderDatabaseRunsTheStepsAfterItsVersionAndStopsWhereAScriptIsMissing()
        {
            Sql("UPDATE Version SET Version = '4.4.0.0'");
            Sql("DELETE FROM StaticsLineItem WHERE Description = 'OTHER - Road'");
            // 4.5 removes the duplicate; 4.6 adds the 'OTHER - Road' line item by a script that
            // does not ship, so its message is closed and the stored version stays at the last
            // step that ran.
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
                closer.Start();
                Assert.False(new SaUpgrades(null, _dir).UpgradeDatabasesAndFiles());
            }
            Assert.Equal("4.5.0.0", Sql("SELECT Version FROM Version"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM ClassesReforestGrade"));
        }

        [Fact]
        public void AVersionWithoutAMinorIsTakenForACorruptedDatabase()
        {
            Sql("UPDATE Version SET Version = '4'");
            var e = Assert.Throws<ApplicationException>(() => new SaUpgrades(null, _dir).UpgradeDatabasesAndFiles());
            Assert.EndsWith("Version 4", e.Message);
        }
    }
}
