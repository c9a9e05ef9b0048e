/*
 * Turns the log sort rows read for one shadow id into CSV rows tagged "O", in the same column
 * layout as the grade export. The base class writes each row as one line.
 */
using System.Collections.Generic;
using DbAccess;
using Db_Two2;

namespace XferExportPocketEasy
{
    public class PocketClassesLogSort : PocketExporter<ClassesLogSort>
    {
        protected override IEnumerable<IEnumerable<object>> Read(DbHandler db, int ShadowId)
        {
            // Read is an iterator, so this query runs only when append starts enumerating, and
            // rows are streamed one at a time.
            IEnumerable<ClassesLogSort> rows = db._One8Handler.LogSorts
                .ShadowRead(ShadowId);
            foreach (var row in rows)
            {
                yield return new List<string>
                {
                    "O",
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
