/*
 * Abstract accumulator for one species and status. init stores the parent, the codes and the
 * pounds per CCF. processTree hands each segment of a tree to the subclass's processSegment, and
 * subclasses supply count-tree handling and finalize with total acres.
 */
using Common;
using DTOs;
using System.Linq;

namespace BllComputeHelpers
{
    public abstract class SsgBase : ISsgStorage
    {
        public string SpeciesCode { get; private set; }
        public string StatusCode { get; private set; }
        public float SpeciesLbsPerCcf { get; private set; }

        protected ISpeciesLogBase _parent;

        public virtual void init(ISpeciesLogBase parent, string spcscode, string statcode, float lbsPerCCf)
        {
            _parent = parent;
            SpeciesCode = spcscode;
            StatusCode = statcode;
            SpeciesLbsPerCcf = lbsPerCCf;
        }
        
        public virtual void processTree(IComputeTree tree, float acres, CCoreRatios scaling)
        {
            // A null tree or one without segments adds nothing; Count() walks the sequence once
            // before the loop walks it again.
            var segs = tree?.GetComputeSegments();
            if(segs == null || segs.Count() <= 0)
            {
                return;
            }
            foreach (IComputeSegment sgmt in segs)
            {
                this.processSegment(sgmt, acres, scaling);
            }
        }

        public abstract void processCountTree(IComputeTree tree, float acres, bool SeparateCountRows);
        public abstract void processSegment(IComputeSegment seg, float acres, CCoreRatios scaling);

        public abstract void finalize(float totalacres);
    }
}
