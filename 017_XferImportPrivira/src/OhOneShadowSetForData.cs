/*
 * Creates one data shadow set for the import session's folder and links it to the session's data
 * project. get first points every reference at the folder's GENERAL or ACI-2018 shadow. It then
 * swaps in folder shadows named like those in a reference set taken from Options or from the
 * company's newest data set. When a defaults handler exists, it lets the first defaults row
 * override six references. get keeps the new set in _nooShadowSet, and afterSaveUpdates copies
 * that object's Id onto the project and saves again, so get must run on the same instance first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using ObneBex;
using Xfer;
using Db_Import;
using Db_Oh8;

namespace XferImportPrivira
{
    class OhOneShadowSetForData : XferImporter<ShadowSetForData>
    {
        /// <summary>
        /// Set by get and read by afterSaveUpdates to link the new set to the project.
        /// </summary>
        ShadowSetForData _nooShadowSet;
        /// <summary>
        /// Each session produces exactly one set, matching the single-element list that get
        /// returns.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return 1;
        }
        /// <summary>
        /// The folder id is the tracking key, since get makes one set for the session's folder.
        /// </summary>
        protected override Func<ShadowSetForData, string> getTrackingPredicate()
        {
            return x => x.CompanyFolderId.ToString();
        }

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            // With no session there is no project to link, so only the base updates run.
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) {
                return;
            }
            int id_proj = session.DataProjectMainId.Value;
            // attach the new data set to the data project this goes to
            var rec1 = ohOne._One8Handler.DataProjects.GetOne(id_proj);
            // Needs get to have run on this instance, or _nooShadowSet is null and this line
            // throws; base.save is called after the reference is set.
            rec1.ShadowSetForDataId = _nooShadowSet.Id;
            base.save(ohOne, id_ImporterStatus);
        }
        protected override List<ShadowSetForData> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) {
                return null;
            }
            // The session's folder decides where shadow ids are looked up, and its company decides
            // which reference set is chosen.
            int CompanyFolderId = session.CompanyFolderId.Value;
            int CompanyId = session.CompanyMainId;
            var news = new ShadowSetForData { CompanyFolderId = CompanyFolderId, DataProjectMainId = session.DataProjectMainId };
            // The reference-set copy runs before the defaults-table override, so for the six
            // fields set there the defaults row wins.
            copyShadowSet(ohOne, CompanyFolderId, CompanyId, news);
            if (ohOne._DefaultHandler != null) {
                importOverrideShadowSet(ohOne, CompanyFolderId, news);
            }
            var res = new List<ShadowSetForData>();
            res.Add(news);
            _nooShadowSet = news;
            return res;
        }

        /// <summary>
        /// Only six references are overridden; the others keep their copied or default values.
        /// Grade and sort both take the SortGrade name. Only the first defaults row counts, and an
        /// empty table leaves the set as it is.
        /// </summary>
        void importOverrideShadowSet(DbHandler ohOne, int folderid, ShadowSetForData sfd)
        {
            var db = ohOne._DefaultHandler;
            var flp = db.T_Table.ReadAll().FirstOrDefault();
            if (flp == null) return;
            var repo = ohOne._One8Handler.Shadows;
            // Unlike copyShadowSet there is no ?? fallback here, so a name the folder lacks sets
            // the field to null.
            sfd.ClassesYardingSystemShadowId = repo.GetId(folderid, flp.Harvest);
            sfd.ClassesLogGradeShadowId = repo.GetId(folderid, flp.SortGrade);
            sfd.ClassesLogSortShadowId = repo.GetId(folderid, flp.SortGrade);
            sfd.ClassesTreeSourceShadowId = repo.GetId(folderid, flp.Tree_Source);
            sfd.ClassesTreeSpeciesShadowId = repo.GetId(folderid, flp.Species);
            sfd.ClassesTreeStatusShadowId = repo.GetId(folderid, flp.Status);
        }
        void copyShadowSet(DbHandler ohOne, int folderid, int CompanyId, ShadowSetForData sfd)
        {
            // The reference set can come from any folder of the company, so its shadows are mapped
            // by Name to same-named shadows in this folder. Defaults are written before the null
            // check, so with no reference set every field still holds the GENERAL or ACI-2018 id,
            // or 0.
            var refset = getReferenceSet(ohOne, CompanyId);
            buildDefaults(ohOne, folderid, sfd);
            if (refset == null) {
                return;
            }
            var repo = ohOne._One8Handler.Shadows;
            // A name the folder does not have, or a missing reference on the source set, keeps
            // the folder's own set that buildDefaults picked.
            sfd.ClassesAdjustmentShadowId = repo.GetId(folderid, refset.ShadowAdjust?.Name) ?? sfd.ClassesAdjustmentShadowId;
            // For example, if the reference cost set is named X and this folder's X has id 57, the
            // field becomes 57; with no X it keeps the ACI-2018 id.
            sfd.ClassesCostCoreShadowId = repo.GetId(folderid, refset.ShadowCostCore?.Name) ?? sfd.ClassesCostCoreShadowId;
            sfd.ClassesHaulingCostShadowId = repo.GetId(folderid, refset.ShadowHaulingCost?.Name) ?? sfd.ClassesHaulingCostShadowId;
            sfd.ClassesLogDiaShadowId = repo.GetId(folderid, refset.ShadowLogDia?.Name) ?? sfd.ClassesLogDiaShadowId;
            sfd.ClassesLogGradeShadowId = repo.GetId(folderid, refset.ShadowLogGrade?.Name) ?? sfd.ClassesLogGradeShadowId;
            sfd.ClassesLogLengthShadowId = repo.GetId(folderid, refset.ShadowLogLen?.Name) ?? sfd.ClassesLogLengthShadowId;
            sfd.ClassesLogPricingShadowId = repo.GetId(folderid, refset.ShadowLogPricing?.Name) ?? sfd.ClassesLogPricingShadowId;
            sfd.ClassesLogSortShadowId = repo.GetId(folderid, refset.ShadowLogSort?.Name) ?? sfd.ClassesLogSortShadowId;
            sfd.ClassesPilingGradeShadowId = repo.GetId(folderid, refset.ShadowPilingGrade?.Name) ?? sfd.ClassesPilingGradeShadowId;
            sfd.ClassesPilingLengthShadowId = repo.GetId(folderid, refset.ShadowPilingLength?.Name) ?? sfd.ClassesPilingLengthShadowId;
            sfd.ClassesPilingPricingShadowId = repo.GetId(folderid, refset.ShadowPilingPricing?.Name) ?? sfd.ClassesPilingPricingShadowId;
            sfd.ClassesPoleGradeShadowId = repo.GetId(folderid, refset.ShadowPoleGrade?.Name) ?? sfd.ClassesPoleGradeShadowId;
            sfd.ClassesPoleLengthShadowId = repo.GetId(folderid, refset.ShadowPoleLength?.Name) ?? sfd.ClassesPoleLengthShadowId;
            sfd.ClassesPolePricingShadowId = repo.GetId(folderid, refset.ShadowPolePricing?.Name) ?? sfd.ClassesPolePricingShadowId;
            sfd.ClassesReforestGradeShadowId = repo.GetId(folderid, refset.ShadowReforestGrade?.Name) ?? sfd.ClassesReforestGradeShadowId;
            sfd.ClassesStandSourceShadowId = repo.GetId(folderid, refset.ShadowStandSrc?.Name) ?? sfd.ClassesStandSourceShadowId;
            sfd.ClassesTreeSourceShadowId = repo.GetId(folderid, refset.ShadowTreeSrc?.Name) ?? sfd.ClassesTreeSourceShadowId;
            sfd.ClassesTreeSpeciesShadowId = repo.GetId(folderid, refset.ShadowTreeSpc?.Name) ?? sfd.ClassesTreeSpeciesShadowId;
            sfd.ClassesTreeStatusShadowId = repo.GetId(folderid, refset.ShadowTreeStat?.Name) ?? sfd.ClassesTreeStatusShadowId;
            sfd.ClassesYardingSystemShadowId = repo.GetId(folderid, refset.ShadowYardingSystem?.Name) ?? sfd.ClassesYardingSystemShadowId;
            sfd.PricesLogShadowId = repo.GetId(folderid, refset.ShadowPricesLog?.Name) ?? sfd.PricesLogShadowId;
            // buildDefaults does not set this field, so when no name matches it keeps the value it
            // had on construction.
            sfd.ClassesHarvestSystemShadowId = repo.GetId(folderid, refset.ShadowHarvest?.Name) ?? sfd.ClassesHarvestSystemShadowId;
        }
        ShadowSetForData getReferenceSet(DbHandler ohOne, int CompanyId)
        {
            // A set passed in Options takes priority over any stored one. Otherwise the company's
            // data sets with no DataStandMainId are ranked by Id, so sets 4 and 9 yield 9, and
            // none yields null.
            if (Options?.datashadows != null) {
                return Options.datashadows;
            }
            return ohOne._One8Handler.DataShadows.ReadMany(x =>
                x.CompanyFolder.CompanyMainId == CompanyId &&
                x.DataStandMainId == null)
                .OrderByDescending(x => x.Id).FirstOrDefault();
        }
        void buildDefaults(DbHandler ohOne, int folderid, ShadowSetForData sfd)
        {
            // A folder lacking GENERAL or ACI-2018 gets 0 for those fields rather than null.
            // GENERAL fills the adjustment, log grade, log sort, stand and tree source, species,
            // status and yarding references, and ACI-2018 fills the rest.
            int g = ohOne._One8Handler.Shadows.GetId(folderid, "GENERAL") ?? 0;
            int s = ohOne._One8Handler.Shadows.GetId(folderid, "ACI-2018") ?? 0;
            sfd.ClassesAdjustmentShadowId = g;
            sfd.ClassesCostCoreShadowId = s;
            sfd.ClassesHaulingCostShadowId = s;
            sfd.ClassesLogDiaShadowId = s;
            sfd.ClassesLogGradeShadowId = g;
            sfd.ClassesLogLengthShadowId = s;
            sfd.ClassesLogPricingShadowId = s;
            sfd.ClassesLogSortShadowId = g;
            sfd.ClassesPilingGradeShadowId = s;
            sfd.ClassesPilingLengthShadowId = s;
            sfd.ClassesPilingPricingShadowId = s;
            sfd.ClassesPoleGradeShadowId = s;
            sfd.ClassesPoleLengthShadowId = s;
            sfd.ClassesPolePricingShadowId = s;
            sfd.ClassesReforestGradeShadowId = s;
            sfd.ClassesStandSourceShadowId = g;
            sfd.ClassesTreeSourceShadowId = g;
            sfd.ClassesTreeSpeciesShadowId = g;
            sfd.ClassesTreeStatusShadowId = g;
            sfd.ClassesYardingSystemShadowId = g;
            sfd.PricesLogShadowId = s;
        }
    }
}
