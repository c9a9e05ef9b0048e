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

	internal class PocketEasyDataPlotMain : XferImporter<DataPlotMain>
	{

		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
			return base.Get(ohOne, id_ImporterStatus).Count();
		}

		protected override System.Func<DataPlotMain, string> getTrackingPredicate()
		{
			return x => x.DataStandMainId + ":" + x.PlotNumber;
		}

		protected override List<DataPlotMain> get(DbHandler ohOne,
				int id_ImporterStatus)
		{
			var session = ohOne._ImportHandler.ImportStatus.Session(
					id_ImporterStatus);
			if(session == null)
				return null;
			int CompanyId = session.CompanyMainId;
			int ProjectId = session.DataProjectMainId.Value;
			int FolderId = session.CompanyFolderId.Value;

			var plots = getPlotsWithCruise(ohOne, CompanyId, ProjectId).ToList();
			return processAlready(ohOne, ProjectId, plots);
		}

		protected override List<DataPlotMain> skipAlready(DbHandler ohOne,
				int ProjectId, List<DataPlotMain> list)
		{
			// Existing plots are matched by stand and plot number, the same pair used by the
			// tracking key.
			var existing = ohOne._One8Handler.Plots.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId);
			var kept = list.ToList();
			// Walks backwards so RemoveAt on the copy keeps the remaining indexes aligned with the
			// source list.
			for(var inx=list.Count()-1 ;inx >= 0 ; inx--)
			{
				var item = list[inx];
				var found = existing.FirstOrDefault(
					x => x.DataStandMainId == item.DataStandMainId
					&& x.PlotNumber == item.PlotNumber);
				if(found != null)
					kept.RemoveAt(inx);
				else
					kept[inx].InternalCopyId=INTERNAL_CURRENT_ID;
			}
			return kept;
		}

		/// <summary>
		/// One cruise may cover several sections, even on different tracts,
		/// so plots are matched by the section match key together with the plot number.
		/// </summary>
		private IEnumerable<DataPlotMain> getPlotsWithCruise(DbHandler ohOne,
				int CompanyId, int ProjectId)
		{
			// A left outer join, so a cruise plot with no location still yields a plot with null
			// cruiser, flags and coordinates.
			var plotlocation=ohOne._PocketEasyHandler.P_Cruise.Cache.GroupJoin(
					ohOne._PocketEasyHandler.P_PlotLoc.Cache,
					c => Helper.BuildMatchKey(c.Township, c.Range, c.Section, c.Type,
							c.Tractname) + ":" + c.PlotNo,
					l => Helper.BuildMatchKey(l.Township, l.Range, l.Section, l.Type,
							l.Tractname) + ":" + l.PlotNo,
					(c, l_oj) => new { c, l_oj })
				.SelectMany(x => x.l_oj.DefaultIfEmpty(), (x, plocs) => new {
					matey=Helper.BuildMatchKey(x.c.Township, x.c.Range, x.c.Section,
							x.c.Type, x.c.Tractname),
					user=plocs?.Cruiser,
					PlotNumber=x.c.PlotNo,
					WasCruised=plocs?.Cruise_Flag,
					WasReforested=plocs?.Reforest_Flag,
					X=plocs?.CoordX,
					Y=plocs?.CoordY,
					Z=plocs?.CoordZ
				}).GroupBy(x => new {
					x.matey, x.user, x.PlotNumber, x.WasCruised, x.WasReforested,
					x.X, x.Y, x.Z
				});
			var stands = ohOne._One8Handler.Stands.ReadFromParent(ProjectId
					).Select(x => new { x.Id, x.MatchKey });
			// Plots whose section key matches no stand in the project are dropped by this inner
			// join.
			return plotlocation.Join(stands,
					lt => lt.Key.matey,
					sn => sn.MatchKey,
					(lt, sn) =>
					new DataPlotMain {
						DataStandMainId=sn.Id,
						Cruisers=lt.Key.user,
						PlotNumber=lt.Key.PlotNumber,
						WasCruised=lt.Key.WasCruised,
						WasReforested=lt.Key.WasReforested,
						X=lt.Key.X == null ? (double?)null : lt.Key.X,
						Y=lt.Key.Y == null ? (double?)null : lt.Key.Y,
						Z=lt.Key.Z == null ? (double?)null : lt.Key.Z
					}
				).ToList();
		}
	}

}
