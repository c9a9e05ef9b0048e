/*
 * Imports data shadow sets: get turns each exported set into a new ShadowSetForData, moving it to
 * the new stand and passing every shadow id through the folder's shadow map, and afterSaveUpdates
 * then links the saved sets to the project and its stands. A set whose stand has no remap becomes
 * the project's own set. afterSaveUpdates takes the project id from the import session, not from
 * _projectId.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using DbAccess;
    using Db_Import;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhShadowSetForData : BaseImportSa20<ShadowSetForData>
    {
        private List<ShadowSetForData> _recent;

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count,
            int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            var iss = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (iss == null) { return; }

            // Reads the sets stored for this project; their Ids are what the project and its
            // stands point to below.
            var shadows = ohOne._One8Handler.DataShadows.GetShadowSetForData(iss.DataProjectMainId.Value);

            var pid = iss.DataProjectMainId.Value;
            var npm = ohOne._One8Handler.DataProjects.GetOne(pid);
            // The project points to the first set that has a project id, and remap gives one only
            // to sets that have no stand.
            npm.ShadowSetForDataId = shadows.FirstOrDefault(x => x.DataProjectMainId.HasValue).Id;

            var stands = ohOne._One8Handler.Stands.GetMany(x => x.DataProjectMainId == pid);

            foreach (var stand in stands)
            {
                // Each stand gets the set that carries its own Id and no project id, or null when
                // there is none, so a stand without its own set has its link overwritten with
                // null.
                stand.ShadowSetForDataId = shadows.FirstOrDefault(x =>
                    (!x.DataProjectMainId.HasValue) &&
                    (x.DataStandMainId == stand.Id))?.Id;
            }

            // The save runs again after the project and stand links have been changed; it is
            // skipped when the session is missing.
            base.save(ohOne, id_ImporterStatus);
        }

        [CanBeNull]
        protected override List<ShadowSetForData> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<ShadowSetForData>();

            if (!(olds?.Count > 0)) { return new List<ShadowSetForData>(); }

            // Each entry pairs an old stand id (Parent) with a new stand id (Id), as the join
            // below uses them.
            var mm = pullNewRemaps<DataStandMain>(ohOne);

            var shadowmaps = getMappedShadows(ohOne);

            // The folder's own ACI-2023 set, or null where the folder has none.
            var defaultAci = ohOne._One8Handler.Shadows.GetId(_folderId, @"ACI-2023");

            // GroupJoin followed by DefaultIfEmpty is a left join: a set on old stand 12 with a
            // remap of Parent 12 to Id 40 becomes a set for stand 40, while a set with no stand or
            // an unmatched stand gets m null and becomes a project-level set. A stand with two
            // remaps yields two sets.
            var retVal = olds
                .GroupJoin(mm,
                    s => s.DataStandMainId,
                    lj => (int?)lj.Parent,
                    (s, gj) => new { s, gj })
                .SelectMany(a => a.gj.DefaultIfEmpty(),
                    (a, m) => remap(ohOne, _folderId, shadowmaps, a.s, m?.Id, defaultAci))
                .ToList();

            _recent = retVal;

            return retVal;
        }

        /// <summary>
        /// Builds one new set in the current folder; with no new stand id it belongs to the
        /// project, and otherwise it belongs to the stand alone. Every shadow id goes through
        /// getRemap with the same map.
        /// </summary>
        private ShadowSetForData remap(DbHandler ohOne, int folderId, List<IdLink> shadowmaps, ShadowSetForData sd,
            int? DataStandMainId, int? defaultAci)
        {
            var retVal = new ShadowSetForData()
            {
                CompanyFolderId = _folderId,
                DataProjectMainId = DataStandMainId == null ? _projectId : default(int?),
                DataStandMainId = DataStandMainId,

                ClassesAdjustmentShadowId = getRemap(shadowmaps, sd.ClassesAdjustmentShadowId),
                ClassesCostCoreShadowId = getRemap(shadowmaps, sd.ClassesCostCoreShadowId),
                ClassesHaulingCostShadowId = getRemap(shadowmaps, sd.ClassesHaulingCostShadowId),
                ClassesLogDiaShadowId = getRemap(shadowmaps, sd.ClassesLogDiaShadowId),
                ClassesLogGradeShadowId = getRemap(shadowmaps, sd.ClassesLogGradeShadowId),
                ClassesLogLengthShadowId = getRemap(shadowmaps, sd.ClassesLogLengthShadowId),
                ClassesLogPricingShadowId = getRemap(shadowmaps, sd.ClassesLogPricingShadowId),
                ClassesLogSortShadowId = getRemap(shadowmaps, sd.ClassesLogSortShadowId),
                ClassesPilingGradeShadowId = getRemap(shadowmaps, sd.ClassesPilingGradeShadowId),
                ClassesPilingLengthShadowId = getRemap(shadowmaps, sd.ClassesPilingLengthShadowId),
                ClassesPilingPricingShadowId = getRemap(shadowmaps, sd.ClassesPilingPricingShadowId),
                ClassesPoleGradeShadowId = getRemap(shadowmaps, sd.ClassesPoleGradeShadowId),
                ClassesPoleLengthShadowId = getRemap(shadowmaps, sd.ClassesPoleLengthShadowId),
                ClassesPolePricingShadowId = getRemap(shadowmaps, sd.ClassesPolePricingShadowId),
                ClassesReforestGradeShadowId = getRemap(shadowmaps, sd.ClassesReforestGradeShadowId),
                ClassesStandSourceShadowId = getRemap(shadowmaps, sd.ClassesStandSourceShadowId),
                ClassesTreeSourceShadowId = getRemap(shadowmaps, sd.ClassesTreeSourceShadowId),
                ClassesTreeSpeciesShadowId = getRemap(shadowmaps, sd.ClassesTreeSpeciesShadowId),
                ClassesTreeStatusShadowId = getRemap(shadowmaps, sd.ClassesTreeStatusShadowId),
                ClassesYardingSystemShadowId = getRemap(shadowmaps, sd.ClassesYardingSystemShadowId),
                PricesLogShadowId = getRemap(shadowmaps, sd.PricesLogShadowId),
                ClassesHarvestSystemShadowId = getRemap(shadowmaps, sd.ClassesHarvestSystemShadowId),
            };

            // The diameter and length sets must match. When they differ, both are reset to the
            // folder's ACI-2023 set; for example, sets 5 and 7 both become the id of ACI-2023. A folder
            // without that set keeps the sets as they come.
            if (defaultAci.HasValue && retVal.ClassesLogDiaShadowId != retVal.ClassesLogLengthShadowId)
            {
                retVal.ClassesLogDiaShadowId = defaultAci;
                retVal.ClassesLogLengthShadowId = defaultAci;
            }

            return retVal;
        }
    }
}
