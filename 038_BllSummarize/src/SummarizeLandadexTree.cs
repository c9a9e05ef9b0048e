using System;
using System.Collections.Generic;
using System.Linq;
using Db_Growth;
using Common;
using DTOs;

namespace BllSummarize {
  /// <summary>
  /// Each group ends up holding the TPA-weighted averages of LandadexWtdAve followed by the per-tree
  /// values copied by LandadexAssign.
  /// </summary>
  public class SummarizeLandadexTree:CoreSummarizerGeneric<DataTreeFv,string,DataTreeFv> {//"uthin" summerizer: sum all rows having the same fake tree id. Keep all other data the same.
    protected override string [] getGroupKeys(DataTreeFv [] src) {
      return src.Select(x => x.FakeTreeId?.ToString()).Distinct().ToArray();
    }

    protected override DataTreeFv [] getRowsOfInterest(DataTreeFv [] src,string key,ref int startindex) {
      // A null key is matched as tree id 0.
      var dKey=key!=null ? key.cvt_zd() : 0;
      return getRowsOfInterest(src,dKey,ref startindex);
    }

    internal override ISummer<DataTreeFv> [] baseGetSummarizers(Domination? dom=null) {
      return new ISummer<DataTreeFv> [] { new LandadexWtdAve(),new LandadexAssign() };
    }

    private DataTreeFv [] getRowsOfInterest(DataTreeFv [] src,double key,ref int startindex) {
      if(src?.Length==0) { return null; }
      var len=src?.Length;
      // Rows must be sorted by FakeTreeId for this scan to collect a whole group; a row with a
      // null id stops the run.
      int ix=startindex; for(;ix<len;ix++) { if(src[ix].FakeTreeId?.Equals(key)??false) { break; } }
      if(ix>=len) { return null; }
      var list=new List<DataTreeFv>();
      for(;ix<len;ix++) {
        if(src[ix].FakeTreeId?.Equals(key)==false) { break; }
        list.Add(src[ix]);
      }
      startindex+=list.Count();
      return list.ToArray();

    }
  }
}
