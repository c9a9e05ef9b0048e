#region Usings

using System.Collections.Generic;
using System.Linq;

using Common;

using DbAccess;

using Db_PocketEasy;

using Db_Two2;

using Xfer;

#endregion

namespace XferImportPocketEasy
{

	internal class PocketEasyDataSectionMain :  XferImporter<DataSectionMain>
	{

		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
			var sections=base.Get(ohOne, id_ImporterStatus);
			return sections.Count();
		}

		protected override System.Func<DataSectionMain, string>
				getTrackingPredicate()
		{
			return x => x.MatchKey;
		}

		protected override List<DataSectionMain> get(DbHandler ohOne,
				int id_ImporterStatus)
		{
			var session = ohOne._ImportHandler.ImportStatus.Session(
					id_ImporterStatus);
			if(session == null)
				return null;
			int CompanyId = session.CompanyMainId;
			int ProjectId = session.DataProjectMainId.Value;
			// Master rows are grouped so each township, range, section and tract becomes one
			// section.
			var track = ohOne._PocketEasyHandler.P_Master.Cache.GroupBy(
				s => new { s.Township, s.Range, s.Section, s.Tract }).Select(
				s => new DataSectionMain {
					MatchKey=Helper.BuildMatchKey(s.Key.Township, s.Key.Range,
					s.Key.Section, s.Key.Tract),
					DataProjectMainId=ProjectId,
					Township=s.Key.Township, Range=s.Key.Range,
					Section=s.Key.Section, Tract=s.Key.Tract
				}).ToList();
			return processAlready(ohOne, ProjectId, track);
		}

		protected override List<DataSectionMain> skipAlready(DbHandler ohOne,
				int ProjectId, List<DataSectionMain> list)
		{
			var existing = ohOne._One8Handler.Sections.GetMany(
					x => x.DataProjectMainId == ProjectId);
			var kept = list.ToList();
			for(var inx=list.Count()-1 ;inx >= 0 ; inx--)
			{
				var item = list[inx];
				// Sections are treated as existing when the match key alone matches within the
				// project.
				var found = existing.FirstOrDefault(x => x.MatchKey == item.MatchKey);
				if(found != null)
					kept.RemoveAt(inx);
			}
			return kept;
		}
		protected override bool NeedsDeleteAlready => true;
		
		protected override void deleteAlready(DbHandler ohOne,
				int id_ImporterStatus)
		{
			// Old sections are removed only when merging and duplicates are to be replaced, not
			// skipped.
			if(!(Options.AmMerging) || Options.SkipDuplicates)
					return;
			var pid=ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
			if(pid == null)
				return;
			var track = ohOne._PocketEasyHandler.P_Master.Cache.GroupBy(
				s => new { s.Township, s.Range, s.Section, s.Tract }).Select(
				s => Helper.BuildMatchKey(s.Key.Township, s.Key.Range,
					s.Key.Section, s.Key.Tract)).ToList();
			// The project id here comes from ProjectId on the import status, not from the session
			// used in get.
			var olds = ohOne._One8Handler.Sections.GetFromParent(pid.Value).ToList();
			var pending = new List<DataSectionMain>();
			// Only existing sections whose key appears in this export are deleted; others in the
			// project stay.
			foreach(var key in track)
			{
				var match=olds?.FirstOrDefault(x => x.MatchKey==key);
				if(match != null)
					pending.Add(match);
			}
			ohOne._One8Handler.Sections.RemoveRange(pending);
		}
	}

}
