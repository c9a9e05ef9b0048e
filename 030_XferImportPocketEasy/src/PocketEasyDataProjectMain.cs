using System;
using System.Collections.Generic;

using Xfer;
using DbAccess;
using Db_Two2;
using Common;
using Db_Import;

using DataProjectMain = Db_Two2.DataProjectMain;
namespace XferImportPocketEasy
{
	internal class PocketEasyDataProjectMain : XferImporter<DataProjectMain>
	{
		DataProjectMain _nooProject;

		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
			// An import creates at most one project.
			return 1;
		}
		protected override System.Func<DataProjectMain, string>
				getTrackingPredicate()
		{
			return x => x.ProjectNumber;
		}

		protected override void
		afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header,
				int wrote_count, int id_ImporterStatus)
		{
			// Stores the saved or reused project id on the session so sections and plots can read
			// DataProjectMainId.
			header.ImportSession.DataProjectMainId=_nooProject.Id;
			base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
		}
		
		protected override List<DataProjectMain>
		get(DbHandler ohOne, int id_ImporterStatus)
		{
			var session = ohOne._ImportHandler.ImportStatus.Session(
					id_ImporterStatus);
			if(session == null)
				return null;
			int CompanyId = session.CompanyMainId;
			string ProjectName = session.ProjectName;
			// When merging, the existing project with the same name is reused and not returned for
			// saving; otherwise a new one is built.
			DataProjectMain nooProject = (Options?.AmMerging
			?? false) ? ohOne._One8Handler.DataProjects.GetOne(
				x => x.ProjectName == ProjectName && x.CompanyMainId == CompanyId) : new Db_Two2.DataProjectMain {
					CompanyMainId=CompanyId,
					ProjectName=ProjectName
				};
			var returns = new List<DataProjectMain>();
			if(!(Options?.AmMerging ?? false))
				returns.Add(nooProject);
			_nooProject=nooProject;
			return returns;
		}
	}

}
