/*
 * Turns the log grade rows read for one shadow id into CSV rows tagged "G". Each row has codes and
 * description, size limits as whole numbers, pounds per CCF with a flag column, and cords with
 * cord type. The base class's append writes each yielded list as one line.
 */
using System.Collections;
using System.Collections.Generic;
using DbAccess;
using Db_Two2;

namespace XferExportPocketEasy
{
    public class PocketClassesLogGrade : PocketExporter<ClassesLogGrade>
    {
        protected override IEnumerable<IEnumerable<object>> Read(DbHandler db, int ShadowId)
        {
            IEnumerable<ClassesLogGrade> rows = db._One8Handler.LogGrades
                .ShadowRead(ShadowId);
            foreach (var row in rows)
            {
                yield return new List<string>
                {
                    "G",
                    row.InputCode,
                    row.Abbreviation,
                    row.Description,
                    Int1Digit(row.MinimumDiameter),
                    Int1Digit(row.MinimumLength),
                    Int1Digit(row.MinimumBDFTPerLog),
                    Int1Digit(row.MaximumButtDiameter),
                    " ",
                    Real2Places(row.LbsPerCcf),
                    row.LbsPerCcf > 0.0 ? "C" : " ",
                    " ",
                    Real2Places(row.Cords),
                    row.CordType??" "
                };
            }
        }
    }
}
