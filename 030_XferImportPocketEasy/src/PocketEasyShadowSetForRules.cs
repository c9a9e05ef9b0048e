/*
 * Creates one ShadowSetForRule per import from the rule shadow set held in Options, stamped with
 * the session's company folder and project. After saving, it links the project to that row through
 * ShadowSetForRulesId. The copy made in get is kept in _nooShadowSet for afterSaveUpdates, which
 * therefore depends on get having run on the same instance.
 */
namespace XferImportPocketEasy
{
    using System.Collections.Generic;
    using Db_Two2;
    using Xfer;
    using ObneBex;
    using Db_Import;

    class PocketEasyShadowSetForRules : XferImporter<ShadowSetForRule>
    {
        ShadowSetForRule _nooShadowSet;

        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return 1;
        }

        protected override System.Func<ShadowSetForRule, string> getTrackingPredicate()
        {
            // The tracking key is only the company folder id as text, e.g. "7".
            return x => x.CompanyFolderId.ToString();
        }

        protected override void afterSaveUpdates(DbAccess.DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            // With no session, or while merging, the project keeps its current rule set link.
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null)
            {
                return;
            }
            if (Options.AmMerging)
            {
                return;
            }

            var projid = session.DataProjectMainId.Value;
            var project = ohOne._One8Handler.DataProjects.GetOne(projid);
            project.ShadowSetForRulesId = _nooShadowSet.Id;
            base.save(ohOne, id_ImporterStatus);
        }

        protected override bool NoImportForMerges
        {
            get
            {
                return true;
            }
        }

        protected override List<ShadowSetForRule> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null)
            {
                return null;
            }

            var cid = session.CompanyFolderId.Value;
            var newShadow = Options?.ruleshadows.copy();

            newShadow.CompanyFolderId = cid;
            // DataProjectMainId stays nullable here, unlike CompanyFolderId, which must have a
            // value.
            newShadow.DataProjectMainId = session.DataProjectMainId;

            var ret = new List<ShadowSetForRule>();
            ret.Add(newShadow);

            _nooShadowSet = newShadow;

            return ret;
        }
    }
}
