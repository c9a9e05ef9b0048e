using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
    /// <summary>
    /// Imports the legacy yield tables (TYIELD) into each shadow named by their table name (the
    /// species' YldTable); rows link to the folder's yield group and the static species of the same
    /// abbreviation where there is one. A shadow that already holds yields is skipped.
    /// </summary>
    class OhOneRulesYield : XferImporter<RulesYield> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._FlipHandler.T_YIELD.Count();

        protected override Func<RulesYield, string> getTrackingPredicate() => x => x.ShadowId + ":" + x.SpcsAbrv + ":" + x.SiteIndex + ":" + x.TotalAge;

        List<GroupSpeciesYield> groups(DbHandler ohOne, int? folderid) => ohOne._One8Handler.YieldSpeciesGroups.ReadMany(x => x.CompanyFolderId == folderid).ToList();

        protected override List<RulesYield> copy(DbHandler ohOne, int id_ImporterStatus) {
            var rows = copyShadowed<RulesYield>(ohOne, id_ImporterStatus);
            var grp = groups(ohOne, getNooFolderId(ohOne, id_ImporterStatus));
            // the group is the new folder's one of the same abbreviation
            rows?.ForEach(x => { x.GroupSpeciesYieldId = grp.FirstOrDefault(g => g.Abbrev == x.SpcsAbrv)?.Id; x.GroupSpeciesYield = null; });
            return rows;
        }

        protected override List<RulesYield> get(DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            var done = ohOne._One8Handler.Yield.ReadAll().Select(x => x.ShadowId).Distinct().ToList();
            var grp = groups(ohOne, folder_id);
            var spcs = ohOne._One8Handler.StaticSpecies.ReadAll().ToList();
            return (from t in ohOne._FlipHandler.T_YIELD.ReadAll().ToList()
                    join s in ohOne._One8Handler.Shadows.Read(folder_id.Value) on t.Table_Name equals s.Name
                    where !done.Contains(s.Id)
                    select new RulesYield {
                        ShadowId = s.Id, SpcsAbrv = t.Species,
                        GroupSpeciesYieldId = grp.FirstOrDefault(g => g.Abbrev == t.Species)?.Id,
                        StaticsSpeciesId = spcs.FirstOrDefault(x => x.SpcsAbrv == t.Species)?.Id,
                        SiteIndex = t.Site_Index, TotalAge = t.Total_Age, BHAge = t.BH_Age, Height = t.Height, Dbh = t.D4h,
                        BasalArea = t.Basal_Area, TreesPerAcre = t.TPA, CubicGross = t.Gross_CuFt, CubicNet = t.Net_CuFt,
                        ScribnerGross = t.Gross_BdFt, ScribnerNet = t.Net_BdFt
                    }).ToList();
        }
    }
}
