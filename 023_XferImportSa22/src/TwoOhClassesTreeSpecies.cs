/*
 * Builds the tree species records to import by reading species rows from the CSV handler and
 * swapping each foreign key for the matching id in the target folder. get first runs prep and then
 * getDifferences, and stops early if either gives nothing. It then loads the group tables from the
 * model folder, the folder's shadows, and mapped id tables for shadows, static species and each
 * rule kind. Next it joins these against the CSV rows. The joined records go through
 * OhOneClassesTreeSpecies.UpgradeLandadexSpecies before they are returned. The folder comes from
 * the inherited _folderId.
 */
using Common;
using DbAccess;
using Db_Import;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;
using XferImportPrivira;

namespace XferImportSa22
{
    /// <summary>
    /// Only the get step is supplied here; everything else comes from BaseDataShadowed.
    /// </summary>
    public class TwoOhClassesTreeSpecies : BaseDataShadowed<ClassesTreeSpecy>
    {
        /// <summary>
        /// Returns null when prep fails and an empty list when there are no differences, so callers
        /// can tell a failed setup from having nothing to import.
        /// </summary>
        protected override List<ClassesTreeSpecy> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) {
                return null;
            }
            // staticSpc limits the import: only CSV rows whose ShadowId equals one of its Ids come
            // out of the query.
            var staticSpc = getDifferences(ohOne, id_ImporterStatus)
                ;
            // Covers both null and zero: with a null list, null > 0 is false, so the negation is
            // true and an empty list is returned.
            if (!(staticSpc?.Count > 0)) {
                return new List<ClassesTreeSpecy>();
            }
            // The group tables are read from this folder, so a row's group abbreviation only
            // resolves against groups stored there.
            var modelFolder = ohOne._One8Handler
                  .Folders
                  .GetOne(_folderId)
                  ;
            // Materialised once so the group joins below work on a fixed list instead of
            // enumerating the folder collection again.
            var lj_aSubOs = modelFolder.GroupSpeciesASubOes
                  .ToList()
                  ;
            var lj_formFactors = modelFolder.GroupSpeciesFormFactors
                  .ToList()
                  ;
            var lj_barkFactors = modelFolder.GroupSpeciesBarkFactors
                  .ToList()
                  ;
            // These shadows are matched by Name to the static species, which links a CSV row to a
            // shadow in the target folder.
            var shadows = ohOne._One8Handler
                  .ReadFoldered<Shadow>(_folderId)
                  ;
            // Each mapped entry pairs an old id (Parent) with a new id (Id). The same table feeds
            // the rule lookups below and the yield join.
            var mappedShadows = getMappedShadows(ohOne);
            var mappedStaticsSpecies = getMappedStaticsSpecies(ohOne);
            // Each rule table is built with mappedShadows. For example, a row with
            // RulesBoardFootId 7 picks the board foot entry whose Parent is 7 and takes that
            // entry's Id.
            var aSubOs = getMappedRulesASubO(ohOne, mappedShadows);
            var barkFactors = getMappedRulesBarkFactor(ohOne, mappedShadows);
            var formFactors = getMappedRulesFormFactor(ohOne, mappedShadows);
            var boardsFeet = getMappedRulesBoardFoot(ohOne, mappedShadows);
            var cubicFeet = getMappedRulesCubicFoot(ohOne, mappedShadows);

            // The inner joins on the shadow and the mapped static species drop any record that has
            // no match, so such a record is silently left out. The group, rule and yield joins are
            // left joins, so an unmatched group or rule, or a species with no yield table (the
            // species form allows a blank one), only leaves that id null.
            return OhOneClassesTreeSpecies.UpgradeLandadexSpecies(
                (from twoShadow in ohOne._One8CsvHandler.Get<ClassesTreeSpecy>()
                 join staticSpec in staticSpc on twoShadow.ShadowId equals staticSpec.Id
                 join shadow in shadows on staticSpec.Name equals shadow.Name
                 join mappedStaticSpecies in mappedStaticsSpecies on twoShadow.StaticsSpeciesId equals mappedStaticSpecies.Parent
                 join grpAso in lj_aSubOs on twoShadow.GroupSpeciesASubO?.Abbrev equals grpAso.Abbrev into gj_sao
                 join grpBf in lj_barkFactors on twoShadow.GroupSpeciesBarkFactor?.Abbrev equals grpBf.Abbrev into gj_bf
                 join grpFf in lj_formFactors on twoShadow.GroupSpeciesFormFactor?.Abbrev equals grpFf.Abbrev into gj_ff
                 from lj_aso in gj_sao.DefaultIfEmpty()
                 from lj_bf in gj_bf.DefaultIfEmpty()
                 from lj_ff in gj_ff.DefaultIfEmpty()

                 join mappedAso in aSubOs on twoShadow.RulesASubOId equals mappedAso.Parent into gj_maso
                 join mappedBark in barkFactors on twoShadow.RulesBarkFactorId equals mappedBark.Parent into gj_mbf
                 join mappedForm in formFactors on twoShadow.RulesFormFactorId equals mappedForm.Parent into gj_mff
                 join mappedBoard in boardsFeet on twoShadow.RulesBoardFootId equals mappedBoard.Parent into gj_mbd
                 join mappedCubic in cubicFeet on twoShadow.RulesCubicFootId equals mappedCubic.Parent into gj_mcu

                 from lj_mao in gj_maso.DefaultIfEmpty()
                 from lj_mbf in gj_mbf.DefaultIfEmpty()
                 from lj_mff in gj_mff.DefaultIfEmpty()
                 from lj_mbd in gj_mbd.DefaultIfEmpty()
                 from lj_mcu in gj_mcu.DefaultIfEmpty()

                 join mappedYld in mappedShadows on twoShadow.RulesYieldShadowId equals mappedYld.Parent into gj_yld
                 from yld in gj_yld.DefaultIfEmpty()

                 select new ClassesTreeSpecy
                 {
                     // Taken from the folder shadow matched by name, not from the row's own
                     // ShadowId, which only served to find the static species. If a name or id
                     // matches more than one entry, the join emits one record per match.
                     ShadowId                = shadow.Id,
                     GroupSpeciesASubOId     = lj_aso?.Id,
                     GroupSpeciesBarkFactorId= lj_bf?.Id,
                     GroupSpeciesFormFactorId= lj_ff?.Id,

                     RulesASubOId            = lj_mao?.Id,
                     RulesBarkFactorId       = lj_mbf?.Id,
                     RulesFormFactorId       = lj_mff?.Id,
                     RulesBoardFootId        = lj_mbd?.Id,
                     RulesCubicFootId        = lj_mcu?.Id,
                     RulesYieldShadowId      = yld    ?.Id,

                     StaticsSpeciesId        = mappedStaticSpecies?.Id,

                 Abbreviation        = twoShadow.Abbreviation       ,
                 ASubOHardCode       = twoShadow.ASubOHardCode      ,
                 BarkFactorHardCode  = twoShadow.BarkFactorHardCode ,
                 BioMass             = twoShadow.BioMass            ,
                 CommonName          = twoShadow.CommonName         ,
                 ComponentCode       = twoShadow.ComponentCode      ,
                 Description         = twoShadow.Description        ,
                 FormFactorHardCode  = twoShadow.FormFactorHardCode ,
                 InputCode           = twoShadow.InputCode          ,
                 LbsPerCcf           = twoShadow.LbsPerCcf          ,
                 MaxDia              = twoShadow.MaxDia             ,
                 MaxHeight           = twoShadow.MaxHeight          ,
                 MaxLen              = twoShadow.MaxLen             ,
                 MaxTreeDBH          = twoShadow.MaxTreeDBH         ,
                 MinDia              = twoShadow.MinDia             ,
                 MinLen              = twoShadow.MinLen             ,
                 PercentCarbon       = twoShadow.PercentCarbon      ,
                 PercentDryWeight    = twoShadow.PercentDryWeight   ,
                 ScientificName      = twoShadow.ScientificName     ,
                 SpcsAbrv            = twoShadow.SpcsAbrv           ,
                 Trim                = twoShadow.Trim               ,
                 WoodtypeCode        = twoShadow.WoodtypeCode       ,
                 ZZv2d1_LandadexSpcsAbrv  = twoShadow.ZZv2d1_LandadexSpcsAbrv 
                 }
                 ).ToList());
        }
    }
}
