using System.IO;
using DbAccess;

namespace SuperAce22.Tests
{
    /// <summary>The program's four databases as new SQLite files in a folder of the test's own.</summary>
    static class TestDatabases
    {
        /// <summary>
        /// The working directory becomes the test bin, where the EF mapping files are; the
        /// configuration then creates the files from their schemas.
        /// </summary>
        public static bool Configure(string dir)
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(TestDatabases).Assembly.Location));
            DbConfigure.UseSqlite = true;
            DbConfigure.SqliteFilename = Path.Combine(dir, "main.db");
            DbConfigure.GrowthFilename = Path.Combine(dir, "growth.db");
            DbConfigure.SaToLandadexFilename = Path.Combine(dir, "out.db");
            DbConfigure.LandadexToSaFilename = Path.Combine(dir, "in.db");
            return DbConfigure.InitDbConfiguration("");
        }
    }
}
