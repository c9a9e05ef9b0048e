/*
 * Imports a single project record for the session. get builds one DataProjectMain from the
 * session's company id and project name and remembers it. afterSaveUpdates then writes that
 * object's Id into the session header's DataProjectMainId before running the base step.
 */
using System.Collections.Generic;
using DbAccess;
using Db_Two2;
using Db_Import;
using DataProjectMain = Db_Two2.DataProjectMain;
using Xfer;
namespace XferImportPrivira {
    /// <summary>A oh one data project main.</summary>
    internal class OhOneDataProjectMain : XferImporter <DataProjectMain> {

      /// <summary>
      /// Only get sets this. afterSaveUpdates dereferences it, so get must have run on this
      /// instance first or that call throws NullReferenceException.
      /// </summary>
      private DataProjectMain _nooProject = null;

      protected override int getcount (DbHandler ohOne, int id_ImporterStatus) {
          // Fixed at one, matching the single row get returns when the session is found.
          return 1;
      }

      protected override System.Func<DataProjectMain, string> getTrackingPredicate () {
          // get leaves ProjectNumber unset on the row it builds.
          return x => x.ProjectNumber;
      }

      protected override void afterSaveUpdates (DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
      {
        header.ImportSession.DataProjectMainId = this._nooProject.Id;
        base.afterSaveUpdates (ohOne, header, wrote_count, id_ImporterStatus);
      }

      protected override List<DataProjectMain> get (DbHandler ohOne, int id_ImporterStatus) {
          var session = ohOne._ImportHandler.ImportStatus.Session (id_ImporterStatus);
          if (session == null) {
              return null;
          }
          var CompanyId   = session.CompanyMainId;
          var ProjectName = session.ProjectName;
          var myNoo = new DataProjectMain {
                         CompanyMainId = CompanyId,
                         ProjectName = ProjectName,
                     };
          var  x = new List<DataProjectMain>();
          x.Add (myNoo);
          this._nooProject = myNoo;
          return x;
      }
  }
}
