/*
 * Runs a Landadex computation over a set of stands and refuses to start while a previous call is
 * still running. A batch factory first prepares the stands and then groups them into batches. Each
 * batch is awaited in turn through ProcessLandadex.Compute, and any message it returns is
 * collected. All messages are joined into one string, and null means nothing went wrong. The two
 * test builder properties pass through the processor's builders.
 */
using Common;
using ObneBex;
using BllCompute;
using BllCrud;
using Db_LandadexOut;
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CtlLandadex
{
    public class ComputeLandadex
    {
        private ProcessLandadex _processor;
        private ComputeProject _parent;
        /// <summary>
        /// Set for the whole duration of LandadexStands, including its awaits, so a second call
        /// made meanwhile returns a message instead of running.
        /// </summary>
        private bool _alreadyComputing;

        public ComputeLandadex(ComputeProject parent, GrowthHandler gdb)
        {
            _parent = parent;
            _processor = new ProcessLandadex(parent, gdb);
        }

        public IBuildLandadex TestCruiseBuilder
        {
            get { return _processor.TestCruiseBuilder; }
        }

        public IBuildLandadex TestKeyboardBuilder
        {
            get { return _processor.TestKeyboardBuilder; }
        }

        public async Task<string> LandadexStands(ILandadexExecuter landadex, DbHandler dbh, GrowthHandler gdb, OptionsCompute options, int[] StandIds, List<string> warnings = null)
        {
            if (_alreadyComputing)
                return "Already Computing, wait for previous run to finish";
            _alreadyComputing = true;
            try
            {
            One8Handler one8 = dbh._One8Handler;
            var errors = new List<string>();

            LandadexBatchFactory f = new LandadexBatchFactory(_parent);
            var cps = f.PrepStands(dbh, gdb, options, StandIds, errors);
            // When no stand was prepared, the result is null if the factory reported nothing, and
            // the factory's errors otherwise.
            if (!(cps?.Count > 0))
            {
                _alreadyComputing = false;
                return (errors.Count <= 0 ? null : "No actionable stand to process\n" +string.Join("\n",errors));
            }

            List<LandadexBatch>batches =f.BuildBatches(one8, cps, errors);
            // Unlike the case above, an empty batch list always returns a message, even when
            // errors is empty.
            if (!(batches?.Count > 0))
            {
                _alreadyComputing = false;
                return "No actionable stand to process\n" + string.Join("\n", errors);
            }

            foreach(LandadexBatch batch in batches)
            {
                // Batches run one after another, and a failed batch does not stop the later ones;
                // its message is only recorded.
                string s2 = await _processor.Compute(landadex, dbh, gdb, options, batch.stands, batch.invYear, batch.variant, batch.wasCruised);

                errors.AddIfNotNull(s2);
            }
            _alreadyComputing = false;
            return (errors.Count <= 0 ? null :  "Some errors during processing\n" + string.Join("\n", errors) + "\n");
            }
            finally
            {
                // Clears the flag even when preparation or computation throws, so later calls are
                // not blocked.
                _alreadyComputing = false;
            }
        }
    }

}
