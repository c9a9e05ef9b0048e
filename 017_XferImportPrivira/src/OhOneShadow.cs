/*
 * Builds the new Shadow records for one import folder. It gathers candidate names from the flip
 * source tables, from the listed columns of every defaults row and from a fixed list of required
 * names. It then drops names the folder already holds and wraps the rest as Shadow rows tied to
 * that folder. Rows are tracked by Name, and getcount takes its count from Get for the same status
 * id.
 */
using Common;
using Db_Oh8;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DbRepo_Oh8;
using ObneBex;
using Db_Two2;
using DbAccess;
using Xfer;
using Db_Import;

namespace XferImportPrivira
{
    public class OhOneShadow : XferImporter<Shadow>
    {
        /// <summary>
        /// The base class's foldered copy does the work for this record type.
        /// </summary>
        protected override List<Shadow> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            return base.copyFoldered<Shadow>(ohOne, id_ImporterStatus);
        }
        /// <summary>
        /// The tracking key is the name alone, not folder plus name; get already limits candidates
        /// to one folder and merges repeats through Union.
        /// </summary>
        protected override Func<Shadow, string> getTrackingPredicate()
        {
            return x => x.Name;
        }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return this.Get(ohOne, id_ImporterStatus).Count();
        }
        protected override List<Shadow> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // With no folder for this import status there is nowhere to add names, so null is
            // returned rather than an empty list.
            var folderid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (folderid.HasValue == false) {
                return null;
            }
            var fp = readFromFlips(ohOne._FlipHandler);
            var df = readFromDefaults(ohOne._DefaultHandler);
            var nn = buildNewConstants();
            // Union and Except both drop duplicates with default case-sensitive string equality.
            // For example, flips {A,B}, defaults {B,C}, constants {GENERAL} and existing {A} give
            // B, C and GENERAL, while "General" and "GENERAL" would both survive.
            var cur = ohOne._One8Handler.Shadows.ReadFoldered(folderid).Select(x => x.Name).ToList();
            return fp.Union(df).Union(nn).Except(cur).Select(x => new Shadow {
                CompanyFolderId = folderid.Value,
                Name = x
            }).ToList();
        }
        /// <summary>
        /// Each table must have a [Table Name] column, since buildSql reads that column from every
        /// one of them in one query.
        /// </summary>
        string[] flip_tbls = {
"TAge",
"TAspect",
"TCatagory",
"TComponent",
"TCOST",
"TCruAdjustments",
"TCruSys",
"TCrwnPos",
"TCrwnRatio",
"TDamage",
"TEnvir",
"TForm",
"THarvest",
"THistPlan",
"TInvAdjustments",
"TLandForm",
"TNormal",
"TNormalX",
"TNStock",
"TNTimber",
"TPRICE",
"TRoads",
"TSeedZone",
"TSlash",
"TSoils",
"TSORGRD",
"TSPECIES",
"TStatus",
"TStream",
"TT5",
"TTax",
"TTreatment",
"TTreeSrc",
"TVeg",
"TVigor",
"TWeight",
"TWoodType",
"TYIELD"
};

        List<string> readFromFlips(FlipHandler db) {
            // A missing handler or connection string means this import has no flip source, which
            // gives an empty list rather than a failure.
            if (db?.ConnectionString == null) {
                return new List<string>();
            }
            var sql = buildSql(flip_tbls);
            List<string> sstbls = db.GnrcString.ReadSql(sql);
            // Yield table names come from the [YldTable] column of TSPECIES rather than [Table
            // Name], so they need their own query; the Union below merges the two lists.
            var sql1 = "SELECT DISTINCT [YldTable] FROM TSPECIES WHERE [YldTable] IS NOT NULL";
            var sstbls1 = db.GnrcString.ReadSql(sql1);
            return sstbls.Union(sstbls1).ToList();
        }
        List<string> readFromDefaults(DefaultHandler db) {
            // Collects the name in each listed column of every defaults row; repeats across rows
            // are collapsed later by the Union in get.
            var res = new List<string>();
            if (db == null) {
                return res;
            }
            foreach (var v in db.T_Table.ReadAll().ToList()) {
                res.safeAddEntry(v.Age);
                res.safeAddEntry(v.Aspect);
                res.safeAddEntry(v.Catagory);
                res.safeAddEntry(v.Component);
                res.safeAddEntry(v.Cost);
                res.safeAddEntry(v.Crown_Position);
                res.safeAddEntry(v.Crown_Ratio);
                res.safeAddEntry(v.Cruise_System);
                res.safeAddEntry(v.Damage);
                res.safeAddEntry(v.Environment);
                res.safeAddEntry(v.Form);
                res.safeAddEntry(v.Harvest);
                res.safeAddEntry(v.History_Planning);
                res.safeAddEntry(v.Landform);
                res.safeAddEntry(v.Non_Stock);
                res.safeAddEntry(v.Non_Timber);
                res.safeAddEntry(v.Price);
                res.safeAddEntry(v.Roads);
                res.safeAddEntry(v.Seed_Zone);
                res.safeAddEntry(v.Slash);
                res.safeAddEntry(v.Soils);
                res.safeAddEntry(v.SortGrade);
                res.safeAddEntry(v.Species);
                res.safeAddEntry(v.Status);
                res.safeAddEntry(v.Stream);
                res.safeAddEntry(v.T5);
                res.safeAddEntry(v.Tax);
                res.safeAddEntry(v.Treatment);
                res.safeAddEntry(v.Tree_Source);
                res.safeAddEntry(v.Vegetation);
                res.safeAddEntry(v.Vigor);
                res.safeAddEntry(v.Weight);
                res.safeAddEntry(v.Wood_Type);
            }
            return res;
        }
        /// <summary>
        /// Sets that must exist in every folder whatever the source holds; the copy and default
        /// steps look up names such as "GENERAL" and "ACI-2018" by name.
        /// </summary>
        List<string> buildNewConstants() {
            var res = new List<string>();
            res.Add("GENERAL");
            res.Add("ACI-2018");
            // Each of the three names yields five pricing names, one per unit type, so this loop
            // adds 15 entries and the list ends with 22 names.
            foreach (var n in new string[] { "POLES-DF-WL", "POLES-RC-PP-LP", "PILINGS-DF-WL-SS" }) {
                res.Add(Constants.BUILD_PRICING_SHADOW(n, UnitType.Mbf));
                res.Add(Constants.BUILD_PRICING_SHADOW(n, UnitType.Ccf));
                res.Add(Constants.BUILD_PRICING_SHADOW(n, UnitType.Ton));
                res.Add(Constants.BUILD_PRICING_SHADOW(n, UnitType.Piece));
                res.Add(Constants.BUILD_PRICING_SHADOW(n, UnitType.LinealFeet));
            }
            res.Add("ACI-2018-COSTS");
            res.Add("ACI-2018-VARIABLE");
            res.Add("ACI-2018-YARDING");
            res.Add("ACI-2018-HAULING");
            if (res.Contains("ACI-2023") == false) {
                res.Add("ACI-2023");
            }
            return res;
        }
        /// <summary>
        /// Joins one SELECT per table with UNION and leaves the last one without it. For {TAge,
        /// TAspect} it gives "SELECT [Table Name] FROM TAge  UNION SELECT [Table Name] FROM TAspect
        /// ", and SQL UNION removes repeated names across tables. tbls must not be empty, since
        /// Last() throws on an empty array.
        /// </summary>
        string buildSql(string[] tbls) {
            var line = "SELECT [Table Name] FROM {0} ";
            var line2 = line + " UNION ";
            var sb = new StringBuilder();
            for (int i = 0; i < tbls.Length - 1; ++i) {
                sb.AppendFormat(line2, tbls[i]);
            }
            sb.AppendFormat(line, tbls.Last());
            return sb.ToString();
        }
    }
}
