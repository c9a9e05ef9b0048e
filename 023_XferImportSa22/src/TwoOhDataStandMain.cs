/*
 * Reads stand rows from the CSV handler, rewrites their section, cruiser and yarding-system links
 * through remap entries, attaches a supplementary category id, and returns new DataStandMain
 * objects for the current project. get runs prep first, then loads the remaps and two
 * supplementary lists. processForNtns turns each tagged stand into at most one ntns entry. A
 * single LINQ query left-joins all of these to the stands, and buildStand turns each joined row
 * into an output object. The project id in _projectId is read by both get and buildStand.
 */
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Import;
using DbAccess;
using ObneBex;
using Common;

namespace XferImportSa22
{
    /// <summary>
    /// Importer for stand records; the base class supplies prep, the remap helpers and _projectId
    /// used below.
    /// </summary>
    public class TwoOhDataStandMain : BaseImportSa20<DataStandMain>
    {
        /// <summary>
        /// Returns null when prep fails, an empty list when the CSV yields null or no rows, and
        /// otherwise one built stand per joined row.
        /// </summary>
        protected override List<DataStandMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // CAN be null
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }


            List<DataStandMain> rval = ohOne._One8CsvHandler.Get<DataStandMain>();
            // OK to be a count of 0
            if (!(rval?.Count > 0))
            {
                return new List<DataStandMain>();
            }

            // The shadow mapping is loaded once and passed only to the shadowed yarding-system
            // remap; the yarding remaps are keyed by Code and the cruiser remaps by Name.
            var mappedShadows = getMappedShadows(ohOne);

            var ms_gj = getGenericRemapsShadowed<ClassesYardingSystem>(ohOne, mappedShadows, x => x.Code);
            
            var ms_lj = getGenericRemaps<GroupCruiser>(ohOne, x => x.Name);

            var ms_lj_sec = pullNewRemaps<DataSectionMain>(ohOne);

            // A missing shadow id leaves that supplementary list empty.
            var shadowSet = ohOne._One8Handler.DataProjects.GetOne(_projectId.Value).ShadowSetForSupple;

             var ntList = shadowSet.SuppleNonStockedShadowId.HasValue ?
                 ohOne._One8Handler.SuppleData.ReadExtended(shadowSet.SuppleNonStockedShadowId.Value, SuppleTitles.NONSTOCKED.ToString())
                    : new List<SupplementaryData>();
            var nsList = shadowSet.SuppleNonTimberedShadowId.HasValue ?
                ohOne._One8Handler.SuppleData.ReadExtended(shadowSet.SuppleNonTimberedShadowId.Value, SuppleTitles.NONTIMBERED.ToString())
                    : new List<SupplementaryData>();

            // The supplementary entries are built before the query so they can be joined to stands
            // by stand Id.
            var ntns = processForNtns(rval, nsList, ntList);


            // Each GroupJoin followed by SelectMany over DefaultIfEmpty is a left outer join. A
            // stand with no matching remap still yields a row with null for that link, while a
            // stand with two section remaps and one cruiser remap yields two rows. Each step wraps
            // the previous anonymous type one level deeper, so the final selector reaches the
            // stand through seven a's. A stand with an empty NtnsSubCode has no ntns entry and is
            // built with n null.
            var sq = rval.GroupJoin(ms_lj_sec, c => c.DataSectionMainId, sec_lj => sec_lj.Parent, (c, sec_gj) => new { c, sec_gj })
                .GroupJoin(ms_lj, a => a.c.GroupCruisersId, cru_lj => cru_lj.Parent, (a, cru_gj) => new { a, cru_gj })
                .GroupJoin(ms_gj, a => a.a.c.ClassesYardingSystemId, yrd_lj => yrd_lj.Parent, (a, yrd_gj) => new { a, yrd_gj })
                .SelectMany(a => a.a.a.sec_gj.DefaultIfEmpty(), (a, sec) => new { a, sec })
                .SelectMany(a => a.a.a.cru_gj.DefaultIfEmpty(), (a, cru) => new { a, cru })
                .SelectMany(a => a.a.a.yrd_gj.DefaultIfEmpty(), (a, yrd) => new { a, yrd })
                .GroupJoin(ntns, qq=> qq.a.a.a.a.a.c.Id, ntns_lj=> ntns_lj.standid,  (a, lj_ntns) => new {a, lj_ntns})
                .SelectMany(a=> a.lj_ntns.DefaultIfEmpty(), (a,n)=> buildStand(a.a.a.a.a.a.a.c, a.a.a.a.sec, a.a.a.cru, a.a.yrd, n));

            return sq.ToList();
        }




        /// <summary>
        /// Produces one ntns entry per stand with a non-empty NtnsSubCode and skips stands without
        /// one. For "NT" and "NS" the code is looked up in the dictionaries by code alone. Any
        /// other category searches the lists by both Category and Code.
        /// </summary>
        List<ntns> processForNtns(List<DataStandMain> source, List<SupplementaryData> ntList, List<SupplementaryData> nsList) {

            var list = new List<ntns>();

            // Maps code to Id. For a repeated code only the first item's Id is kept, and items
            // with a null or empty code are left out.
            Dictionary<string, int> dn_nt = new Dictionary<string, int>();
            foreach (var nts in ntList) {
                if (!string.IsNullOrEmpty(nts.Code) && !dn_nt.ContainsKey(nts.Code)) {
                    dn_nt.Add(nts.Code, nts.Id);
                }
            }
            
            Dictionary<string, int> dn_ns = new Dictionary<string, int>();
            foreach (var nss in nsList) {
                if (!string.IsNullOrEmpty(nss.Code) && !dn_ns.ContainsKey(nss.Code)) {
                    dn_ns.Add(nss.Code, nss.Id);
                }
            }

            // fallbacks: like the "NS" one, the "NT" fallback is read only when a stand needs it;
            // with no "NT" codes there is none
            Func<int?> nt_fallback = () => dn_nt.Count > 0 ? dn_nt.First().Value : (int?)null;



            foreach (var stand in source) {
                string nsCode = stand.NtnsSubCode;

                if (!string.IsNullOrEmpty(nsCode)) {
                    string cat = stand.NtnsCategory;

                    switch (cat) {
                        case "NT": {
                                // An unknown code falls back to the first dictionary entry, or
                                // null if the dictionary is empty. For example, code "X" against a
                                // lookup holding only {"A":5} gives 5.
                                int? nt_id = dn_nt.ContainsKey(nsCode) ? dn_nt[nsCode] : nt_fallback();


                                list.Add(new ntns() {
                                    standid = stand.Id,
                                    category = "NT",
                                    ntid = nt_id
                                });
                                break;
                            }
                        case "NS": {
                                // The "NS" fallback is read only when an "NS" stand is reached;
                                // with no "NS" codes there is none.
                                var temp_ns = dn_ns.FirstOrDefault();
                                int? ns_fallback = dn_ns.Count > 0 ? temp_ns.Value : (int?)null;

                                int? ns_id = dn_ns.ContainsKey(nsCode) ? dn_ns[nsCode] : ns_fallback;


                                list.Add(new ntns() {
                                    standid = stand.Id,
                                    category = "NS",
                                    nsid = ns_id
                                });
                                break;
                            }
                        default: {

                                // ntList is searched first, and nsList only when ntList has no
                                // item with this Category and Code, so a match in both lists keeps
                                // only the ntList id.
                                int? nt_id = ntList.FirstOrDefault(x => x.Category == cat && x.Code == nsCode)?.Id;
                                int? ns_id = null;
                                if (!nt_id.HasValue) {
                                    ns_id = nsList.FirstOrDefault(x => x.Category == cat && x.Code == nsCode)?.Id;
                                }


                                // When neither list matches, the stand is filed as "NT" with the
                                // first ntList id, so every tagged stand gets at most one id.
                                if (!nt_id.HasValue && !ns_id.HasValue) {
                                    nt_id = nt_fallback();
                                }

                                // The category follows whichever id was found, so a stand matched
                                // in nsList is filed as "NS" whatever its own category was.
                                string ds = ns_id.HasValue ? "NS" : "NT";

                                list.Add(new ntns() {
                                    standid = stand.Id,
                                    category = ds,
                                    ntid = nt_id,
                                    nsid = ns_id
                                });
                                break;
                            }
                    }



                }


                
                
            }

            return list;
        }

        /// <summary>
        /// One supplementary result per tagged stand. It holds the stand's Id to join on, the
        /// category written to NtnsCategory, and the ids buildStand copies into NonTimberedId
        /// (ntid) and NonStockedId (nsid).
        /// </summary>
        class ntns {
            public int standid { get; set; }
            public string category { get; set; }
            public int? ntid { get; set; }
            public int? nsid { get; set; }
        }














        /// <summary>
        /// Creates a fresh stand for the current project rather than editing the source row. Link
        /// ids come from the matched remaps and are null when the left join found none; the
        /// remaining fields are copied from the CSV row.
        /// </summary>
        DataStandMain buildStand(DataStandMain source, IdLink sec, IdLink cru, IdLink yrd, ntns n )
        {
            var dsm = new DataStandMain() {
                DataProjectMainId = (int)_projectId
            };

            // These take the remap's Id, not the source value, so an unmatched link becomes null
            // even when the CSV row had one.
            dsm.DataSectionMainId = sec?.Id;
            dsm.GroupCruisersId = cru?.Id;
            dsm.ClassesYardingSystemId = yrd?.Id;

            // Only one of these two ids is set for "NT" or "NS" entries. A stand without an entry
            // gets null ids and the timbered category "".
            dsm.NonStockedId = n?.nsid;
            dsm.NonTimberedId = n?.ntid;
            dsm.NtnsCategory = n?.category ?? "";


            dsm.NtnsSubCode = source.NtnsSubCode;

            dsm.MatchKey = source.MatchKey;
            dsm.County = source.County;
            dsm.CruiseFlag = source.CruiseFlag;
            dsm.DateOfStandData = source.DateOfStandData;
            dsm.DiameterInterval = source.DiameterInterval;
            dsm.DiameterRound = source.DiameterRound;
            dsm.DownWoddyFlag = source.DownWoddyFlag;
            dsm.EditedDate = source.EditedDate;
            dsm.GrossGeographicAcres = source.GrossGeographicAcres;
            dsm.GrownDate = source.GrownDate;
            dsm.IntervalZero = source.IntervalZero;
            dsm.InventoryFlag = source.InventoryFlag;
            dsm.LandClass = source.LandClass;
            dsm.LegalAcres = source.LegalAcres;
            dsm.Meridian = source.Meridian;
            dsm.NetGeographicAcres = source.NetGeographicAcres;
            dsm.PlotsMustBeEntered = source.PlotsMustBeEntered;
            dsm.QMDbh = source.QMDbh;
            dsm.Range = source.Range;
            dsm.Section = source.Section;
            dsm.SiteIndexBark = source.SiteIndexBark;
            dsm.StandName = source.StandName;
            dsm.State = source.State;
            dsm.SureToBeMeasured = source.SureToBeMeasured;
            dsm.Township = source.Township;
            dsm.TractGroup = source.TractGroup;
            dsm.TractName = source.TractName;

            // The new object's Id is left unset; the source row's Id is kept here instead.
            dsm.InternalCopyId = source.Id;
            dsm.ZZv2d2_StandSourceCode = source.ZZv2d2_StandSourceCode;

            return dsm;

        }
    }
}
