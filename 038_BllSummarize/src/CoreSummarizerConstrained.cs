/*
 * Groups summary rows by their SummaryKey. Keys come out in order of first appearance, and each
 * group is read as one consecutive run, found by scanning forward from a moving start index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Growth;
using Common;
using DTOs;

namespace BllSummarize {
  public abstract class CoreSummarizerConstrained<TSrc,TKey>:CoreSummarizerGeneric<TSrc,TKey,TSrc>
  where TSrc:class,ISummaryRow<TKey>,new() where TKey:class {
    internal virtual ISummer<TSrc> [] GetSummarizers(Domination? dom=null) {return null;}

    internal override ISummer<TSrc> [] baseGetSummarizers(Domination? dom=null) {
      return GetSummarizers(dom);
    }

    protected override TKey [] getGroupKeys(TSrc [] src) {
      return src.GroupBy(x => x.SummaryKey).Select(x => x.Key).ToArray();
    }

    protected override TSrc [] getRowsOfInterest(TSrc [] src,TKey key,ref int startindex) {
      if(src?.Length==0) { return null; }
      var len=src?.Length;
      int ix=startindex; for(;ix<len;ix++) { if(src[ix].SummaryKey?.Equals(key)??false) { break; } }
      if(ix>=len) { return null; }
      var list=new List<TSrc>();
      // Example: keys A, A, B with start 0 and key A return two rows and move the start to 2. A
      // row with a null SummaryKey does not end a run and is included in it.
      for(;ix<len;ix++) {
        if(src[ix].SummaryKey?.Equals(key)==false) { break; }
        list.Add(src[ix]);
      }
      startindex+=list.Count();
      return list.ToArray();
    }

  }


}
