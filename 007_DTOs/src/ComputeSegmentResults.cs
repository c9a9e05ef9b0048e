/*
 * Holds the results computed for one log segment of a tree: flags for how the segment is treated,
 * its heights and diameters, its gross and net volumes, and its price and revenue objects. AccLen
 * is the only derived value, built from TopHeight and Trim. CCoreRatios keeps six net and gross
 * ratio numbers plus tpa as its own properties. Its nett and gros objects hold no data of their
 * own and read and write those same properties, so a caller can treat net and gross as two
 * IBaseVolumes views of one record.
 */
using Db_Two2;
using Common;

namespace DTOs
{
    public class ComputeSegmentResults
    {
        public int nLogs { get; set; }
        public bool CullSegment { get; set; }
        public bool IsJoinedSegment { get; set; }
        public bool ButtSegment { get; set; }
        public bool TopSegment { get; set; }        
        public bool DoNotSplit { get; set; }
        public float? BarkFactor { get; set; }
        public float? ButtHeight { get; set; }
        public float? TopHeight { get; set; }
        /// <summary>
        /// Read-only and recomputed on each read: null while TopHeight is null, otherwise TopHeight
        /// plus Trim. For example, TopHeight 32.0 with Trim 0.5 gives 32.5, and later changes to
        /// either property show up on the next read.
        /// </summary>
        public float? AccLen 
        { 
            get
            {
                if (TopHeight == null) return null;
                return TopHeight.Value + this.Trim;
            } 
        }

        public float? ButtDib { get; set; }
        public float? TopDib { get; set; }
        public int ButtDibRounded { get; set; }
        public int TopDibRounded { get; set; }
        public float ButtDibForDisplay { get; set; }
        public float TopDibForDisplay { get; set; }
        public float? Length { get; set; }
        public float Trim { get; set; }
        public float GrosBdFt { get; set; }
        public float GrosCuFt { get; set; }
        public float BoardFeet { get; set; }
        public float CubicFeet { get; set; }
        public CCoreVolumes Volumes { get; set; }
        public CoreFinances Revenues { get; set; }
        public PricesLog LogPrice { get; set; }
        public int? PnpLengthId { get; set; }
        public int? PnpRuleId { get; set; }

        public int SegmentDbId { get; set; }
        public byte? SegmentNumber { get; set; }
        public int? TreeNumber { get; set; }
        public string PlotNumber { get; set; }
    }

    /// <summary>
    /// ntBd, ntCu, ntTo, grBd, grCu, grTo and tpa are the only storage. The nett and gros views
    /// forward every read and write to them.
    /// </summary>
    public class CCoreRatios
    {
        public CNettRatios nett;
        public CGrosRatios gros;
        
        /// <summary>
        /// Both views get this instance as their parent, so nett.bd and ntBd are one value. The
        /// views are public fields, so assigning a different object to one of them detaches it from
        /// these properties.
        /// </summary>
        public CCoreRatios() 
        {
            nett = new CNettRatios(this);
            gros = new CGrosRatios(this);
        }
        
        // ReSharper disable once InconsistentNaming

        public float ntBd { get; set; }

        // ReSharper disable once InconsistentNaming

        public float ntCu { get; set; }

        // ReSharper disable once InconsistentNaming

        public float ntTo { get; set; }

        // ReSharper disable once InconsistentNaming

        public float grBd { get; set; }

        // ReSharper disable once InconsistentNaming

        public float grCu { get; set; }

        // ReSharper disable once InconsistentNaming

        public float grTo { get; set; }
        public float tpa { get; set; }
    }

    /// <summary>
    /// Forwards bd, cu and to to the parent's ntBd, ntCu and ntTo. mbf, ccf and ton return the same
    /// numbers unscaled: bd 12.5 reads back as mbf 12.5.
    /// </summary>
    public class CNettRatios : IBaseVolumes
    {
        // ReSharper disable once InconsistentNaming
        private CCoreRatios parent;
        /// <summary>
        /// Every accessor dereferences parent, so a null parent makes the first read or write throw
        /// NullReferenceException.
        /// </summary>
        public CNettRatios(CCoreRatios Parent) { parent = Parent; }
        
        // ReSharper disable once InconsistentNaming

        public float bd { get { return parent.ntBd; } set { parent.ntBd = value; } }

        // ReSharper disable once InconsistentNaming

        public float cu { get { return parent.ntCu; } set { parent.ntCu = value; } }

        // ReSharper disable once InconsistentNaming

        public float to { get { return parent.ntTo; } set { parent.ntTo = value; } }
        public float mbf { get { return bd; } }

        // ReSharper disable once InconsistentNaming

        public float ccf { get { return cu; } }
        public float ton { get { return to; } }
    }

    /// <summary>
    /// Does the same job as CNettRatios, but for the gross side, forwarding to grBd, grCu and grTo.
    /// Its mbf, ccf and ton are read-only aliases of bd, cu and to.
    /// </summary>
    public class CGrosRatios : IBaseVolumes
    {
        // ReSharper disable once InconsistentNaming
        private CCoreRatios parent;
        public CGrosRatios(CCoreRatios Parent) { parent = Parent; }

        // ReSharper disable once InconsistentNaming

        public float bd { get { return parent.grBd; } set { parent.grBd = value; } }

        // ReSharper disable once InconsistentNaming

        public float cu { get { return parent.grCu; } set { parent.grCu = value; } }

        // ReSharper disable once InconsistentNaming

        public float to { get { return parent.grTo; } set { parent.grTo = value; } }
        public float mbf { get { return bd; } }

        // ReSharper disable once InconsistentNaming

        public float ccf { get { return cu; } }
        public float ton { get { return to; } }
    }
}
