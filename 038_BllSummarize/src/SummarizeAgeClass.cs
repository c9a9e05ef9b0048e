/*
 * Summarizes species age-class records per summary key using several summers. One sums acres,
 * stand counts and volumes. Two weight tree and stand metrics, one by stand trees per acre and one
 * by acres. GenericSpeciesAssigns is also included, and a species percent total is added when
 * classes are given.
 */
using Common;
using DTOs;

namespace BllSummarize {
  public class SummarizeAgeClass:CoreSummarizerConstrained<ComputesSpeciesAgeClassRecord,string> {
    protected int _nClasses;
    public SummarizeAgeClass(int nClasses) {
      _nClasses=nClasses;
    }
    internal override ISummer<ComputesSpeciesAgeClassRecord> [] GetSummarizers(Domination? dom=null) {
      // The percent summer is only added when a positive class count was given.
      if(_nClasses<=0) {
        return new ISummer<ComputesSpeciesAgeClassRecord> [] {
          new AgeClassSummedMetrics<ComputesSpeciesAgeClassRecord>(),
          new AgeClass_TpaWtdAverageMetrics<ComputesSpeciesAgeClassRecord>(),
          new AgeClass_AcreWtdAverageMetrics<ComputesSpeciesAgeClassRecord>(),
          new GenericSpeciesAssigns<ComputesSpeciesAgeClassRecord>()
        };
      }
      return new ISummer<ComputesSpeciesAgeClassRecord> [] {
          new AgeClassSummedMetrics<ComputesSpeciesAgeClassRecord>(),
          new AgeClass_TpaWtdAverageMetrics<ComputesSpeciesAgeClassRecord>(),
          new AgeClass_AcreWtdAverageMetrics<ComputesSpeciesAgeClassRecord>(),
          new GenericSpeciesAssigns<ComputesSpeciesAgeClassRecord>(),
          new AgeClassPercents<ComputesSpeciesAgeClassRecord>(_nClasses)
        };
    }

  }

  /// <summary>
  /// The weight is zero because the percents are plain totals, and each per-class total is copied
  /// into a new PercentBySpecies array of the same length.
  /// </summary>
  public class AgeClassPercents<T>:BaseSummer<float,T> where T:ComputesSpeciesAgeClassRecord {
    public AgeClassPercents(int nClasses):base(new WorkerTotal(nClasses)) { }
    public override float GetWeightage(T row) {
      return 0;
    }

    public override float? [] GetValues(T row) {
      return row.PercentBySpecies;
    }

    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      result.PercentBySpecies=new float? [totals.Length];
      for(int jj=0;jj<totals.Length;jj++) { result.PercentBySpecies [jj]=(float?)totals [jj]; }
    }
  }
  public class AgeClass_TpaWtdAverageMetrics<T>:BaseSummer<float,T> where T:ComputesSpeciesAgeClassRecord {
    public AgeClass_TpaWtdAverageMetrics():base(new WorkerWeightedAverage(4)) { }
    public override float GetWeightage(T row) {
      var tpa=row.Metrics.StandTpa;
      return tpa==null ? 0 : tpa.Value;
    }

    public override float? [] GetValues(T row) {
      // SiteIndex passes through int? into the float slot. The order here fixes totals indices 0
      // to 3, which AssignResults reads back.
      return new float? [] { (int?)row.Metrics.SiteIndex,row.Metrics.Height,row.Metrics.ComputedHeight,row.Metrics.Dbh };
    }

    /// <summary>
    /// AssignResults writes into result.Metrics without creating it. In this file only
    /// AgeClassSummedMetrics, listed first in GetSummarizers, creates it.
    /// </summary>
    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      // Casting the averaged float to int truncates, so 87.6 becomes 87, and a null total becomes
      // 0.
      result.Metrics.SiteIndex=(int?)(float?)totals [0] ?? 0;
      result.Metrics.Height=(float?)totals [1] ?? 0;
      result.Metrics.ComputedHeight=(float?)totals [2] ?? 0;
      result.Metrics.Dbh=(float?)totals [3] ?? 0;
    }
  }

  public class AgeClass_AcreWtdAverageMetrics<T>:BaseSummer<float,T> where T : ComputesSpeciesAgeClassRecord {

    public AgeClass_AcreWtdAverageMetrics():base(new WorkerWeightedAverage(5)) { }
    /// <summary>
    /// Rows are weighted by their acres, whereas the summer above weights by stand trees per acre.
    /// </summary>
    public override float GetWeightage(T row) {
      return row.Acres;
    }

    public override float? [] GetValues(T row) {
      return new float? [] { row.Metrics.StandTpa,row.Metrics.PlotTpa,row.Metrics.Bapa,row.Metrics.BdFtPa,row.Metrics.CuFtPa };
    }

    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      result.Metrics.StandTpa=(float?)totals [0] ?? 0;
      result.Metrics.PlotTpa=(float?)totals [1] ?? 0;
      result.Metrics.Bapa=(float?)totals [2] ?? 0;
      result.Metrics.BdFtPa=(float?)totals [3] ?? 0;
      result.Metrics.CuFtPa=(float?)totals [4] ?? 0;
    }
  }

  public class AgeClassSummedMetrics<T>:BaseSummer<float,T> where T:ComputesSpeciesAgeClassRecord {
    public AgeClassSummedMetrics():base(new WorkerTotal(5)) { }
    public override float GetWeightage(T row) {
      return 0;
    }

    public override float? [] GetValues(T row) {
      // nStands goes through int? into the float slot and comes back truncated to int in
      // AssignResults.
      return new float? [] { row.Acres,row.PercentAcres,(int?)row.nStands,row.Metrics.TotalCcf,row.Metrics.TotalMbf };
    }

    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      // A new CoreMetrics replaces any existing one and receives the group key, so anything
      // written to Metrics earlier is lost.
      result.Metrics=new CoreMetrics();
      result.Metrics.SummaryKey=key;
      result.Acres=(float?)totals [0] ?? 0;
      result.PercentAcres=(float?)totals [1] ?? 0;
      result.nStands=(int?)(float?)totals [2] ?? 0;
      // The CCF and MBF totals go through setters and, unlike the other fields, keep a null
      // instead of defaulting to 0.
      result.Metrics.SetTotalCcf((float?)totals [3]);
      result.Metrics.SetTotalMbf((float?)totals [4]);
    }

  }

}
