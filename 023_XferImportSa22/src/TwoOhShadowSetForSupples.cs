/*
 * Imports the supplementary shadow set in the same way as the rules set. get builds one new
 * ShadowSetForSupple per exported row, tied to the current folder and project, passes every supple
 * shadow id through getRemap and stores the first set. afterSaveUpdates then points the session's
 * project at that set's Id and saves again, so get has to run first or there is nothing to link.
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

    public class TwoOhShadowSetForSupples : BaseImportSa20<ShadowSetForSupple>
    {
        /// <summary>
        /// Holds the first set built by get and stays null until get finds rows; any later rows are
        /// saved but never linked to the project.
        /// </summary>
        private ShadowSetForSupple _nooShadowSet;

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count,
            int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);

            var iss = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // Without a session there is no project to link, so nothing more happens.
            if (iss == null) { return; }

            // DataProjectMainId must hold a value; the project id comes from the session rather
            // than from _projectId.
            var pid = iss.DataProjectMainId.Value;
            var npm = ohOne._One8Handler.DataProjects.GetOne(pid);
            // The id is only valid after the save; if get returned an empty list, _nooShadowSet is
            // null and the project is left as it is.
            if (_nooShadowSet == null) { return; }
            npm.ShadowSetForSupplesId = _nooShadowSet.Id;

            // The save runs a second time after the link is set, and it is skipped on every early
            // return above.
            base.save(ohOne, id_ImporterStatus);
        }

        [CanBeNull]
        protected override List<ShadowSetForSupple> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<ShadowSetForSupple>();

            // A failed prep gives null, but an empty or missing export gives an empty list and
            // leaves _nooShadowSet as it was.
            if (!(olds?.Count > 0)) { return new List<ShadowSetForSupple>(); }

            var shadowmaps = getMappedShadows(ohOne);

            var retVal = olds
                .Select(s => remap(shadowmaps, s))
                .ToList();

            // With at least one row, index 0 exists; with three exported rows, all three are
            // returned, but only the first is linked to the project.
            _nooShadowSet = retVal?[0];

            return retVal;
        }

        /// <summary>
        /// Maps one exported set: the folder and project ids come from this importer, and each of
        /// the 22 supple shadow ids is remapped on its own through the same map.
        /// </summary>
        private ShadowSetForSupple remap(List<IdLink> shadowmaps, ShadowSetForSupple sd) => new ShadowSetForSupple
        {
            CompanyFolderId = _folderId,
            DataProjectMainId = _projectId,

            SuppleAspectShadowId = getRemap(shadowmaps, sd.SuppleAspectShadowId),
            SuppleCategoryShadowId = getRemap(shadowmaps, sd.SuppleCategoryShadowId),
            SuppleComponentShadowId = getRemap(shadowmaps, sd.SuppleComponentShadowId),
            SuppleCrownPositionShadowId = getRemap(shadowmaps, sd.SuppleCrownPositionShadowId),
            SuppleCrownRatioShadowId = getRemap(shadowmaps, sd.SuppleCrownRatioShadowId),
            SuppleDamageShadowId = getRemap(shadowmaps, sd.SuppleDamageShadowId),
            SuppleEnvironmentShadowId = getRemap(shadowmaps, sd.SuppleEnvironmentShadowId),
            SuppleLandformShadowId = getRemap(shadowmaps, sd.SuppleLandformShadowId),
            SuppleNonStockedShadowId = getRemap(shadowmaps, sd.SuppleNonStockedShadowId),
            SuppleNonTimberedShadowId = getRemap(shadowmaps, sd.SuppleNonTimberedShadowId),
            SuppleRoadShadowId = getRemap(shadowmaps, sd.SuppleRoadShadowId),
            SuppleSeedZoneShadowId = getRemap(shadowmaps, sd.SuppleSeedZoneShadowId),
            SuppleSlashDistributionShadowId = getRemap(shadowmaps, sd.SuppleSlashDistributionShadowId),
            SuppleSoilShadowId = getRemap(shadowmaps, sd.SuppleSoilShadowId),
            SuppleStatusShadowId = getRemap(shadowmaps, sd.SuppleStatusShadowId),
            SuppleStreamShadowId = getRemap(shadowmaps, sd.SuppleStreamShadowId),
            SuppleTaxShadowId = getRemap(shadowmaps, sd.SuppleTaxShadowId),
            SuppleTreatmentShadowId = getRemap(shadowmaps, sd.SuppleTreatmentShadowId),
            SuppleTreeSourceShadowId = getRemap(shadowmaps, sd.SuppleTreeSourceShadowId),
            SuppleVegetationShadowId = getRemap(shadowmaps, sd.SuppleVegetationShadowId),
            SuppleVigorShadowId = getRemap(shadowmaps, sd.SuppleVigorShadowId),
            SuppleWoodtypeShadowId = getRemap(shadowmaps, sd.SuppleWoodtypeShadowId),
        };
    }
}
