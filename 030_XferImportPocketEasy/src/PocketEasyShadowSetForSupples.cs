/*
 * Produces the single ShadowSetForSupple row for an import from the supple shadow set in Options,
 * tagged with the session's company folder and project. Once saved, its Id is recorded on the
 * project as ShadowSetForSupplesId. The row passes from get to afterSaveUpdates through
 * _nooShadowSet.
 */
namespace XferImportPocketEasy
{
	using System.Collections.Generic;
	using Db_Two2;
	using Xfer;
	using ObneBex;
	using Db_Import;

	class PocketEasyShadowSetForSupples : XferImporter<ShadowSetForSupple>
	{
		ShadowSetForSupple _nooShadowSet;

		protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
		{
			return 1;
		}

		protected override System.Func<ShadowSetForSupple, string> getTrackingPredicate()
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
			if (Options.AmMerging)
			{
				return;
			}

			var projid = session.DataProjectMainId.Value;
			var project = ohOne._One8Handler.DataProjects.GetOne(projid);
			// Set after base.afterSaveUpdates has run, then written through the base.save call
			// that follows.
			project.ShadowSetForSupplesId = _nooShadowSet.Id;
			base.save(ohOne, id_ImporterStatus);
		}

		protected override bool NoImportForMerges
		{
			get
			{
				return true;
			}
		}

		protected override List<ShadowSetForSupple> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
		{
			var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
			if (session == null)
			{
				return null;
			}

			var cid = session.CompanyFolderId.Value;
			var newShadow = Options?.suppleshadows.copy();

			newShadow.CompanyFolderId = cid;
			newShadow.DataProjectMainId = session.DataProjectMainId;

			var ret = new List<ShadowSetForSupple>();
			ret.Add(newShadow);

			_nooShadowSet = newShadow;

			return ret;
		}
	}
}
