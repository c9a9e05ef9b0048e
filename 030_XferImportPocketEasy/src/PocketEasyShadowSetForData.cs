/*
 * Creates one ShadowSetForData per import by copying the data shadow set held in Options, stamping
 * it with the session's company folder and project, and then pointing the project at it. get
 * stores the new row in _nooShadowSet and afterSaveUpdates reads that row's Id, so get must run on
 * the same instance before the save.
 */
namespace XferImportPocketEasy
{
    using System.Collections.Generic;
    using Db_Two2;
    using Xfer;
    using ObneBex;
    using Db_Import;

    class PocketEasyShadowSetForData : XferImporter<ShadowSetForData>
    {
        /// <summary>
        /// Holds the row made by get so that afterSaveUpdates can link it to the project.
        /// </summary>
        ShadowSetForData _nooShadowSet;

        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // Fixed at one to match the single row that get returns.
            return 1;
        }

        protected override System.Func<ShadowSetForData, string> getTrackingPredicate()
        {
            return x => x.CompanyFolderId.ToString();
        }

        protected override void afterSaveUpdates(DbAccess.DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null)
            {
                return;
            }
            // During a merge, the project's ShadowSetForDataId is not touched.
            if (Options.AmMerging)
            {
                return;
            }

            var projid = session.DataProjectMainId.Value;
            var project = ohOne._One8Handler.DataProjects.GetOne(projid);
            project.ShadowSetForDataId = _nooShadowSet.Id;
            base.save(ohOne, id_ImporterStatus);
        }

        protected override bool NoImportForMerges
        {
            get
            {
                return true;
            }
        }

        protected override List<ShadowSetForData> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null)
            {
                return null;
            }

            // The session must carry a company folder id, because reading Value on an empty
            // nullable throws.
            var cid = session.CompanyFolderId.Value;
            var newShadow = Options?.datashadows.copy();

            newShadow.CompanyFolderId = cid;
            newShadow.DataProjectMainId = session.DataProjectMainId;

            var ret = new List<ShadowSetForData>();
            ret.Add(newShadow);

            _nooShadowSet = newShadow;

            return ret;
        }
    }
}
