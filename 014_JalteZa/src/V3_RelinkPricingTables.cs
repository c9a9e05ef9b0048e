/*
 * Moves log pricing rows from the length classes of any other shadow onto the length classes of
 * one named shadow. It finds which shadows price rows currently point at, loads each shadow's
 * length classes sorted by lower bound, and rewrites price rows by position, pairing the i-th old
 * class with the i-th new one. Shadows whose class list differs from the target's in count or
 * bounds are collected and named in one message at the end. Each shadow is remapped in its own
 * transaction, so shadows done before a later failure stay changed.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Common;
using DbAccess;
using DbDrivers;
using ObneBex;

namespace JalteZa
{
    internal class V3_RelinkPricingTables
    {
        public bool relink()
        {
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler) {
                var sql =@"
SELECT distinct sh.Id AS Id, sh.Name as Name
FROM PricesLog pl
INNER JOIN ClassesLogLength cll ON cll.Id = pl.ClassesLogLengthId
INNER JOIN Shadow sh ON sh.Id = cll.ShadowId
;
";
                var shadows = db.ExecuteSqlQueryNonTransactional<IdName>(sql);

                // No price rows at all, or all of them already on the target shadow, means there
                // is nothing to do.
                if (!shadows.Any(x => x.Name != "NORLETEC-2023")) {
                    return true;
                }

                var shadowsToChange = shadows.Where(x => x.Name != "NORLETEC-2023").ToList();
                sql = "SELECT Id FROM Shadow WHERE Name = 'NORLETEC-2023'";
                var newId = db.ExecuteSqlQueryScalarNonTransactional<int>(sql);
                var newLengths = getLengths(db, newId);
                // Without target length classes there is nothing to map onto, so the step fails.
                if (newLengths.Count <= 0) {
                    return false;
                }

                var issues = new List<string>();

                foreach (var shadow in shadowsToChange) {
                    var oldLengths = getLengths(db, shadow.Id);
                    if (oldLengths.Count <= 0) {
                        return false;
                    }

                    var issue = checkIfIssue(newLengths, oldLengths, shadow.Name);
                    // Only mismatching shadows return a name, so issues lists just those that need
                    // review.
                    issues.AddIfNotNull(issue);

                    if (!remap(db, newLengths, oldLengths)) {
                        return false;
                    }
                }

                if (issues.Count > 0) {
                    ErrorHandler.ShowErrorMessage("Pricing tables were adjusted during upgrade. Please review: " + string.Join(", ", issues.ToArray()));
                }


            }

            return true;
        }

        private List<Lengths> getLengths(One8Handler db, int ShadowId)
        {
            var p = new SqlParameter("@ShadowId", ShadowId);
            var parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { p });

            string sql = @"
SELECT Id, Lower, Upper FROM ClassesLogLength 
WHERE ShadowId = @ShadowId
ORDER BY Lower
;
";
            var rows = SqlScripts.ExecuteSqlQueryNonTransactional<Lengths>(db, sql, parms);

            return rows;
        }

        private string checkIfIssue(List<Lengths> newLengths, List<Lengths> oldLengths, string oldTableName)
        {
            if (oldLengths.Count != newLengths.Count) {
                return oldTableName;
            }

            // Classes are compared by position, which works because getLengths sorts both lists by
            // Lower; two null bounds compare as equal.
            for (int i = 0; i < oldLengths.Count; i++) {
                if (oldLengths[i].Lower != newLengths[i].Lower) {
                    return oldTableName;
                }
                if (newLengths[i].Upper != oldLengths[i].Upper) {
                    return oldTableName;
                }
            }

            return null;
        }


        private bool remap(One8Handler db, List<Lengths> newLengths, List<Lengths> oldLengths)
        {
            int count = 0;
            using (var transaction = db.BeginTransaction()) {
                try {
                    for (int i = 0; i < oldLengths.Count(); i++) {
                        var oldLength = oldLengths[i];
                        // Extra old classes fall on the target's last class; e.g. old Ids 10, 11,
                        // 12 with new Ids 20, 21 map 10 to 20, 11 to 21 and 12 to 21.
                        var newLength = (i < newLengths.Count()) ? newLengths[i] : newLengths.Last();

                        var p1 = new SqlParameter("@OldId", oldLength.Id);
                        var p2 = new SqlParameter("@NewId", newLength.Id);
                        var parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { p1, p2 });

                        string sql = "UPDATE PricesLog SET ClassesLogLengthId = @NewId WHERE ClassesLogLengthId  = @OldId;";
                        count += db.ExecuteSqlTransactional(sql, parms);
                    }
                } catch (System.Exception e) {
                    ErrorHandler.BuildErrorMessage(e, $"Error executing SqlQuery. Finished {count} writes");
                    count = 0;
                } finally {
                    // The transaction commits only if at least one row was updated; an exception
                    // resets count to zero so it aborts, and a run that changed no rows also
                    // aborts and returns false.
                    if (count > 0) {
                        db.DoneTransaction(transaction);
                    } else {
                        db.AbortTransaction(transaction);
                    }
                }
            }

            return (count > 0);
        }
    }

    internal class Lengths
    {
        public int Id { get; set; }

        public int? Lower { get; set; }

        public int? Upper { get; set; }
    }
}
