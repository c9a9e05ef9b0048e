/*
 * Rebuilds supplementary data rows for the shadows that getDifferences returns, translating each
 * row's shadow id and title id to new ids through the shadow and title maps. Only rows that pass
 * all three inner joins are returned.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using DbAccess;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhSupplementaryData : BaseDataShadowed<SupplementaryData>
    {
        [CanBeNull]
        protected override List<SupplementaryData> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var childrens = getDifferences(ohOne, id_ImporterStatus);

            // When no shadows differ there is nothing to copy, so an empty list is returned rather
            // than null.
            if (!(childrens?.Count > 0)) { return new List<SupplementaryData>(); }

            // Each map is matched on Parent (the exported id) and supplies Id (the new one): a row
            // on shadow 8 and title 3, with links from 8 to 21 and from 3 to 14, becomes a row
            // with ShadowId 21 and TitleId 14. A row with no link in either map is dropped.
            var retVal = ohOne._One8CsvHandler.Get<SupplementaryData>()
                .Join(childrens,
                    c => c.ShadowId,
                    d => d.Id,
                    (c, d) => new { c, d })
                .Join(getMappedShadows(ohOne),
                    a => a.c.ShadowId,
                    s => s.Parent,
                    (a, s) => new { a, s })
                .Join(getMappedSuppleTitles(ohOne),
                    a => a.a.c.TitleId,
                    m => m.Parent,
                    (a, m) => new SupplementaryData
                    {
                        ShadowId = a.s.Id,

                        TitleId = m.Id,

                        // ---------
                        Category = a.a.c.Category,
                        Code = a.a.c.Code,
                        Description = a.a.c.Description,
                        Order = a.a.c.Order,

                        // ---------
                        InternalCopyId = a.a.c.Id,
                    }
                    )
                .ToList();

            return retVal;
        }
    }
}
