/*
 * Builds DataTreeMain objects from a query that also returns the tree's plot, plot factor and age
 * values. It attaches small DataPlotMain, DataStandPlotFactor and DataStandTreeAge objects to each
 * tree. sql_trees returns all trees of a stand ordered by tree Id, and sql_tree returns a single
 * tree by Id. Both share one select list, so the same parseRow handles either query. parseRow
 * reads the tree columns with a running index and then reads the related values at fixed offsets
 * past it, so the select list order ties the query and the parser together. The connection comes
 * from the parent SpeedReader.
 */
using Common;
using DbDrivers;
using Db_Two2;
using System.Data.Common;

namespace ObneBex
{
    public class SpeedTreeReader_Alternate : DbDrivers.SqlReader<DataTreeMain>
    {
        private SpeedReader _parent;

        internal const string sql_trees = @"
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
";
        internal const string sql_tree = @"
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
where t.Id = @TreeId
";
        public SpeedTreeReader_Alternate(SpeedReader parent, DbBase connect)
            : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override DataTreeMain parseRow(DbDataReader row, int rownumber)
        {
            DataTreeMain result = new DataTreeMain();
            int n = 0;
            result.Id = row.safeGetInt_zi(n++);

            // The Id columns are read as nullable. pfid is null when the left join finds no
            // DataStandPlotFactor row. plotId comes through the inner join on p.Id =
            // t.DataPlotMainId, so it is set on every row these queries return.
            int? plotId = row.safeGetInt(n++);
            int? pfId = row.safeGetInt(n++);
            int? ageId = row.safeGetInt(n++);
            int? spcsId = row.safeGetInt(n++);
            int? staticsSpcsId = row.safeGetInt(n++);

            // Missing plot, plot factor or age ids become 0 on the tree, while the two species ids
            // stay nullable.
            result.DataPlotMainId = plotId ?? 0;
            result.DataStandPlotFactorId = pfId ?? 0;
            result.DataStandTreeAgeId = ageId ?? 0;
            result.ClassesTreeSpeciesId = spcsId;
            result.StaticsSpeciesId = staticsSpcsId;
            result.IsCountTree = row.safeGetBoolean_zi(n++);
            result.TreeNumber = row.safeGetShort(n++);
            result.TreeCount = row.safeGetShort(n++);
            result.FormFactor = row.safeGetShort(n++);
            result.SpcsAbrv = row.safeGetString(n++);
            result.DamageCode = row.safeGetString(n++);
            result.PlotFactorInput = row.safeGetString(n++);
            result.TopDiameterFractionCode = row.safeGetString(n++);
            result.TreeType = row.safeGetString(n++);
            result.T1CrownPos = row.safeGetString(n++);
            result.T2CrownRatio = row.safeGetString(n++);
            result.T3Vigor = row.safeGetString(n++);
            result.T4Damage = row.safeGetString(n++);
            result.T5UserDefined = row.safeGetString(n++);
            result.Dbh = row.safeGetDouble(n++);
            result.FormPoint = row.safeGetDouble(n++);
            result.BoleHeight = row.safeGetDouble(n++);
            result.TotalHeight = row.safeGetDouble(n++);

            // After the tree columns n is 24, so the related values sit at 24 (PlotNumber), 25
            // (BafInAt), 26 to 28 (the plot factor fields) and 29 (Age).
            var plot = (plotId != null) ? new DataPlotMain() : null;
            // The plot factor object depends on the joined pf.Id. The age object depends on the
            // tree's own DataStandTreeAgeId column.
            var spc = (pfId != null) ? new DataStandPlotFactor() : null;
            var age = (ageId != null) ? new DataStandTreeAge() : null;

            result.DataPlotMain = plot;
            result.DataStandPlotFactor = spc;
            result.DataStandTreeAge = age;

            // The fields are filled after the objects are attached. This works because the tree
            // holds references to these same objects, so later assignments show through result.
            if (plot != null)
            {
                plot.Id = plotId ?? 0;
                plot.PlotNumber = row.safeGetString(n + 0);
                plot.BafInAt = row.safeGetString(n + 1);
            }
            if (spc != null)
            {
                spc.Id = pfId ?? 0;
                spc.InputCode = row.safeGetString(n + 2);
                spc.PfType = row.safeGetInt(n + 3);
                spc.PfValue = row.safeGetDouble(n + 4);
            }
            // Checking ageId is the same test that decided whether age was created, so age is
            // non-null inside this block.
            if (ageId != null)
            {
                age.Id = ageId ?? 0;
                age.Age = row.safeGetShort_zi(n + 5);
            }

            return result;
        }
    }
}
