/*
 * Builds the summer sets for finance revenue records. One set is grouped by SummaryKey through the
 * constrained base. The other, for multiple stands, is grouped by a composite of key, sort, grade
 * and product.
 */
using System;
using System.Linq;
using DTOs;

namespace BllSummarize {
  public class SummarizeFinances:CoreSummarizerConstrained<FinanceRevenueRecord,string> {
    float? _totalacres=0;
    public SummarizeFinances(float? totalacres) {
      _totalacres=totalacres;
    }
    /// <summary>
    /// Overrides baseGetSummarizers directly, so GetSummarizers is not consulted, and the acre
    /// total goes to FinComputeAcreWtd.
    /// </summary>
    internal override ISummer<FinanceRevenueRecord> [] baseGetSummarizers(Common.Domination? dom=null) {
      return new ISummer<FinanceRevenueRecord> [] { new FinSum()
        ,new FinWtdAveDims(),new FinLogWtdAveVols()
        ,new FinComputeAcreWtd(_totalacres),new FinInvWtdAve() };
    }
  }

  public class SummarizeMultiStandFinances:CoreSummarizerGeneric<FinanceRevenueRecord,string,FinanceRevenueRecord> {
    float _totalacres;
    public SummarizeMultiStandFinances(float totalacres) { _totalacres=totalacres; }
    internal override ISummer<FinanceRevenueRecord> [] baseGetSummarizers(Common.Domination? dom=null) {
      return new ISummer<FinanceRevenueRecord> [] { new FinAssign(), new FinSum()
        ,new FinWtdAveDims(),new FinComputeAcreWtd(_totalacres),new FinInvWtdAve() };
    }
    protected override string [] getGroupKeys(FinanceRevenueRecord [] src) {
      return src.Select(x => (x.SummaryKey+":"+x.SortCode+":"+x.GradeCode+":"+x.ProductName)).GroupBy(x => x).Select(x => x.Key).ToArray();
    }

    /// <summary>
    /// Every call scans the whole array and neither reads nor moves startindex, so a group's rows
    /// need not be adjacent, and a null part joins the key as an empty string.
    /// </summary>
    protected override FinanceRevenueRecord [] getRowsOfInterest(FinanceRevenueRecord [] src,string key,ref int startindex) {
      return src.Where(x => (x.SummaryKey+":"+x.SortCode+":"+x.GradeCode+":"+x.ProductName).Equals(key)).ToArray();
    }
  }



}
