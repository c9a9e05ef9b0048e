using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using Common;

namespace XferImportLandadex {
    internal class LandadexDataTreeFv : XferImporter<Db_Growth.DataTreeFv> {

        #region base imp overrides 2016 10 26, later moved to base class

        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // A missing csv handler counts as zero rows.
            return ohOne._LandadexCsvHandler?.Count<Db_Growth.DataTreeFv>() ?? 0;
        }

        protected override Func<Db_Growth.DataTreeFv, string> getTrackingPredicate()
        {
            // Rows are tracked by tree id only, so one tree across several years shares one key.
            return (Db_Growth.DataTreeFv x) => { return x.DataTreeMainId.ToString(); };
        }

        protected override List<Db_Growth.DataTreeFv> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // A missing handler or an empty tree list gives an empty result rather than an error.
            List<Db_LandadexIn.LANDADEX_TreeList> landadexTreeL = ohOne._LandadexToSaHandler?.LandadexInTrees.ReadAll().ToList();
            if (!(landadexTreeL?.Count > 0))
            {
                return new List<Db_Growth.DataTreeFv>(); //empty
            }

            //strats from datastandmains for LandadexTreeList.StandID and then find ontology names

            var StandIds = ohOne._One8Handler.Stands.SelectiveRead<IdName>(x => new IdName() { Id = x.Id, Name = x.ZZv2d2_StandSourceCode })
                .ToList();

            var landadexInStrata = landadexTreeL.Select(x => x.StandID.parse_i())
                .Distinct()
                .ToList();

            var StrataIds = landadexInStrata
                .Join(StandIds, id => id, s => s.Id, (id, s) => new { id, s })
                .Where(c => c.s.Name != "TC")
                .Select(c => c.id)
                .ToList();

            // StrataIds is never null here, so this branch runs only when no tree list stand
            // matches a non-"TC" stand; the whole list then goes through the cruise path.
            if (StrataIds?.Count <= 0)
            {
                return fromLandadexTreeList_Cruised(landadexTreeL);
            }

            // Stands whose source code is "TC" take the cruise path; ids with no matching stand
            // row fall into neither group and are dropped.
            var tcs = landadexInStrata
                .Join(StandIds, id => id, s => s.Id, (id, s) => new { id, s })
                .Where(c => c.s.Name == "TC")
                .Select(c => c.id)
                .ToList();

            var kbdTreeL = landadexTreeL.Join(StrataIds, t => t.StandID.parse_i(), k => k, (t, k) => t)
                .ToList();
            
            var cruleTreeL = landadexTreeL.Join(tcs, t => t.StandID.parse_i(), c => c, (t, c) => t)
                .ToList();

            var listCrule = fromLandadexTreeList_Cruised(cruleTreeL);
            var listKbd = fromLandadexTreeList_KbdInput(ohOne, kbdTreeL);

            var list = listKbd?.OrderBy(x => x.FakeTreeId)
                .ToList();

            // Only hand-entered rows are summarized; cruised rows join the result unsummarized.
            var SummaryList = new BllSummarize.SummarizeLandadexTree().SummarizeWithGrouping(list, null);

            // Union drops rows equal to one already present, so duplicates between the two groups
            // collapse.
            var SummaryListX = (listCrule?.Count > 0) ? listCrule.Union(SummaryList) : SummaryList;
            //never sorted by submit, well not even makeing sense, but each group merged as group
            //so we need to sort it back by standid year treeid. 

            return SummaryListX //just merge at end
                .OrderBy(x => x.DataStandMainId)
                .ThenBy(x => x.Year)
                .ThenBy(x => x.DataTreeMainId)
                .ToList();
        }

        //from LANDADEX_TreeList, which will be loaded for both keyboard input and cruise LANDADEX_TreeList
        //cruise are not actual loaded, and have ugly fake datatreemainid conversions on the fly
        //DataTreeMainId is really just an LANDADEX_TreeList.TreeId which is a unique ID synthauized
        //from... what? not a static of some sort, it is like 300004000
        private List<Db_Growth.DataTreeFv> fromLandadexTreeList_Cruised(List<Db_LandadexIn.LANDADEX_TreeList> list) {            
            // Rows with a tree id that does not parse above zero are skipped.
            return list.Where(x => x.TreeId.parse_i() > 0)
                .Select(x => new Db_Growth.DataTreeFv {
                    DataStandMainId = x.StandID.parse_i(),
                    DataTreeMainId = x.TreeId.parse_i(),
                    Year = x.Year,
                    Age = x.TreeAge.parse_i(),
                    Dbh = x.DBH,
                    Tpa = x.TPA,
                    TotalHeight = x.Ht,
                    CR = x.PctCr,
                }).ToList();
        }

        //kbd spid mess, lame, but this is NOT just on import, but appears on EVERY page.
        //not saved in filedb for landadex datatreefv, not doable
        //not saved in filedb for trees, not doable. 
        //was later saved by test data generator for 1,2, lowdens, midden, higdens. datamad spid mess.
        //can be rd from _too of any tester db file
        private List<Db_Growth.DataTreeFv> fromLandadexTreeList_KbdInput(DbAccess.DbHandler ohOne, List<Db_LandadexIn.LANDADEX_TreeList> list)
        {
            var list2 = new List<Db_Growth.DataTreeFv>();
            var fvsmap = loadLandadexSpeciesMap();
            var one = ohOne._One8Handler;
            var statix = one.StaticSpecies.ReadAll().ToList();

            // All keyboard trees are assumed to share the project of the first tree's stand;
            // list[0] throws if the list is empty, and projid.Value throws when that stand is not
            // found.
            var standid = list[0].StandID.cvt_zi();
            var stand = one.Stands.ReadOne(standid); // list[0].DataStandMainId
            int? projid = stand?.DataProjectMainId;
            var inputds = one.DataProjects.RawSqlLoadKeyboardInputForProject(one, projid.Value, false);
            foreach (var item in list)
            {
                int tid = item.TreeId.cvt_zi();
                // No matching input tree leaves species and status null and OrigAge 0, but the row
                // is still added.
                var tree = inputds.FirstOrDefault(y => y.mets.DbId == tid); // each treeid is unique across all strata and so all datastands
                int? spid = tree?.mets.spid;
                string sc = tree?.mets.StatusCode;
                int origage = tree?.mets.Misc2.parse_i() ?? 0;

                list2.Add(new Db_Growth.DataTreeFv //one full row for one tree per plotid per standid
                {
                    DataStandMainId = item.StandID.parse_i(),
                    DataTreeMainId = tid,
                    Year = item.Year,
                    Age = item.TreeAge.parse_i(),
                    Dbh = item.DBH,
                    Tpa = item.TPA,
                    TotalHeight = item.Ht,
                    CR = item.PctCr,
                    StaticSpeciesId = spid,
                    StatusCode = sc,
                    OrigAge = origage,
                    FakeTreeId = Common.Helper.BuildPseudoInputId(tid, item.Year ?? 0)
                });

            }
            return list2;
      }

        #endregion base imp overrides 2016 10 26

        //loadLandadexSpeciesMap came from xferfvs.cs creation 2015 02 21
        //i think this is actually FIADB species codes, and may not be that we use at all?
        private Dictionary<string, int> loadLandadexSpeciesMap() 
        {
            // Maps two-letter species codes to numeric codes; "OG" and "DF" share a value.
            return new Dictionary<string, int> {
            {"WH",  263}, //mw
            {"RA",  351},
            {"BM",  312},
            {"SS",  98},
            {"OG",  202}, //0
            {"DF",  202}, 
            {"SF",  11},
            {"RC",  242}, 
            {"CW",  747}, 
            {"PP",  122}, 
            {"WP",  119},
            {"MP",  124},
            {"NF",  22},
            {"MH",  264}, 
            {"PO",  41}, 
            {"OA",  542}, 
            {"OK",  802}, 
            {"TO",  631},
            {"RF",  21},
            {"WF",  15},
            {"IC",  81},
            {"YC",  42},
            {"GF",  17}, 
            {"LP",  108}, 
            {"SP",  117},
            {"WL",  73},
            {"ES",  93},
            {"AF",  19},
            {"QA",  746}, 
            {"MA",  361}, 
            {"CQ",  826}, 
            {"CH",  760}, 
            {"BF",  12},
            {"RW",  211},
            {"OC",  64},
            {"OH",  800},
            {"KO",  999},
            };
        }
    }
}
