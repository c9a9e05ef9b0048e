/*
 * A zero-column worker that discards every contribution, for summers that compute only from the
 * result.
 */
namespace BllSummarize
{
    public class WorkerNull : BaseWorker
    {
        public WorkerNull() : base(0) { }
        public override void ContributeToSummary(float weightage, params float?[] datarow)
        { return; }
    }
}
