/*
 * Builds the one supplementary shadow set that an import session writes, then links it to the
 * session's data project. get fills a new set in three passes. copyShadowSet takes each shadow
 * name from a reference set, or falls back to buildDefaults. importOverrideShadowSet replaces
 * those ids from the first row of the override table when a default handler exists.
 * applySafeguardsOnNtns then repairs the non-stocked and non-timbered ids. get keeps the set in
 * _nooShadowSet, so it must run before afterSaveUpdates, which copies that set's Id onto the
 * project and saves again.
 */
using Common;
using Db_Import;
using DataProjectMain = Db_Two2.DataProjectMain;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbDrivers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;

namespace XferImportPrivira
{
    /* ONE 8 ONLY */
    class OhOneShadowSetForSupples : XferImporter<ShadowSetForSupple>
    {
        /// <summary>
        /// Holds the set built by the last get call; it stays null until get has built one, and
        /// afterSaveUpdates reads its Id.
        /// </summary>
        ShadowSetForSupple _nooShadowSet;

        /// <summary>
        /// Reports one set per session, matching the single-item list that get returns.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) { return 1; }

        /// <summary>
        /// Rows are tracked by company folder id as text, so a set in folder 12 is keyed "12".
        /// </summary>
        protected override Func<ShadowSetForSupple, string> getTrackingPredicate()
        {
            return new Func<ShadowSetForSupple, string>(x => x.CompanyFolderId.ToString());
        }

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            // The base step runs before the project link is written, and base.save is called again
            // after the project has been changed.
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);

            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // With no session there is no project to link, so the method leaves without changing
            // anything.
            if (session == null) return; /*ERROR*/

            // DataProjectMainId.Value throws when the session has no project id, so any session
            // that reaches this point must carry one.
            DataProjectMain pmain = ohOne._One8Handler.DataProjects.GetOne(session.DataProjectMainId.Value);
            // Needs _nooShadowSet from get; if get left early for a missing session, the set is
            // still null here.
            pmain.ShadowSetForSupplesId = _nooShadowSet.Id;

            base.save(ohOne, id_ImporterStatus);
            return;
        }


        protected override List<ShadowSetForSupple> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) return null; /*ERROR*/


            // .Value throws InvalidOperationException when the session has no folder id; every
            // shadow lookup below is scoped to this folder.
            int folderid = session.CompanyFolderId.Value;

            int? genshadowId = ohOne._One8Handler.Shadows.GetId(folderid, "ACI-2018");

            int gid = genshadowId != null ? (int) genshadowId : 0;


            // The set starts with only its folder and project; the passes below fill all 22 shadow
            // ids.
            var sfsUserShadowSet = new ShadowSetForSupple()
            {
                CompanyFolderId = folderid,
                DataProjectMainId = session.DataProjectMainId,
            };

            int CompanyId = session.CompanyMainId;
            // First pass: ids come from the reference set, or every field gets the GENERAL shadow
            // when no reference set exists.
            copyShadowSet(ohOne, folderid, CompanyId, sfsUserShadowSet);

            // The override pass runs only when a default handler is attached, and it overwrites
            // every field that the first pass filled.
            if (ohOne._DefaultHandler != null)
            {
                importOverrideShadowSet(ohOne, folderid, sfsUserShadowSet);
            }

            // Runs last so that its check sees the final non-stocked and non-timbered ids,
            // whichever pass set them.
            applySafeguardsOnNtns(ohOne, folderid, sfsUserShadowSet);

            var list = new List<ShadowSetForSupple>();
            list.Add(sfsUserShadowSet);

            // Kept so that afterSaveUpdates can read the Id of this same instance.
            _nooShadowSet = sfsUserShadowSet;

            return list;
        }

        /// <summary>
        /// Each of the two ids is kept only if SuppleData holds at least one row under that shadow
        /// whose title name is NONSTOCKED or NONTIMBERED. Otherwise the id becomes the folder's
        /// GENERAL shadow id, or 0 when GENERAL is not found. For example, a non-stocked id of 57
        /// with no NONSTOCKED rows under shadow 57 becomes the GENERAL id.
        /// </summary>
        void applySafeguardsOnNtns(DbHandler ohOne, int folderid, ShadowSetForSupple sfs)
        {
            var gid = ohOne._One8Handler.Shadows.GetId(folderid, "GENERAL");
            var genshadowId = gid != null ? (int)gid : 0;

            if (ohOne._One8Handler.SuppleData.Count(x => x.ShadowId == sfs.SuppleNonStockedShadowId &&
                                                                  x.SupplementaryTitle.Name == SuppleTitles.NONSTOCKED.ToString()) == 0)
            {
                sfs.SuppleNonStockedShadowId = genshadowId;
            }

            if (ohOne._One8Handler.SuppleData.Count(x => x.ShadowId == sfs.SuppleNonTimberedShadowId &&
                x.SupplementaryTitle.Name == SuppleTitles.NONTIMBERED.ToString()) == 0)
            {
                sfs.SuppleNonTimberedShadowId = genshadowId;
            }
            return;
        }

        /// <summary>
        /// Each column of the override row holds a shadow name, and that name is resolved to its
        /// shadow id within the target folder.
        /// </summary>
        void importOverrideShadowSet(DbHandler ohOne, int folderid, ShadowSetForSupple sfs)
        {
            // An empty override table gives null here, and the set is then left as it is.
            TTable refSpecs = ohOne._DefaultHandler.T_Table.ReadAll().FirstOrDefault();
            if (refSpecs == null) return;

            var sshb = ohOne._One8Handler.Shadows;


            // Unlike in buildDefaults, each GetId result is stored as it comes back, with no
            // conversion of a missing id to 0.
            sfs.SuppleAspectShadowId = sshb.GetId(folderid, refSpecs.Aspect);
            sfs.SuppleCategoryShadowId = sshb.GetId(folderid, refSpecs.Catagory);
            sfs.SuppleComponentShadowId = sshb.GetId(folderid, refSpecs.Component);
            sfs.SuppleCrownPositionShadowId = sshb.GetId(folderid, refSpecs.Crown_Position);

            sfs.SuppleCrownRatioShadowId = sshb.GetId(folderid, refSpecs.Crown_Ratio);
            sfs.SuppleDamageShadowId = sshb.GetId(folderid, refSpecs.Damage);

            sfs.SuppleEnvironmentShadowId = sshb.GetId(folderid, refSpecs.Environment);
            sfs.SuppleLandformShadowId = sshb.GetId(folderid, refSpecs.Landform);
            sfs.SuppleNonStockedShadowId = sshb.GetId(folderid, refSpecs.Non_Stock);
            sfs.SuppleNonTimberedShadowId = sshb.GetId(folderid, refSpecs.Non_Timber);

            sfs.SuppleRoadShadowId = sshb.GetId(folderid, refSpecs.Roads);
            sfs.SuppleSeedZoneShadowId = sshb.GetId(folderid, refSpecs.Seed_Zone);
            sfs.SuppleSlashDistributionShadowId = sshb.GetId(folderid, refSpecs.Slash);
            sfs.SuppleSoilShadowId = sshb.GetId(folderid, refSpecs.Soils);

            sfs.SuppleStatusShadowId = sshb.GetId(folderid, refSpecs.Status);
            sfs.SuppleStreamShadowId = sshb.GetId(folderid, refSpecs.Stream);

            sfs.SuppleTaxShadowId = sshb.GetId(folderid, refSpecs.Tax);
            sfs.SuppleTreatmentShadowId = sshb.GetId(folderid, refSpecs.Treatment);

            sfs.SuppleTreeSourceShadowId = sshb.GetId(folderid, refSpecs.Tree_Source);
            sfs.SuppleVegetationShadowId = sshb.GetId(folderid, refSpecs.Vegetation);

            sfs.SuppleVigorShadowId = sshb.GetId(folderid, refSpecs.Vigor);
            sfs.SuppleWoodtypeShadowId = sshb.GetId(folderid, refSpecs.Wood_Type);
        }

        /// <summary>
        /// Resolves each shadow of the reference set by its name in the target folder, so a
        /// reference set kept in another folder maps to the same-named shadows here. When there is
        /// no reference set, every field goes to buildDefaults instead.
        /// </summary>
        void copyShadowSet(DbHandler ohOne, int folderid, int CompanyId, ShadowSetForSupple sfs)
        {
            var refset = getReferenceSet(ohOne, CompanyId);

            if (refset == null)
            {
                buildDefaults(ohOne, folderid, sfs);
                return;
            }
            
            var sshb = ohOne._One8Handler.Shadows;
            
            // If the reference set lacks a shadow, ?.Name yields a null name, and that null is
            // passed to GetId unchanged.
            sfs.SuppleAspectShadowId = sshb.GetId(folderid, refset.ShadowAspect?.Name);
            sfs.SuppleCategoryShadowId = sshb.GetId(folderid, refset.ShadowCategory?.Name);
            sfs.SuppleComponentShadowId = sshb.GetId(folderid, refset.ShadowComponent?.Name);

            sfs.SuppleCrownPositionShadowId = sshb.GetId(folderid, refset.ShadowCrownPosition?.Name);
            sfs.SuppleCrownRatioShadowId = sshb.GetId(folderid, refset.ShadowCrownRatio?.Name);
            sfs.SuppleDamageShadowId = sshb.GetId(folderid, refset.ShadowDamage?.Name);

            sfs.SuppleEnvironmentShadowId = sshb.GetId(folderid, refset.ShadowEnvironment?.Name);
            sfs.SuppleLandformShadowId = sshb.GetId(folderid, refset.ShadowLandform?.Name);
            sfs.SuppleNonStockedShadowId = sshb.GetId(folderid, refset.ShadowNonStocked?.Name);

            sfs.SuppleNonTimberedShadowId = sshb.GetId(folderid, refset.ShadowNonTimbered?.Name);
            sfs.SuppleRoadShadowId = sshb.GetId(folderid, refset.ShadowRoad?.Name);
            sfs.SuppleSeedZoneShadowId = sshb.GetId(folderid, refset.ShadowSeedZone?.Name);

            sfs.SuppleSlashDistributionShadowId = sshb.GetId(folderid, refset.ShadowSlashDistribution?.Name);
            sfs.SuppleSoilShadowId = sshb.GetId(folderid, refset.ShadowSoil?.Name);
            sfs.SuppleStatusShadowId = sshb.GetId(folderid, refset.ShadowStatus?.Name);

            sfs.SuppleStreamShadowId = sshb.GetId(folderid, refset.ShadowStream?.Name);
            sfs.SuppleTaxShadowId = sshb.GetId(folderid, refset.ShadowTax?.Name);
            sfs.SuppleTreatmentShadowId = sshb.GetId(folderid, refset.ShadowTreatment?.Name);

            sfs.SuppleTreeSourceShadowId = sshb.GetId(folderid, refset.ShadowTreeSource?.Name);
            sfs.SuppleVegetationShadowId = sshb.GetId(folderid, refset.ShadowVegetation?.Name);
            sfs.SuppleVigorShadowId = sshb.GetId(folderid, refset.ShadowVigor?.Name);

            sfs.SuppleWoodtypeShadowId = sshb.GetId(folderid, refset.ShadowWoodtype?.Name);

            return;
        }

        /// <summary>
        /// A set supplied in the importer options wins. Otherwise the newest stored set, the one
        /// with the highest Id, is chosen from those in any folder of the company that are not tied
        /// to a data stand. For example, if sets 4 and 9 qualify, set 9 is used. Returns null when
        /// no set matches.
        /// </summary>
        ShadowSetForSupple getReferenceSet(DbHandler ohOne, int CompanyId)
        {
            var options = base.Options;

            if (options?.suppleshadows != null) return options.suppleshadows;

            var list = ohOne._One8Handler.SuppleShadows.ReadMany(x => x.CompanyFolder.CompanyMainId== CompanyId && x.DataStandMainId == null);
            var steSupps = list.OrderByDescending(x => x.Id).FirstOrDefault();

            return steSupps;
        }

        /// <summary>
        /// Points all 22 fields at the folder's GENERAL shadow, or at 0 when that shadow is
        /// missing.
        /// </summary>
        void buildDefaults(DbHandler ohOne, int folderid, ShadowSetForSupple sfs)
        {
            var gid = ohOne._One8Handler.Shadows.GetId(folderid, "GENERAL");
            var genshadowId = gid != null ? (int) gid : 0;

            sfs.SuppleAspectShadowId = genshadowId;
            sfs.SuppleCategoryShadowId = genshadowId;
            sfs.SuppleComponentShadowId = genshadowId;

            sfs.SuppleCrownPositionShadowId = genshadowId;
            sfs.SuppleCrownRatioShadowId = genshadowId;
            sfs.SuppleDamageShadowId = genshadowId;

            sfs.SuppleEnvironmentShadowId = genshadowId;
            sfs.SuppleLandformShadowId = genshadowId;
            sfs.SuppleNonStockedShadowId = genshadowId;

            sfs.SuppleNonTimberedShadowId = genshadowId;
            sfs.SuppleRoadShadowId = genshadowId;
            sfs.SuppleSeedZoneShadowId = genshadowId;

            sfs.SuppleSlashDistributionShadowId = genshadowId;
            sfs.SuppleSoilShadowId = genshadowId;
            sfs.SuppleStatusShadowId = genshadowId;

            sfs.SuppleStreamShadowId = genshadowId;
            sfs.SuppleTaxShadowId = genshadowId;
            sfs.SuppleTreatmentShadowId = genshadowId;

            sfs.SuppleTreeSourceShadowId = genshadowId;
            sfs.SuppleVegetationShadowId = genshadowId;
            sfs.SuppleVigorShadowId = genshadowId;
            sfs.SuppleWoodtypeShadowId = genshadowId;

            return;
        }
    }

}
