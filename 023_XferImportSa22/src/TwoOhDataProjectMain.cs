/*
 * Copies project rows from the CSV export into new DataProjectMain entities for the current
 * company, then records the first new project's id on the import session. get builds the entities
 * and keeps the first in _nooProject, and afterSaveUpdates later reads that field, so get has to
 * run before it.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using DbAccess;
    using Db_Import;
    using DataProjectMain = Db_Two2.DataProjectMain;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhDataProjectMain : BaseImportSa20<DataProjectMain>
    {
        private DataProjectMain _nooProject;

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count,
            int id_ImporterStatus)
        {
            // The id goes onto the session header before the base step runs; the shadow-set
            // importers read DataProjectMainId from the session and call .Value on it.
            header.ImportSession.DataProjectMainId = _nooProject.Id;
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
        }

        [CanBeNull]
        protected override List<DataProjectMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<DataProjectMain>();

            if (!(olds?.Count > 0)) { return new List<DataProjectMain>(); }

            var tt = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (tt == null) { return null; }

            // Every row takes the session's project name rather than the one in the CSV; the other
            // fields are copied, and InternalCopyId keeps the exported row's Id.
            var projectName = tt.ProjectName;

            var retVal = olds
                .Select(c => new DataProjectMain
                {
                    CompanyMainId = _companyId,

                    // ---------
                    ProjectName = projectName,
                    ProjectLeadId = c.ProjectLeadId,
                    ProjectNumber = c.ProjectNumber,
                    ProjectDate = c.ProjectDate,
                    GISProjectName = c.GISProjectName,
                    ProjectNotes = c.ProjectNotes,
                    SaleName = c.SaleName,

                    // ---------
                    InternalCopyId = c.Id,
                })
                .ToList();

            // olds has at least one row here, so index 0 exists; only this first project is linked
            // to the session.
            _nooProject = retVal?[0];

            return retVal.ToList();
        }
    }
}
