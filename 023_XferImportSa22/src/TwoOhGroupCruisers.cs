/*
 * Builds GroupCruiser entities for the current folder from the group names in the CSV export,
 * handing the names to OhOneGroupCruisers.build.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using DbAccess;
    using Db_Two2;
    using JetBrains.Annotations;
    using XferImportPrivira;
    using og = XferImportPrivira.OhOneGroupCruisers;

    public class TwoOhGroupCruisers : BaseImportSa20<GroupCruiser>
    {
        [CanBeNull]
        protected override List<GroupCruiser> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<GroupCruiser>();

            if (!(olds?.Count > 0)) { return new List<GroupCruiser>(); }

            // Rows without a name are dropped; the query is deferred and is only enumerated inside
            // build.
            var glNames = olds.Where(z => z.Name != null).Select(z => z.Name);
            var groupies = og.build(ohOne, _folderId, glNames);

            return groupies?.ToList();
        }
    }
}
