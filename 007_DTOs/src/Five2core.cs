/*
 * Bundles plot, tree and segment records with their computed results into plain containers, and
 * adds footer holders that group summary rows one to four levels deep. CoreCounts is the one type
 * with logic here. Its ContributeToMetrics is called once per segment to add up tpa-weighted
 * counts and dimensions. FinalizeAverageDimensions then divides the dimension sums by a weight
 * total, and FinalizeCounts scales every field by acres.
 */
using System;
using System.Collections.Generic;
using Db_Two2;
using Common;

namespace DTOs
{ 
    public class ComboPlot : Idned
    {
        /// <summary>
        /// Falls back to 0 when no database plot is attached; Name likewise yields null.
        /// </summary>
        public int Id { get { return dbplot?.Id ?? 0; } }
        public string Name { get { return dbplot?.PlotNumber; } }
        public DataPlotMain dbplot { get; set; }
        public ReadPlotDetails rdplot { get; set; }
        public ComputesPlotRecord p_computes { get; set; }
    }
    public class ComboTree12Seg : ITreeDetails, ITreeCompute
    {
        public ReadTreeDetails tree { get; set; }
        public CoreMetrics t_computes { get; set; }
        public ReadSegDetails seg1 { get; set; }
        public ReadSegDetails seg2 { get; set; }
        public ReadSegDetails seg3 { get; set; }
        public ReadSegDetails seg4 { get; set; }
        public ReadSegDetails seg5 { get; set; }
        public ReadSegDetails seg6 { get; set; }
        public ReadSegDetails seg7 { get; set; }
        public ReadSegDetails seg8 { get; set; }
        public ReadSegDetails seg9 { get; set; }
        public ReadSegDetails seg10 { get; set; }
        public ReadSegDetails seg11 { get; set; }
        public ReadSegDetails seg12 { get; set; }
    }
    public class ComboTreeSegList : ITreeDetails, ITreeCompute
    {
        public ReadTreeDetails tree { get; set; }
        public CoreMetrics t_computes { get; set; }
        public List<DataTreeSegment> segs { get; set; }
    }

    public class ComboPrepTreeForEdits : ComboTreeComputed, ITreeDetails
    {
    }
    /// <summary>
    /// Declaring seg here hides the base class's DataTreeSegment seg, so code that holds this
    /// object as a ComboTreeComputed reads the base property, not this one.
    /// </summary>
    public class ComboTreeForEdits : ComboTreeComputed
    {
        public ReadSegDetails seg { get; set; }
    }

    public class ComboTreeComputed : ITreeDetails, ITreeCompute, ISummaryRow<string>, IMetrics
    {
        /// <summary>
        /// Starts non-null, so Metrics, which returns this same object, is usable before any
        /// compute runs.
        /// </summary>
        public CoreMetrics t_computes { get; set; } = new CoreMetrics(false); 
        public ReadTreeDetails tree { get; set; }
        public double? TreeRevenue { get; set; }
        public float? AccumulatedLen { get; set; }
        public DataTreeSegment seg { get; set; }
        public short VirtualSegmentNumber { get; set; }
        public ComputeSegmentResults s_computes { get; set; }
        public string PlotNumberGroup { get; set; }

        private string _treeNumberGroup;
        public string TreeNumberGroup
        {
            // An explicitly set group wins; otherwise TreeNum is zero-padded to three digits, e.g.
            // 7 gives "007" and 123 stays "123"; null when both are unset.
            get { return _treeNumberGroup ?? ( TreeNum.HasValue ? TreeNum.Value.ToString("000") : null );  }
            set { _treeNumberGroup = value; }
        }
        public short? TreeNum { get; set; }
        public float? DisplayTreeHeight { get; set; }
        public List<DataTreeSegment> tempsegs { get; set; } 
        public int tempSegId { get; set; }
        /// <summary>
        /// Rows are grouped by plot group, not by tree group.
        /// </summary>
        public string SummaryKey { get { return PlotNumberGroup; } }
        public CoreMetrics Metrics { get { return t_computes; } }
        public bool Mortality { get; set; }
        public bool GrownSegment { get; set; }
        public bool GrownTree { get; set; }
        public string Comments { get; set; }
    }

    /// <summary>
    /// One overall summary row plus a list of finer-grained summary rows.
    /// </summary>
    public class ComboFooters<T> where T : class 
    {
        public T outer_sumry { get; set; }
        public List<T> inner_sumry { get; set; }
    }

    public class ComboTriFooters<T> where T : class
    {
        public T outer_sumry { get; set; }
        public List<T> mid_sumry { get; set; }
        public List<T> inner_sumry { get; set; }
    }

    public class ComboQuadFooters<T> where T : class
    {
        public T outer_sumry { get; set; }
        public List<T> mid_sumry { get; set; }
        public List<T> inner_sumry { get; set; }
        public List<T> inner_most_sumry { get; set; }
    }

    // Info used by Compute methods
    public class ComboComputeSegment
    {
        public int seg_id { get; set; }
        public int tree_id { get; set; }
        public DataTreeSegment seg { get; set; }
        public ClassesLogSort sort { get; set; }
        public ClassesLogGrade grade { get; set; }
    }

    public class ComboComputeTree
    {
        public int tree_id { get; set; }
        public int plot_id { get; set; }
        public int stand_id { get; set; }
        public DataTreeMain tree { get; set; }
        public ClassesTreeSpecy species { get; set; }
        public RulesBoardFoot bdftrule { get; set; }
        public RulesCubicFoot cuftrule { get; set; }
        public RulesASubO asubo { get; set; }
        public DataStandTreeAge age { get; set; }
        public List<ComboComputeSegment> segs { get; set; }
    }

    public class CoreCounts
    {
        public float nTrees { get; set; }
        public float nLogs { get; set; }
        public float Length { get; set; }
        public float ButtDiam { get; set; }
        public float TopDiam { get; set; }

        /// <summary>
        /// Cull segments add nothing. Every other segment adds tpa_tc to the log count, but only a
        /// butt segment adds it to the tree count, so each tree is counted once through its butt
        /// segment. Length and diameters accumulate as value times tpa_tc, with missing values
        /// counting as 0. Example: a butt segment of length 32 with tpa_tc 5 adds 5 logs, 5 trees
        /// and 160 to Length.
        /// </summary>
        public void ContributeToMetrics(ComputeSegmentResults src, float tpa_tc)
        {
            if (src.CullSegment) { return; }
            this.nLogs += tpa_tc;
            this.nTrees += (src.ButtSegment ? tpa_tc : 0);
            this.Length += src.Length.GetValueOrDefault() * tpa_tc;
            this.ButtDiam += src.ButtDib.GetValueOrDefault() * tpa_tc;
            this.TopDiam += src.TopDib.GetValueOrDefault() * tpa_tc;
        }

        /// <summary>
        /// Turns the weighted sums into averages by multiplying with 1/averager. It skips an
        /// averager at or near zero, which avoids a division by zero, and one at or near 1, which
        /// would change nothing. Example: Length 160 with averager 5 becomes 32; with averager 0 it
        /// stays 160.
        /// </summary>
        public void FinalizeAverageDimensions(float averager)
        {
            if (Math.Abs(averager) > float.Epsilon && Math.Abs(averager - 1) > float.Epsilon)
            {
                var avg = 1 / averager;
                Length *= avg;
                ButtDiam *= avg;
                TopDiam *= avg;
            }
        }

        /// <summary>
        /// Multiplies all five fields, the dimensions as well as the counts, by acres.
        /// </summary>
        public void FinalizeCounts(float acres)
        {
            nTrees *= acres;
            nLogs *= acres;
            Length *= acres;
            ButtDiam *= acres;
            TopDiam *= acres;
        }
    }


} // END namespace
