/*
 * Loads every tree of one stand (@StandId) in a single joined query ordered by tree id, together
 * with its species, volume and factor rules, age, plot and plot factor, and rebuilds that object
 * graph from each row. parseRow reads columns only by position, so the select list and its indexes
 * must change together. Later additions sit at the end (48 onward), which keeps the earlier
 * indexes fixed. A related object is built only when its key column is non-null, so an unmatched
 * left join leaves that navigation property null rather than holding an empty object.
 */
using Common;
using Db_LandadexIn;
using Db_LandadexOut;
using Db_Growth;
using Db_Import;
using Db_Two2;
using DbDrivers;
using DTOs;
using System.Data.Common;

namespace ObneBex {
    public class SpeedTreeReader : SqlReader<DataTreeMain> {
        
        SpeedReader _parent;
        public SpeedTreeReader(SpeedReader parent, DbBase connect) : base(connect) { _parent = parent; }

        protected override DbConnection getConnection() => _parent.Connection;

        /// <summary>
        /// Positions: 0-7 ids, 8-9 ints, 10 bool, 11-16 shorts, 17-26 strings, 27-47 floats, 48-49
        /// plot, 50-53 plot factor, 54 species static id, 55-59 T1 to T5, 60 plot BafInAt. Rule ids
        /// 2-6 come from the species row, so they are NULL whenever the species join finds nothing.
        /// </summary>
        internal const string sql_trees = @"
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
";

        protected override DataTreeMain parseRow(DbDataReader row, int rownumber) {
            var t = new DataTreeMain();
            t.Id = row.safeGetInt_zi(0);
            // ids are up here because they have FK relations, and we need to pay attention override nullability of those relations
            var mspcs   = row.safeGetInt(1);
            // Keys are read first because each one decides below whether its related object is
            // built.
            var mbdft   = row.safeGetInt(2);
            var mcuft   = row.safeGetInt(3);
            var maso    = row.safeGetInt(4);
            var mbrkf   = row.safeGetInt(5);
            var mformf  = row.safeGetInt(6);
            var mage    = row.safeGetInt(7);
            // The plot id comes from the inner-joined plot, not from the tree's own foreign key
            // column.
            var mdmid   = row.safeGetInt(48);
            var mpfid   = row.safeGetInt(50);

            // A null key leaves the object null; for example, a tree with no age record gets a
            // null DataStandTreeAge.
            var spc     = mspcs == null ? null : new ClassesTreeSpecy();
            var bdft    = mbdft == null ? null : new RulesBoardFoot();
            var cuft    = mcuft == null ? null : new RulesCubicFoot();
            var aso     = maso  == null ? null : new RulesASubO();
            var brkf    = mbrkf == null ? null : new RulesBarkFactor();
            var formf   = mformf == null ? null : new RulesFormFactor();
            var age     = mage  == null ? null : new DataStandTreeAge();
            var pmain   = mdmid == null ? null : new DataPlotMain();
            var pfact   = mpfid == null ? null : new DataStandPlotFactor();

            t.DataPlotMain = pmain;
            t.ClassesTreeSpecy = spc;
            t.ClassesTreeSpeciesId = mspcs;
            // If the plot id is null, the non-nullable foreign key falls back to 0.
            t.DataPlotMainId = mdmid == null ? 0 : mdmid.Value;
            t.DataStandTreeAge = age;
            t.DataStandPlotFactor = pfact;

            // Rule objects hang off the species, not the tree, matching the joins through spc.
            if (spc != null) {
                spc.RulesASubO = aso;
                spc.RulesBoardFoot = bdft;
                spc.RulesCubicFoot = cuft;
                spc.RulesBarkFactor = brkf;
                spc.RulesFormFactor = formf;
            }

            // mostly in a database coordinate order
            t.IsCountTree = row.safeGetBoolean_zi(10);
            t.TreeNumber = row.safeGetShort(11);
            t.TreeCount = row.safeGetShort(12);
            t.FormFactor = row.safeGetShort(13);

            t.SpcsAbrv = row.safeGetString(17);
            t.DamageCode = row.safeGetString(18);
            t.PlotFactorInput = row.safeGetString(19);
            t.TopDiameterFractionCode = row.safeGetString(20);
            t.TreeType = row.safeGetString(21);

            t.Dbh = row.safeGetDouble(27);
            t.FormPoint = row.safeGetDouble(28);
            t.BoleHeight = row.safeGetDouble(29);
            t.TotalHeight = row.safeGetDouble(30);

            // SpcsAbrv is copied from the tree's own column 17, not read from the species table.
            if (mspcs != null) {
                spc.Id = mspcs.safe();
                spc.RulesASubOId = maso;
                spc.RulesBarkFactorId = mbrkf;
                spc.RulesFormFactorId = mformf;
                spc.SpcsAbrv = t.SpcsAbrv;

                spc.MaxHeight = row.safeGetShort(14);
                spc.ASubOHardCode = row.safeGetDouble(31);
                spc.FormFactorHardCode = row.safeGetDouble(32);
                spc.BarkFactorHardCode = row.safeGetDouble(33);
                spc.MinDia = row.safeGetDouble(34);
                spc.MinLen = row.safeGetDouble(35);
                spc.MaxDia = row.safeGetDouble(36);
                spc.MaxLen = row.safeGetDouble(37);
                spc.MaxTreeDBH = row.safeGetDouble(38);
                spc.Trim = row.safeGetDouble(39);
                spc.LbsPerCcf = row.safeGetDouble(40);
            }
            // Each block below fills an object only if it was created above, reading the columns
            // listed in sql_trees.
            if (mbdft != null) {
                bdft.Id = mbdft.Value;
                bdft.SplitLogLength = row.safeGetShort(15);
                bdft.VolumeTable = row.safeGetString(22);
                bdft.Taper = row.safeGetString(23);
                bdft.SplitLogRule = row.safeGetString(24);
                bdft.Diameter = row.safeGetString(25);
            }
            if (mcuft != null) {
                cuft.Id = mcuft.Value;
                cuft.CubicVolumeFormula = row.safeGetString(26);
            }
            if (maso != null) {
                aso.Id = maso.safe();
                aso.MinAge = row.safeGetInt(8);
                aso.MaxAge = row.safeGetInt(9);

                aso.Avalue = row.safeGetDouble(41);
                aso.Bvalue = row.safeGetDouble(42);
                aso.Cvalue = row.safeGetDouble(43);
            }
            if (mbrkf != null) {
                brkf.Id = mbrkf.safe();
                brkf.Intercept = row.safeGetDouble(44);
                brkf.Slope = row.safeGetDouble(45);
            }

            if (mformf != null) {
                formf.Id = mformf.safe();
                formf.Avalue = row.safeGetDouble(46);
                formf.Bvalue = row.safeGetDouble(47);
            }

            if (mage != null) {
                age.Id = mage.Value;
                age.Age = row.safeGetShort_zi(16);
            }
            if (pmain != null) {
                pmain.Id = mdmid.safe();
                pmain.PlotNumber = row.safeGetString(49);

                // BafInAt is at 60, away from 48-49, because it was added to the end of the select
                // list.
                pmain.BafInAt = row.safeGetString(60);
            }

            if (pfact != null) {
                pfact.Id = mpfid.safe();
                pfact.InputCode = row.safeGetString(51);
                pfact.PfType = row.safeGetInt(52);
                pfact.PfValue = row.safeGetDouble(53);
            }

            // patched on the end
            var nsis = row.safeGetInt(54);
            if (spc != null) spc.StaticsSpeciesId = nsis;
            t.StaticsSpeciesId = nsis;

            // 5 tacked on the end
            t.T1CrownPos = row.safeGetString(55);
            // Columns 55-59 hold the tree's T1 to T5 strings, in select order.
            t.T2CrownRatio = row.safeGetString(56);
            t.T3Vigor = row.safeGetString(57);
            t.T4Damage = row.safeGetString(58);
            t.T5UserDefined = row.safeGetString(59);


            return t;
        }
    }
}
