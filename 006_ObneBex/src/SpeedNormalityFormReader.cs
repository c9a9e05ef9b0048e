/*
 * Reads RulesNormality for one ShadowId and pivots it into one FormsNormalityRecord per species
 * and NormLow/NormHigh range. Each record carries ten Id/Result pairs, one for each AgeClass from
 * 0 to 9. The SQL comes from DefaultSql and the connection from the parent SpeedReader. parseRow
 * unpacks the 23 columns the query returns, in order.
 */
using System.Data.Common;
using Common;
using DTOs;
using DbDrivers;

namespace ObneBex
{
    public class SpeedNormalityFormReader : SpeedDriver<FormsNormalityRecord>
    {
        /// <summary>
        /// A LEFT JOIN rK can match only when the n row itself has AgeClass K. Within a group, only
        /// the n rows of that class feed the rK columns, and MAX reduces them to one Id and one
        /// Result; a class with no row gives NULL. For example, a species range with rows only for
        /// classes 0 and 3 fills just R0Id/R0 and R3Id/R3.
        /// </summary>
        internal const string sql_normality_form_lite = @"
-- SELECT * FROM RulesNormality WHERE ShadowId = 17; -- swap for param

SELECT n.SpcsAbrv, n.NormLow, n.NormHigh --, AgeClass
 , MAX(r0.Id) AS R0Id, max(r0.Result) AS R0
 , MAX(r1.Id) AS R1Id, max(r1.Result) AS R1
 , MAX(r2.Id) as R2Id, max(r2.Result) AS R2
 , MAX(r3.Id) as R3Id, max(r3.Result) AS R3
 , MAX(r4.Id) as R4Id, max(r4.Result) AS R4
 , MAX(r5.Id) as R5Id, max(r5.Result) AS R5
 , MAX(r6.Id) as R6Id, max(r6.Result) AS R6
 , MAX(r7.Id) as R7Id, max(r7.Result) AS R7
 , MAX(r8.Id) as R8Id, max(r8.Result) AS R8
 , MAX(r9.Id) as R9Id, max(r9.Result) AS R9

 FROM RulesNormality n
 LEFT JOIN RulesNormality r0 ON 
         n.ShadowId = r0.ShadowId
     AND n.SpcsAbrv = r0.SpcsAbrv
     AND n.NormLow = r0.NormLow
     AND n.NormHigh = r0.NormHIgh
     AND n.AgeClass = r0.AgeClass 
     AND r0.AgeClass = 0
 LEFT JOIN RulesNormality r1 ON 
         n.ShadowId = r1.ShadowId
     AND n.SpcsAbrv = r1.SpcsAbrv
     AND n.NormLow = r1.NormLow
     AND n.NormHigh = r1.NormHIgh
     AND n.AgeClass = r1.AgeClass 
     AND r1.AgeClass = 1
 LEFT JOIN RulesNormality r2 ON 
         n.ShadowId = r2.ShadowId
     AND n.SpcsAbrv = r2.SpcsAbrv
     AND n.NormLow = r2.NormLow
     AND n.NormHigh = r2.NormHIgh
     AND n.AgeClass = r2.AgeClass 
     AND r2.AgeClass = 2
 LEFT JOIN RulesNormality r3 ON 
         n.ShadowId = r3.ShadowId
     AND n.SpcsAbrv = r3.SpcsAbrv
     AND n.NormLow = r3.NormLow
     AND n.NormHigh = r3.NormHIgh
     AND n.AgeClass = r3.AgeClass 
     AND r3.AgeClass = 3
 LEFT JOIN RulesNormality r4 ON 
         n.ShadowId = r4.ShadowId
     AND n.SpcsAbrv = r4.SpcsAbrv
     AND n.NormLow = r4.NormLow
     AND n.NormHigh = r4.NormHIgh
     AND n.AgeClass = r4.AgeClass 
     AND r4.AgeClass = 4
 LEFT JOIN RulesNormality r5 ON 
         n.ShadowId = r5.ShadowId
     AND n.SpcsAbrv = r5.SpcsAbrv
     AND n.NormLow = r5.NormLow
     AND n.NormHigh = r5.NormHIgh
     AND n.AgeClass = r5.AgeClass 
     AND r5.AgeClass = 5
 LEFT JOIN RulesNormality r6 ON 
         n.ShadowId = r6.ShadowId
     AND n.SpcsAbrv = r6.SpcsAbrv
     AND n.NormLow = r6.NormLow
     AND n.NormHigh = r6.NormHIgh
     AND n.AgeClass = r6.AgeClass 
     AND r6.AgeClass = 6
 LEFT JOIN RulesNormality r7 ON 
         n.ShadowId = r7.ShadowId
     AND n.SpcsAbrv = r7.SpcsAbrv
     AND n.NormLow = r7.NormLow
     AND n.NormHigh = r7.NormHIgh
     AND n.AgeClass = r7.AgeClass 
     AND r7.AgeClass = 7
 LEFT JOIN RulesNormality r8 ON 
         n.ShadowId = r8.ShadowId
     AND n.SpcsAbrv = r8.SpcsAbrv
     AND n.NormLow = r8.NormLow
     AND n.NormHigh = r8.NormHIgh
     AND n.AgeClass = r8.AgeClass 
     AND r8.AgeClass = 8
 LEFT JOIN RulesNormality r9 ON 
         n.ShadowId = r9.ShadowId
     AND n.SpcsAbrv = r9.SpcsAbrv
     AND n.NormLow = r9.NormLow
     AND n.NormHigh = r9.NormHIgh
     AND n.AgeClass = r9.AgeClass 
     AND r9.AgeClass = 9
WHERE n.ShadowId = @ShadowId
GROUP BY n.SpcsAbrv, n.NormLow, n.NormHigh
;
";

        public SpeedNormalityFormReader(SpeedReader parent, DbDrivers.DbBase connect) : base(parent,connect) { }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override string DefaultSql { get { return sql_normality_form_lite; } }

        protected override FormsNormalityRecord parseRow(DbDataReader row, int rownumber)
        {
            var nm = new FormsNormalityRecord();
            int col = 0;
            nm.SpcsAbrv = row.safeGetString(col++);
            nm.NormLow = row.safeGetInt_zi(col++);
            nm.NormHigh = row.safeGetInt_zi(col++);
            // Ten slots, where index i holds AgeClass i. Because each pass advances col twice, the
            // slots are filled from column pairs 3–4, 5–6 and so on up to 21–22.
            IdObject<double?>[] vals = new IdObject<double?>[10];     
            for (int i = 0; i < 10; i++)
            {
                int vid = row.safeGetInt_zi(col++);
                // The Result is read as a float and widened into the double? slot.
                float v = row.safeGetFloat_zi(col++);
                vals[i] = new IdObject<double?>(vid, v);
            }
            nm.values = vals;
            return nm;
        }

    }
}
