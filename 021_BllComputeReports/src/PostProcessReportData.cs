using BllCompute;
using DTOs;
using ObneBex;
using System.Collections.Generic;

namespace BllComputeReports {

  /// <summary>
  /// Finishes merged tree rows for the tree listings.
  /// </summary>
  public class PostProcessReportData {
    public PostProcessReportData() {
    }

    /// <summary>
    /// Runs after MergeCalculatedData: a tree listed without a cruiser's total height shows the
    /// height the compute gave it.
    /// </summary>
    public static void PostProcessTreeMetrics<T>(One8Handler db, ComputeStand stand, List<T> rows) where T : ITreeDetails, ITreeCompute {
      foreach (var row in rows ?? new List<T>()) {
        if (row.tree == null) continue;
        if (!(row.tree.TotalHeight > 0)) row.tree.TotalHeight = (int?)row.t_computes?.Height;
        if (row is ComboTreeComputed c && c.DisplayTreeHeight == null) c.DisplayTreeHeight = row.tree.TotalHeight;
      }
    }

  } // Class(PostProcessReportData)
} // Namespace
