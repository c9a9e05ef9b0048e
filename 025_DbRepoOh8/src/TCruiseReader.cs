/*
 * Turns each row of the TCRUISE table into a TCRUISE object for the generic AdoReader base. The
 * constructor passes the base the connection string and the table name. parseRow reads columns 0
 * through 53 by position through the CheckExtensions safeGet helpers, then stamps the supplied row
 * number as Id.
 */
using Db_Oh8;
using DbDrivers;
using System.Data.Common;
using static Common.CheckExtensions;

namespace DbRepo_Oh8
{
    public class TCruiseReader : AdoReader<TCRUISE>
    {
        public TCruiseReader(string cstr) : base(cstr, "TCRUISE")
        { }

        /// <summary>
        /// Columns are read by their position, not by name. The source's column order must match
        /// these indexes exactly: inserting or reordering a column shifts every later value into
        /// the wrong property.
        /// </summary>
        protected override TCRUISE parseRow(DbDataReader row, int rownumber)
        {
            return new TCRUISE()
            {
                Township = row.safeGetString(0),
                Range = row.safeGetString(1),
                Section = row.safeGetString(2),
                Tract = row.safeGetString(3),
                Type = row.safeGetString(4),
                PlotNo = row.safeGetString(5),
                TreeNo = row.safeGetString(6),
                AgeCode = row.safeGetString(7),
                Continuation = row.safeGetString(8),
                RecordCode = row.safeGetString(9),
                PrsmFactor = row.safeGetString(10),
                Status = row.safeGetString(11),
                Species = row.safeGetString(12),
                D4h = row.safeGetString(13),
                TreeCount = row.safeGetString(14),
                FormPoint = row.safeGetString(15),
                FormFactor = row.safeGetString(16),
                TDF = row.safeGetString(17),
                BoleLength = row.safeGetString(18),
                Tot_Height = row.safeGetString(19),
                T1 = row.safeGetString(20),
                T2 = row.safeGetString(21),
                T3 = row.safeGetString(22),
                T4 = row.safeGetString(23),
                T5 = row.safeGetString(24),
                Sort1 = row.safeGetString(25),
                Grade1 = row.safeGetString(26),
                Length1 = row.safeGetString(27),
                BdFtLD1 = row.safeGetString(28),
                BdFtDD1 = row.safeGetString(29),
                CuFtLD1 = row.safeGetString(30),
                CuFtDD1 = row.safeGetString(31),
                PctDed1 = row.safeGetString(32),
                Sort2 = row.safeGetString(33),
                Grade2 = row.safeGetString(34),
                Length2 = row.safeGetString(35),
                BdFtLD2 = row.safeGetString(36),
                BdFtDD2 = row.safeGetString(37),
                CuFtLD2 = row.safeGetString(38),
                CuFtDD2 = row.safeGetString(39),
                PctDed2 = row.safeGetString(40),
                Sort3 = row.safeGetString(41),
                Grade3 = row.safeGetString(42),
                Length3 = row.safeGetString(43),
                BdFtLD3 = row.safeGetString(44),
                BdFtDD3 = row.safeGetString(45),
                CuFtLD3 = row.safeGetString(46),
                CuFtDD3 = row.safeGetString(47),
                PctDed3 = row.safeGetString(48),
                DeleteFlag = row.safeGetBoolean_zi(49),
                ThinMonth = row.safeGetShort(50),
                ThinYear = row.safeGetShort(51),
                Dbh = row.safeGetFloat(52),
                StandTbl = row.safeGetString(53),
                Id = rownumber,
            };
        }
    }
}
