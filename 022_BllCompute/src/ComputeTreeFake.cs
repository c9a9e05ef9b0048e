using Common;
using Db_Two2;
using DTOs;
using ObneBex;
using Db_Growth;
using System;
using System.Linq;
using static Common.ParseCore;

namespace BllCompute
{
    /// <summary>
    /// for the fake tree, we know the generated age, dbh, total height and tpa
    /// we need to compute everything possible, from this information
    /// and then some
    /// </summary>
    public class ComputeTreeFake : ComputeTree
    {
        DataTreeGrown _landadexData;

        public ComputeTreeFake(DataTreeGrown landadexData)
        {
            _landadexData = landadexData;
            IsGrownTree = true;
        }
        /// <summary>
        /// Builds tree metrics from the generated age, diameter, height, crown ratio and status,
        /// since the database row lacks them.
        /// </summary>
        protected override bool readProperties(ObneBex.One8Handler one8)
        {
            // we know we must have a valid species number if this was created
            _species = pullFromStaticSpecies(one8, _landadexData?.StaticSpeciesId);
            // Without a species nothing can be computed, so the pipeline stops here.
            if (_species == null)
            {
                return false;
            }
            _dbData.ClassesTreeSpeciesId = _species.Id;// since this member is not serialized
            // and we need it to compute stuff later on
            _TR.Metrics.spid = _species.Id;
            _TR.Metrics.SpeciesCode = _species?.SpcsAbrv; // we do this here because compute core needs it and its not in db
            _TR.Metrics.LbsPerCcf = (float?)_species.LbsPerCcf;
            _TR.TreeCount = 1;
            _TR.Metrics.StatusCode = _landadexData?.StatusCode; // and this is only part of the kbd edits (mngmt treatment)
            // variable tree will rely on this bool to permit missing fields
            _bStrictMode = true;
            _IsCountTree = false;
            _IsNonVolumeTree = false;
            HeightCapped = false;

            // Crown ratio arrives as a percent and is kept as a fraction, 45 becoming 0.45.
            _TR.Metrics.CR = _landadexData.CR.HasValue ? (float?)_landadexData.CR.Value / 100f : default(float?);
            _TR.Metrics.Age = _landadexData.Age ?? 0;
            _TR.DobBh = _landadexData.Dbh.HasValue ? (float?)_landadexData.Dbh.Value : default(float?);
            _TR.Metrics.Dbh = _TR.DobBh;
            // The total height is used as the bole height because no merchantable height is
            // generated.
            _TR.BoleHeight = _landadexData.TotalHeight.HasValue ? (float?)_landadexData.TotalHeight.Value : default(float?);
            _TR.Metrics.CruiserTotalHeight = _landadexData.TotalHeight.HasValue ? (float?)_landadexData.TotalHeight.Value : default(float?);
            return true;
        }
        protected override bool parseProperties(ObneBex.One8Handler one8)
        {
            // Measurement points default to 16 feet and are lowered to the bole height for shorter
            // trees.
            _TR.InAt = 16f;
            if (_TR.InAt > _TR.BoleHeight)
            {
                _TR.InAt = _TR.BoleHeight;
            }
            _TR.FormPoint = 16f;
            if (_TR.FormPoint > _TR.BoleHeight)
            {
                _TR.FormPoint = _TR.BoleHeight;
            }
            _tdftype = null;
            _tdfvalue = 0f;
            // No cruiser form factor exists, so it is derived from species and total height.
            var ff = parseFormFactor(null, _species, _landadexData.TotalHeight);
            _TR.FormFactor = _TR.Metrics.FF = (System.Single?)ff;

            parseBarkFactor(_species);
            return parseExtendedProperties(one8);
        }
        protected override bool computeResults(ObneBex.One8Handler one8)
        {
            // Without a positive total height no volumes can be derived and the tree fails.
            if (_landadexData?.TotalHeight > 0d)
            {// we can compute everything??
                _TR.Metrics.StandTpa = _landadexData.Tpa.HasValue ? (float)_landadexData.Tpa.Value : default(float?);
                _TR.Metrics.Bapa = ComputeCore.ComputeBapaFromPerAcreMetrics(_TR.Metrics.Dbh, _TR.Metrics.StandTpa);
                _TR.Metrics.PlotTpa = ComputeCore.ComputePlotTpa(_TR.PlotFactorType, _TR.Metrics.StandTpa, _nplots ?? 0);
                // Trees per acre times acres gives the tree count, zero when either is missing.
                _TR.Metrics.nTrees = (float)(ComputeCore.ExpandPerAcre(_TR.Metrics.StandTpa, _acres) ?? 0f);
                // Cleared only after the plot tpa has used the plot factor type.
                _TR.PlotFactorType = default(PfType?);
                return base.computeResults(one8);
            }
            return false;
        }
    }
}
