/*
 * Turns the client master table into DataStandMain records for an import session's data project,
 * filling in state, county, section, cruiser group and non-forest ids by key matching. get
 * resolves the session and project first and returns null if either is missing. It then reads all
 * master and section-data rows, the project's sections, the folder's cruiser group names and the
 * two supplementary lists. processForNtns converts the master rows that carry a non-forest code
 * into ntns entries keyed by the five-part match key. get left-joins those entries and the other
 * sets onto the master rows, while getcount reports the master row count and getTrackingPredicate
 * keys records by MatchKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Db_Two2;
using Db_Oh8;
using Common;
using DbAccess;
using Db_Import;
using ObneBex;
using DbDrivers;
using DbRepo_Oh8;
using Xfer;

namespace XferImportPrivira
{
    class OhOneDataStandMain : XferImporter<DataStandMain>
    {
        /// <summary>
        /// Counts every row in the client master table, which are the same rows get reads.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) =>
            ohOne._ClientHandler.T_Master.Count();


        /// <summary>
        /// Records are told apart by MatchKey, the township, range, section, type and tract key set
        /// in get.
        /// </summary>
        protected override Func<DataStandMain, string> getTrackingPredicate() =>
        x => x.MatchKey;


        /// <summary>
        /// Returns null when the session or its data project cannot be found; otherwise it returns
        /// at least one record per master row.
        /// </summary>
        protected override List<DataStandMain> get
            (DbHandler ohOne, int id_ImporterStatus) {

            ImportSession session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) return null;
            int id_CompanyMain = session.CompanyMainId;
            // The session must carry a company folder id and a data project id, because .Value on
            // an empty nullable throws InvalidOperationException.
            int id_CompanyFolder = session.CompanyFolderId.Value;

            var project = ohOne._One8Handler.DataProjects.
                GetOne(session.DataProjectMainId.Value);
            if (project == null) return null;

            // Both client tables are read whole into lists, so the joins below run in memory.
            var masterList = ohOne._ClientHandler.T_Master.
                ReadAll().ToList();
            var secDatList = ohOne._ClientHandler.T_SecData.
                ReadAll().ToList();

            // shadow update
            ohOne._One8Handler.Shadows.Read(id_CompanyFolder);


            var shadowSetforData = project.ShadowSetForData;
            // Cruiser group names for the folder; a master row's Cruiser is trimmed before it is
            // matched against them.
            var usrs = ohOne._One8Handler.CruiserGroups.
                GetNames(id_CompanyFolder);

            var shadowId = project.ShadowSetForSupple;
            // When the project has no non-stocked or non-timbered shadow set, that list is left
            // empty instead of being read.
            var ntl = shadowId.SuppleNonStockedShadowId.HasValue ?
                ohOne._One8Handler.SuppleData.ReadExtended(
                shadowId.SuppleNonStockedShadowId.Value,
                nameof(SuppleTitles.NONSTOCKED)) : new List<SupplementaryData>();

            var nsl = shadowId.SuppleNonTimberedShadowId.HasValue ?
                ohOne._One8Handler.SuppleData.ReadExtended(
                shadowId.SuppleNonTimberedShadowId.Value,
                nameof(SuppleTitles.NONTIMBERED)) : new List<SupplementaryData>();

            // Sections of this project, matched to master rows on the four-part key without Type.
            var dsecs = ohOne._One8Handler.Sections.
                ReadMany(x => x.DataProjectMainId == project.Id);

            // The non-timbered list is passed as ntList and the non-stocked list as nsList,
            // matching the NT and NS categories used inside processForNtns.
            var ntns = processForNtns(masterList, nsl, ntl);

            // Each join is a left join (group join, then DefaultIfEmpty), so an unmatched master
            // row still yields a record with null partners. Keys compare as exact strings, and a
            // master row that matches two partners in any set yields one record per combination.
            // For example, two master rows sharing a five-part key produce two ntns entries, each
            // row matches both, and four records result.
            var retList =
                (from s in masterList
                 join s2 in secDatList on
                     Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Tract) equals
                     Helper.BuildMatchKey(s2.Township, s2.Range, s2.Section, s2.Tract) into gj0
                 from sec in gj0.DefaultIfEmpty()
                 join dsec_gj in dsecs on
                     Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Tract) equals
                     dsec_gj.MatchKey into gj_dsec
                 from dsec in gj_dsec.DefaultIfEmpty()
                 join usr_gj in usrs on
                     s.Cruiser?.Trim() equals usr_gj?.Name into gj_usr
                 from usr in gj_usr.DefaultIfEmpty()
                 join ntns_gj in ntns on
                     Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Type, s.Tract) equals
                     ntns_gj.matchkey into gj_ntns
                 from n in gj_ntns.DefaultIfEmpty()
                 select new DataStandMain()
                 {
                     // MatchKey adds Type to the four-part section key. The source code keeps at
                     // most the first two trimmed characters: " ABC " gives "AB", "A" stays "A"
                     // and null stays null. Missing or zero date parts default to year 1970, month
                     // 1 and day 1, so Year 2004 with Month null and Day 0 gives year 2004, month
                     // 1, day 1; parts outside the calendar make the DateTime constructor throw.
                     MatchKey = Helper.BuildMatchKey(
                         s.Township,
                         s.Range, s.Section,
                         s.Type,
                         s.Tract),

                     DataProjectMainId = project.Id,
                     DataSectionMainId = dsec?.Id,
                     GroupCruisersId = usr?.Id,
                     ZZv2d2_StandSourceCode = s.Source?.Trim() is string src ? src.Substring(0, Math.Min(2, src.Length)) : null,
                     StandName = s.Type,
                     TractName = s.Tract,
                     Township = s.Township,
                     Range = s.Range,
                     Section = s.Section,
                     State = sec?.State?.ToUpper(),
                     County = sec?.County?.ToUpper(),
                     GrossGeographicAcres = s.Acres,
                     DateOfStandData = new DateTime(s.Year.HasValue && s.Year != 0 ? s.Year.Value : 1970,
                         s.Month.HasValue && s.Month != 0 ? s.Month.Value : 1,
                         s.Day.HasValue && s.Day != 0 ? s.Day.Value : 1),
                     GrownDate = null,
                     DiameterInterval = s.Dia_Interval?.ToString(),
                     DiameterRound = s.Dia_Round?.ToString(),
                     IntervalZero = s.Interval_Zero,
                     NonStockedId = n?.nsid,
                     NonTimberedId = n?.ntid,
                     NtnsCategory = n?.category ?? "",

                     NtnsSubCode = s.Non_Forest,
                     CruiseFlag = s.Cruise_Flag,
                     InventoryFlag = s.Inventory_Flag
                 }).ToList();

            return retList;
        }

        /// <summary>
        /// One non-forest classification per master row that has a code, keyed like MatchKey; at
        /// most one of ntid and nsid is set.
        /// </summary>
        class ntns
        {
            public string matchkey { get; set; }
            public string category { get; set; }
            public int? ntid { get; set; }
            public int? nsid { get; set; }
        }

        /// <summary>
        /// Maps each master row's trimmed Non_Forest code to an id from ntList or nsList, guided by
        /// the row's Catagory, and returns the entries in source order.
        /// </summary>
        List<ntns> processForNtns(List<TMASTER> source,
            List<SupplementaryData> ntList, List<SupplementaryData> nsList)
        {
            var retList = new List<ntns>();

            var ntDictionary = new Dictionary<string, int>();
            // first entry wins when codes are duplicated
            foreach(var sd in ntList){
                // Keys are exact, case-sensitive codes, and empty codes are never stored.
                if (!string.IsNullOrEmpty(sd.Code) && !ntDictionary.ContainsKey(sd.Code))
                    ntDictionary.Add(sd.Code, sd.Id);
            }

            var nsDictionary = new Dictionary<string, int>();
            // Built the same way as ntDictionary, so a code present in both lists keeps a separate
            // id in each.
            foreach(var sd in nsList)
            {
                if (!string.IsNullOrEmpty(sd.Code) && !nsDictionary.ContainsKey(sd.Code))
                    nsDictionary.Add(sd.Code, sd.Id);
            }

            // default ntid when the code is in neither dictionary:
            // the first entry in ntDictionary, read only when a row needs it; none when it is empty
            Func<int?> ntidDefault = () => ntDictionary.Count > 0 ? ntDictionary.First().Value : (int?)null;

            foreach (var s in source)
            {
                var non_F = s.Non_Forest?.Trim();

                // Rows with no code, or only whitespace, get no entry, so their records end up
                // with null ids and an empty NtnsCategory.
                if (string.IsNullOrEmpty(non_F)) continue;

                var matchKey = Helper.BuildMatchKey(s.Township,
                    s.Range, s.Section, s.Type, s.Tract);

                // Only exactly "NT" or "NS" after trimming selects a single list; lowercase text,
                // any other text or null falls to default.
                var category = s.Catagory?.Trim();
                switch(category)
                {
                    case "NT":
                        // For example, a code "X" missing from ntDictionary takes the default id,
                        // or null if ntList had no usable codes.
                        var ntid = ntDictionary.
                            ContainsKey(non_F) ? ntDictionary[non_F] : ntidDefault();
                        retList.Add(new ntns
                        {
                            matchkey = matchKey,
                            category = "NT",
                            ntid = ntid
                        });

                        break;

                    case "NS":
                        // An unknown code falls back to the first stored entry, or to none when the
                        // second list is empty.
                        var nsid = nsDictionary.
                            ContainsKey(non_F) ? nsDictionary[non_F] : nsDictionary.Count > 0 ? nsDictionary.First().Value : (int?)null;
                        retList.Add(new ntns
                        {
                            matchkey = matchKey,
                            category = "NS",
                            nsid = nsid
                        });

                        break;

                    default:
                        // With no category, the code is looked up in both lists. A code found in
                        // neither list is classed as NT with the default id, if any, so this branch
                        // yields at most one of the two ids.
                        int? ntidAtDefault = null;
                        int? nsidAtDefault = null;

                        // NT match is preferred
                        if (ntDictionary.ContainsKey(non_F))
                            ntidAtDefault = ntDictionary[non_F];
                        else if (nsDictionary.ContainsKey(non_F))
                            nsidAtDefault = nsDictionary[non_F];
                        else
                            ntidAtDefault = ntidDefault();

                        // Only one branch sets an id, so NT is reported even when no id was found,
                        // as when both lists are empty.
                        var categoryAt = nsidAtDefault.HasValue ? "NS" : "NT";

                        retList.Add(new ntns
                        {
                            matchkey = matchKey,
                            category = categoryAt,
                            ntid = ntidAtDefault,
                            nsid = nsidAtDefault
                        });

                        break;
                }
            }

            // Entries are never merged, so duplicate keys from the source stay duplicated and
            // multiply the joined records in get.
            return retList;
        }
    }
}
