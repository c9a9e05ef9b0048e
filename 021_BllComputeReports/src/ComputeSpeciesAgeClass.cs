/*
 * Builds an age-class table over a set of stands: each stand's acres and metrics are pooled into
 * one row per five-year age class, and stands without usable metrics are tallied in a footer by
 * their NTNS category instead. For each stand, Compute first makes sure the woodtype columns and
 * the species-to-column map are loaded for that stand's shadow set, then adds the stand to its
 * row. With species breakouts on, each row also collects TPA-times-acres weights per woodtype
 * column. Finalize then closes the metrics, builds the footer summary and turns acres and column
 * weights into percentages, after which rows are sorted by lower age.
 */
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DTOs;
using ObneBex;
using Common;

namespace BllComputeReports
{
	public class ComputeSpeciesAgeClass
	{
		/// <summary>
		/// Null until Compute has run; afterwards holds the rows sorted by AgeLower.
		/// </summary>
		public List<DTOs.ComputesSpeciesAgeClassRecord> Results {
			get {
				return _results;
			}
		}
		/// <summary>
		/// Column headings from the most recent class load: one woodtype code per column, then a
		/// trailing "--" catchall.
		/// </summary>
		public List<string> Labels {
			get {
				return _labels;
			}
		}
		public DTOs.ComputesSpeciesAgeClassFooter Footer {
			get {
				return _footer;
			}
		}
		/// <summary>
		/// Replaced on each Compute; it collects an internal error for any stand whose row could
		/// not be found or made.
		/// </summary>
		public Errors ErrorLog { get; private set; }

		public ComputeSpeciesAgeClass()
		{ }

		/// <summary>
		/// Stands and ids are walked in step, so ids needs at least as many entries as stands.
		/// </summary>
		public bool Compute( ObneBex.One8Handler one8,
							 DataProjectMain dbProject,
							 List<BllCompute.ComputeStand> stands,
							 int[] ids,
							 bool OptionAlsoTrackSpecies)
		{
			List<DTOs.ComputesSpeciesAgeClassRecord> _results = new List<DTOs.ComputesSpeciesAgeClassRecord>();
			this._footer = new DTOs.ComputesSpeciesAgeClassFooter();
			this.ErrorLog = new Errors();
			this._perAgeClass = new Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord>();
			this._perSpcsAgeClass = new Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord>();

			// Both sort containers are fields, recreated on each Compute call so records start
			// empty.
			Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord> results = OptionAlsoTrackSpecies ? _perSpcsAgeClass as Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord> : _perAgeClass as Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord>;

			int i = 0;
			foreach(BllCompute.ComputeStand s in stands) {
				// Reloads classes only when this stand's shadow set differs from the last one
				// loaded. It must run before computeRows, which reads _nClasses and _wtClasses.
				loadClasses(one8, dbProject, s.DbData(), this.ErrorLog);
				computeRows(s, ids[i++], results, OptionAlsoTrackSpecies, this.ErrorLog);
			}

			// Must run after all stands are added, because every percentage divides by the grand
			// total of acres.
			Finalize(results, OptionAlsoTrackSpecies);
			this._results = results.Values()
								.OrderBy(x => x.AgeLower)
								.ToList<DTOs.ComputesSpeciesAgeClassRecord>();

			if (OptionAlsoTrackSpecies) {
				this.ReorderSpeciesBreakouts(this._results);
			}

			return true;
		}

		#region compute grid

		/// <summary>
		/// Caps the table width: at most eight woodtype columns are loaded, which leaves the ninth
		/// for the catchall.
		/// </summary>
		private const int MAX_AGE_CLASS_COLUMNS = 9;
		private const string WOODTYPE_OC = "OC";
		private const string WOODTYPE_OH = "OH";

		void computeRows( BllCompute.ComputeStand stand,
						  int id,
						  Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord> records,
						  bool WithSpeciesBreakouts,
						  Errors errs)
		{
			// use NTNS logic
			float acres = (float)((stand.DbData().GrossGeographicAcres ?? (double?)stand.StandMetrics.ProofedAcres) ?? 0);
			//...this empty has issues if not cruised for stand metrics. 
			//...switch to keyboard. 
			DTOs.CoreMetrics sm =
				  (stand is BllCompute.ComputeStandGrown || stand.WasCruised)
				? stand.StandMetrics
				: stand.KeyboardMetrics;
			// Acres come from gross geographic acres, else proofed acres, else 0. Metrics are
			// stand metrics for grown or cruised stands and keyboard metrics otherwise. A stand
			// that is empty or has no species code adds its acres to a footer bucket: no NTNS
			// category counts as grown, "NT" counts as NT, and any other value counts as NS.
			if(stand.IsEmpty() || sm?.SpeciesCode == null) {
				if(String.IsNullOrEmpty(stand.DbData().NtnsCategory)) {
					this._footer.GrownAcres = (this._footer.GrownAcres ?? 0) + acres;
				} else if(stand.DbData().NtnsCategory.Equals("NT")) {
					this._footer.NtAcres = (this._footer.NtAcres ?? 0) + acres;
				} else {
					this._footer.NsAcres = (this._footer.NsAcres ?? 0) + acres;
				}
				return;
			}

			int age = sm.Age;
			int ageClass = getAgeClass(age);
			// Rows are keyed by age class only, so the first stand in a class sets the row's
			// species, status and site index.
			DTOs.ComputesSpeciesAgeClassRecord record = getMetricsRecord(records, ageClass, sm, acres);
			if(record == null) {
				string msg = String.Format("Internal error while processing stand {0}", stand.DbData().StandName);
				errs.AddError(msg, ErrorCategory.InternalError);
				ErrorHandler.LogError("ComputeSpeciesAgeClass::computeRows. Internal Error. " + msg);
				return;
			}

			record.Metrics.ContributeToMetrics(sm, acres, false, false);
			record.Acres += acres;
			++record.nStands;

			if(!WithSpeciesBreakouts) return;
			// No columns were loaded, so there is nothing to break out.
			if(this._nClasses == 0) return;

			// Species missing from the map fall into the last, catchall column.
			int j = this._wtClasses.ContainsKey(sm.SpeciesCode)
					? this._wtClasses[sm.SpeciesCode]
					: this._nClasses - 1;

			// Stores a raw weight of TPA times acres, e.g. 200 TPA on 3 acres adds 600;
			// finalizePercents later scales each row's weights to sum to 100.
			record.PercentBySpecies[j] = (record.PercentBySpecies[j] ?? 0) + (sm.StandTpa ?? 0) * acres;
		}

		/// <summary>
		/// The order matters: the footer summary is built from rows whose metrics are already
		/// finalized, and the percentages need the total of row acres plus all three footer
		/// buckets.
		/// </summary>
		void Finalize(Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord> records, bool WithSpeciesBreakouts)
		{
			foreach(DTOs.ComputesSpeciesAgeClassRecord r in records.Values()) {
				r.Metrics.FinalizeMetrics(r.Acres, r.Acres, r.Acres);
			}
			this.finalizeFooter(records.Values().ToList(), WithSpeciesBreakouts);

			float totalCmplnAcres = records.Values()
										.Sum(x => x.Acres);
			float totalAcres = totalCmplnAcres + (this._footer.NsAcres ?? 0) + (this._footer.NtAcres ?? 0) + (this._footer.GrownAcres ?? 0);

			this._footer.sumry.Acres = totalCmplnAcres;
			// This is float division, so if no acres were seen at all the result is NaN rather
			// than an exception.
			this._footer.sumry.PercentAcres = totalCmplnAcres * 100 / totalAcres;

			// correct % acres in all rows
			foreach(DTOs.ComputesSpeciesAgeClassRecord r in records.Values()) {
				finalizePercents(r, totalAcres, WithSpeciesBreakouts);
			}
			finalizeFooterPercents(this._footer, totalAcres, WithSpeciesBreakouts);
		}

		void ReorderSpeciesBreakouts(List<DTOs.ComputesSpeciesAgeClassRecord> data)
		{}

		#endregion

		#region fill Footer

		/// <summary>
		/// Example: column weights of 300 and 100, with the others null, become 75 and 25. Null
		/// entries stay null, and a zero or negative total leaves the raw weights as they are.
		/// </summary>
		void finalizePercents(DTOs.ComputesSpeciesAgeClassRecord row, float totalAcres, bool WithSpeciesBreakouts)
		{
			row.PercentAcres = row.Acres * 100 / totalAcres;

			if(!WithSpeciesBreakouts) return;
			float? sum = row.PercentBySpecies.Where(x => x.HasValue).Sum();
			if((sum ?? 0) <= 0) return;
			for(int i = 0; i < this._nClasses; i++) {
				row.PercentBySpecies[i] = row.PercentBySpecies[i] * 100 / sum;
			}
		}

		void finalizeFooter(List<DTOs.ComputesSpeciesAgeClassRecord> rows, bool WithSpeciesBreakouts)
		{
			// With breakouts off, the summarizer is given zero columns.
			BllSummarize.SummarizeAgeClass sumr = new BllSummarize.SummarizeAgeClass(WithSpeciesBreakouts ? this._nClasses : 0);
			this._footer.sumry = sumr.SummarizeWithoutGrouping(rows);
			return;
		}

		void finalizeFooterPercents(DTOs.ComputesSpeciesAgeClassFooter footer, float totalAcres, bool WithSpeciesBreakouts)
		{
			// This is nullable arithmetic, so a bucket that never received acres leaves its
			// percent null.
			footer.NtPercent = footer.NtAcres * 100 / totalAcres;
			footer.NsPercent = footer.NsAcres * 100 / totalAcres;
			footer.GrownPercent = footer.GrownAcres * 100 / totalAcres;

			footer.TotalAcres = totalAcres;

			if(!WithSpeciesBreakouts) return;
			// Applies the same scaling as finalizePercents to the summary row; it is skipped when
			// the summary has no column array.
			float? sum = footer.sumry.PercentBySpecies?.Where(x => x.HasValue).Sum();
			if((sum ?? 0) <= 0) return;
			for(int i = 0; i < this._nClasses; i++) {
				footer.sumry.PercentBySpecies[i] = footer.sumry.PercentBySpecies[i] * 100 / sum;
			}
		}

		#endregion

		#region	 maintain Metrics records , that will have % TPA by Species

		/// <summary>
		/// Returns the existing row for the age class, or creates one labelled with that class's
		/// five-year range.
		/// </summary>
		DTOs.ComputesSpeciesAgeClassRecord getMetricsRecord(Common.IManySort<int,DTOs.ComputesSpeciesAgeClassRecord> records, int ageClass, DTOs.CoreMetrics sm, float acres)
		{
			DTOs.ComputesSpeciesAgeClassRecord ans = records.Get(ageClass);
			if(ans != null) return ans;

			DTOs.CoreMetrics m = new DTOs.CoreMetrics(null, acres);
			m.SummaryKey = ageClass;
			m.SpeciesCode = sm.SpeciesCode;
			m.StatusCode = sm.StatusCode;
			m.Age = ageClass;
			m.SiteIndex = sm.SiteIndex;

			ans = new DTOs.ComputesSpeciesAgeClassRecord();
			ans.Metrics = m;
			ans.SpcsAbrv = sm.SpeciesCode;
			// Class 2 covers ages 6 to 10, and class 0 covers 0 to 0. Class 21 gives 101 to 105
			// but is labelled "100+".
			ans.AgeLower = ageClass == 0
							? 0
							: ((ageClass - 1) * 5) + 1;
			ans.AgeUpper = ageClass == 0
							? 0
							: ans.AgeLower + 4;
			string ageClassUpperLabel = getAgeClassUpperLabel(ageClass);
			// Joins the two labels with " - " unless the upper one is empty, e.g. " 96 - 100" for
			// class 20 or "100+" for class 21.
			ans.AgeClass = getAgeClassLowerLabel(ageClass) + (ageClassUpperLabel == "" ? "" : " - ") + ageClassUpperLabel;
			ans.PercentBySpecies = new float?[this._nClasses];
			records.Add(ans, ageClass, sm.spid ?? 0);

			return ans;
		}

		string getAgeClassLowerLabel(int ageClass)
		{
			// Labels are padded to three characters so they line up.
			if(ageClass == 0)
				return "0".PadLeft(3);

			int age = ((ageClass - 1) * 5) + 1;
			int age2 = age >= 100 ? 100 : age;
			return age2 == 100 
							? "100+" 
							: age.ToString().PadLeft(3);
		}

		string getAgeClassUpperLabel(int ageClass)
		{
			if(ageClass == 0)
				return "";

			int age = ((ageClass - 1) * 5) + 1;
			int age2 = age >= 100 ? 100 : age;
			return age2 == 100 
							? "" 
							: (age2+4).ToString().PadLeft(3);
		}

		/// <summary>
		/// Ages are clamped to 101, so every age above 100 lands in class 21. For example, age 7
		/// gives (6 / 5) + 1 = 2, and age 5 gives 1.
		/// </summary>
		int getAgeClass(int age)
		{
			if(age == 0) return 0;
			return (((age > 101 ? 101: age) - 1) / 5) + 1;
		}

		#endregion

		#region  linked to db


		bool loadClasses( One8Handler one8,
						  DataProjectMain dbproject,
						  DataStandMain dbstand,
						  Errors errs) 
		{
			// Prefers the stand's own shadow set, then the project's, then 0.
			int shadowId = dbstand.ShadowSetForData?.ClassesTreeSpeciesShadowId ?? dbproject.ShadowSetForData.ClassesTreeSpeciesShadowId ?? 0;
			// _lastShadowSet persists across Compute calls, so computing again for the same shadow
			// set reuses the loaded columns. It starts null, so the first load always happens.
			if(shadowId == this._lastShadowSet) return true;
			this._lastShadowSet = shadowId;

			int? wt_shadow = dbproject.ShadowSetForSupple.SuppleWoodtypeShadowId;
			// Woodtypes are the supplementary rows under the project's woodtype shadow whose title
			// is named WOODTYPE.
			int? wt_title = one8.SuppleTitles.ReadOne(x => x.Name == SuppleTitles.WOODTYPE.ToString())?.Id;
			var woodtypes = loadWoodtypes(one8, wt_shadow, wt_title);
			if(woodtypes == null) return false;
			// Species are not read when no woodtype rows were found.
			if(!loadLabels(woodtypes)) return false;

			var species = one8.Species.ShadowRead(shadowId).ToList();
			return loadClasses(species, woodtypes);
		}

		List<Db_Two2.SupplementaryData> loadWoodtypes(One8Handler one8, int? wt_shadow, int? wt_title)
		{
			var wts = one8.SuppleData
					.ReadMany(x => x.ShadowId == wt_shadow && x.TitleId == wt_title)
					.Take(MAX_AGE_CLASS_COLUMNS - 1)
					.OrderBy(x => x.Order)
					.ToList();

			// An empty result is reported as null so the caller stops.
			int count = wts?.Count ?? 0;
			if(count <= 0) return null;

			// Renumbers Order to 0..count-1 in place, which turns it into the column index used by
			// the species map.
			for(int i = 0; i < count; i++) {
				wts[i].Order = i;
			}
			return wts;
		}

		bool loadLabels(List<Db_Two2.SupplementaryData> woodtypes)
		{
			// For example, three woodtypes give four columns, the last being the catchall.
			int N = woodtypes.Count()  // n accounting for woodtypes
						+  1;          // +1 extra for catchall

			this._nClasses = N; 
			int other = N - 1;

			this._labels = new List<string>();
			for(int i = 0; i < other; i++) {
				this._labels.Add(woodtypes[i].Code);
			}
			this._labels.Add("--");

			return true;
		}

		///  storing FROM species codes TO woodtype code and FROM code TO ndx.
		bool loadClasses(List<Db_Two2.ClassesTreeSpecy> species, List<Db_Two2.SupplementaryData> woodtypes)
		{
			// 1. normalize the list. The same species-woodtype-component may be in many 
			// productivities and has nuanced computed fields, which is irrelevant here
			var grpd = species.GroupBy(x => new Tuple<string,string,string>(x.SpcsAbrv, x.WoodtypeCode, x.ComponentCode))
							  .Select(y => y.Key);

			// 2. get class-by-wt using db records
			var ocOrder = woodtypes.FirstOrDefault(x => x.Code == WOODTYPE_OC)?.Order;
			var ohOrder = woodtypes.FirstOrDefault(x => x.Code == WOODTYPE_OH)?.Order;
			// Equals the woodtype count, which is the index of the last column made by loadLabels.
			int catchall = woodtypes.Count();
			// Left-joins each distinct species/woodtype/component triple to the loaded woodtypes,
			// and each species keeps its first triple. Its column is the matched woodtype's index.
			// Without a match, component "C" maps to the OC column and "H" to the OH column;
			// anything else, or a missing OC or OH woodtype, maps to the catchall.
			this._wtClasses = 
				 grpd.GroupJoin	(	woodtypes
									, s=> s.Item2
									, ljw => ljw.Code
									, (s, gjw) => new { s, gjw }
								)
					.SelectMany	(	d => d.gjw.DefaultIfEmpty()
									, (d, w) => new { spcs = d.s.Item1, ocoh = d.s.Item3, ndx = w?.Order }
								)
					.GroupBy	(	x => x.spcs, (k, g) => g.First() )
					.ToDictionary	(	x => x.spcs
									,   x => x.ndx ?? (
											  x.ocoh == "C" ? ocOrder
											: x.ocoh == "H" ? ohOrder
											: catchall
										) ?? catchall
									) ;
			return true;
		}

		#endregion

		/// <summary>
		/// Which of these two containers receives rows depends on the species option passed to
		/// Compute.
		/// </summary>
		private Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord> _perAgeClass = new Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord>();
		private Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord> _perSpcsAgeClass = new Common.OneSort<DTOs.ComputesSpeciesAgeClassRecord>();

		private DTOs.ComputesSpeciesAgeClassFooter _footer;
		private List<DTOs.ComputesSpeciesAgeClassRecord> _results;
		private List<string> _labels;
		/// <summary>
		/// Maps a species code to its column index in PercentBySpecies.
		/// </summary>
		private Dictionary<string,int> _wtClasses;
		/// <summary>
		/// Column count including the catchall; it stays 0 until labels have been loaded.
		/// </summary>
		private int _nClasses;
		private int? _lastShadowSet;
	}
}
