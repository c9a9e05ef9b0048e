using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;

using Db_Two2;
using Common;
using DTOs;
using DbAccess;
using BllShadow;
using BllCompute;
using BllReports;
using ObneBex;
using UiForms;
using IxteTro;
using DevExCommon;
using Reports_DevEx;

namespace VmFalcon {
	/// <summary>
	/// Drives one report run: picks the stand sets, shows the report dialog, applies any chosen
	/// overrides, builds the reports, then reverts the overrides. The stand lists are kept on the
	/// instance between the helper calls.
	/// </summary>
	public class VmfReports {

		#region Queued Overrides Store

		/// <summary>
		/// The three override sets below stay null until the dialog returns override choices, so a
		/// non-null _overdata is what marks a run as overridden. While the project holds them,
		/// _owndata, _ownrule and _ownsupple keep the project's own sets for the revert.
		/// </summary>
		private BllShadow.ShadowManager _shadower = new ShadowManager();
		ShadowSetForData _overdata;
		ShadowSetForRule _overrule;
		ShadowSetForSupple _oversupple;
		ShadowSetForData _owndata;
		ShadowSetForRule _ownrule;
		ShadowSetForSupple _ownsupple;
		bool _swapped;

		#endregion Queued Overrides Store

		#region Reset Special Report Cache

		/// <summary>
		/// These lists are filled per run by encacheLists; _cpstandsAllVisible is only filled on
		/// demand by encacheFullList and then reused.
		/// </summary>
		List<ComputeStand> _cpstands = null;
		List<ComputeStand> _cpstandsAllVisible = null;
		List<ComputeStand> _cpstandsCruisedOnly = null;
		List<ComputeStand> _cpstandsWithoutNtns = null;
		List<int> _selectedStandIds;
		List<int> _visibleStandIds;

		#endregion Reset Special Report Cache

		#region Report Run

		/// <summary>
		/// Returns false when the user stops at the mixed-growth prompt or cancels the dialog.
		/// Otherwise it returns trigger's result, and any overrides are applied before the build
		/// and reverted after it, also when the run is cancelled or fails.
		/// </summary>
		public async Task<bool> RunReports(
				DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mProject, MetaStand mstand,
				List<int> selectedStandIds,
				List<int> visibleStandIds) {
			var f = new Flags();
			_selectedStandIds = selectedStandIds;
			_visibleStandIds = visibleStandIds;
			var db = dbh._One8Handler;
			var dbproject = db.DataProjects.GetOne((int)mProject._Id);

			#region Set ReportOptions

			// A false result means the user declined the mixed-growth prompt, so nothing is shown
			// or changed.
			bool bothered = tailorReportOptions(db, options, rptOptions, mProject, selectedStandIds);
			if (!bothered)
				return false;

			#endregion Set ReportOptions

			// Once the dialog has saved override sets, the finally below puts the project's own sets
			// back and removes the override sets, however the run ends: a cancel, a report or a
			// recompute that throws, or a finished run.
			try {

				#region UI for Report Run

				List<string> reports;
				using (ReportForm frm = new ReportForm((int)mProject?._Id, mProject._compute, f, rptOptions)) {
					frm.StartPosition = FormStartPosition.CenterParent;
					var dialogResult = frm.ShowDialog();
					// Overrides are loaded before the cancel check, so that a cancel still removes
					// them.
					if (frm.OverrideData != null) {
						loadOverrides(db, frm);
					}
					if (dialogResult == DialogResult.Cancel) {
						return false;
					}
					reports = new List<string>(frm.Results);
					rptOptions.CombineMultiSelect = frm.bCombined;
					rptOptions.ReportOnGrowthData = frm.bProcessGrowth;
				}

				#endregion UI for Report Run

				#region Run Overrides

				// _overdata is set only by loadOverrides, so runs without overrides skip the
				// recompute.
				if (_overdata != null) {
					SplashScreenHandler.Show("Recomputing for overrides ...");
					await setupOverrides(dbh, options, rptOptions, f, dbproject, mProject, mstand);
				}

				#endregion Run Overrides

				#region Run Reports

				SplashScreenHandler.Show("Building reports ...");
				return await trigger(dbh, options, rptOptions, mProject, reports);

				#endregion Run Reports

			}
			finally {

				#region Cleanup Overrides

				if (_overdata != null) {
					SplashScreenHandler.Show("Reverting overrides...");
					await undoOverrides(dbh, options, rptOptions, f, dbproject, mProject, mstand);
				}
				SplashScreenHandler.Hide();

				#endregion Cleanup Overrides

			}
		}
		/// <summary>
		/// Sets the selection range and growth flag on rptOptions. When stands span two or more
		/// grown years, the user must confirm before the run continues.
		/// </summary>
		bool tailorReportOptions(One8Handler db,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mProject, List<int> standIds) {
			var allStandsInProject = db.DataProjects.CountStandsReadForProject(
				(int)mProject._Id, options.ShowZmzpStands);
			// For example, 5 of 5 stands gives ALL, 1 of 5 gives ONE and 3 of 5 gives SOME.
			// When the project has only one stand, ALL wins over ONE.
			rptOptions.SelectedRange =
					(standIds.Count == allStandsInProject)
					? SelectionQualifier.ALL
				: standIds.Count == 1 ? SelectionQualifier.ONE
					: SelectionQualifier.SOME;

			var project = mProject._compute;
			bool grownStatus = project.GrowthEnabled
				? standIds.Any(x => project.IsGrown(x))
				: false;
			rptOptions.ReportOnGrowthData = grownStatus;

			return grownStatus
				? (db.Stands.ReadStandGrownYears(standIds, (int)mProject._Id).Count < 2) ||
					UiFormsMain.InvokeBasicOkCancel("Mixed Growth", "Stands have mixed growth years. Continue?")
				: true;
		}

		/// <summary>
		/// Names that do not map to a report type are skipped. When a report type has no stands, a
		/// message is shown and the loop moves on, so one empty report does not stop the others.
		/// </summary>
		private async Task<bool> trigger(DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mProject, List<string> reports) {
			encacheLists(dbh, options, rptOptions, mProject);
			foreach (var initial in reports) {
				var resultrt = MapReportToType.fromNameToType(initial);
				if (null == resultrt) continue;
				var rt = resultrt.Value;
				if (BllReportsMain.AlwaysAll(rt)) {
					encacheFullList(dbh, options, rptOptions, mProject);
					}
				var tocompute = getStandsToReport(rt)?.Where(x => x != null).ToList();
				// This catches both a null list and an empty one; the TopmostOnly path returns
				// null when no stand qualifies.
				if (!(tocompute?.Count > 0)) {
					ErrorHandler.ShowMessage($"No stand data available for {resultrt} report");
					continue;
					}
				var standids = tocompute.Select(x => x._DbData.Id).ToList();
				await invokeReport(
					mProject._compute, options, rptOptions,
					(ReportTypes)resultrt, standids, tocompute);
				}

			return true;
			}
		void encacheFullList(
				DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mProject) {
			if (_cpstandsAllVisible != null)
				return;
			_cpstandsAllVisible = getComputedStandsToReport(
					dbh, mProject._compute, rptOptions, options, _visibleStandIds);
		}
		/// <summary>
		/// Builds the lists by index, which relies on _cpstands being parallel to
		/// _selectedStandIds. getComputedStandsToReport adds one entry per id, in order.
		/// </summary>
		void encacheLists(DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mProject) {
			_cpstandsCruisedOnly = new List<ComputeStand>();
			_cpstandsWithoutNtns = new List<ComputeStand>();

			_cpstands = getComputedStandsToReport(
					dbh, mProject._compute, rptOptions, options, _selectedStandIds);
			var ntns = dbh._One8Handler.DataProjects.GetNtnsStandsForProject(mProject?._Id ?? 0);

			var count = _selectedStandIds.Count;
			for (int i = 0; i < count; i++) {
				var standid = _selectedStandIds[i];
				var computedStand = _cpstands[i];
				// An entry can be null when nothing is computed for that stand; such a stand is
				// kept out of the cruised list but can still go into the without-Ntns list.
				if (computedStand?.WasCruised == true) {
					_cpstandsCruisedOnly.Add(computedStand);
					}
				if (!ntns.Contains(standid)) {
					_cpstandsWithoutNtns.Add(computedStand);
					continue;
					}
				}
			}
		/// <summary>
		/// Order matters. TopmostOnly wins first, then AlwaysAll, then CruisedOnly, then
		/// ExcludeNtns, and the full selection is the fallback.
		/// </summary>
		List<ComputeStand> getStandsToReport(ReportTypes rt) {
			var reporter = BllReportsMain.buildReporter(rt);
			if (BllReportsMain.TopmostOnly(reporter)) {
				// Only the first selected stand without Ntns is reported; null means no stand
				// qualifies.
				return (_cpstandsWithoutNtns.Count > 0)
					? (new List<ComputeStand>() { _cpstandsWithoutNtns[0] }) : null;
				}
			var cruisedOnly = BllReportsMain.CruisedOnly(reporter);
			var alwaysAll = BllReportsMain.AlwaysAll(reporter);
			var skipSandwiches = BllReportsMain.ExcludeNtns(reporter);
			if (alwaysAll) { return _cpstandsAllVisible; }
			if (cruisedOnly) { return _cpstandsCruisedOnly; }
			if (skipSandwiches) { return _cpstandsWithoutNtns; }
			return _cpstands;
			}

		#endregion Report Run

		#region Report Overrides

		void loadOverrides(One8Handler db, ReportForm frm) {
			_overdata = db.DataShadows.GetOne(frm.OverrideData.Id);
			_overrule = db.RuleShadows.GetOne(frm.OverrideRules.Id);
			_oversupple = db.SuppleShadows.GetOne(frm.OverrideSupples.Id);
			}
		/// <summary>
		/// The swap hands back the project's own sets, kept for the revert. Saving before the
		/// recompute lets processFlags reload data that holds the overrides.
		/// </summary>
		async Task<bool> setupOverrides(DbHandler dbh, OptionsCompute options, OptionsReport rptOptions,
				Flags flags, DataProjectMain dbproject,
				MetaProject mproject, MetaStand mstand) {
			(_owndata, _ownrule, _ownsupple) =
				_shadower.SwapShadowSets(dbproject, _overdata, _overrule, _oversupple);
			_swapped = true;
			dbh._One8Handler.Save();
			return await processFlags(dbh, options, rptOptions, mproject, mstand, flags);
		}
		/// <summary>
		/// Puts the project's own sets back when the run swapped them out, links the project's
		/// records (the trees' species) back to them where the override sets differ, and removes
		/// the override sets, each step saved before the recompute for the own sets runs. After a
		/// cancel the project still holds its own sets, and only the relink and the removal run.
		/// </summary>
		async Task<bool> undoOverrides(DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions, Flags f,
				DataProjectMain dbproject, MetaProject mProject, MetaStand mstand) {
			var db = dbh._One8Handler;

			if (_swapped) {
				_shadower.SwapShadowSets(dbproject, _owndata, _ownrule, _ownsupple);
				_swapped = false;
				db.Save();
				}

			_shadower.UnwindLinkage(db, dbproject.Id,
				dbproject.ShadowSetForData, dbproject.ShadowSetForRule, dbproject.ShadowSetForSupple,
				_overdata, _overrule, _oversupple);
			db.DataShadows.Remove(_overdata);
			db.RuleShadows.Remove(_overrule);
			db.SuppleShadows.Remove(_oversupple);
			db.Save();
			_overdata = null;
			_overrule = null;
			_oversupple = null;

			return await processFlags(dbh, options, rptOptions, mProject, mstand, f);
			}
		/// <summary>
		/// Each flag reloads a different part of the project. A full recompute of every stand in
		/// the project runs only when one of those reloads reports a change; otherwise only the
		/// stand view is resynced and false is returned.
		/// </summary>
		async Task<bool> processFlags(DbHandler dbh,
				OptionsCompute options, OptionsReport rptOptions,
				MetaProject mproject, MetaStand mstand, Flags f) {
			var refresh = false;
			var db = dbh._One8Handler;
			if (f.RefreshDbData || f.RefreshRules || f.RecomputeProject) {
				refresh |= mproject.ReloadDbData(db, rptOptions);
				}
			if (f.ShadowChanged) {
				refresh |= mproject._compute.RefreshShadowSets(db);
				}
			if (f.RefreshRules) {
				refresh |= mproject._compute.ReloadRules(db);
				}
			if (f.RefreshCaches) {
				refresh |= mproject._compute.ResetCaches(db, rptOptions);
				}
			if (f.RecomputeProject) {
				refresh |= mproject._compute.ReloadRawData(db);
				}
			if (refresh) {
				var ids = dbh._One8Handler.Stands.ReadIdsFromParent((int)mproject._Id).ToList();
				return await mproject._compute.ComputeMixedStandsAsync(dbh, options, null, ids, false);
				}
			mstand.ResyncWithComputes(dbh);
			return false; // done
			}

		#endregion Report Overrides

		#region Report Invocation

		/// <summary>
		/// Makes and previews the report documents; a run whose preview fails still puts the
		/// project's own tables back.
		/// </summary>
		protected virtual IReporter getReporter(ReportTypes rt) {
			return new Reports_DevExMain();
				}
		private List<ComputeStand> getComputedStandsToReport(DbHandler dbh,
				ComputeProject project, OptionsReport rptOptions, OptionsCompute cptOptions, List<int> ids) {
			var stands = new List<ComputeStand>();
			foreach (var id in ids) {
				// For growth reports, the grown stand is used when there is one, otherwise the
				// computed one. This keeps the list at one entry per id.
				var computed = !rptOptions.ReportOnGrowthData
					? project.GetComputed(dbh, cptOptions, id)
					: project.GetGrown(dbh, cptOptions, id) ?? project.GetComputed(dbh, cptOptions, id);
				stands.Add(computed);
				}
			return stands;
			}
		private async Task<bool> invokeReport(
				ComputeProject project, OptionsCompute options, OptionsReport rptOptions,
				ReportTypes rt, List<int> ids, List<ComputeStand> stands) {
			var reporter = getReporter(rt);
			// The && binds before ||. One combined report is built for a single stand, for a
			// combinable report the user asked to combine, or for a report that is always
			// combined.
			if (ids.Count == 1 || (rptOptions.CombineMultiSelect && BllReportsMain.CanCombine(rt)
					|| BllReportsMain.AlwaysCombined(rt))) {
				#region Single report
				object rpt = await buildSingleReport(project,
						options, rptOptions, rt, ids, stands);
				if (rpt == null)
					return false;
				return reporter.TriggerReport(rpt);
			#endregion Single report
			}

		#region Multi
			var rpts = await buildMultiReports(project,
					options, rptOptions, rt, ids, stands);
			if (rpts == null)
				return false;
			if (BllReportsMain.SpecialCombine(rt)) {
				await addSpecialReport(project, options, rptOptions, rt, ids, rpts?.Item1, rpts?.Item2);
				}
			return reporter.TriggerReport(rpts?.Item1.ToArray());
		#endregion Multi
			}
		async Task<object> buildSingleReport(
				ComputeProject project, OptionsCompute options, OptionsReport rptOptions,
				ReportTypes rt, List<int> ids, List<ComputeStand> stands) {
			var reporter = getReporter(rt);
			var rpt = reporter?.CreateReport(rt);
			if (rpt == null)
				return null;
			var rpt_engine = new BllReportsMain();
			var result = await rpt_engine.BuildReportDataEx(project, rpt, options, rptOptions, rt, ids, stands);
			if (result == null)
				return null;
			return rpt;
			}
		/// <summary>
		/// Builds one report per stand, reusing one-element id and stand lists. A stand whose data
		/// build returns null is left out, but a null from CreateReport aborts the whole set with
		/// null.
		/// </summary>
		async Task<(List <object> reports, List<ReportData> data)?> buildMultiReports(
				ComputeProject project, OptionsCompute options, OptionsReport rptOptions,
				ReportTypes rt, List<int> ids, List<ComputeStand> stands) {
			var reporter = getReporter(rt);
			var reports = new List<object>();
			var data = new List<ReportData>();
			var id = new List<int>();
			var stand = new List<ComputeStand>();
			var rpt_engine = new BllReportsMain();
			for (var i = 0; i < stands.Count; i++) {
				var rpt = reporter?.CreateReport(rt);
				if (rpt == null)
					return null;
				var cs = stands[i];
				id.Add(cs._DbData.Id);
				stand.Add(cs);
				var result = await rpt_engine.BuildReportDataEx(project, rpt, options, rptOptions, rt, id, stand);
				if (result != null) {
					data.Add(rpt_engine.RunResult);
					reports.Add(rpt);
					}
				id.Clear();
				stand.Clear();
				}
			return (reports, data);
			}
		/// <summary>
		/// Adds an addendum built from the per-stand results. It is added to the same list, so it
		/// is triggered along with them.
		/// </summary>
		async Task<bool> addSpecialReport(
				ComputeProject project, OptionsCompute options, OptionsReport rptOptions,
				ReportTypes rt, List<int> ids, List<object> reports, List<ReportData> data) {
			var reporter = getReporter(rt);
			var rpt = reporter?.CreateReportAddendum(rt);
			if (rpt == null)
				return false;
			var rpt_engine = new BllReportsMain();
			var result = await rpt_engine.BuildSpecialReportDataEx(project, rpt, options, rptOptions, rt, ids, data);
			if (result == null)
				return false;
			reports.Add(rpt);
			return true;
			}

		#endregion Report Invocation

		}
	}
