/*
 * Builds the hauling-cost rows to copy for shadows whose CSV data differs. After prep succeeds,
 * getDifferences gives id/name pairs keyed by CSV shadow id, and each matching CSV row is
 * re-pointed at the stored shadow of the same name in this._folderId. Unit types are translated
 * through getMappedStaticsUnitType.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;

    using DbAccess;
    using Common;

    using Db_Import;
    using Db_Two2;

    public class TwoOhClassesHaulingCost : BaseDataShadowed<ClassesHaulingCost>
    {
        protected override List<ClassesHaulingCost> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // A null return marks a failed prep, unlike the empty list returned when nothing
            // differs.
            if (!this.prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<IdName> diffids = this.getDifferences(ohOne, id_ImporterStatus);
            // The ?.Count > 0 test is false for a null list as well as an empty one, so both take
            // this branch.
            if (!(diffids?.Count > 0))
            {
                // no need
                return new List<ClassesHaulingCost>();
            }

            IQueryable<Shadow> sh = ohOne._One8Handler.ReadFoldered<Shadow>(this._folderId);

            // Inner joins drop a row whose parent name has no stored shadow; a unit type with no
            // mapping leaves StaticsUnitTypeId null.
            return
                (from c in ohOne._One8CsvHandler.Get<ClassesHaulingCost>()
                 join d in diffids on c.ShadowId equals d.Id
                 join s in sh on d.Name equals s.Name
                 join lj in getMappedStaticsUnitType(ohOne) on c.StaticsUnitTypeId equals lj.Parent into gj
                 from bef in gj.DefaultIfEmpty()
                 select new ClassesHaulingCost()
                 {
                     // ShadowId moves from the CSV's shadow id to the stored shadow's id, and the
                     // CSV row's own id is kept as InternalCopyId.
                     ShadowId = s.Id,
                     Destination = c.Destination,
                     AvgLoad = c.AvgLoad,
                     StaticsUnitTypeId = bef?.Id,
                     RoundTripMiles = c.RoundTripMiles,
                     CostPerHour = c.CostPerHour,
                     Hours = c.Hours,
                     Minutes = c.Minutes,
                     LoadUnloadHours = c.LoadUnloadHours,
                     InternalCopyId = c.Id,
                 })
                .ToList();
        }
    }
}
