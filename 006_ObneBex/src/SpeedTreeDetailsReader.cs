/*
 * Reads one row per tree in a stand into ReadTreeDetails, carrying stand, plot and tree IDs plus
 * plot number, age and measurement fields. Age values come through a left outer join, so trees
 * without a DataStandTreeAge row still appear, with those columns null. Rows are ordered by tree
 * Id. parseRow reads 23 columns by fixed index, so the select list and the indexes must change
 * together.
 */
using System.Data.Common;
using Common;
using DbDrivers;
using DTOs;

namespace ObneBex
{
    /// <summary>Reads details for tree entry (read-only)</summary>
    public class SpeedTreeDetailsReader : SqlReader<ReadTreeDetails>
    {
        private SpeedReader _parent;

        public string sql = @"
select 
	-- Ids
      p.DataStandMainId, p.Id, t.Id as TreeId
	-- details
	, t.IsCountTree
	, p.PlotNumber, t.TreeNumber
	, t.PlotFactorInput, age.AgeCode, age.Age
	, t.SpcsAbrv, t.DamageCode
    , t.TreeCount
	, t.Dbh, t.FormPoint, t.FormFactor
    , t.TopDiameterFractionCode
    , t.BoleHeight, t.TotalHeight
    , t.T1CrownPos
    , t.T2CrownRatio
    , t.T3Vigor
    , t.T4Damage
    , t.T5UserDefined
from DataTreeMain t
inner join DataPlotMain p on p.Id = t.DataPlotMainId
left outer join DataStandTreeAge age on t.DataStandTreeAgeId = age.Id
where p.DataStandMainId = @StandId
order by t.Id
";

        public SpeedTreeDetailsReader(SpeedReader parent, DbBase connect)
            : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override ReadTreeDetails parseRow(DbDataReader row, int rownumber)
        {
            // Some properties take columns with different names: PlotFactor reads PlotFactorInput
            // at index 6, and Status reads DamageCode at index 10.
            ReadTreeDetails result = new ReadTreeDetails()
            {
                StandId = row.safeGetInt_zi(0),
                PlotId = row.safeGetInt_zi(1),
                TreeId = row.safeGetInt_zi(2),
                IsCountTree = row.safeGetBoolean_zi(3),
                PlotNumber = row.safeGetString(4),
                TreeNumber = row.safeGetShort(5),
                PlotFactor = row.safeGetString(6),
                AgeCode = row.safeGetByte(7),
                Age = row.safeGetShort_zi(8),
                Species = row.safeGetString(9),
                Status = row.safeGetString(10),

            };

            // TreeCount and FormFactor are read as short and widened to int?, and null stays null.
            // For example, a stored count of 12 becomes 12.
            short? s;
            s = row.safeGetShort(11);
            result.Count = (s == null) ? default(int?) : (int)s.Value;

            result.Dbh = row.safeGetDouble(12);
            result.FormPoint = row.safeGetDouble(13);

            s = row.safeGetShort(14);
            result.FormFactor = (s == null) ? default(int?) : (int)s.Value;

            // Columns 18 to 22 are the T1 to T5 fields, stored as strings under the short names
            // CP, CR, VI, DA and UD.
            result.TDF = row.safeGetString(15);
            result.dBoleHeight = row.safeGetDouble(16);
            result.dTotalHeight = row.safeGetDouble(17);
            result.CP = row.safeGetString(18);
            result.CR = row.safeGetString(19);
            result.VI = row.safeGetString(20);
            result.DA = row.safeGetString(21);
            result.UD = row.safeGetString(22);

            return result;
        }
    }
}
