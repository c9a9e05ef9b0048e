/*
 * Summarizes reforestation rows per summary key with two summers. One totals ten stocking and
 * volume metrics. The other weights age, diameter and heights by stand trees per acre.
 */
using Common;
using DTOs;

namespace BllSummarize {
  public class SummarizeReforest:CoreSummarizerConstrained<ComputesReforestRow,string>  {
    internal override ISummer<ComputesReforestRow> [] GetSummarizers(Domination? dom=null) {
      return new ISummer<ComputesReforestRow> [] { new Reforest_SummedMetrics<ComputesReforestRow>(),
      new Reforest_TpaWtdAverageMetrics<ComputesReforestRow>() };
    }

  }

  public class Reforest_SummedMetrics<T>:BaseSummer<float, T> where T:ComputesReforestRow {
    public Reforest_SummedMetrics():base(new WorkerTotal(10)) { }
    public override float GetWeightage(T row) {
      return 0;
    }

    public override float? [] GetValues(T row) {
      // The order of these ten values must match the icur sequence in AssignResults, which reads
      // totals 0 to 9 in turn.
      return new float? [] { row.Metrics.PlotTpa,row.Metrics.nTrees,
      row.Metrics.StandTpa,row.Metrics.Bapa,row.Metrics.TotalCcf,row.Metrics.TotalMbf,row.Metrics.TotalTons,
  row.Metrics.BdFtPa,row.Metrics.CuFtPa,row.Metrics.TonsPa,
      };
    }
    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      // Metrics is created only when missing, so values already written by the other summer are
      // kept.
      if(result.Metrics==null) { result.Metrics=new CoreMetrics(); }
      int icur=0;
      result.Metrics.PlotTpa=(float?)totals [icur++] ?? 0;
      result.Metrics.nTrees=(float?)totals [icur++] ?? 0;
      result.Metrics.StandTpa=(float?)totals [icur++] ?? 0;
      result.Metrics.Bapa=(float?)totals [icur++] ?? 0;
      result.Metrics.SetTotalCcf((float?)totals [icur++]);
      result.Metrics.SetTotalMbf((float?)totals [icur++]);
      result.Metrics.SetTotalTons((float?)totals [icur++]);
      result.Metrics.BdFtPa=(float?)totals [icur++] ?? 0;
      result.Metrics.CuFtPa=(float?)totals [icur++] ?? 0;
      result.Metrics.TonsPa=(float?)totals [icur++] ?? 0;
      // QMDbh is derived from the summed basal area and stand TPA rather than being totalled
      // itself.
      result.Metrics.QMDbh=Common.ComputeCore.ComputeQuadraticMeanDbh(result.Metrics.Bapa,result.Metrics.StandTpa);
    }

  }

  public class Reforest_TpaWtdAverageMetrics<T>:BaseSummer<float,T> where T : ComputesReforestRow {

    public Reforest_TpaWtdAverageMetrics():base(new WorkerWeightedAverage(4)) { }
    public override float GetWeightage(T row) {
      // A row without stand TPA gets weight 0.
      var tpa=row.Metrics.StandTpa;
      return tpa==null ? 0 : tpa.Value;
    }

    public override float? [] GetValues(T row) {
      // Age is cast to float so it fits the shared slot array, and AssignResults passes the
      // combined value through ComputeCore.Round.
      return new float? [] { (float)row.Metrics.Age,row.Metrics.Dbh,row.Metrics.ComputedHeight,row.Metrics.Height };
    }
    public override void AssignResults(T result,object key,object finalweightage,object [] totals,T row=default(T)) {
      if(totals==null) { return; }
      if(result.Metrics==null) { result.Metrics=new CoreMetrics(); }

      result.Metrics.Age=Common.ComputeCore.Round((float?)totals [0] ?? 0);
      result.Metrics.Dbh=(float?)totals [1] ?? 0;
      result.Metrics.ComputedHeight=(float?)totals [2] ?? 0;
      result.Metrics.Height=(float?)totals [3] ?? 0;
      // The row argument must be supplied, because the stocking class and index are copied from
      // that single row instead of being combined.
      result.StockingClass=row.StockingClass;
      result.StockingClassIndex=row.StockingClassIndex;
    }
  }
}
