/*
 * Builds the ClassesTreeSpecy records to import for one session. Each legacy TSPECy row is matched
 * against the folder's static species, its shadows, its species groups and the rule sets of the
 * folder's GENERAL shadow. Every source is read up front and combined in one deferred LINQ query.
 * Records whose shadow already owns species rows in the store are then dropped, and the query runs
 * only at the final ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbImp = Db_Import;
using DbTbls = Db_Two2;
using Imps = Xfer;
using One8 = ObneBex;
using One8Tbls = Db_Two2;
using Oh8 = Db_Oh8;

namespace XferImportPrivira
{
    /// <summary>
    /// Concrete class that assembles the Classes Tree Species To 08 tree based on using exisiting data from the StaticSpecies table,
    /// The 08 Shadows table, and the legacy table TSPECy using Flip to get records.
    /// 
    /// ClassesTreeSpecy columns are
    /// 
    ///         0, [Id]                     	
    ///         1, [ShadowId]               
    ///         2, [CSTC_Table_Name]        
    ///         3, [Abbreviation]           
    ///         4, [ASubo]                  
    ///         5, [Form_Factor]            
    ///         6, [Yld_Table_Name]         
    ///         7, [Species_Code]           
    ///         8, [Bdft_Rule]              
    ///         9, [Cuft_Rule]              
    ///        10, [LbsPerCcf]              
    /// </summary>
    public partial class OhOneClassesTreeSpecies : Imps.XferImporter<DbTbls.ClassesTreeSpecy>
    {
        // Get core data to build ClassesTreeSpec table
        protected override List<DbTbls.ClassesTreeSpecy> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // The session gives the company folder that scopes every later read; without a session
            // the method returns null, not an empty list.
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);    //  Get the session context record
            if (session == null)
            {
                return null;      //  There has to be a session context
            }
            // Every later read uses fdId.Value, so the session must carry a folder id.
            var fdId = session.CompanyFolderId;
            var coFolder = ohOne._One8Handler.Folders.GetOne(fdId.Value);
            var shadows = ohOne._One8Handler.Shadows.Read(fdId.Value);
            var aSuboGrps = coFolder.GroupSpeciesASubOes.ToList();
            var formFtGrps = coFolder.GroupSpeciesFormFactors.ToList();
            var barkFtGrps = coFolder.GroupSpeciesBarkFactors.ToList();
            var ydlGrps = coFolder.GroupSpeciesYields.ToList();
            var shadowId = ohOne._One8Handler.Shadows.GetId(fdId.Value, "GENERAL");
            // If there is no GENERAL shadow, id 0 is passed on, so the rule reads below look up
            // shadow 0 and may match no rules, leaving those rule ids null.
            var generalShadowId = shadowId.HasValue ? shadowId.Value : 0;          // If we could not find the Shadow 'General' then default to using 0 as the shadow code for generalShadowId
            IEnumerable<dynamic> boardFt = ohOne._One8Handler.BoardFootRules.ShadowRead(generalShadowId, "InputCode");
            IEnumerable<dynamic> cubicFt = ohOne._One8Handler.CubicFootRules.ShadowRead(generalShadowId, "InputCode");
            IEnumerable<dynamic> aSubo = ohOne._One8Handler.ASubO.ShadowRead(generalShadowId, "SpcsAbrv");
            IEnumerable<dynamic> barkFt = ohOne._One8Handler.BarkFactor.ShadowRead(generalShadowId, "SpcsAbrv");
            IEnumerable<dynamic> formFt = ohOne._One8Handler.FormFactor.ShadowRead(generalShadowId, "SpcsAbrv");
            // Key/value pairs for pounds per CCF; the projection compares each Key with the legacy
            // abbreviation upper-cased and trimmed, so a legacy abbreviation of " df " looks up
            // "DF".
            var lbs = this.buildLbsPerCcf();
            var staticSpecies = ohOne._One8Handler.StaticSpecies.ReadAll();
            // The cast exposes ReadAll on the legacy reader, and ToList loads every TSPECy row
            // into memory.
            var legacySpecies = ((DbDrivers.AdoReader<Oh8.TSPECy>)ohOne._FlipHandler.T_SPECy).ReadAll().ToList();        //  Get legacy tree species

            // A legacy row survives only if its trimmed abbreviation matches a static species and
            // its Table_Name names a folder shadow. All other lookups are left joins, so a missing
            // group or rule leaves that id null and the row is kept. Matching uses ordinary
            // case-sensitive string equality. A lookup with two entries under one key emits the
            // legacy row once per match.
            IEnumerable<DbTbls.ClassesTreeSpecy> rClasses =
                 from src in legacySpecies
                 join st_spc in staticSpecies on src.Abrv.Trim() equals st_spc.SpcsAbrv
                 join shd in shadows on src.Table_Name equals shd.Name
                 join oj1 in aSuboGrps on src.ASubo?.Trim() equals oj1.Abbrev into gj1
                 from grp_Ao in gj1.DefaultIfEmpty()
                 join oj2 in barkFtGrps on src.Abrv?.Trim() equals oj2.Abbrev into gj2
                 from grp_bf in gj2.DefaultIfEmpty()
                 join oj3 in formFtGrps on src.Form_Factor?.Trim() equals oj3.Abbrev into gj3
                 from grp_Ff in gj3.DefaultIfEmpty()
                 join oj4 in ydlGrps on src.YldTable?.Trim() equals oj4.Abbrev into gj4
                 from grp_yld in gj4.DefaultIfEmpty()
                 join oj5 in boardFt on src.BdFt_Rule equals oj5.Name into gj5
                 from bft in gj5.DefaultIfEmpty()
                 join oj6 in cubicFt on src.CuFt_Rule equals oj6.Name into gj6
                 from cft in gj6.DefaultIfEmpty()
                 join oj7 in aSubo on src.ASubo?.Trim() equals oj7.Name into gj7
                 from ao in gj7.DefaultIfEmpty()
                 join oj8 in barkFt on src.Abrv.Trim() equals oj8.Name into gj8
                 from bf in gj8.DefaultIfEmpty()
                 join oj9 in formFt on src.Form_Factor?.Trim() equals oj9.Name into gj9
                 from ff in gj9.DefaultIfEmpty()
                 join oj10 in shadows on src.YldTable?.Trim() equals oj10.Name into gj10
                 from yldShd in gj10.DefaultIfEmpty()
                 select new DbTbls.ClassesTreeSpecy
                 {
                     // Id stays 0 in every record built here; ShadowId comes from the Table_Name
                     // match, while RulesYieldShadowId comes from a second shadow matched by
                     // YldTable.
                     Id = 0,
                     ShadowId = shd.Id,
                     Abbreviation = src.Abrv.Trim(),
                     GroupSpeciesASubOId = grp_Ao?.Id,
                     GroupSpeciesBarkFactorId = grp_bf?.Id,
                     GroupSpeciesFormFactorId = grp_Ff?.Id,
                     GroupSpeciesYieldId = grp_yld?.Id,
                     RulesASubOId = ao?.Id,
                     RulesBarkFactorId = bf?.Id,
                     RulesFormFactorId = ff?.Id,
                     RulesYieldShadowId = yldShd?.Id,
                     SpcsAbrv = st_spc.SpcsAbrv,
                     StaticsSpeciesId = st_spc.Id,
                     RulesBoardFootId = bft?.Id,
                     RulesCubicFootId = cft?.Id,
                     InputCode = src.Code,
                     Description = src.Description,
                     ASubOHardCode = src.ASubo.parse_d(),
                     BarkFactorHardCode = src.Bark.parse_d(),
                     FormFactorHardCode = src.Form_Factor.parse_d(),
                     MinDia = src.Min_Dia,
                     MaxDia = src.MaxDia,
                     MinLen = src.Min_Len,
                     MaxLen = src.Max_Len,
                     MaxHeight = (short?)src.MaxHeight,
                     Trim = src.Trim,
                     WoodtypeCode = src.Wood_Type,
                     ComponentCode = src.Component,
                     LbsPerCcf = lbs.Where(msk => msk.Key == src.Abrv.ToUpper().Trim()).Select(msk => msk.Value).FirstOrDefault()
                 };

            // Finds the distinct shadow ids already used by stored species rows, limited to this
            // folder by the join to its shadows; the int? cast allows the null test below.
            var ids = from e in ((One8.Repository<DbTbls.ClassesTreeSpecy>)ohOne._One8Handler.Species).ReadAll()
                      join s in ohOne._One8Handler.Shadows.Read(fdId.Value) on e.ShadowId equals s.Id
                      select (int?)e.ShadowId into sid
                      group sid by sid into x
                      select x.Key;     // get unique list of shadow Ids already in use
            // A record is kept only when its shadow has no stored rows. For example, if shadow 5
            // already has species, every new record with ShadowId 5 is dropped, even one with a
            // new abbreviation.
            var final = (from l in rClasses
                         join lj in ids on l.ShadowId equals lj into gj
                         from ex in gj.DefaultIfEmpty()
                         where !ex.HasValue
                         select l).ToList();
            // The list may be empty but is never null on this path.
            return final;

        }
    }
}
