/*
 * Imports the CSV company users that the destination company lacks. After prep, it reads the
 * source rows and asks getDifferences for the Ids of those without a matching Code, FirstName and
 * LastName under _companyId. It then copies only those rows, reassigning each to _companyId.
 */
using Common;
using DbAccess;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
    /// <summary>
    /// Special case - companies can have users
    /// </summary>
    public class TwoOhCompanyUser : BaseImportSa20<CompanyUser>
    {
        protected override List<CompanyUser> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<CompanyUser> src = ohOne._One8CsvHandler.Get<CompanyUser>();
            // A null or empty source returns an empty list, while a failed prep returns null, so
            // callers can tell the two apart.
            if (!(src?.Count > 0))
            {
                return new List<CompanyUser>();
            }

            // diff holds source Ids, so the join keeps every source row whose Id appears in it.
            List<int> diff = getDifferences(ohOne, src);

            List<CompanyUser> rs = src.Join(diff,
                    s => s.Id,
                    n => n,
                    (s, n) =>
                        new CompanyUser
                        {
                            CompanyMainId = _companyId,
                            Order = s.Order,
                            Code = s.Code,
                            FirstName = s.FirstName,
                            LastName = s.LastName,
                        })
                .ToList();

            return rs;
        }

        /// <summary>
        /// Compares by a composite key, so Code "A", FirstName "Bo", LastName "Li" becomes
        /// "A:Bo:Li". Only existing users under _companyId count, so the same person under another
        /// company is still imported.
        /// </summary>
        private List<int> getDifferences(DbHandler ohOne, List<CompanyUser> src)
        {
            var dest = ohOne._One8Handler.ReadAll<CompanyUser>().Where(x => x.CompanyMainId == _companyId).Select(x => x.Code + ":" + x.FirstName + ":" + x.LastName);

            var diff = src.Where(x => !dest.Contains(x.Code + ":" + x.FirstName + ":" + x.LastName)).Select(x => x.Id).ToList();

            return diff;
        }
    }
}
