/*
 * Imports the rules shadow set: get builds new ShadowSetForRule entities for the current folder
 * and project, passing every shadow id through getRemap, and keeps the first in _nooShadowSet.
 * After the save, afterSaveUpdates points the session's project at that set's Id and saves again.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using DbAccess;
    using Db_Import;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhShadowSetForRules : BaseImportSa20<ShadowSetForRule>
    {
        /// <summary>
        /// Holds the first set built by get; only this set is linked to the project, even when the
        /// export holds several rows.
        /// </summary>
        private ShadowSetForRule _nooShadowSet;

        protected override void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count,
            int id_ImporterStatus)
        {
            base.afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);

            var iss = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (iss == null || _nooShadowSet == null) { return; }

            // DataProjectMainId must hold a value here, because .Value on an empty nullable throws
            // InvalidOperationException.
            var pid = iss.DataProjectMainId.Value;
            var npm = ohOne._One8Handler.DataProjects.GetOne(pid);
            // _nooShadowSet is null when the export had no rows; that case returns above.
            npm.ShadowSetForRulesId = _nooShadowSet.Id;

            base.save(ohOne, id_ImporterStatus);
        }

        [CanBeNull]
        protected override List<ShadowSetForRule> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<ShadowSetForRule>();

            if (!(olds?.Count > 0)) { return new List<ShadowSetForRule>(); }

            var shadowmaps = getMappedShadows(ohOne);

            var retVal = olds
                .Select(s => remap(shadowmaps, s))
                .ToList();

            // olds is non-empty here, so index 0 exists.
            _nooShadowSet = retVal?[0];

            return retVal;
        }

        /// <summary>
        /// Every set goes to the current project, whatever project it had in the export; each of
        /// the seven rule shadow ids goes through getRemap with the same map.
        /// </summary>
        private ShadowSetForRule remap(List<IdLink> shadowmaps, ShadowSetForRule sr) => new ShadowSetForRule
        {
            CompanyFolderId = _folderId,
            DataProjectMainId = _projectId,

            RulesASubOShadowId = getRemap(shadowmaps, sr.RulesASubOShadowId),
            RulesBarkFactorShadowId = getRemap(shadowmaps, sr.RulesBarkFactorShadowId),
            RulesBoardFootShadowId = getRemap(shadowmaps, sr.RulesBoardFootShadowId),
            RulesCubicFootShadowId = getRemap(shadowmaps, sr.RulesCubicFootShadowId),
            RulesFormFactorShadowId = getRemap(shadowmaps, sr.RulesFormFactorShadowId),
            RulesPrioritySelectorShadowId = getRemap(shadowmaps, sr.RulesPrioritySelectorShadowId),
            RulesYieldShadowId = getRemap(shadowmaps, sr.RulesYieldShadowId),
        };
    }
}
