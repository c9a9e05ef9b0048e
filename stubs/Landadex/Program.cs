// Stand-in for the Landadex growth simulator (qLANDADEX<variant>.exe), which is not to be had here.
// Run as `qLANDADEXpn.exe --keywordfile=landadex\SuperACE.key`, it reads the keyword file, and for
// each stand (each Process keyword) takes the stand and its trees from the DSNIn database through
// StandSQL/TreeSQL (%StandID% replaced by the StdIdent stand id) and writes LANDADEX_Cases (one row
// per stand), LANDADEX_Summary2 (one row per cycle year) and LANDADEX_TreeList (each live tree per
// cycle year) to the DSNOut database. The database names are taken relative to the keyword file's
// folder. Growth is a plain rule over NumCycle cycles of TimeInt years from InvYear: diameter grows
// half an inch a year times the crown ratio, height above breast height grows by the square root of
// the diameter's ratio, and trees per acre fall by 0.5% a year.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Landadex
{
    static class Program
    {
        const double DgRate = 0.5, MortRate = 0.005, BaFactor = 0.005454154;

        /// <summary>The keywords of one stand, from StdIdent to Process.</summary>
        class Run
        {
            public string StandId, RunTitle, StandCN, MgmtId, DsnIn, DsnOut, StandSql, TreeSql;
            public int? InvYear;
            public int NumCycle = 1, TimeInt = 10;
            public Dictionary<int, int> CycleLen = new Dictionary<int, int>();
        }

        class Tree
        {
            public string Id, Species;
            public int Index, Plot;
            public double Tpa, Dbh, Ht, Cr;
            public double? Age;
        }

        static int Main(string[] args)
        {
            string key = args.Where(a => a.StartsWith("--keywordfile=")).Select(a => a.Substring(14)).FirstOrDefault();
            if (key == null) { Console.Error.WriteLine("Usage: --keywordfile=<file>"); return 2; }
            try {
                process(key.Replace('\\', Path.DirectorySeparatorChar));
                return 0;
            } catch (Exception e) {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>Reads the keyword file and grows a stand at each Process, until Stop.</summary>
        static void process(string key)
        {
            string[] lines = File.ReadAllLines(key);
            string dir = Path.GetDirectoryName(Path.GetFullPath(key));
            var kw = new Run();
            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i];
                switch (line.Trim().Split(' ')[0].ToLowerInvariant()) {
                case "stdident":
                    var id = lines[++i].Trim().Split(new[] { ' ' }, 2);
                    kw.StandId = id[0];
                    kw.RunTitle = id.Length > 1 ? id[1].Trim() : "";
                    break;
                case "standcn": kw.StandCN = lines[++i].Trim(); break;
                case "mgmtid": kw.MgmtId = lines[++i].Trim(); break;
                case "invyear": kw.InvYear = int.Parse(field(line, 1)); break;
                case "numcycle": kw.NumCycle = int.Parse(field(line, 1)); break;
                case "timeint":
                    // A blank or zero cycle sets every cycle's length, else only that cycle's.
                    int cycle = field(line, 1) == "" ? 0 : int.Parse(field(line, 1));
                    if (cycle == 0) kw.TimeInt = int.Parse(field(line, 2));
                    else kw.CycleLen[cycle] = int.Parse(field(line, 2));
                    break;
                case "dsnin": kw.DsnIn = lines[++i].Trim(); break;
                case "dsnout": kw.DsnOut = lines[++i].Trim(); break;
                case "standsql": kw.StandSql = sql(lines, ref i); break;
                case "treesql": kw.TreeSql = sql(lines, ref i); break;
                case "process":
                    grow(kw, Path.Combine(dir, kw.DsnIn), Path.Combine(dir, kw.DsnOut), key);
                    kw = new Run { DsnIn = kw.DsnIn, DsnOut = kw.DsnOut };
                    break;
                case "stop": return;
                }
            }
        }

        /// <summary>Field n of a keyword line: the keyword's fixed columns of ten after the first ten.</summary>
        static string field(string line, int n)
        {
            return line.Length > 10 * n ? line.Substring(10 * n, Math.Min(10, line.Length - 10 * n)).Trim() : "";
        }

        /// <summary>The SQL lines after a keyword up to EndSQL, joined.</summary>
        static string sql(string[] lines, ref int i)
        {
            var q = new List<string>();
            while (!lines[++i].Trim().Equals("EndSQL", StringComparison.OrdinalIgnoreCase)) q.Add(lines[i]);
            return string.Join(" ", q);
        }

        static SQLiteConnection open(string file)
        {
            var c = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True");
            c.Open();
            return c;
        }

        static List<Dictionary<string, object>> rows(SQLiteConnection c, string sql)
        {
            var ret = new List<Dictionary<string, object>>();
            using (var cmd = new SQLiteCommand(sql, c))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int f = 0; f < rd.FieldCount; f++) row[rd.GetName(f)] = rd.IsDBNull(f) ? null : rd.GetValue(f);
                    ret.Add(row);
                }
            return ret;
        }

        static double? num(Dictionary<string, object> row, string col)
        {
            return row.TryGetValue(col, out var v) && v != null && !(v is string s && s.Trim() == "")
                ? Convert.ToDouble(v, CultureInfo.InvariantCulture) : (double?)null;
        }

        static string str(Dictionary<string, object> row, string col)
        {
            return row.TryGetValue(col, out var v) ? v?.ToString() : null;
        }

        static void insert(SQLiteConnection c, string table, params (string col, object val)[] vals)
        {
            using (var cmd = c.CreateCommand()) {
                cmd.CommandText = $"INSERT INTO {table} ({string.Join(", ", vals.Select(v => v.col))}) VALUES ({string.Join(", ", vals.Select(v => "@" + v.col))})";
                foreach (var v in vals) cmd.Parameters.AddWithValue("@" + v.col, v.val ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Grows one stand and writes its case, summary and tree list rows.</summary>
        static void grow(Run kw, string dbIn, string dbOut, string key)
        {
            Dictionary<string, object> stand;
            List<Dictionary<string, object>> treeRows;
            using (var cin = open(dbIn)) {
                stand = rows(cin, kw.StandSql.Replace("%StandID%", kw.StandId).Replace("%Stand_CN%", kw.StandCN)).FirstOrDefault();
                if (stand == null) throw new InvalidOperationException("Stand " + kw.StandId + " not found in " + kw.DsnIn);
                treeRows = rows(cin, kw.TreeSql.Replace("%StandID%", kw.StandId).Replace("%Stand_CN%", kw.StandCN));
            }
            // Tree counts are per plot; the stand's trees per acre spread them over its plots.
            int plots = Math.Max(1, treeRows.Select(t => num(t, "PLOT_ID")).Distinct().Count());
            var trees = treeRows
                .Where(t => (num(t, "HISTORY") ?? 1) < 6)   // history 6-9: dead trees, not grown
                .Select((t, ix) => {
                    double dbh = num(t, "DIAMETER") ?? 0.1;
                    double cr = num(t, "CRRATIO") ?? 0;      // codes 1-9 are tenths, larger values percents
                    return new Tree {
                        Id = num(t, "TREE_ID")?.ToString("0", CultureInfo.InvariantCulture) ?? str(t, "TREE_CN"),
                        Index = ix + 1,
                        Plot = (int)(num(t, "PLOT_ID") ?? 1),
                        Species = str(t, "SPECIES"),
                        Tpa = (num(t, "TREE_COUNT") ?? 1) / plots,
                        Dbh = dbh,
                        Ht = num(t, "HT") ?? 4.5 + 6 * dbh,
                        Cr = cr <= 0 ? 40 : cr <= 9 ? cr * 10 - 5 : cr,
                        Age = num(t, "AGE"),
                    };
                }).ToList();

            string caseId = Guid.NewGuid().ToString();
            int year = kw.InvYear ?? (int)(num(stand, "INV_YEAR") ?? DateTime.Now.Year);
            double? standAge = num(stand, "AGE");
            using (var cout = open(dbOut))
            using (var tx = cout.BeginTransaction()) {
                insert(cout, "LANDADEX_Cases", ("CaseID", caseId), ("Stand_CN", kw.StandCN ?? str(stand, "STAND_CN")),
                    ("StandID", kw.StandId), ("MgmtID", kw.MgmtId), ("RunTitle", kw.RunTitle), ("KeywordFile", key),
                    ("SamplingWt", num(stand, "SAM_WT")), ("Variant", str(stand, "VARIANT")?.ToUpperInvariant()),
                    ("Version", "stand-in"), ("Groups", str(stand, "GROUPS")),
                    ("RunDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
                int elapsed = 0;
                for (int k = 0; k <= kw.NumCycle; k++) {
                    // Each year's rows hold the trees at its start and their change over the cycle it begins.
                    int len = k < kw.NumCycle ? (kw.CycleLen.TryGetValue(k + 1, out var l) ? l : kw.TimeInt) : 0;
                    double tpa = trees.Sum(t => t.Tpa), ba = trees.Sum(t => t.Tpa * BaFactor * t.Dbh * t.Dbh);
                    double qmd = tpa > 0 ? Math.Sqrt(ba / tpa / BaFactor) : 0, vol = trees.Sum(t => t.Tpa * volume(t.Dbh, t.Ht));
                    double mort = 0, left = 40, topSum = 0;   // top height: mean height of the 40 largest trees per acre
                    foreach (var t in trees.OrderByDescending(t => t.Dbh).TakeWhile(t => left > 0)) {
                        topSum += Math.Min(left, t.Tpa) * t.Ht;
                        left -= Math.Min(left, t.Tpa);
                    }
                    foreach (var t in trees) {
                        double dbh = t.Dbh + DgRate * t.Cr / 100 * len;
                        double ht = 4.5 + (t.Ht - 4.5) * Math.Sqrt(dbh / t.Dbh);
                        double tpaNext = t.Tpa * Math.Pow(1 - MortRate, len);
                        mort += (t.Tpa - tpaNext) * volume(t.Dbh, t.Ht);
                        insert(cout, "LANDADEX_TreeList", ("CaseID", caseId), ("StandID", kw.StandId), ("Year", year), ("PrdLen", len),
                            ("TreeId", t.Id), ("TreeIndex", t.Index), ("SpeciesLANDADEX", t.Species), ("PtIndex", t.Plot),
                            ("TPA", t.Tpa), ("MortPA", t.Tpa - tpaNext), ("DBH", t.Dbh), ("DG", dbh - t.Dbh), ("Ht", t.Ht),
                            ("HtG", ht - t.Ht), ("PctCr", (int)Math.Round(t.Cr)), ("TCuFt", volume(t.Dbh, t.Ht)),
                            ("TreeAge", t.Age + elapsed));
                        t.Dbh = dbh;
                        t.Ht = ht;
                        t.Tpa = tpaNext;
                    }
                    insert(cout, "LANDADEX_Summary2", ("CaseID", caseId), ("StandID", kw.StandId), ("Year", year), ("RmvCode", 0),
                        ("Age", standAge + elapsed), ("Tpa", tpa), ("BA", ba), ("SDI", (int)Math.Round(tpa * Math.Pow(qmd / 10, 1.605))),
                        ("TopHt", (int)Math.Round(left < 40 ? topSum / (40 - left) : 0)),
                        ("QMD", qmd), ("TCuFt", vol), ("PrdLen", len),
                        ("Mort", len > 0 ? mort / len : 0));
                    year += len;
                    elapsed += len;
                }
                tx.Commit();
            }
        }

        /// <summary>Total cubic feet of a tree: its basal area times height times a form factor of 0.42.</summary>
        static double volume(double dbh, double ht) { return 0.42 * BaFactor * dbh * dbh * ht; }
    }
}
