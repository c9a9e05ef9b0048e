/*
 * Drives one LANDADEX growth run for a batch of stands. Compute first builds keyfile lines and
 * stand, plot and tree init rows through the cruised or keyboard builder, writes the keyfile and
 * reloads the SaToLandadex input tables. It then clears the LandadexToSa results, runs the
 * executor, deletes the stands' growth data and imports the new results. Each stage reports
 * failure as a returned message, and null means success.
 */
using BllCompute;
using BllCrud;
using Common;
using Db_LandadexOut;
using Db_Growth;
using DbAccess;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace CtlLandadex
{
    public class ProcessLandadex
    {
        private IBuildLandadex _tcBuilder;
        private IBuildLandadex _kbBuilder;
        private Crudder _crudder = new Crudder();
        private LandadexKeyfile _landadexKeys = new LandadexKeyfile();
        private RemapSiteIndex _siRemapper = new RemapSiteIndex();


        /// <summary>
        /// Both builders share this one remapper, so its lookup tables are loaded from gdb once,
        /// before either builder is created.
        /// </summary>
        public ProcessLandadex(ComputeProject parent, GrowthHandler gdb)
        {
            _siRemapper.PreLoad(gdb);
            _tcBuilder = new BuildLandadexOutCruised(parent, _siRemapper);
            _kbBuilder = new BuildLandadexOutKeyboard(parent, _siRemapper);

        }

        public IBuildLandadex TestCruiseBuilder { get { return _tcBuilder; } }
        public IBuildLandadex TestKeyboardBuilder { get { return _kbBuilder; } }

        public async System.Threading.Tasks.Task<string> Compute(ILandadexExecuter landadex, DbHandler dbh, GrowthHandler gdb, OptionsCompute options,
                                               List<ComputeStand> cpstands, int GrowthStartYear, string variant, bool cruised)
        {
            // Prepare the data for Landadex
            // Note that we will query Growth for data so we have to run 
            // this big query before we delete the records.
            var errors = new List<string>();
            // Building runs on a worker thread; a null count means a stage failed and its reasons
            // are already in errors, so nothing later is touched.
            var i = await Task.Run(() => generateLandadexOutput(gdb, cpstands, options, GrowthStartYear, variant, cruised, errors));
            if (!i.HasValue)
            {
                return "Error during ComputeLandadex.\nOn " + generateErrorName(cpstands) + "\n" + string.Join("\n", errors) + "\n";
            }

            //delete our results table
            using (var landadexDb = new DbHandler(WhichDb.LandadexToSa)._LandadexToSaHandler)
            {
                this._crudder.DeleteLandadexIn(landadexDb);
            }

            // A non-null string from the executor is its error message and is returned as is; with
            // no landadex instance the call yields null and the run carries on.
            string res = await Task.Run(() => landadex?.getExecutor().ProcessLandadex(variant));
            if (res != null)
            {
                return res;
            }

            // clear our growth projection data 
            var ids = from x in cpstands select x._DbData.Id;
            // Growth data for these stands is deleted only after LANDADEX has run without error,
            // just before the import replaces it.
            this._crudder.DeleteStandGrowthAll(gdb, ids.ToArray<int>());

            var landadexResults = await new BllImport.vmImport().ImportLandadexProject(null);
            // An import count of zero becomes an error naming the stands.
            return landadexResults > 0 ? null : "No data returned from Landadex\nOn " + generateErrorName(cpstands) + "\n";
        }

        /// <summary>
        /// Labels the stands for error text: more than four give a count and first-to-last range,
        /// e.g. "10 stands from A to J"; otherwise all names are listed, or a placeholder when the
        /// list is null or empty.
        /// </summary>
        private string generateErrorName(List<ComputeStand> cpstands)
        {
            if (cpstands?.Count > 4)
            {
                var i = cpstands[0]._DbData.StandName;
                var j = cpstands.Last()._DbData.StandName;
                return $"{cpstands.Count} stands from {i} to {j}";
            }
            var names = cpstands?.Select(x => x._DbData.StandName).ToList();
            return names?.Count > 0
                ? $"Stands: {string.Join(", ", names)}"
                : "unspecified stands";
        }

        /// <summary>
        /// Returns the total rows inserted into the three input tables, or null after adding a
        /// reason to errors.
        /// </summary>
        private int? generateLandadexOutput(GrowthHandler gdb, List<ComputeStand> cpstands, OptionsCompute options, int GrowthStartYear, string variant, bool cruised, List<string> errors)
        {
            var standInits = new List<LANDADEX_StandInit>();
            var plotInits = new List<LANDADEX_PlotInit>();
            var treeInits = new List<LANDADEX_TreeInit>();
            var keyfiles = new List<string>();

            int RunNumber = 1;
            foreach (var cpstand in cpstands)
            {
                int standId = cpstand._DbData.Id;
                IBuildLandadex builder = cruised ? this._tcBuilder : this._kbBuilder;

                // The growth start year serves as both start year and cruised year; a stand with
                // no keyfile lines is skipped.
                var keyfilelines = builder.GenerateKeyfileEntries(standId, RunNumber, GrowthStartYear, GrowthStartYear, errors);
                if (keyfilelines == null || keyfilelines.Count == 0)
                {
                    continue;
                }

                var si = builder.BuildStandInit(gdb, cpstand, GrowthStartYear, errors, options.RemapSiteIndicesForLandadex);
                if (si == null)
                {
                    continue;
                }

                // A minimum height reaches the plot and tree builders only under SHORT_YIELD;
                // otherwise it stays null.
                var isYieldStrategy = options.GrowthStrategy == GrowthStrategyOption.SHORT_YIELD;
                var yieldshorttrees = isYieldStrategy ? (int?)options.YieldGrowthShortTreesAt : null;

                var pi = builder.BuildPlotInit(cpstand, GrowthStartYear, errors, minHeightToGrow: yieldshorttrees, doRemap: options.RemapSiteIndicesForLandadex);
                var ti = builder.BuildTrees(cpstand, errors, minHeightToGrow: yieldshorttrees);

                // A stand's keyfile lines and rows are collected only once it has at least one
                // tree, while a null or empty plot list is allowed.
                if (!(ti?.Count > 0))
                {
                    continue;
                }

                keyfiles.AddRange(keyfilelines);
                standInits.Add(si);
                if (pi?.Count > 0)
                {
                    plotInits.AddRange(pi);
                }
                treeInits.AddRange(ti);
            }

            // A non-null return from WriteKeyfile is handled as failure: the string goes into
            // errors and nothing is written to the database.
            var filename = this._landadexKeys.WriteKeyfile(keyfiles);
            if (filename != null)
            {
                errors.Add(filename);
                return null;
            }

            try
            {
                using (var landadexInput = new DbHandler(WhichDb.SaToLandadex)._SaToLandadexHandler)
                {
                    // Old input rows are cleared first so the tables hold only this batch; any
                    // exception is reported below with the run parameters.
                    new Crudder().DeleteLandadexOut(landadexInput);
                    return landadexInput.Insert(standInits) + landadexInput.Insert(plotInits) + landadexInput.Insert(treeInits);
                }
            }
            catch (Exception ex)
            {
                errors.Add(Common.ErrorHandler.BuildErrorMessage(ex, $"Error executing LANDADEX. WasCruised: {cruised}, InvYear {GrowthStartYear}, Variant {variant}"));
                return null;
            }
        }

    }
}
