/*
 * Reads stand (DataStandMain) data and its plots, trees, segments and summary rows, using two
 * routes: Entity Framework queries through the base repository (getSet, GetMany, ReadMany,
 * SelectiveRead) and raw SQL through the Speedy readers on a One8Handler. Multi-stand raw reads
 * pass stand ids as one comma-separated string bound to @id_list. Tree and segment loaders return
 * rows ordered by tree id, which lets MergeRawSegments and SpeedReadTreeSegmentsForStand pair them
 * in a single forward pass. Lookup table names resolve to the stand's own ShadowSetForData or
 * ShadowSetForSupple entry first and fall back to the project's. Some methods take the handler as
 * a parameter; others use the _one8 handler that the class inherits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Db_Two2;
using System.Data.Entity;
using Common;
using DTOs;
using DbDrivers;
using System.Data.SqlClient;

namespace ObneBex
{
    public class StandsRepo : Repository<DataStandMain>
    {
        public StandsRepo(One8Handler one8)
            : base(one8)
        {
        }

        /// <summary>
        /// Both parent overrides filter on project id; they differ only in which base reader,
        /// GetMany or ReadMany, runs the filter.
        /// </summary>
        public override IEnumerable<DataStandMain> GetFromParent(int ProjectId)
        {
            return GetMany(x => x.DataProjectMainId == ProjectId);
        }

        public override IEnumerable<DataStandMain> ReadFromParent(int ProjectId)
        {
            return ReadMany(x => x.DataProjectMainId == ProjectId);
        }

        /// <summary>
        /// Returns the distinct grown years of the requested stands that are ordinary timber
        /// stands. StandIds must not be null because its Contains runs in memory on the loaded
        /// rows.
        /// </summary>
        public List<int> ReadStandGrownYears(List<int> StandIds, int ProjectId)
        {
            // A stand counts only if it has no non-stocked id, no non-timbered id and no NT/NS
            // sub-code, so NT/NS stands never add a year.
            var temp = ReadMany(x => x.DataProjectMainId == ProjectId && x.NonStockedId == null && x.NonTimberedId == null && x.NtnsSubCode == null);
            if (temp == null)
            {
                return null;
            }
            var s = temp.Where(x => StandIds.Contains(x.Id));
            if (s == null)
            {
                return null;
            }
            // A stand with no grown date yields year 0, so stands grown in 2019, 2019 and never
            // give the list [2019, 0].
            var r = s.Select(x => x.GrownDate == null ? 0 : x.GrownDate.Value.Year);
            if (r == null)
            {
                return null;
            }
            var d = r.Distinct();
            if (d == null)
            {
                return null;
            }
            return d.ToList();
        }

        /// <summary>
        /// Returns the earliest and latest cruise years (DateOfStandData) over the given stands as
        /// (min, max), with 0 for a side that has no date.
        /// </summary>
        public (int, int) ReadCruiseRange(One8Handler db, int[] StandIds)
        {
            // The id list is wrapped in a SqlParameter and handed to the SuperAce22 connector's
            // ConvertParameters, and the result is what both queries below receive.
            var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            var ps = conn.ConvertParameters(csv_param);
            // The recursive CTE splits @id_list on commas: for "4,7,9" each step takes the text
            // before the first comma as word and drops it plus the comma from str, giving words
            // '', '4', '7', '9'. hascomma becomes 0 after the last piece, which stops the
            // recursion, and the empty seed word is filtered out. The ids are then inserted into
            // the temp table _Ids, which is joined to DataStandMain for MIN.
            var d1 = db.ExecuteSqlQueryScalarNonTransactional<DateTime?>(@"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select MIN (DateOfStandData)
from DataStandMain s
INNER JOIN _Ids ids ON s.Id = ids.csv
", ps);

            // The MAX query rebuilds _Ids from scratch: the DROP removes the first query's rows,
            // so the same setup has to be repeated here. Duplicate ids in the list cannot change a
            // MIN or MAX.
            var d2 = db.ExecuteSqlQueryScalarNonTransactional<DateTime?>(@"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select MAX (DateOfStandData)
from DataStandMain s
INNER JOIN _Ids ids ON s.Id = ids.csv
", ps);

            // An empty id list, ids matching no stand, or stands with null dates all leave the
            // scalar null, which becomes year 0.
            int year1 = d1 == null ? 0 : d1.Value.Year;
            int year2 = d2 == null ? 0 : d2.Value.Year;

            return (year1, year2);
        }

        /// <summary>
        /// Same two-query range as ReadCruiseRange, taken over GrownDate instead of
        /// DateOfStandData.
        /// </summary>
        public (int, int) ReadGrownRange(One8Handler db, int[] StandIds)
        {
            var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            var ps = conn.ConvertParameters(csv_param);
            var d1 = db.ExecuteSqlQueryScalarNonTransactional<DateTime?>(@"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select MIN (GrownDate)
from DataStandMain s
INNER JOIN _Ids ids ON s.Id = ids.csv
", ps);

            var d2 = db.ExecuteSqlQueryScalarNonTransactional<DateTime?>(@"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS (
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0, 
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
INSERT OR REPLACE INTO _Ids (csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

select MAX (GrownDate)
from DataStandMain s
INNER JOIN _Ids ids ON s.Id = ids.csv
", ps);

            int year1 = d1 == null ? 0 : d1.Value.Year;
            int year2 = d2 == null ? 0 : d2.Value.Year;

            return (year1, year2);
        }

        public List<ReadNtns> ReadNtnsAcreage(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            return db.Speedy.NtnsAcreage.ReadSql(db
                .Speedy.NtnsAcreage.DefaultSql, new[] { csv_param });
        }

        /// <summary>
        /// Same pattern as ReadNtnsAcreage, using the tract acreage reader.
        /// </summary>
        public List<ReadTract> ReadTractAcreage(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            return db.Speedy.TractAcreage.ReadSql(db
                .Speedy.TractAcreage.DefaultSql, new[] { csv_param });
        }

        /// <summary>
        /// Projects just the Id column for the project's stands, so no whole stand rows are
        /// materialized.
        /// </summary>
        public IEnumerable<int> ReadIdsFromParent(
                int ProjectId)
        {
            return SelectiveRead<int>(x => x.DataProjectMainId == ProjectId, x => x.Id);
        }

        /// <summary>
        /// Returns the query unexecuted, so callers can add filters or projections before it runs.
        /// </summary>
        public System.Linq.IQueryable<DataStandMain> QueryStands(int ProjectId)
        {
            return QueryGet().Where(x => x.DataProjectMainId == ProjectId);
        }

        /// <summary>
        /// Pairs each stand id with its MatchKey for the project.
        /// </summary>
        public IEnumerable<IdName> GetMatchKeys(int ProjectId)
        {
            return SelectiveRead<IdName>(x => x.DataProjectMainId == ProjectId, x => new IdName() { Id = x.Id, Name = x.MatchKey });
        }

#region spec: PaperLANDADEX

        /// <summary>
        /// Loads one stand with its DataPlotMains collection in the same query; null when no stand
        /// has that id.
        /// </summary>
        public DataStandMain ComputeLoad(int StandId)
        {
            return getSet<DataStandMain>()
                .Include(x => x.DataPlotMains)
                .Where(x => x.Id == StandId)
                .FirstOrDefault();
        }

        public DataStandMain RawSqlLoadStand(One8Handler db, int StandId)
        {
            // The reader returns a list; only its first row is used, and a null or empty list
            // gives null.
            var stand = db.Speedy.Stands.ReadSql(SpeedStandReader.sql_stand, new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
            if (stand?.Count > 0)
            {
                return stand[0];
            }
            return null;
        }

        public List<DataStandMain> RawSqlLoadStands(One8Handler db, int[] sids)
        {
            // A null or empty id array returns null, not an empty list, so callers must check for
            // null.
            if (sids == null || sids.Length == 0)
            {
                return null;
            }
            var csv = Helper.BuildCsv(sids);
            var csv_param = new SqlParameter("@id_list", csv);

            return db.Speedy.Stands.ReadSql(SpeedStandReader.sql_stands_for_id_list, new[] { csv_param });
        }

        /// <summary>
        /// Same null-on-empty rule as RawSqlLoadStands, reading plots for the listed stands.
        /// </summary>
        public List<DataPlotMain> RawSqlLoadPlotsForStands(One8Handler db, int[] sids)
        {
            if (sids == null || sids.Length == 0)
            {
                return null;
            }
            var csv = Helper.BuildCsv(sids);
            var csv_param = new SqlParameter("@id_list", csv);

            return db.Speedy.Plots.ReadSql(SpeedPlotReader.sql_plots_for_id_list, new[] { csv_param });
        }


        public List<DataPlotMain> RawSqlLoadPlotsForStand(One8Handler db, int StandId)
        {
            return db.Speedy.Plots.ReadSql(SpeedPlotReader.sql_plots_for_stand, new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
        }

        public List<StandSiteIndex> RawSqlLoadSiteIndicesForStand(One8Handler db, int StandId)
        {
            return db.Speedy.SiteIndices.ReadSql(db.Speedy.SiteIndices.SqlForStand, new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
        }

        /// <summary>
        /// The grown flag is passed unchanged to the growth reader, which chooses what it returns.
        /// </summary>
        public List<StandKeyboardInput> RawSqlLoadKeyboardStand(One8Handler db, int StandId, bool grown = false)
        {
            return db.Speedy.Growth.ReadKeyboardInputForStand(new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId }, grown);
        }

        /// <summary>
        /// Multi-stand form of the keyboard read; a null or empty array returns null before any
        /// query runs.
        /// </summary>
        public List<StandKeyboardInput> RawSqlLoadKeyboardStand(One8Handler db, int[] sids, bool grown = false)
        {
            if (sids == null || sids.Length == 0)
            {
                return null;
            }
            var csv = Helper.BuildCsv(sids);
            var csv_param = new SqlParameter("@id_list", csv);
            
            return db.Speedy.Growth.ReadKeyboardInputForStands(csv_param, grown);
        }

        public List<DataTreeMain> RawSqlLoadTreesForStand(One8Handler db, int StandId)
        {
            // The inner join keeps only trees that belong to a plot of the stand. The left joins
            // keep trees that lack species, rule, age or plot-factor rows, and return nulls in
            // those columns. Columns carry inline ordinal notes, so inserting a column mid-list
            // shifts every later position. Ordering by t.Id matches the segment order that
            // MergeRawSegments needs.
            var trees = db.Speedy.Trees.ReadSql(@"
select 
	-- Ids
	  t.Id as TreeId, t.ClassesTreeSpeciesId
	, RulesBoardFootId, RulesCubicFootId, RulesASubOId, RulesBarkFactorId, RulesFormFactorId
	, t.DataStandTreeAgeId
	-- ints
	, MinAge, MaxAge
	-- bool
	, t.IsCountTree
	-- shorts
	, t.TreeNumber, t.TreeCount, t.FormFactor
	, MaxHeight, SplitLogLength
	, age.Age
	-- strings
	, t.SpcsAbrv, t.DamageCode, t.PlotFactorInput, t.TopDiameterFractionCode, t.TreeType
	, VolumeTable, Taper, SplitLogRule, Diameter
	, CubicVolumeFormula
	-- floats
	, t.Dbh, t.FormPoint, t.BoleHeight, t.TotalHeight
	, ASubOHardCode, FormFactorHardCode, BarkFactorHardCode
	, MinDia, MinLen, MaxDia, MaxLen
	, MaxTreeDBH, spc.[Trim], LbsPerCcf
	, aso.Avalue, aso.Bvalue, Cvalue
	, bark.Intercept, bark.Slope
	, form.Avalue, form.Bvalue
	-- tacked on 48, 49
	, p.Id as PlotId, p.PlotNumber
	-- StandPlotFactor 50..53
	, pf.Id as pfid, pf.InputCode, pf.PfType, pf.PfValue
    -- upgraded for <StaticSpeciesId, T1..5, BafInAt>, at the end <54; 55-59, 60>
    , spc.StaticsSpeciesId
    , t.T1CrownPos, t.T2CrownRatio, t.T3Vigor, t.T4Damage, t.T5UserDefined
    , p.BafInAt
from DataTreeMain t
inner join DataPlotMain p on p.Id = t.DataPlotMainId
left outer join ClassesTreeSpecies spc on t.ClassesTreeSpeciesId = spc.Id
left outer join RulesBoardFoot bdr on spc.RulesBoardFootId = bdr.Id
left outer join RulesCubicFoot cur on spc.RulesCubicFootId = cur.Id
left outer join RulesASubO aso on spc.RulesASubOId = aso.Id
left outer join RulesBarkFactor bark on spc.RulesBarkFactorId = bark.Id
left outer join RulesFormFactor form on spc.RulesFormFactorId = form.Id
left outer join DataStandTreeAge age on t.DataStandTreeAgeId = age.Id
left outer join DataStandPlotFactor pf on t.DataStandPlotFactorId = pf.Id
where p.DataStandMainId = @StandId
order by t.Id
", new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
            return trees;

        }

        public List<DataTreeMain> RawSqlLoadTreesForStandAlternate(One8Handler db, int StandId)
        {
            // A narrower tree read that drops the rule and species-table joins, keeping only tree,
            // plot, plot-factor, age and StaticsSpeciesId columns. It uses the same stand filter
            // and the same t.Id order.
            var trees = db.Speedy.Trees_Alternate.ReadSql(@"
select 
	-- Ids
	  t.Id as TreeId
	, p.Id as PlotId
	, pf.Id as pfid
    , t.DataStandTreeAgeId
    , t.ClassesTreeSpeciesId
    , spc.StaticsSpeciesId

	-- bool
	, t.IsCountTree
	-- shorts
	, t.TreeNumber, t.TreeCount, t.FormFactor
	-- strings
	, t.SpcsAbrv, t.DamageCode, t.PlotFactorInput, t.TopDiameterFractionCode, t.TreeType
    , t.T1CrownPos, t.T2CrownRatio, t.T3Vigor, t.T4Damage, t.T5UserDefined
	-- floats
	, t.Dbh, t.FormPoint, t.BoleHeight, t.TotalHeight

    -- specific sub-struct values
    -- plot
	, p.PlotNumber, p.BafInAt
	-- StandPlotFactor
	, pf.InputCode, pf.PfType, pf.PfValue
    -- age
	, age.Age

from DataTreeMain t
inner join DataPlotMain p on p.Id = t.DataPlotMainId
left outer join ClassesTreeSpecies spc on t.ClassesTreeSpeciesId = spc.Id
left outer join DataStandTreeAge age on t.DataStandTreeAgeId = age.Id
left outer join DataStandPlotFactor pf on t.DataStandPlotFactorId = pf.Id
where p.DataStandMainId = @StandId
order by t.Id
", new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
            return trees;
        }

        public List<DataTreeSegment> RawSqlLoadSegmentsForStand(One8Handler db, int StandId)
        {
            // SegmentId and DataTreeMainId come first and are repeated inside seg.*. The inner
            // join to ShadowSetForData returns segments only for stands whose project has such a
            // row. Rows are ordered by tree id then segment id so that each tree's segments form
            // one contiguous run.
            var segs = db.Speedy.Segments.ReadSql(@"
-- IDs 0..1
select seg.Id as SegmentId, seg.DataTreeMainId
-- SEGMENT 2..17
    , seg.*
from DataTreeSegment seg
inner join DataTreeMain tree on tree.Id = seg.DataTreeMainId
inner join DataPlotMain p on p.Id = tree.DataPlotMainId
inner join DataStandMain s on s.Id = p.DataStandMainId
inner join ShadowSetForData sh on sh.DataProjectMainId = s.DataProjectMainId
where p.DataStandMainId = @StandId
order by tree.id, seg.Id
", new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
            return segs;
        }

        public List<DataTreeSegment> RawSqlLoadSegmentsForStandAlternate(One8Handler db, int StandId)
        {
            // Same query as RawSqlLoadSegmentsForStand, read through the alternate segment reader.
            var segs = db.Speedy.Segments_Alternate.ReadSql(@"
-- IDs 0..1
select seg.Id as SegmentId, seg.DataTreeMainId
-- SEGMENT 2..17
    , seg.*
from DataTreeSegment seg
inner join DataTreeMain tree on tree.Id = seg.DataTreeMainId
inner join DataPlotMain p on p.Id = tree.DataPlotMainId
inner join DataStandMain s on s.Id = p.DataStandMainId
inner join ShadowSetForData sh on sh.DataProjectMainId = s.DataProjectMainId
where p.DataStandMainId = @StandId
order by tree.id, seg.Id
", new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId });
            return segs;
        }

        /// <summary>
        /// Attaches segments to trees in one forward pass. Both lists must be sorted by tree id
        /// ascending, and every segment's tree must be in trees. For tree ids [3,5,8] and segment
        /// tree ids [3,3,8], tree 3 gets two segments, tree 5 gets none, and tree 8 gets one.
        /// </summary>
        public void MergeRawSegments(List<DataTreeMain> trees, List<DataTreeSegment> segs)
        {
            int n_tree = trees?.Count ?? 0;
            int n_seg = segs?.Count ?? 0;
            // With no trees or no segments nothing is assigned, and existing DataTreeSegments
            // values stay as they were.
            if (n_tree == 0 || n_seg == 0) { return; }

            // find index range of matching segs for tree
            int j_row = 0;
            for (int i_tree = 0; i_tree < n_tree; i_tree++)
            {
                // coming in below here means we've used up all the segments
                // but we still have trees w/o tsegs assigned
                if (j_row >= n_seg)
                {
                    return;
                }
                // A tree whose id does not match the segment under the pointer is skipped, and its
                // DataTreeSegments is left untouched. A segment whose tree is absent from the list
                // never advances the pointer, so no later tree matches.
                if (segs[j_row].DataTreeMainId == trees[i_tree].Id)
                {
                    var tsegs = new List<DataTreeSegment>();
                    // Takes every consecutive segment of this tree and leaves j_row at the first
                    // segment of the next tree.
                    while (j_row < n_seg && segs[j_row].DataTreeMainId == trees[i_tree].Id)
                    {
                        tsegs.Add(segs[j_row++]);
                    }
                    trees[i_tree].DataTreeSegments = tsegs;
                }
            }
        }

        /// <summary>
        /// These per-stand lookups filter one child table by DataStandMainId and return tracked
        /// entities.
        /// </summary>
        public List<DataStandTreeAge> GetStandAges(int StandId)
        {
            return this.getSet<DataStandTreeAge>().Where(s => s.DataStandMainId == StandId).ToList();
        }

        public List<DataStandPlotFactor> GetStandPlotFactors(int StandId)
        {
            return this.getSet<DataStandPlotFactor>().Where(s => s.DataStandMainId == StandId).ToList();
        }

        public List<DataStandPermPlot> GetStandPermPlots(int StandId)
        {
            return this.getSet<DataStandPermPlot>().Where(s => s.DataStandMainId == StandId).ToList();
        }

        public List<DataStandSiteIndex> GetStandSiteIndices(int StandId)
        {
            return this.getSet<DataStandSiteIndex>().Where(s => s.DataStandMainId == StandId).ToList();
        }

        /// <summary>
        /// Also loads each mapping's StaticsSpecy so species data is present without another query.
        /// </summary>
        public List<MapStandSpeciesSiteIndex> GetStandSiteIndexMap(int StandId)
        {
            return this.getSet<MapStandSpeciesSiteIndex>()
                .Include(x => x.StaticsSpecy)
                .Where(x => x.DataStandMainId == StandId)
                .ToList();
        }
#endregion

        /// <summary>
        /// Builds the header for one stand as a list of zero or one row, joining per-plot tree
        /// totals onto the stand.
        /// </summary>
        public List<ReadStandHeader> ReadStandHeader(int StandId)
        {
            var stands = getSet<DataStandMain>();
            // Only plots that hold at least one tree feed the totals, so empty plots are not
            // counted in nPlots.
            var plots = this.getSet<DataPlotMain>().Where(x => x.DataTreeMains.Any());

            var epilog =
                from x in plots
                select new
                {
                    // Per plot, ct sums TreeCount over all trees and meas sums it over non-count
                    // trees, with a null count taken as 0. A plot with a count tree of 5 and two
                    // measured trees of 1 gives ct 7 and meas 2, and the header then shows 5 count
                    // trees.
                    id = x.DataStandMainId,
                    ct = x.DataTreeMains.Sum(y => y.TreeCount != null ? (int)y.TreeCount : 0),
                    meas = x.DataTreeMains.Where(z => z.IsCountTree == false).Sum(y => y.TreeCount != null ? (int)y.TreeCount : 0)
                };

            // when we're done, concat these sections together
            var stuff =
                from s in stands
                join j1 in epilog on s.Id equals j1.id into plt
                where s.Id == StandId
                select new ReadStandHeader()
                {
                    // The group join keeps a stand that has no qualifying plots, with zero plots
                    // and trees. Each table name uses the stand's own shadow entry when set,
                    // otherwise the project's. TractGroup and TractName both take TractName.
                    StandId = s.Id,
                    State = s.State,
                    County = s.County,
                    ProjectName = s.DataProjectMain.ProjectName,
                    TractGroup = s.TractName,
                    TractName = s.TractName,
                    StandName = s.StandName,
                    Township = s.Township,
                    Range = s.Range,
                    Section = s.Section,
                    StandSource = s.ZZv2d2_StandSourceCode,
                    Acres = s.GrossGeographicAcres,
                    CruiseDate = s.DateOfStandData,
                    ModifiedDate = s.EditedDate,
                    nPlots = plt.Count(),
                    nTrees = plt.Sum(x => x.ct),
                    nMeasuredTrees = plt.Sum(x => x.meas),
                    nCountTrees = plt.Sum(x => x.ct) - plt.Sum(x => x.meas),
                    SpeciesTable = s.ShadowSetForData != null && s.ShadowSetForData.ShadowTreeSpc != null ? s.ShadowSetForData.ShadowTreeSpc.Name : s.DataProjectMain.ShadowSetForData.ShadowTreeSpc.Name,
                    SortsTable = s.ShadowSetForData != null && s.ShadowSetForData.ShadowLogSort != null ? s.ShadowSetForData.ShadowLogSort.Name : s.DataProjectMain.ShadowSetForData.ShadowLogSort.Name,
                    GradesTable = s.ShadowSetForData != null && s.ShadowSetForData.ShadowLogGrade != null ? s.ShadowSetForData.ShadowLogGrade.Name : s.DataProjectMain.ShadowSetForData.ShadowLogGrade.Name,
                    PricesTable = s.ShadowSetForData != null && s.ShadowSetForData.ShadowLogPricing != null ? s.ShadowSetForData.ShadowLogPricing.Name : s.DataProjectMain.ShadowSetForData.ShadowLogPricing.Name,
                    CostsTable = s.ShadowSetForData != null && s.ShadowSetForData.ShadowCostCore != null ? s.ShadowSetForData.ShadowCostCore.Name : s.DataProjectMain.ShadowSetForData.ShadowCostCore.Name
                };
            // Runs without change tracking, since the rows are read-only projections.
            return stuff.AsNoTracking().ToList();
        }

        /// <summary>
        /// Same csv binding as the other multi-stand reads, run with the header reader's
        /// sql_epilog.
        /// </summary>
        public List<ReadStandHeader> SpeedReadEpilog(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            return db.Speedy.Headers.ReadSql(db
                .Speedy.Headers.sql_epilog, new[] { csv_param });
        }

        /// <summary>
        /// Reads ATM rows for the stands by SQL, then joins them in memory to stand rows to add
        /// location fields.
        /// </summary>
        public List<ReadAtm> ReadMultiAtms(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            var atms = db.Speedy.Atms.ReadSql(db
                .Speedy.Atms.sql_atm_for_stand_ids, new[] { csv_param });
            // Rows with a null stand id or a stand outside StandIds are dropped. BTR is (Dbh - BT1
            // - BT2) / Dbh with missing BT values taken as 0, so Dbh 10, BT1 0.4 and BT2 0.6 give
            // 0.9. A Dbh that is zero or null gives a null BTR. TRS joins township, range and
            // section with spaces, and rows are sorted by species then Dbh.
            return atms
                .Join(this.getSet<DataStandMain>().AsNoTracking(), z => z.DataStandMainId, s => (int?)s.Id, (z, s) => new { z, s })
                .Where(c => c.z.DataStandMainId != null && StandIds.Contains(c.z.DataStandMainId.Value))
                .Select(c => new ReadAtm()
                {
                    StandId = c.z.DataStandMainId ?? 0,
                    atm = c.z,
                    BTR = (float?)(c.z.Dbh > 0 ? (c.z.Dbh - (c.z.BT1 ?? 0) - (c.z.BT2 ?? 0)) / c.z.Dbh : null),
                    IsSiteTree = c.z.SiteTree == true ? "Y" : null,
                    Range = c.s.Range,
                    Section = c.s.Section,
                    StandName = c.s.StandName,
                    Township = c.s.Township,
                    TractName = c.s.TractName,
                    TRS = c.s.Township + " " + c.s.Range + " " + c.s.Section
                })
                .OrderBy(x => x.atm.SpcsAbrv)
                .ThenBy(x => x.atm.Dbh)
                .ToList();
        }

        /// <summary>
        /// Untracked stands whose ids appear in the array, sent to the database as an IN list.
        /// </summary>
        public List<DataStandMain> ReadStandExtended(int[] StandIds)
        {
            return this.getSet<DataStandMain>().AsNoTracking().Where(s => StandIds.Contains(s.Id)).ToList();
        }

        /// <summary>
        /// Headers for many stands through sql_headers, bound the same way as SpeedReadEpilog.
        /// </summary>
        public List<ReadStandHeader> SpeedReadMultiStandHeader(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            return db.Speedy.Headers.ReadSql(db
                .Speedy.Headers.sql_headers, new[] { csv_param });
        }

        /// <summary>
        /// Stand view rows for many stands through the sql_multi_stands statement.
        /// </summary>
        public List<ReadStandView> ReadStandViewRows(One8Handler db, int[] StandIds)
        {
            var csv = Helper.BuildCsv(StandIds);
            var csv_param = new SqlParameter("@id_list", csv);
            return db.Speedy.StandViews.ReadSql(db
                .Speedy.StandViews.sql_multi_stands, new[] { csv_param });
        }

        // reduce memory foot print a little by dumbing down the query image size
        // in other environments, EF is small and fast enough not to have to do this!
        private Func<DataStandMain, ReadStandView> selectStandView()
        {
            // This is a Func, not an expression, so a Select on a query binds to the in-memory
            // Select. Where and Include run in the database, and this projection runs on the
            // loaded entity, which is why null-conditional operators can be used. Each table name
            // prefers the stand's shadow set, then the project's. Each Overridden flag is true
            // only when the stand itself sets that table. Harvest is always an empty string, and
            // nPlots counts plots that have any tree.
            return s => new ReadStandView()
            {
                StandId = s.Id,

                ProjectName = s.DataProjectMain?.ProjectName,
                TractGroup = s.TractName,

                State = s.State,
                County = s.County,
                TractName = s.TractName,
                StandName = s.StandName,
                Township = s.Township,
                Range = s.Range,
                Section = s.Section,
                MatchKey = s.MatchKey,
                Source = s.ZZv2d2_StandSourceCode,
                Harvest = "",
                LandClass = s.LandClass,
                Acres = s.GrossGeographicAcres,
                CruiseDate = s.DateOfStandData,
                GrownDate = s.GrownDate,
                ModifiedDate = s.EditedDate,

                SpeciesTable = s.ShadowSetForData?.ShadowTreeSpc?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowTreeSpc?.Name,
                SortsTable = s.ShadowSetForData?.ShadowLogSort?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowLogSort?.Name,
                GradesTable = s.ShadowSetForData?.ShadowLogGrade?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowLogGrade?.Name,
                LogPriceTable = s.ShadowSetForData?.ShadowLogPricing?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowLogPricing?.Name,
                PolePriceTable = s.ShadowSetForData?.ShadowPolePricing?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowPolePricing?.Name,
                PilingPriceTable = s.ShadowSetForData?.ShadowPilingPricing?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowPilingPricing?.Name,
                CostsTable = s.ShadowSetForData?.ShadowCostCore?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowCostCore?.Name,
                HaulingCostsTable = s.ShadowSetForData?.ShadowHaulingCost?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowHaulingCost?.Name,
                LogLengthsTable = s.ShadowSetForData?.ShadowLogLen?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowLogLen?.Name,
                LogDiamsTable = s.ShadowSetForData?.ShadowLogDia?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowLogDia?.Name,
                YardingSystemsTable = s.ShadowSetForData?.ShadowYardingSystem?.Name ?? s.DataProjectMain?.ShadowSetForData?.ShadowYardingSystem?.Name,
                WoodtypesTable = s.ShadowSetForSupple?.ShadowWoodtype?.Name ?? s.DataProjectMain?.ShadowSetForSupple?.ShadowWoodtype?.Name,
                ComponentsTable = s.ShadowSetForSupple?.ShadowComponent?.Name ?? s.DataProjectMain?.ShadowSetForSupple?.ShadowComponent?.Name,

                SpeciesOverridden = s.ShadowSetForData?.ShadowTreeSpc != null,
                SortsOverridden = s.ShadowSetForData?.ShadowLogSort != null,
                GradesOverridden = s.ShadowSetForData?.ShadowLogGrade != null,
                LogPriceOverridden = s.ShadowSetForData?.ShadowLogPricing != null,
                PolePriceOverridden = s.ShadowSetForData?.ShadowPolePricing != null,
                PilingPriceOverridden = s.ShadowSetForData?.ShadowPilingPricing != null,
                CostsOverridden = s.ShadowSetForData?.ShadowCostCore != null,
                HaulingCostsOverridden = s.ShadowSetForData?.ShadowHaulingCost != null,
                LogLengthsOverridden = s.ShadowSetForData?.ShadowLogLen != null,
                LogDiamsOverridden = s.ShadowSetForData?.ShadowLogDia != null,
                YardingSystemsOverridden = s.ShadowSetForData?.ShadowYardingSystem != null,
                WoodtypesOverridden = s.ShadowSetForSupple?.ShadowWoodtype != null,
                ComponentsOverridden = s.ShadowSetForSupple?.ShadowComponent != null,
                nPlots = s.DataPlotMains.Where(x => x.DataTreeMains.Any())?.Count() ?? 0
            };
        }

        /// <summary>
        /// Treats the highest Id in the project as the most recent stand; null when the project has
        /// none.
        /// </summary>
        public DataStandMain ReadMostRecentStand(int ProjectId)
        {
            return this.getSet<DataStandMain>().Where(x => x.DataProjectMainId == ProjectId).OrderByDescending(x => x.Id).Select(x => x).FirstOrDefault();
        }

        public DataStandMain ReadMostRecentStand(int ProjectId, int ExcludeStandId)
        {
            // Same as the single-argument overload but skipping ExcludeStandId.
            var recent = this.getSet<DataStandMain>().Where(x => x.DataProjectMainId == ProjectId).Where(x => x.Id != ExcludeStandId).OrderByDescending(x => x.Id).Select(x => x).FirstOrDefault();
            if (recent != null)
            {
                return recent;
            }
            // If the project has no other stand, the fallback searches every project for the
            // highest Id other than the excluded one. It returns null only when no other stand
            // exists at all.
            recent = this.getSet<DataStandMain>().Where(x => x.Id != ExcludeStandId).OrderByDescending(x => x.Id).Select(x => x).FirstOrDefault();
            return recent;
        }

        public ReadStandView LoadEditableStandView(int StandId, bool showExtended = true)
        {
            // dear reader:
            // if you ever feel particularly bored or curious, 
            // open this query inside SSMS and hit "Query --> Show execution plan" :)
            // Although this is 2 lines in the app, SSMS (at least) will call it three queries!
            var stand = this.getSet<DataStandMain>()
                .Where(s => s.Id == StandId)
                .Include(p => p.DataProjectMain)
                .Include(p => p.DataProjectMain.ShadowSetForData)
                .Include(p => p.DataProjectMain.ShadowSetForSupple)
                .Select(selectStandView()).FirstOrDefault();
            // NT_NS is filled by a separate read after the view is built, and only when the stand
            // exists.
            if (stand != null)
            {
                stand.NT_NS = updateNtns(StandId, showExtended);
            }
            return stand;
        }

        /// <summary>
        /// Rebuilds one row of an existing view list from the database and replaces it in place.
        /// Unlike LoadEditableStandView it reads untracked and defaults to the short NT/NS label.
        /// </summary>
        public ReadStandView ReloadStandViewRow(List<ReadStandView> rows, int StandId, bool showExtended = false)
        {
            int i = 0;
            int n = rows.Count;
            for (; i < n; i++)
            {
                if (rows[i].StandId == StandId)
                {
                    break;
                }
            }
            // A stand id not present in rows returns null and leaves the list unchanged.
            if (i >= n)
            {
                return null;
            }

            // dear reader:
            // if you ever feel particularly bored or curious, 
            // open this query inside SSMS and hit "Query --> Show execution plan" :)
            // Although this is 2 lines in the app, SSMS (at least) will call it three queries!
            var stand = this.getSet<DataStandMain>()
                .Where(s => s.Id == StandId)
                .Include(p => p.DataProjectMain)
                .Include(p => p.DataProjectMain.ShadowSetForData)
                .Include(p => p.DataProjectMain.ShadowSetForSupple)
                .AsNoTracking()
                .Select(selectStandView()).FirstOrDefault();
            if (stand != null)
            {
                stand.NT_NS = updateNtns(StandId, showExtended);
            }
            // The row is replaced even when the reload found nothing, so a deleted stand leaves a
            // null entry in rows.
            rows[i] = stand;
            return stand;
        }

        /// <summary>
        /// non-timbered or non-stocked label of the stand: NT/code as the stand views read it, or
        /// extended NT: description as the NT/NS form sets it; null for timberland
        /// </summary>
        private string updateNtns(int StandId, bool showExtended)
        {
            // Reads the stand again by id to get its NT/NS ids.
            var s = ReadOne(StandId);
            // A non-timbered id takes precedence over a non-stocked id; a stand with neither gets
            // a null label.
            var id = s?.NonTimberedId ?? s?.NonStockedId;
            if (id == null) return null;
            // The label text comes from the SupplementaryDatas row with that id.
            var d = _one8.Context.SupplementaryDatas.AsNoTracking().FirstOrDefault(x => x.Id == id);
            var kind = s.NonTimberedId != null ? "NT" : "NS";
            // When that row is missing, the label keeps only its prefix, such as "NT/" or "NT: ".
            return showExtended ? $"{kind}: {d?.Description}" : $"{kind}/{d?.Code}";
        }

        /// <summary>
        /// Distinct species id and abbreviation pairs across the stand's trees; a null species id
        /// becomes 0.
        /// </summary>
        public List<IdName> ReadUsedSpecies(int StandId)
        {
            var found = 
                this.getSet<DataTreeMain>()
                    .Where(t => t.DataPlotMain.DataStandMainId == StandId)
                    .Select(t => new IdName() { Id = t.ClassesTreeSpeciesId ?? 0, Name = t.SpcsAbrv })
                    .Distinct().ToList();
            return found;
        }
        /// <summary>
        /// Joins segments to their trees to list each distinct species and sort code pair used in
        /// the stand.
        /// </summary>
        public List<StringPair> ReadUsedSorts(int StandId)
        {
            var found = this.getSet<DataTreeSegment>()
                        .Join(this.getSet<DataTreeMain>(), s => s.DataTreeMainId, t => t.Id, (s, t) => new { s, t })
                        .Where(c => c.t.DataPlotMain.DataStandMainId == StandId)
                        .Select(c => new StringPair() { Paired = c.t.SpcsAbrv ?? null, Name = c.s.SortCode }).Distinct().ToList();
                    return found;
        }

        /// <summary>
        /// Same as ReadUsedSorts, pairing species with segment grade codes.
        /// </summary>
        public List<StringPair> ReadUsedGrades(int StandId)
        {
            var found = this.getSet<DataTreeSegment>()
                        .Join(this.getSet<DataTreeMain>(), s => s.DataTreeMainId, t => t.Id, (s, t) => new { s, t })
                        .Where(c => c.t.DataPlotMain.DataStandMainId == StandId)
                        .Select(c => new StringPair() { Paired = c.t.SpcsAbrv ?? null, Name = c.s.GradeCode }).Distinct().ToList();
            return found;
        }

        #region spec: Cerberus

        /// <summary>
        /// Reads tree rows and segment rows for the stand and folds up to twelve segments onto each
        /// tree row.
        /// </summary>
        public List<ComboTree12Seg> SpeedReadTreeSegmentsForStand(One8Handler db, int StandId)
        {
            var trees = db.Speedy.TreeDetails.ReadSql(db.Speedy.TreeDetails.sql,
                new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId }).ToArray();
            var segs = db.Speedy.SegDetails.ReadSql(db.Speedy.SegDetails.sql,
                new SqlParameter("@StandId", SqlDbType.Int) { Value = StandId }).ToArray();

            var comb = new List<ComboTree12Seg>();

            // No trees gives an empty list. Segments are not looked at in that case.
            if (trees == null || trees.Length == 0)
            {
                return comb;
            }

            int m = trees.Length;
            int n = segs.Length;

            // j advances only over segments whose TreeId matches the current tree, so segments
            // must come in the same tree order as trees. A segment for a tree not at that point in
            // the order stops all further matching.
            int j = 0;
            for (int i = 0; i < m; i++)
            {
                var row = new ComboTree12Seg();
                row.tree = trees[i];
                // Each consecutive segment with this tree's id is placed by its segment number.
                while (j < n && segs[j].TreeId == trees[i].TreeId)
                {
                    assignSeg(row, segs[j++]);
                }
                comb.Add(row);
            }

            // The pairing pass needs tree id order, so the plot number then tree number order for
            // display is applied only after it.
            return comb.OrderBy(s => s.tree.PlotNumber).ThenBy(s => s.tree.TreeNumber).ToList();
        }

        /// <summary>
        /// Segment numbers 1 to 12 fill the matching slot, and any other number is dropped. A
        /// repeated number overwrites the earlier segment.
        /// </summary>
        private void assignSeg(ComboTree12Seg row, ReadSegDetails seg)
        {
            switch(seg.SegmentNumber)
            {
                case 1: row.seg1 = seg; break;
                case 2: row.seg2 = seg; break;
                case 3: row.seg3 = seg; break;
                case 4: row.seg4 = seg; break;
                case 5: row.seg5 = seg; break;
                case 6: row.seg6 = seg; break;
                case 7: row.seg7 = seg; break;
                case 8: row.seg8 = seg; break;
                case 9: row.seg9 = seg; break;
                case 10: row.seg10 = seg; break;
                case 11: row.seg11 = seg; break;
                case 12: row.seg12 = seg; break;
                default: break;
            }
        }

        /// <summary>
        /// The stand's trees with their first three segments, in plot and tree number order.
        /// </summary>
        public List<ComboTree3Seg> ReadTreeDetailsForStand(int StandId)
        {
            return SpeedReadTreeSegmentsForStand(_one8, StandId)
                .Select(x => new ComboTree3Seg { tree = x.tree, seg1 = x.seg1, seg2 = x.seg2, seg3 = x.seg3 }).ToList();
        }

        /// <summary>
        /// The project's ZM and ZP stands (non-timbered acre corrections per section), tracked.
        /// </summary>
        public List<DataStandMain> GetZmzpStands(int ProjectId)
        {
            return GetMany(x => x.DataProjectMainId == ProjectId && (x.NtnsSubCode == "ZM" || x.NtnsSubCode == "ZP")).ToList();
        }

        public List<ComboTreeSegList> ReadTreeSegmentArrayForStand(int StandId)
        {
            return null;
        }

        /// <summary>
        /// Projects the stand's trees into computed-tree rows in the database, without segments. A
        /// null tree number becomes 0, and rows are sorted by plot number then tree number.
        /// </summary>
        public List<ComboTreeComputed> PrepComputedTrees(int StandId)
        {
            var found = getSet<DataTreeMain>()
                .Where(t => t.DataPlotMain.DataStandMainId == StandId)
                .Select(t => new ComboTreeComputed()
                {
                    PlotNumberGroup = t.DataPlotMain.PlotNumber,
                    TreeNum = (t.TreeNumber ?? 0),
                    tree = new ReadTreeDetails()
                    {
                        StandId = t.DataPlotMain.DataStandMainId,
                        PlotId = t.DataPlotMainId,
                        TreeId = t.Id,
                        IsCountTree = t.IsCountTree,
                        PlotNumber = t.DataPlotMain.PlotNumber,
                        TreeNumber = t.TreeNumber ?? 0,
                        PlotFactor = t.PlotFactorInput,
                        AgeCode = t.DataStandTreeAge == null ? null : t.DataStandTreeAge.AgeCode,
                        Age = t.DataStandTreeAge == null ? null : t.DataStandTreeAge.Age,
                        // spc
                        Species = t.SpcsAbrv,
                        // dmg
                        Status = t.DamageCode,
                        // cnt
                        Count = t.TreeCount,
                        // dbh
                        Dbh = (double?)t.Dbh,
                        // fp
                        FormPoint = (double?)t.FormPoint,
                        // ff
                        FormFactor = t.FormFactor,
                        // tdf
                        TDF = t.TopDiameterFractionCode,
                        // bolehgt
                        dBoleHeight = t.BoleHeight,
                        // totalhgt
                        dTotalHeight = t.TotalHeight
                    }

                }).OrderBy(s => s.tree.PlotNumber).ThenBy(s => s.tree.TreeNumber);
            // The result is read without change tracking.
            return found.AsNoTracking().ToList();

        }

        /// <summary>
        /// Like PrepComputedTrees, but adds the crown codes and each tree's segments. track and
        /// sort choose among four ways to run the same query.
        /// </summary>
        public List<ComboTreeComputed> PrepComputedSegments(int StandId, bool track, bool sort)
        {
            var trees = getSet<DataTreeMain>().Where(t => t.DataPlotMain.DataStandMainId == StandId);
            // The first ordering uses the composite plot and tree number key. tempsegs holds the
            // tree's segment entities sorted by SegmentNumber.
            var TreesWithCrownCodes = trees.OrderBy(t => new { PlotNum = t.DataPlotMain.PlotNumber, TreeNum = t.TreeNumber })
                .Select(t => new ComboTreeComputed()
                {
                    PlotNumberGroup = t.DataPlotMain.PlotNumber,
                    TreeNum = (t.TreeNumber ?? 0),
                    tree = new ReadTreeDetails()
                    {
                        StandId = t.DataPlotMain.DataStandMainId,
                        PlotId = t.DataPlotMainId,
                        TreeId = t.Id,
                        IsCountTree = t.IsCountTree,
                        PlotNumber = t.DataPlotMain.PlotNumber,
                        TreeNumber = t.TreeNumber ?? 0,
                        PlotFactor = t.PlotFactorInput,
                        AgeCode = t.DataStandTreeAge == null ? null : t.DataStandTreeAge.AgeCode,
                        Age = t.DataStandTreeAge == null ? null : t.DataStandTreeAge.Age,
                        // spc
                        Species = t.SpcsAbrv,
                        // dmg
                        Status = t.DamageCode,
                        // cnt
                        Count = t.TreeCount,
                        // dbh
                        Dbh = (double?)t.Dbh,
                        // fp
                        FormPoint = (double?)t.FormPoint,
                        // ff
                        FormFactor = t.FormFactor,
                        // tdf
                        TDF = t.TopDiameterFractionCode,
                        // bolehgt
                        dBoleHeight = t.BoleHeight,
                        // totalhgt
                        dTotalHeight = t.TotalHeight,
                        CP = t.T1CrownPos,
                        CR = t.T2CrownRatio,
                        VI = t.T3Vigor,
                        DA = t.T4Damage,
                        UD = t.T5UserDefined
                    },
                    tempsegs = t.DataTreeSegments.OrderBy(z => z.SegmentNumber).ToList()
                });
            // With track set, AsNoTracking is not applied, so the segment entities in tempsegs
            // stay attached to the context's change tracker. sort adds an explicit ordering by
            // plot number then tree number.
            if (track && !sort)
            {
                return TreesWithCrownCodes.ToList();
            }
            if (track && sort)
            {
                return TreesWithCrownCodes.OrderBy(s => s.tree.PlotNumber).ThenBy(s => s.tree.TreeNumber).ToList();
            }
            if (sort)
            {
                return TreesWithCrownCodes.OrderBy(s => s.tree.PlotNumber).ThenBy(s => s.tree.TreeNumber).AsNoTracking().ToList();
            }
            return TreesWithCrownCodes.AsNoTracking().ToList();

        }
        #endregion

        /// <summary>
        /// Latest cruise date in the project; null when the project has no stands or every date is
        /// null.
        /// </summary>
        public DateTime? GetMaxCruisedDate(int ProjectId)
        {
            return getSet<DataStandMain>().Where(x => x.DataProjectMainId == ProjectId).Max(x => x.DateOfStandData);
        }

        /// <summary>
        /// Same maximum, limited to the listed stand ids.
        /// </summary>
        public DateTime? GetMaxCruisedDate(int[] StandIds)
        {
            return getSet<DataStandMain>().Where(x => StandIds.Contains(x.Id)).Max(x => x.DateOfStandData);
        }

        /// <summary>
        /// Returns ids of the project's stands that have grown data, from either the growth
        /// database or metric keyboard input.
        /// </summary>
        public List<int> GetGrownStandIdsForProject(int ProjectId)
        {
            // The growth database file is attached as gro, and the ids of grown trees' stands in
            // this project go into the temp table _sids. gro is detached before the select, which
            // still works because _sids is a temp table. Detaching also frees the alias for the
            // next call. UNION then adds stands with metric tree rows that have a GrownAge and
            // removes duplicate ids.
            var qry = @"
-- tried both ways (attaching to growth; and also attaching to cruised) this was faster
-- ATTACH 'D:\src\GroMerge\Db\Bin\GrowthLite.db' AS gro;
ATTACH @GrowthDb AS gro;
DROP TABLE IF EXISTS _sids;
CREATE TEMP TABLE _sids AS 
    SELECT distinct gt.DataStandMainId
    FROM gro.DataTreeGrown gt
    INNER JOIN DataStandMain s ON gt.DataStandMainId = s.Id
    WHERE s.DataProjectMainId = @ProjectId;
DETACH gro;
SELECT DataStandMainId FROM _sids
-- upgraded to get grown data from KbdInput tables
UNION 
SELECT distinct DataStandMainId FROM DataStandMetric dsm 
    INNER JOIN DataTreeDbhMetric dtm ON dtm.DataStandMetricId = dsm.Id 
    INNER JOIN DataStandMain s ON dSm.DataStandMainId = s.Id
    WHERE s.DataProjectMainId = @ProjectId AND dtm.GrownAge is NOT null;
-- PRAGMA DATABASE_LIST;
";
            // The growth database's file name is bound as @GrowthDb, so the ATTACH target comes
            // from the SuperAceGrowth connector. Both parameters are converted through the
            // SuperAce22 connector.
            var project_param = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            var growth = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            var path_param = new SqlParameter("@GrowthDb", growth.DbFilename);
            var ps = ConnectorFactory._connectors
                        .GetConnector(WhichDb.SuperAce22)
                        .ConvertParameters(project_param, path_param);
            // Runs on the repository's own _one8 handler, not on a handler passed in by the
            // caller.
            return _one8.ExecuteSqlQueryNonTransactional<int>(qry, ps);
        }
    }
}
