/*
 * Sums ReadNtns rows per land class and category pair; for example, class A and category B share
 * the key "A:B".
 */
using System;
using System.Linq;
using Common;
using DTOs;

namespace BllSummarize {
  public class SummarizeNtns:CoreSummarizerGeneric<ReadNtns,string,ReadNtns> {

    internal override ISummer<ReadNtns> [] baseGetSummarizers(Domination? dom=null) {
      return new ISummer<ReadNtns> [] { new NtnsSum() };
    }
    protected override string [] getGroupKeys(ReadNtns [] src) {
      return src.Select(x => (x.LandClass+":"+x.Category)).GroupBy(x => x).Select(x => x.Key).ToArray();
    }

    /// <summary>
    /// Filters the whole array on each call and ignores startindex, so matching rows need not be
    /// adjacent.
    /// </summary>
    protected override ReadNtns [] getRowsOfInterest(ReadNtns [] src,string key,ref int startindex) {
      return src.Where(x => (x.LandClass+":"+x.Category).Equals(key)).ToArray();
    }
  }
}
