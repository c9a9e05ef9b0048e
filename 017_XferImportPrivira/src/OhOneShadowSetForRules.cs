/*
 * Creates one rules shadow set for the import session's folder and links it to the session's data
 * project, following the same steps as the data set importer. With no reference set, every rule
 * reference points at the folder's GENERAL shadow. Otherwise each reference takes the id of the
 * folder shadow named like the matching one in the reference set. get stores the set in
 * _nooShadowSet, and afterSaveUpdates writes its Id to the project's ShadowSetForRulesId and
 * saves, so get must run on the same instance first.
 */
using System;
using System.Collections.Generic;
using Db_Two2;
using DbAccess;
using ObneBex;
using Xfer;
using Db_Import;
using Db_Oh8;

namespace XferImportPrivira
{
    class OhOneShadowSetForRules : XferImporter<ShadowSetForRule>
    {
        ShadowSetForRule _nooShadowSet;
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // Each session yields exactly one rules set, matching the single-element list from
            // get.
            return 1;
        }
        protected override Func<ShadowSetForRule, string> getTrackingPredicate()
        {
            return x => x.CompanyFolderId.ToString();
        }

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) {
                return;
            }
            // No session means no project to link, so only the base updates have run by this
            // point.
            int id_proj = session.DataProjectMainId.Value;
            // attach the new rules set to the data project this goes to
            var rec1 = ohOne._One8Handler.DataProjects.GetOne(id_proj);
            // Needs get to have run on this instance, or _nooShadowSet is null and this line
            // throws.
            rec1.ShadowSetForRulesId = _nooShadowSet.Id;
            base.save(ohOne, id_ImporterStatus);
        }
        protected override List<ShadowSetForRule> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) {
                return null;
            }
            int CompanyFolderId = session.CompanyFolderId.Value;
            int CompanyId = session.CompanyMainId;
            var news = new ShadowSetForRule { CompanyFolderId = CompanyFolderId, DataProjectMainId = session.DataProjectMainId };
            copyShadowSet(ohOne, CompanyFolderId, CompanyId, news);
            var res = new List<ShadowSetForRule>();
            res.Add(news);
            _nooShadowSet = news;
            return res;
        }

        void copyShadowSet(DbHandler ohOne, int folderid, int CompanyId, ShadowSetForRule sfd)
        {
            // Defaults apply only when there is no reference set, and there is no ?? fallback, so
            // a name the folder lacks gives a null id. All seven references on the reference set
            // must be present, since .Name is read on each of them directly.
            var refset = getReferenceSet(ohOne, CompanyId);
            if (refset == null) {
                buildDefaults(ohOne, folderid, sfd);
                return;
            }
            var repo = ohOne._One8Handler.Shadows;
            sfd.RulesASubOShadowId = repo.GetId(folderid, refset.ShadowASub.Name);
            sfd.RulesBarkFactorShadowId = repo.GetId(folderid, refset.ShadowBark.Name);
            sfd.RulesBoardFootShadowId = repo.GetId(folderid, refset.ShadowBdFt.Name);
            sfd.RulesCubicFootShadowId = repo.GetId(folderid, refset.ShadowCuFt.Name);
            sfd.RulesFormFactorShadowId = repo.GetId(folderid, refset.ShadowForm.Name);
            sfd.RulesPrioritySelectorShadowId = repo.GetId(folderid, refset.ShadowDominant.Name);
            sfd.RulesYieldShadowId = repo.GetId(folderid, refset.ShadowYield.Name);
        }
        ShadowSetForRule getReferenceSet(DbHandler ohOne, int CompanyId)
        {
            // A set passed in Options takes priority. Otherwise one rules set from any folder of
            // the company is read, or null if there is none.
            if (Options?.ruleshadows != null) {
                return Options.ruleshadows;
            }
            return ohOne._One8Handler.RuleShadows.ReadOne(x =>
                x.CompanyFolder.CompanyMainId == CompanyId );
        }
        void buildDefaults(DbHandler ohOne, int folderid, ShadowSetForRule sfd)
        {
            // A folder without GENERAL gives 0 rather than null for all seven rule references.
            int s = ohOne._One8Handler.Shadows.GetId(folderid, "GENERAL") ?? 0;
            sfd.RulesASubOShadowId = s;
            sfd.RulesBarkFactorShadowId = s;
            sfd.RulesBoardFootShadowId = s;
            sfd.RulesCubicFootShadowId = s;
            sfd.RulesFormFactorShadowId = s;
            sfd.RulesPrioritySelectorShadowId = s;
            sfd.RulesYieldShadowId = s;
        }
    }
}
