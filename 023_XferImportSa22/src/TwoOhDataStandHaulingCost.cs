/*
 * Creates hauling-cost rows for stands that received new ids. Source rows are inner-joined to the
 * DataStandMain remaps, where Parent is the source id and Id is the destination id. Rows whose
 * stand was not remapped are therefore dropped. The hauling-cost reference is translated through
 * the shadowed ClassesHaulingCost remaps, and InternalCopyId keeps the source Id.
 */
using Common;
using DbAccess;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
    public class TwoOhDataStandHaulingCost : BaseImportSa20<DataStandHaulingCost>
    {
        protected override List<DataStandHaulingCost> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<DataStandHaulingCost> src = ohOne._One8CsvHandler.Get<DataStandHaulingCost>();
            if (!(src?.Count > 0))
            {
                return new List<DataStandHaulingCost>();
            }

            List<IdLink> remaps = pullNewRemaps<DataStandMain>(ohOne);

            List<IdLink> mappedShadows = getMappedShadows(ohOne);
            // Hauling-cost mappings are resolved through mappedShadows, and c.Destination is
            // passed as the selector for that lookup.
            List<IdLink> mappedHaulingCosts = getGenericRemapsShadowed<ClassesHaulingCost>(ohOne, mappedShadows, c => c.Destination);

            List<DataStandHaulingCost> rs = src.Join(remaps,
                    c => c.DataStandMainId,
                    ms => ms.Parent,
                    (c, ms) => new { c, ms })
                .GroupJoin(mappedHaulingCosts,
                    a => a.c.ClassesHaulingCostId,
                    mhau_lj => mhau_lj.Parent,
                    (a, mhau_gj) => new { a, mhau_gj })
                .SelectMany(a => a.mhau_gj.DefaultIfEmpty(), (a, mhau) => new DataStandHaulingCost
                {
                    DataStandMainId = a.a.ms.Id,
                    ClassesHaulingCostId = mhau?.Id ?? 0,
                    RoundTripMiles = a.a.c.RoundTripMiles,
                    Hours = a.a.c.Hours,
                    Minutes = a.a.c.Minutes,
                    LoadUnloadHours = a.a.c.LoadUnloadHours,
                    InternalCopyId = a.a.c.Id,
                })
                .ToList();

            return rs;
        }
    }
}
