/*
 * Builds the species-class rows for import by walking each source species record, resolving its
 * static species and that species' shadow, and then attaching optional group and rule references
 * found under the same shadow. Group tables are matched on shadow name alone. Rule tables are
 * matched on shadow name plus the trimmed species abbreviation. Every attachment after the shadow
 * is a left join, so a missing match leaves that Id null, while several matches in one table yield
 * one output row per combination. The result is returned as an unevaluated query.
 */
using Db_Import.Olds8;
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Xfer;
using Db_Oh8;

namespace XferImportPrivira
{
    public partial class OhOneClassesTreeSpecies : XferImporter<ClassesTreeSpecy>
    {
        /// <summary>
        /// Yields candidate rows, not one per species: a species with no resolvable shadow produces
        /// none, and multiple matching group or rule rows multiply its output rows.
        /// </summary>
        public override IEnumerable<ClassesTreeSpecy> GetData()
        {
            // The rule tables are typed dynamic, so their Shadow.Name and code members are
            // resolved at run time. The join keys below cast them to string so both sides of each
            // composite join build the same anonymous type, which the equality match requires.
            IEnumerable<dynamic> rulesBoardFoot = db_repos.RulesBoardFoot_Repository.GetAllRows(false);
            IEnumerable<dynamic> rulesCubicFoot = db_repos.RulesCubicFoot_Repository.GetAllRows(false);
            IEnumerable<dynamic> rulesASubO = db_repos.RulesASubO_Repository.GetAllRows(false);
            IEnumerable<dynamic> rulesBarkFactor = db_repos.RulesBarkFactor_Repository.GetAllRows(false);
            IEnumerable<dynamic> rulesFormFactor = db_repos.RulesFormFactor_Repository.GetAllRows(false);

            // The first join to Shadow is an inner join, so a species is dropped when its static
            // record is missing, has no shadow, or names a shadow absent from the table. Null keys
            // never match in a LINQ join. Every later join uses into plus DefaultIfEmpty to keep
            // the species even when nothing matches.
            var finalClassesTreeSpecy =
                from src in db_five_1.TSPECY_Repository.GetAllRows(false)
                let st_spc = ohOneStatics.GetSpeciesStaticMoved(src.Abrv)
                join shd in db_repos.Shadow_Repository.GetAllRows(false)
                    on st_spc?.Shadow?.Name equals shd?.Name
                join grpAsubo in db_repos.GroupSpeciesASubO_Repository.GetAllRows(false)
                    on shd.Name equals grpAsubo.Shadow?.Name into grpAsubos
                from grp_Ao in grpAsubos.DefaultIfEmpty()
                join grpBark in db_repos.GroupSpeciesBarkFactor_Repository.GetAllRows(false)
                    on shd.Name equals grpBark.Shadow?.Name into grpBarks
                from grp_bf in grpBarks.DefaultIfEmpty()
                join grpForm in db_repos.GroupSpeciesFormFactor_Repository.GetAllRows(false)
                    on shd.Name equals grpForm.Shadow?.Name into grpForms
                from grp_Ff in grpForms.DefaultIfEmpty()
                join grpYield in queryOhOneGroupSpeciesYield()
                    on shd.Name equals grpYield.Shadow == null ? null : grpYield.Shadow.Name into grpYields
                from grp_yld in grpYields.DefaultIfEmpty()
                join repsBoardFoot in rulesBoardFoot
                    on new { ShadowName = shd.Name, Code = src.Abrv.Trim() }
                    equals new { ShadowName = (string)repsBoardFoot.Shadow.Name, Code = ((string)repsBoardFoot.InputCode).Trim() } into repsBoardFoots
                from bft in repsBoardFoots.DefaultIfEmpty()
                join repsCubicFoot in rulesCubicFoot
                    on new { ShadowName = shd.Name, Code = src.Abrv.Trim() }
                    equals new { ShadowName = (string)repsCubicFoot.Shadow.Name, Code = ((string)repsCubicFoot.InputCode).Trim() } into repsCubicFoots
                from cft in repsCubicFoots.DefaultIfEmpty()
                join repsAsubo in rulesASubO
                    on new { ShadowName = shd.Name, Code = src.Abrv.Trim() }
                    equals new { ShadowName = (string)repsAsubo.Shadow.Name, Code = ((string)repsAsubo.SpcsAbrv).Trim() } into repsAsubos
                from ao in repsAsubos.DefaultIfEmpty()
                join repsBarkFactor in rulesBarkFactor
                    on new { ShadowName = shd.Name, Code = src.Abrv.Trim() }
                    equals new { ShadowName = (string)repsBarkFactor.Shadow.Name, Code = ((string)repsBarkFactor.SpcsAbrv).Trim() } into repsBarkFactors
                from bf in repsBarkFactors.DefaultIfEmpty()
                join repsFormFactor in rulesFormFactor
                    on new { ShadowName = shd.Name, Code = src.Abrv.Trim() }
                    equals new { ShadowName = (string)repsFormFactor.Shadow.Name, Code = ((string)repsFormFactor.SpcsAbrv).Trim() } into repsFormFactors
                from ff in repsFormFactors.DefaultIfEmpty()
                join yieldShadow in db_repos.Shadow_Repository.GetAllRows(false)
                    on (grp_yld == null ? null : grp_yld.Shadow?.Name) equals yieldShadow?.Name into yieldShadows
                from yld in yieldShadows.DefaultIfEmpty()
                select new ClassesTreeSpecy()
                {
                    // Board-foot and cubic-foot rules are keyed by their InputCode, while a-sub-o,
                    // bark and form rules are keyed by SpcsAbrv. RulesYieldShadowId is the Id of
                    // the shadow named by the yield group, found by a second lookup in the Shadow
                    // table. LbsPerCcf prefers a positive source Lbs and otherwise falls back to
                    // the lbs entry for the trimmed abbreviation, so Lbs of 0 with no entry gives
                    // null.
                    ShadowId = shd.Id,
                    SpcsAbrv = src.Abrv.Trim(),
                    StaticsSpeciesId = st_spc?.Id,
                    Description = src.Description,
                    GroupSpeciesASubOId = grp_Ao?.Id,
                    RulesASubOId = ao?.Id,
                    ASubOHardCode = src.ASubo.parse_d(),

                    GroupSpeciesBarkFactorId = grp_bf?.Id,
                    RulesBarkFactorId = bf?.Id,
                    BarkFactorHardCode = src.Bark.parse_d(),

                    GroupSpeciesFormFactorId = grp_Ff?.Id,
                    RulesFormFactorId = ff?.Id,
                    FormFactorHardCode = src.Form_Factor.parse_d(),

                    GroupSpeciesYieldId = grp_yld?.Id,
                    RulesYieldShadowId = yld?.Id,
                    RulesBoardFootId = bft?.Id,
                    RulesCubicFootId = cft?.Id,
                    WoodtypeCode = src.Wood_Type,
                    ComponentCode = src.Component,
                    InputCode = (int)src.Code,
                    MinDia = src.Min_Dia,
                    MaxDia = src.MaxDia,
                    MinLen = src.Min_Len,
                    MaxLen = src.Max_Len,
                    MaxHeight = (short?)src.MaxHeight,
                    Trim = src.Trim,
                    LbsPerCcf = (src.Lbs > 0) ? src.Lbs : lbs.ContainsKey(src.Abrv.Trim()) ? lbs[src.Abrv.Trim()] : (double?)null
                };

            // Nothing has been enumerated yet. Each enumeration of the returned sequence reruns
            // every join against the sequences captured above, so callers needing a stable
            // snapshot should materialize it once.
            return finalClassesTreeSpecy;
        }
    }
}
