/*
 * Creates, copies, relinks and deletes the project hierarchy: companies, projects, stands,
 * sections, plots, trees and segments, along with species groups, site indexes, stand metrics and
 * growth-side rows. Simple edits go through the One8Handler repositories and are saved with Save
 * or TrySave. Bulk deletes, copies, merges and code relinks run parameterised SQL scripts, whose
 * SqlParameter arrays are first converted by the connector for SuperAce22 or SuperAceGrowth.
 * Several methods save once to get a generated Id before adding the dependent rows, and many only
 * stage adds or removals, leaving the save to the caller. Stands are tied to a DataSectionMain
 * found or created from their township, range, section and tract, and a marker in ProjectNotes
 * governs a project's ZM/ZP stands.
 */
using Common;
using DbAccess;
using DbDrivers;
using DTOs;
using ObneBex;
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using Db_Growth;
using BllShadow;

namespace BllCrud
{
    /// <summary>
    /// Holds functions dealing with the logic and transactions for crud tasks.  Most of this is very straightforward. 
    /// </summary>
    public partial class Crudder
    {
        private const string sql_lite_preamble = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS(
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0,
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
    INSERT OR REPLACE INTO _Ids(csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';

-- join with
-- WHERE Id IN ( SELECT * FROM _Ids ) 
";

        /// <summary>
        /// Marker text kept in DataProjectMain.ProjectNotes. ShowZmzp tests for it, RegenZmzpStands
        /// appends it and HideZmzpStands strips it.
        /// </summary>
        private const string PROJECT_NOTES_ZMZP = "INCLUDE ZMZP";

        /// <summary>
        /// Returns the Id of the first company whose Name equals CompanyName exactly, using
        /// ordinal, case-sensitive string Equals. Otherwise it adds and saves a new company and
        /// returns its generated Id. It opens and disposes its own SuperAce22 handler instead of
        /// taking one from the caller.
        /// </summary>
        public int FindOrAddCompany(string CompanyName)
        {
            using (One8Handler db = new DbHandler(Common.WhichDb.SuperAce22)._One8Handler)
            {
                IEnumerable<CompanyMain> q = db.Companies.ReadAll();
                // All companies are read, and the match is made in memory on the returned
                // sequence.
                int? result = q?.FirstOrDefault(x => x.Name.Equals(CompanyName))?.Id;
                if (result.HasValue) return result.Value;
                var proj = new CompanyMain()
                {
                    Name = CompanyName
                };
                db.Companies.Add(proj);
                // Save runs before the return so that proj.Id holds the generated key.
                db.Save();
                return proj.Id;
            }
        }

        #region Group Presets

        /// <summary>
        /// Find-or-create on the pair of folder and abbreviation. An existing group is returned
        /// unchanged; otherwise a new one is added and saved at once, so the returned object
        /// carries its Id.
        /// </summary>
        public GroupSpeciesASubO findOrAddASubOGroup(One8Handler db, int folderId, string SpcsAbrv)
        {
            GroupSpeciesASubO rv = db.ASubOSpeciesGroups.ReadOne(x => x.CompanyFolderId == folderId && x.Abbrev == SpcsAbrv);
            if (rv != null) return rv;
            rv = new GroupSpeciesASubO()
            {
                CompanyFolderId = folderId,
                Abbrev = SpcsAbrv
            };
            db.ASubOSpeciesGroups.Add(rv);
            db.Save();
            return rv;
        }

        /// <summary>
        /// Same find-or-create as the ASubO variant, keyed on folder and abbreviation, for
        /// bark-factor groups.
        /// </summary>
        public GroupSpeciesBarkFactor findOrAddBarkFactorGroup(One8Handler db, int folderId, string SpcsAbrv)
        {
            GroupSpeciesBarkFactor rv = db.BarkFactorSpeciesGroups.ReadOne(x => x.CompanyFolderId == folderId && x.Abbrev == SpcsAbrv);
            if (rv != null) return rv;
            rv = new GroupSpeciesBarkFactor()
            {
                CompanyFolderId = folderId,
                Abbrev = SpcsAbrv
            };
            db.BarkFactorSpeciesGroups.Add(rv);
            db.Save();
            return rv;
        }

        /// <summary>
        /// Same find-or-create on folder and abbreviation, for form-factor groups.
        /// </summary>
        public GroupSpeciesFormFactor findOrAddFormFactorGroup(One8Handler db, int folderId, string SpcsAbrv)
        {
            GroupSpeciesFormFactor rv = db.FormFactorSpeciesGroups.ReadOne(x => x.CompanyFolderId == folderId && x.Abbrev == SpcsAbrv);
            if (rv != null) return rv;
            rv = new GroupSpeciesFormFactor()
            {
                CompanyFolderId = folderId,
                Abbrev = SpcsAbrv
            };
            db.FormFactorSpeciesGroups.Add(rv);
            db.Save();
            return rv;
        }

        #endregion

        #region AddingNewHierarchyDataController

        /// <summary>
        /// Makes a project for CompanyId whose three shadow sets are copies of those of
        /// CurrentProjectId. All three old sets must exist, or null is returned before anything is
        /// written. Three saves are needed, in this order: the project first, so proj.Id exists for
        /// the copies' foreign keys; then the copies, so their own Ids exist; then the project's
        /// links back to them. A null ProjectName leaves DataProjectMain's own default name in
        /// place.
        /// </summary>
        public DataProjectMain CreateNewProject(One8Handler db, int CompanyId, int CurrentProjectId, string ProjectName = null)
        {
            ShadowSetForData dataShadowOld = db.DataShadows.ReadOne(x => x.DataProjectMainId == CurrentProjectId);
            if (dataShadowOld == null) return null;

            ShadowSetForRule ruleShadowOld = db.RuleShadows.ReadOne(x => x.DataProjectMainId == CurrentProjectId);
            if (ruleShadowOld == null) return null;

            ShadowSetForSupple suppleShadowOld = db.SuppleShadows.ReadOne(x => x.DataProjectMainId == CurrentProjectId);
            if (suppleShadowOld == null) return null;

            var proj = new DataProjectMain();
            proj.CompanyMainId = CompanyId;
            if (ProjectName != null) proj.ProjectName = ProjectName;

            db.DataProjects.Add(proj);
            db.Save();

            // Zeroing the key and adding the loaded set again makes it insert as a fresh row tied
            // to the new project. The stand-copy overload uses the same technique.
            dataShadowOld.Id = 0;
            dataShadowOld.DataProjectMainId = proj.Id;
            dataShadowOld.DataProjectMain = proj;
            db.DataShadows.Add(dataShadowOld);

            ruleShadowOld.Id = 0;
            ruleShadowOld.DataProjectMainId = proj.Id;
            ruleShadowOld.DataProjectMain = proj;
            db.RuleShadows.Add(ruleShadowOld);

            suppleShadowOld.Id = 0;
            suppleShadowOld.DataProjectMainId = proj.Id;
            suppleShadowOld.DataProjectMain = proj;
            db.SuppleShadows.Add(suppleShadowOld);

            db.Save();

            // Third save: the project now points back to each copied set, and those Ids only exist
            // after the save above.
            proj.ShadowSetForDataId = dataShadowOld.Id;
            proj.ShadowSetForData = dataShadowOld;
            proj.ShadowSetForRulesId = ruleShadowOld.Id;
            proj.ShadowSetForRule = ruleShadowOld;
            proj.ShadowSetForSupplesId = suppleShadowOld.Id;
            proj.ShadowSetForSupple = suppleShadowOld;
            db.Save();

            return proj;
        }

        /// <summary>
        /// Returns the data shadow set of CurrentProjectId, or null when FolderId names no folder.
        /// </summary>
        private ShadowSetForData getLastDataShadow(One8Handler db, int FolderId, int? CurrentProjectId)
        {
            if (db.Folders.GetOne(FolderId) == null) return null;
            return db.DataShadows.ReadOne(x => x.DataProjectMainId == CurrentProjectId);
        }

        /// <summary>
        /// Reverses CreateNewProject in two saves. First the three shadow sets are detached from
        /// the project, removed and saved. Then the project is removed, so no set still references
        /// it when it goes. The project passed in must have its three shadow-set navigation
        /// properties loaded, because their Ids are used to re-fetch the sets.
        /// </summary>
        public void UndoNewProject(One8Handler db, DataProjectMain project)
        {
            var shadow = db.DataShadows.GetOne(project.ShadowSetForData.Id);
            var rshadow = db.RuleShadows.GetOne(project.ShadowSetForRule.Id);
            var sshadow = db.SuppleShadows.GetOne(project.ShadowSetForSupple.Id);
            var data = db.DataProjects.GetOne(project.Id);

            shadow.DataProjectMainId = null;
            db.DataShadows.Remove(shadow);

            rshadow.DataProjectMainId = null;
            db.RuleShadows.Remove(rshadow);

            sshadow.DataProjectMainId = null;
            db.SuppleShadows.Remove(sshadow);

            db.Save();

            db.DataProjects.Remove(data);
            db.Save();
        }

        /// <summary>
        /// Adds and saves an empty plot under StandId, and returns null when the stand does not
        /// exist. The plot date is the current time by default, or the stand's DateOfStandData when
        /// useTodayDate is false. X, Y and Z start at zero.
        /// </summary>
        public DataPlotMain CreateNewPlot(One8Handler db, int StandId, bool useTodayDate = true)
        {
            var stand = db.Stands.GetOne(StandId);
            if (stand == null) return null;

            DataPlotMain rv = new DataPlotMain();
            rv.DataStandMainId = StandId;
            rv.PlotDate = useTodayDate ? DateTime.Now : stand.DateOfStandData;
            rv.X = 0.0;
            rv.Y = 0.0;
            rv.Z = 0.0;

            db.Plots.Add(rv);
            db.Save();
            return rv;
        }

        /// <summary>
        /// Re-fetches the plot by Id through the handler, so a plot object loaded elsewhere is
        /// still deleted. A null plot does nothing.
        /// </summary>
        public void UndoNewPlot(One8Handler db, DataPlotMain plot)
        {
            if (plot == null) return;
            var created = db.Plots.GetOne(plot.Id);
            db.Plots.Remove(created);
            db.Save();
        }

        /// <summary>
        /// Creates a blank stand in ProjectId. With DragDown, the location fields are carried over
        /// from the project's most recent stand; each stays null when there is none. initAge adds
        /// the default age row. The remaining defaults, the saves and the section link come from
        /// buildStandWithDefaults.
        /// </summary>
        public DataStandMain CreateNewStand(One8Handler db, int ProjectId, bool DragDown = false, bool initAge = true)
        {
            DataStandMain recent = db.Stands.ReadMostRecentStand(ProjectId);

            // create empty stand
            DataStandMain rv = new DataStandMain();

            if (DragDown)
            {
                rv.State = recent?.State;
                rv.County = recent?.County;
                rv.TractName = recent?.TractName;
                rv.Township = recent?.Township;
                rv.Range = recent?.Range;
                rv.Section = recent?.Section;
            }

            return buildStandWithDefaults(db, ProjectId, rv, initAge);
        }

        /// <summary>
        /// create a new stand on the server
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ProjectId"></param>
        /// <param name="township"></param>
        /// <param name="range"></param>
        /// <param name="section"></param>
        /// <param name="tractname"></param>
        /// <param name="standname"></param>
        /// <param name="acres"></param>
        /// <param name="state"></param>
        /// <param name="county"></param>
        /// <param name="initAge"></param>
        /// <returns></returns>
        public DataStandMain CreateNewStand(One8Handler db, int ProjectId,
            string township, string range, string section, string tractname, string standname, 
            double? acres = null, string state = null, string county = null, 
            bool initAge = false, string StandSourceCode = "TC")
        {
            // The match key combines township, range, section, stand name and tract.
            // buildStandWithDefaults then stamps the project, date and source code (TC unless
            // given) and saves the stand.
            var rv = new DataStandMain()
            {
                Township = township,
                Range = range,
                Section = section,
                TractName = tractname,
                StandName = standname,
                GrossGeographicAcres = acres,
                State = state,
                County = county,
            };
            rv.MatchKey = Common.Helper.BuildMatchKey(township, range, section, standname, tractname);
            return buildStandWithDefaults(db, ProjectId, rv, initAge, StandSourceCode);
        }

        /// <summary>
        /// used in NewStandClone(args) for zmzp table and such
        /// -- copy a stand due of an existing stand on the client
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ProjectId"></param>
        /// <param name="SrcStandId"></param>
        /// <param name="township"></param>
        /// <param name="range"></param>
        /// <param name="section"></param>
        /// <param name="tractname"></param>
        /// <param name="standname"></param>
        /// <param name="initAge"></param>
        /// <returns></returns>
        public DataStandMain CreateNewStand(One8Handler db, int ProjectId, int SrcStandId,
            string township, string range, string section,
            string tractname, string standname,
            bool initAge = false )
        {
            // Every loaded value of the source stand, such as its NtnsCategory and other
            // attributes, carries into the new stand. Only the Id, the location names, the stand
            // name and the match key are replaced.
            var rv = db.Stands.ReadOne(SrcStandId);

            // blank the Id so it assigns a new Id
            rv.Id = 0;

            rv.Township = township;
            rv.Range = range;
            rv.Section = section;
            rv.TractName = tractname;
            rv.StandName = standname;

            // match key must change as well
            rv.MatchKey = 
                Common.Helper.BuildMatchKey(township,range,section,standname,tractname);

            // The source's own stand source code is passed on, so buildStandWithDefaults keeps it
            // instead of writing the default TC.
            return buildStandWithDefaults(db, ProjectId, rv, initAge, rv.ZZv2d2_StandSourceCode);
        }

        /// <summary>
        /// Deletes a stand with its age rows, and its section when no stand still counts against
        /// that section, then saves once. The stand is re-fetched by Id, so the object passed in
        /// only supplies the key.
        /// </summary>
        public void UndoNewStand(One8Handler db, DataStandMain stand)
        {
            var s = db.Stands.GetOne(stand.Id);

            // delete age and get rid of it
            var ages = db.Ages.GetMany(x => x.DataStandMainId == stand.Id);
            db.Ages.RemoveRange(ages);

            DataSectionMain sec = s.DataSectionMain;
            // The section link is cleared before removal, and the section is kept in sec so it can
            // be checked and removed afterwards.
            s.DataSectionMainId = null;

            db.Stands.Remove(s);

            // n stays null when the stand had no section, and then the section removal is skipped.
            int? n = sec?.Id == null ? (int?)null : db.Stands.Count(x => x.DataSectionMainId == sec.Id);
            if (n == 0)
            {
                db.Sections.Remove(sec);
            }

            db.Save();
        }


        /// <summary>
        /// Shared final step of the CreateNewStand overloads. It stamps the project, the current
        /// date and the source code, then adds and saves the stand. It optionally adds a default
        /// age row, links the stand to its section and saves again. The first save has to come
        /// before the age row, because the age row is keyed on the generated stand.Id.
        /// </summary>
        private DataStandMain buildStandWithDefaults(One8Handler db, int ProjectId, DataStandMain stand, bool initAge = true, string StandSourceCode = "TC")
        {
            stand.DataProjectMainId = ProjectId;
            stand.DateOfStandData = DateTime.Now;
            stand.ZZv2d2_StandSourceCode = StandSourceCode;
            // A new stand is timbered until it is marked non-timbered or non-stocked: '' is the
            // timbered category the stand master stores and the reports read. A copied stand
            // keeps its source's category.
            stand.NtnsCategory = stand.NtnsCategory ?? "";
            db.Stands.Add(stand);
            db.Save();

            if (initAge)
            {
                // The default age is 50 with AgeCode 1. It stays unsaved until the final Save
                // below.
                DataStandTreeAge age = new DataStandTreeAge();
                age.Age = 50;
                age.AgeCode = 1;
                age.DataStandMainId = stand.Id;
                db.Ages.Add(age);
            }

            // need to relink or create new DataSection
            linkOrBuildDataSectionMain(db, stand);
            
            // also save
            db.Save();
            return stand;
        }

        /// <summary>
        /// Returns the project's section whose colon-joined township, range, section and tract
        /// equal BuildMatchKey of the same four values. When no section matches, it adds one and
        /// saves it straight away, so rv.Id is valid for the caller.
        /// </summary>
        private DataSectionMain findOrCreateSection(One8Handler db, int ProjectId, 
            string township, string range, string section, string tract)
        {
            string matchkey = Common.Helper.BuildMatchKey(township, range, section, tract);
            DataSectionMain rv = db.Sections.ReadOne(x => x.DataProjectMainId == ProjectId 
                && (x.Township + ":" + x.Range + ":" + x.Section + ":" + x.Tract) == matchkey);
            if (rv != null) return rv;

            // void, create
            rv = new DataSectionMain() {
                MatchKey = matchkey,
                DataProjectMainId = ProjectId,
                Township = township,
                Range = range,
                Section = section,
                Tract = tract
            };
            db.Sections.Add(rv);
            db.Save();
            return rv;
        }

        /// <summary>
        /// Builds one ZM or ZP stand for section sec by wrapping its data in a one-item list and
        /// running it through zmzpSelector, the same projection RegenZmzpStands uses. The stand is
        /// only constructed here; it is neither added to a handler nor saved.
        /// </summary>
        public DataStandMain CreateZmzpStand(DataSectionMain sec, double deltaAcres, int zmid, int zpid, 
            string State = null, string County = null)
        {
            List<FormsOwnershipRecord> list = new List<FormsOwnershipRecord>()
                {
                    new FormsOwnershipRecord ()
                    {
                        ownership = sec,
                        Delta = (float)deltaAcres,
                        State = State,
                        County = County,
                    }
                };

            return list.Select(zmzpSelector(zmid,zpid)).FirstOrDefault();
        }

        /// <summary>
        /// Returns a projection from an ownership record to a new non-timbered stand in the
        /// record's section and project. The sign of Delta picks the kind: 0 or more gives ZP with
        /// NonTimberedId zpid, and below 0 gives ZM with zmid. For example, a Delta of -2.5 gives
        /// stand name ZM, NtnsSubCode ZM and -2.5 acres. A state or county of "**" is stored as
        /// null. Each enumeration of the projection creates new DataStandMain objects.
        /// </summary>
        private Func<FormsOwnershipRecord, DataStandMain> zmzpSelector(int zmid, int zpid)
        {
            return new Func<FormsOwnershipRecord, DataStandMain> 
                (f => new DataStandMain()
                {
                    DataProjectMainId = f.ownership.DataProjectMainId,
                    DataSectionMainId = f.ownership.Id,
                    GrossGeographicAcres = f.Delta,
                    Township = f.ownership.Township,
                    Section = f.ownership.Section,
                    Range = f.ownership.Range,
                    StandName = f.Delta >= 0 ? "ZP" : "ZM",
                    NtnsCategory = "NT",
                    NtnsSubCode = f.Delta >= 0 ? "ZP" : "ZM",
                    NonTimberedId = f.Delta >= 0 ? zpid : zmid,
                    TractName = f.ownership.Tract,
                    State = (f.State != "**") ? f.State : null,
                    County = (f.County != "**") ? f.County : null,
                    MatchKey = Common.Helper.BuildMatchKey(
                        f.ownership.Township,
                        f.ownership.Range,
                        f.ownership.Section,
                        f.Delta > 0 ? "ZP" : "ZM",
                        f.ownership.Tract)
                }
                );
        }

        #endregion

        #region billstadAddStandMetrics

        /// <summary>
        /// batch save the data created from the the DBH php file, since there are so many records there
        /// </summary>
        /// <param name="db"></param>
        /// <param name="data"></param>
        public void AddStandMetrics(One8Handler db, List<DataStandInput> data)
        {
            // Only stages one stand-metric row and one DBH row per input; nothing is saved, so the
            // caller must save afterwards. An empty list returns at once.
            if (data.Count <= 0)
                return;

            foreach (var d in data)
            {
                db.StandMetrics.Add(d.dsm);
                db.TreeDbhMetrics.Add(d.treedbh);
            }
        }
        #endregion

        #region ammonityController

        /// <summary>
        /// Stamps the log length with ShadowId and stages it. The result is always true, and the
        /// save is left to the caller.
        /// </summary>
        public bool? AddLogLength(One8Handler db, ClassesLogLength lth, int ShadowId)
        {
            lth.ShadowId = ShadowId;
            db.LogLengths.Add(lth);
            return true;
        }
        #endregion

        #region ammoniteController

        /// <summary>
        /// On the save -- this function adds a whole new species group
        /// 
        /// Can be called from save grouping and save copied grouping
        /// </summary>
        /// <param name="spids"></param>
        public SpecSpeciesCombo CreateNewSpeciesComboSet(One8Handler db, List<int> spids, string SpcsAbrvGroup)
        {
            //create a new group of species from the grouping results
            SpecSpeciesCombo combo = new SpecSpeciesCombo() { SpcsAbrvGroup = SpcsAbrvGroup };
            // The combo is saved on its own first so that combo.Id exists for the map rows. A
            // non-null TrySave result signals a failed save, and the method then returns null.
            db.SpeciesCombos.Add(combo);

            if (db.TrySave() != null) return null;

            // One map row is added per species Id and all are saved together, so an Id listed
            // twice gets two map rows.
            foreach (int spid in spids)
            {
                MapSpeciesCombo map = new MapSpeciesCombo()
                {
                    SpecSpeciesComboId = combo.Id,
                    StaticsSpeciesId = spid
                };
                db.SpeciesComboMaps.Add(map);
            }
            if (db.TrySave() != null) return null;

            return combo;
        }

        /// <summary>
        /// adding a new species to an existing group
        /// n.b. spid must not already be in group/combo
        /// </summary>
        /// <param name="orig"></param>
        /// <param name="spid"></param>
        /// <param name="SpcsAbrv"></param>
        /// <returns></returns>
        public int? AddSpeciesToCombo(One8Handler db, SpecSpeciesCombo orig, int spid, string SpcsAbrv)
        {
            // The map is tied to orig through its navigation property, and the updated
            // abbreviation text is committed in the same TrySave. On success the combo Id is
            // returned.
            MapSpeciesCombo map = new MapSpeciesCombo()
            {
                SpecSpeciesCombo = orig,
                StaticsSpeciesId = spid
            };
            db.SpeciesComboMaps.Add(map);
            orig.SpcsAbrvGroup = AddToSpcsAbrvGrp(orig.SpcsAbrvGroup, SpcsAbrv);
            if (db.TrySave() != null) return null;
            return orig.Id;
        }

        /// <summary>
        /// remove a species from an existing group
        /// </summary>
        /// <param name="orig"></param>
        /// <param name="spid"></param>
        /// <param name="SpcsAbrv"></param>
        /// <returns></returns>
        public int? RemoveSpeciesFromCombo(One8Handler db, SpecSpeciesCombo orig, int spid, string SpcsAbrv)
        {
            // Contains is a plain substring test on the space-separated group text. When it fails,
            // null is returned and nothing is changed.
            if (!orig.SpcsAbrvGroup.Contains(SpcsAbrv)) return null;
            // The map for this combo and species is removed and the abbreviation is cut from the
            // text; one TrySave commits both.
            var map = db.SpeciesComboMaps.GetOne(x => x.SpecSpeciesComboId == orig.Id && x.StaticsSpeciesId == spid);
            db.SpeciesComboMaps.Remove(map);
            orig.SpcsAbrvGroup = RemoveFromSpcsAbrvGrp(orig.SpcsAbrvGroup, SpcsAbrv);
            if (db.TrySave() != null) return null;
            return orig.Id;
        }

        /// <summary>
        /// Appends the upper-cased abbreviation after a single space. Trim drops the leading space
        /// when grp is empty or null, so ("", "rc") gives "RC" and ("DF WH", "rc") gives "DF WH
        /// RC".
        /// </summary>
        public string AddToSpcsAbrvGrp(string grp, string abrv)
        {
            return (grp + " " + abrv.ToUpper()).Trim();
        }

        /// <summary>
        /// Cuts abrv and one adjoining space out of the space-separated group. When abrv is not at
        /// the start, its last occurrence and the space before it are removed: ("DF WH RC", "WH")
        /// removes three characters from index 2 and gives "DF RC". At the start, abrv and the
        /// following space are removed: ("DF WH", "DF") gives "WH", and a group that is only abrv
        /// becomes empty.
        /// </summary>
        public string RemoveFromSpcsAbrvGrp(string grp, string abrv)
        {
            if (!grp.StartsWith(abrv))
            {
                // remove end abrv as it should
                return grp.Remove(grp.LastIndexOf(abrv) - 1, abrv.Length + 1);
            }

            return grp.Remove(0, grp.Length > abrv.Length ? abrv.Length + 1 : abrv.Length);
        }
        #endregion

        #region formSortAndGradeGroupingEditorController

        /// <summary>
        /// create a new sort/grade species group and link the given species to it
        /// </summary>
        /// <param name="db"></param>
        /// <param name="FolderId"></param>
        /// <param name="Abbrev"></param>
        /// <param name="spids"></param>
        /// <returns></returns>
        public int AddSsgGroup(One8Handler db, int FolderId, string Abbrev, int[] spids)
        {
            // create a new sort/grade set
            var group = new GroupSpeciesSortGrade()
            {
                CompanyFolderId = FolderId,
                Abbrev = Abbrev
            };

            // SaveNoRethrow keeps a failed save from throwing here. The group must be saved before
            // the loop so that group.Id is the generated key the maps point at.
            db.SortGradeSpeciesGroups.Add(group);
            db.SaveNoRethrow();

            foreach (var spid in spids)
            {
                MapSpeciesSortGradeGroup map = new MapSpeciesSortGradeGroup()
                {
                    StaticsSpeciesId = spid,
                    GroupSpeciesSortGradeId = group.Id
                };
                db.SortGradeGroupMaps.Add(map);
            }
            db.SaveNoRethrow();

            return group.Id;
        }

        /// <summary>
        /// Brings a group's species links in line with spids without deleting and re-adding
        /// unchanged ones. Example: with links {1, 2, 3} and spids {2, 4}, link 2 is matched and
        /// taken out of related, 4 is added, and the leftovers {1, 3} are removed. A species listed
        /// twice in spids is added as a new link on its second appearance, because its existing
        /// link has already been taken out of related.
        /// </summary>
        public void EditSsgGroup(One8Handler db, int FolderId, int GroupId, int[] spids)
        {
            // to keep from deleting all and adding them back
            //  delete any not in the set
            //  add any not already present
            var related = db.SortGradeGroupMaps.GetMany(x => x.GroupSpeciesSortGradeId == GroupId).ToList<MapSpeciesSortGradeGroup>();
            foreach (var spid in spids)
            {
                MapSpeciesSortGradeGroup s1 = related.FirstOrDefault(x => x.StaticsSpeciesId == spid);
                if (s1 != null)
                {
                    related.Remove(s1);
                    continue;
                }

                // new link to add
                db.SortGradeGroupMaps.Add(new MapSpeciesSortGradeGroup()
                {
                    StaticsSpeciesId = spid,
                    GroupSpeciesSortGradeId = GroupId
                });
            }

            // Additions are saved before the leftover links are removed, in two separate saves.
            db.SaveNoRethrow();

            if (related.Count > 0)
            {
                db.SortGradeGroupMaps.RemoveRange(related);
            }
            db.SaveNoRethrow();
        }
        #endregion

        #region treeMainController

        /// <summary>
        /// Gives species spid a site index in stand, sharing an existing index where it can. The
        /// checks run in this order. An index already linked to this species with the same value is
        /// returned. A species already linked to a different value gets null. A value shared by one
        /// or two existing links gets a new link, and that shared index is returned. Otherwise a
        /// new index is created, unless the stand already has four, which gives null. Null is also
        /// returned when a save fails.
        /// </summary>
        public DataStandSiteIndex addIfSiteIndex(One8Handler db, DataStandMain stand, int siteindex, int spid)
        {
            var all = stand.MapStandSpeciesSiteIndexes.ToList();
            var match = all.FirstOrDefault(x => x.DataStandSiteIndex.SiteIndex == siteindex && x.StaticsSpeciesId == spid);
            DataStandSiteIndex index = match?.DataStandSiteIndex;
            if (index != null) return index;

            // not matched, is there another in this stand already?
            var collide = all.FirstOrDefault(x => x.StaticsSpeciesId == spid);
            if (collide != null)
            {
                return null;
            }

            // create another link or new link for this stand only
            var similar = all.Where(x => x.DataStandSiteIndex.SiteIndex == siteindex).ToList();
            // With three or more links already on this value, the sharing path is skipped and a
            // separate index with the same value is created instead.
            if (similar.Count > 0 && similar.Count < 3)
            {
                var ssi = addSiteIndexMap(db, stand, spid, similar);
                if (ssi == null) return null;
                return similar[0].DataStandSiteIndex;
            }

            // no matches, make a new one
            // only 4 slots available, so...
            if (stand.DataStandSiteIndexes?.Count >= 4) return null;

            // The new index takes the lowest unused sequence number: existing {1, 2, 4} gives 3.
            List<int> seqs = stand.DataStandSiteIndexes.Select(x => x.Sequence).ToList();
            int seq = findFirstSequence(seqs, 1);

            DataStandSiteIndex newindex = new DataStandSiteIndex()
            {
                DataStandMainId = stand.Id,
                Sequence = seq, // no double map in this stand
                SiteIndex = siteindex
            };

            // The map's sequence is 1 because the index is brand new and has no other links yet.
            MapStandSpeciesSiteIndex ssimap = new MapStandSpeciesSiteIndex()
            {
                DataStandMainId = stand.Id,
                StaticsSpeciesId = spid,
                DataStandSiteIndex = newindex,
                Sequence = 1 // first instance?
            };
            // Both rows go in one TrySave; a non-empty error list counts as failure, and null is
            // returned.
            db.SiteIndexes.Add(newindex);
            db.SiteIndexMap.Add(ssimap);

            if (db.TrySave()?.Count > 0) return null;
            return newindex;
        }

        /// <summary>
        /// Adds a link from spid in stand to the site index of the first map in already. It is
        /// numbered with the lowest sequence not used among those maps, so sequences {1, 2} give 3.
        /// already must hold at least one map. The saved map is returned, or null when the save
        /// fails.
        /// </summary>
        public MapStandSpeciesSiteIndex addSiteIndexMap(One8Handler db, DataStandMain stand, int spid,
            List<MapStandSpeciesSiteIndex> already)
        {
            // match stand and species and sequence
            var seqs = already.Select(x => x.Sequence).ToList();
            int seq = findFirstSequence(seqs, 1);
            var index = already[0].DataStandSiteIndex; // not required to be in this stand already

            MapStandSpeciesSiteIndex ssimap = new MapStandSpeciesSiteIndex()
            {
                DataStandMainId = stand.Id,
                DataStandMain = stand,
                StaticsSpeciesId = spid,
                DataStandSiteIndex = index,
                Sequence = seq
            };
            db.SiteIndexMap.Add(ssimap);
            if (db.TrySave()?.Count > 0) return null;

            return ssimap;
        }

        /// <summary>
        /// Returns the smallest value from start upward that is not in sequences, by walking the
        /// sorted list while it keeps matching a running counter. With start 1: {1, 2, 4} gives 3,
        /// {2, 3} gives 1, and an empty list gives 1. The list is sorted in place, so the caller's
        /// list order changes.
        /// </summary>
        private int findFirstSequence(List<int> sequences, int start)
        {
            sequences.Sort();
            int rv = start;
            for (int i = 0, j = sequences.Count; i < j; i++)
            { 
                if (rv != sequences[i]) return rv;
                ++rv;
            }

            return rv;
        }
        #endregion

        #region deleteControllers

        /// <summary>
        /// Stages the removal of one segment; null does nothing. With RemoveFromParent, the segment
        /// is also taken out of its tree's in-memory collection so the loaded graph matches.
        /// Nothing is saved.
        /// </summary>
        public void DeleteSegment(One8Handler db, DataTreeSegment seg, bool RemoveFromParent = false)
        {
            if (seg == null)
                return;
            db.Segments.Remove(seg);

            if (!RemoveFromParent) return;
            if (seg.DataTreeMain == null) return;
            seg.DataTreeMain.DataTreeSegments.Remove(seg);
        }

        /// <summary>
        /// The tree's segments are staged for removal before the tree itself. With
        /// RemoveFromParent, the tree also leaves its plot's collection. Nothing is saved.
        /// </summary>
        public void DeleteTree(One8Handler db, DataTreeMain tree, bool RemoveFromParent = false)
        {
            if (tree != null && tree.DataTreeSegments?.Count > 0)
            {
                // dump the segments
                db.Segments.RemoveRange(tree.DataTreeSegments);
            }
            db.Trees.Remove(tree);

            if (!RemoveFromParent) return;
            if (tree.DataPlotMain == null) return;
            tree.DataPlotMain.DataTreeMains.Remove(tree);
        }

        /// <summary>
        /// Deletes every tree of the plot, then the plot. The loop runs from the last index down,
        /// so the remaining indexes stay valid if the collection shrinks as trees are removed. All
        /// removals are only staged.
        /// </summary>
        public void DeletePlot(One8Handler db, DataPlotMain plot, bool RemoveFromParent = false)
        {
            for (int i = plot.DataTreeMains.Count - 1; i >= 0; i--)
            {
                DataTreeMain t = plot.DataTreeMains.ElementAt(i);
                // dump the tree
                DeleteTree(db, t);
            }
            db.Plots.Remove(plot);

            if (!RemoveFromParent) return;
            if (plot.DataStandMain == null) return;
            plot.DataStandMain.DataPlotMains.Remove(plot);
        }

        /// <summary>
        /// The metric's DBH rows are staged for removal before the metric itself. With
        /// RemoveFromParent, the metric also leaves its stand's collection.
        /// </summary>
        public void DeleteStandMetric(One8Handler db, DataStandMetric dsm, bool RemoveFromParent = false)
        {
            if (dsm.DataTreeDbhMetrics.Count > 0)
            {
                db.TreeDbhMetrics.RemoveRange(dsm.DataTreeDbhMetrics);
            }
            db.StandMetrics.Remove(dsm);

            if (!RemoveFromParent) return;
            if (dsm.DataStandMain == null) return;
            dsm.DataStandMain.DataStandMetrics.Remove(dsm);
        }
        /// <summary>
        /// Deletes every stand metric the handler finds for the stand, then empties the stand's
        /// loaded collection. When there are no metrics, the collection is left untouched.
        /// </summary>
        public void DeleteStandMetric(One8Handler db, DataStandMain stand)
        {
            var metrics = db.StandMetrics.GetMany(x => x.DataStandMainId == stand.Id).ToList();
            if (metrics.Count <= 0) return;

            foreach (var m in metrics)
            {
                DeleteStandMetric(db, m);
            }

            stand.DataStandMetrics.Clear();
        }

        /// <summary>
        /// Deletes one DBH row. When it is the only row of its stand metric, the whole metric is
        /// deleted instead and removed from its stand's collection, so no empty metric remains. A
        /// null row does nothing.
        /// </summary>
        public void DeleteTreeDbhMetric(One8Handler db, DataTreeDbhMetric td, bool RemoveFromParent = true, bool cascade = true)
        {
            if (td == null) return;

            // if this td is the last in the parent, delete the parent too
            if (td.DataStandMetric.DataTreeDbhMetrics.Count == 1)
            {
                DeleteStandMetric(db, td.DataStandMetric, RemoveFromParent: true);
                return;
            }

            db.TreeDbhMetrics.Remove(td);

            if (!RemoveFromParent) return;
            if (td.DataStandMetric == null) return;
            td.DataStandMetric.DataTreeDbhMetrics?.Remove(td);
        }

        /// <summary>
        /// Links are removed before the site indexes they point at; nothing is saved.
        /// </summary>
        public void DeleteSsiMaps(One8Handler db, DataStandMain stand)
        {
            var maps = stand.MapStandSpeciesSiteIndexes;
            if (maps != null && maps.Count() > 0) db.SiteIndexMap.RemoveRange(maps);

            var sindexes = stand.DataStandSiteIndexes;
            if (sindexes != null && sindexes.Count() > 0) db.SiteIndexes.RemoveRange(sindexes);
        }

        /// <summary>
        /// as long as this plot factor is unused, delete it and return true (indicating good delete)
        /// if still in use, return null (indicating delete not possible)
        /// if nothing found to delete, return false
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool? DeletePlotFactor(One8Handler db, int id)
        {
            // Returns false when no plot factor has this Id.
            var pf = db.PlotFactors.GetOne(id);
            if (pf == null) return false;

            // A null DataTreeMains collection counts as unused, and the plot factor is removed.
            if (pf.DataTreeMains != null)
            {
                var n = pf.DataTreeMains.Count;
                if (n > 0) return null;
            }

            db.PlotFactors.Remove(pf);

            return true;
        }

        /// <summary>
        /// Stages removal of all the stand's plot factors without the in-use check that
        /// DeletePlotFactor makes.
        /// </summary>
        public void DeletePlotFactors(One8Handler db, DataStandMain stand)
        {
            if (stand.DataStandPlotFactors.Count > 0)
            {
                db.PlotFactors.RemoveRange(stand.DataStandPlotFactors);
            }
        }

        /// <summary>
        /// Same three-way result as DeletePlotFactor: false when no age has this Id, null when
        /// trees still reference it, and true when it is staged for removal. Nothing is saved.
        /// </summary>
        public bool? DeleteAge(One8Handler db, int id)
        {
            var age = db.Ages.GetOne(id);
            if (age == null) return false;

            if (age.DataTreeMains != null)
            {
                var n = age.DataTreeMains.Count;
                if (n > 0) return null;
            }

            db.Ages.Remove(age);

            return true;
        }

        /// <summary>
        /// With no hauling given, all of the stand's hauling costs are staged for removal;
        /// otherwise only that one.
        /// </summary>
        public void DeleteStandHauling(One8Handler db, DataStandMain stand, DataStandHaulingCost hauling = null)
        {
            if(hauling == null)
            {
                if(stand.DataStandHaulingCosts.Count > 0)
                {
                    db.StandHaulings.RemoveRange(stand.DataStandHaulingCosts);
                }
            }
            else
            {
                db.StandHaulings.Remove(hauling);
            }            
        }

        /// <summary>
        /// Stages removal of every age row of the stand, without checking for trees that reference
        /// them.
        /// </summary>
        public void DeleteAges(One8Handler db, DataStandMain stand)
        {
            if (stand.DataStandTreeAges.Count > 0)
            {
                db.Ages.RemoveRange(stand.DataStandTreeAges);
            }
        }

        /// <summary>
        /// The maps are removed and saved before the combo, so no map still points at it when the
        /// combo is deleted. Returns null if either save fails, and true once both succeed.
        /// </summary>
        public bool? DeleteSpeciesComboSet(One8Handler db, SpecSpeciesCombo combo)
        {
            if (combo.MapSpeciesComboes.Count > 0)
            {
                db.SpeciesComboMaps.RemoveRange(combo.MapSpeciesComboes);
            }

            if (db.TrySave() != null) return null;

            db.SpeciesCombos.Remove(combo);

            if (db.TrySave() != null) return null;

            return true;
        }

        /// <summary>
        /// The log length's prices are staged for removal along with it. Nothing is saved, and the
        /// result is always true.
        /// </summary>
        public bool? DeleteLogLength(One8Handler db, ClassesLogLength lth)
        {
            if (lth.PricesLogs.Count > 0)
            {
                db.LogPrices.RemoveRange(lth.PricesLogs);
            }
            db.LogLengths.Remove(lth);
            return true;
        }

        /// <summary>
        /// Null-tolerant staged removal of a shadow set; the three methods here differ only in the
        /// set type.
        /// </summary>
        public void DeleteDataShadowSet(One8Handler db, ShadowSetForData data)
        {
            if (data != null) db.DataShadows.Remove(data);
        }

        public void DeleteRuleShadowSet(One8Handler db, ShadowSetForRule rule)
        {
            if (rule != null) db.RuleShadows.Remove(rule);
        }

        public void DeleteSuppleShadowSet(One8Handler db, ShadowSetForSupple supple)
        {
            if (supple != null) db.SuppleShadows.Remove(supple);
        }

        private void speedDeleteStand(One8Handler db, int StandId)
        {
            SqlParameter sql_StandId = new SqlParameter("@StandId", StandId);
            DbParameter[] args = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { sql_StandId });

            var script = SqlScripts.DeleteStand;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Scripts not initialized");
                return;
            }

            db.ExecuteSqlTransactional(script, args);
        }

        /// <summary>
        /// for deleting a whole stand, it just gets slaughterd
        /// 
        /// There is no cleanup here, i.e. is no revert if it is this harsh
        /// ..just get rid of it
        /// </summary>
        /// <param name="stand"></param>
        public void DeleteStand(One8Handler db, DataStandMain stand)
        {
            // stand?.Id > 0 is false for a null stand as well as for an Id of 0 or below, so in
            // both cases nothing runs.
            if (!(stand?.Id > 0)) return;
            speedDeleteStand(db, stand.Id);
        }

        public void DeleteStand(One8Handler db, int? standId)
        {
            // A null standId compares false, as does 0 or below, so only positive Ids reach the
            // script.
            if (!(standId > 0)) return;
            speedDeleteStand(db, standId.Value);
        }

        private void speedDeleteProject(One8Handler db, int ProjectId)
        {
            SqlParameter sql_ProjectId = new SqlParameter("@ProjectId", ProjectId);
            DbParameter[] args = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { sql_ProjectId });

            var script = SqlScripts.DeleteProject;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Scripts not initialized");
                return;
            }

            db.ExecuteSqlTransactional(script, args);
        }

        /// <summary>
        /// for deleting a whole project, it just gets slaughterd
        /// 
        /// There is no cleanup here, i.e. is no revert if it is this harsh
        /// ..just get rid of it
        /// </summary>
        /// <param name="projectid"></param>
        public void DeleteProject(One8Handler db, int projectid)
        {
            if (projectid <= 0) return;
            speedDeleteProject(db, projectid);
        }
        #endregion

        #region mainControllerGrowths

        /// <summary>
        /// Sets GrownDate to NULL for the listed stands in one statement. The Ids are joined into a
        /// single CSV parameter, which the SQLite preamble splits into _Ids before the UPDATE runs.
        /// The parameters are converted by the SuperAceGrowth connector, and the script runs
        /// through the handler passed in.
        /// </summary>
        public void ClearStandGrowthDates(One8Handler db, int[] StandIds)
        {
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            //Very bad but appears to work, the true fix is to implement this functionality outside of entity
            string csv = Helper.BuildCsv(StandIds);
            SqlParameter s = new SqlParameter("@id_list", csv);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s });
            db.ExecuteSqlTransactional(
                sql_lite_preamble + @"
 UPDATE DataStandMain
 SET GrownDate = NULL
 WHERE Id IN ( SELECT * FROM _Ids )
",
                parms);
        }

        /// <summary>
        /// Same route as ClearStandGrowthDates, but sets GrownDate to GrownTo for every listed
        /// stand.
        /// </summary>
        public void UpdateGrowthDate(One8Handler db, int[] StandIds, DateTime GrownTo)
        {
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            //Very bad but appears to work, the true fix is to implement this functionality outside of entity
            string csv = Helper.BuildCsv(StandIds);

            SqlParameter s = new SqlParameter("@id_list", csv);
            SqlParameter g = new SqlParameter("@GrownDate", GrownTo);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s, g });
            db.ExecuteSqlTransactional(
                sql_lite_preamble +
@"
 UPDATE DataStandMain
 SET GrownDate = @GrownDate
 WHERE Id IN ( SELECT * FROM _Ids )
",
                parms);
        }

        /// <summary>
        /// Inserts a DataStandLandadex row and reads its key back with last_insert_rowid() in the
        /// same script. The returned DataStandFv is built from the inputs and that key, not by
        /// re-reading the row.
        /// </summary>
        public DataStandFv CreateNewLandadexStand(GrowthHandler db, int StandId, int? fvslocation, string fvsvariant)
        {
            string sql = @"
INSERT INTO DataStandLandadex (DataStandMainId, Variant, Location)
VALUES(@StandId, @Variant, @Location);
SELECT last_insert_rowid();
";
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            SqlParameter s = new SqlParameter("@Location", fvslocation);
            SqlParameter v = new SqlParameter("@Variant", fvsvariant);
            SqlParameter sId = new SqlParameter("@StandID", StandId);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s, v, sId });

            int newlyier = db.ExecuteSqlQueryScalarNonTransactional<int>(sql, parms);

            DataStandFv landadex = new DataStandFv()
            {
                Id = newlyier,
                DataStandMainId = StandId,
                Location = fvslocation,
                Variant = fvsvariant
            };

            return landadex;
        }

        /// <summary>
        /// Writes Location and Variant of the existing row with landadex.Id.
        /// </summary>
        public void UpdateLandadexStand(GrowthHandler db, DataStandFv landadex)
        {
            string sql = @"
UPDATE DataStandLandadex
SET Location = @Location, Variant = @Variant
WHERE Id = @Id;
";
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            SqlParameter s = new SqlParameter("@Location", landadex.Location);
            SqlParameter v = new SqlParameter("@Variant", landadex.Variant);
            SqlParameter i = new SqlParameter("@Id", landadex.Id);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s, v, i });

            db.ExecuteSqlTransactional(sql, parms);
        }

        /// <summary>
        /// Sets the stand's LANDADEX location and variant to the defaults for its state and county. The
        /// row is inserted or updated, and an unmatched location or variant stays null.
        /// </summary>
        public void SetDefaultLandadexStand(GrowthHandler gdb, DataStandMain stand, List<StateCountyLocation> landadexLocations, List<StateCountyVariant> landadexVariants)
        {
            int? fvslocation = getDefaultLandadexLocation(stand.State, stand.County, landadexLocations);
            string fvsvariant = getDefaultVariant(stand.State, stand.County, landadexVariants);
            // Whether a row already exists for the stand decides between insert and update. The
            // object CreateNewLandadexStand returns is not kept.
            DataStandFv existing = gdb.LandadexStand.ReadOne(x => x.DataStandMainId == stand.Id);
            if (existing == null)
            {
                CreateNewLandadexStand(gdb, stand.Id, fvslocation, fvsvariant);
                return;
            }
            existing.Location = fvslocation;
            existing.Variant = fvsvariant;
            UpdateLandadexStand(gdb, existing);
        }

        /// <summary>
        /// Picks the location with the lowest SortOrder among rows whose state and county match
        /// exactly; no match gives null. For example, two matching rows with SortOrder 2 and 1
        /// yield the location of the SortOrder 1 row.
        /// </summary>
        private int? getDefaultLandadexLocation(string state, string county, List<StateCountyLocation> landadexLocations)
        {
            List<int?> h = landadexLocations.Where(x => x.StateAbbr == state && x.CountyName == county)
                .OrderBy(x => x.SortOrder)
                .Select(y => y.Location)
                .ToList();

            if (h?.Count <= 0) return null;
            return h[0];
        }

        /// <summary>
        /// Same lowest-SortOrder rule on exact state and county, for the variant.
        /// </summary>
        private string getDefaultVariant(string state, string county, List<StateCountyVariant> landadexVariants)
        {
            List<string> h = landadexVariants.Where(x => x.StateAbbr == state && x.CountyName == county)
                .OrderBy(x => x.SortOrder)
                .Select(y => y.Variant)
                .ToList();

            if (h?.Count <= 0) return null;
            return h[0];
        }

        /// <summary>
        /// Runs the DeleteStandGrown script for the CSV of StandIds. When the script text is null,
        /// the error is logged and nothing runs.
        /// </summary>
        public void DeleteStandGrown(GrowthHandler db, int[] StandIds)
        {
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            string csv = Helper.BuildCsv(StandIds);
            SqlParameter s = new SqlParameter("@id_list", csv);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s });

            var script = SqlScripts.DeleteStandGrown;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Grown Script missing");
                return;
            }

            db.ExecuteSqlTransactional(script, parms);
        }

        /// <summary>
        /// Two scripts run in two separate transactions: grown data first, then LANDADEX data. A missing
        /// second script leaves the first one's work in place.
        /// </summary>
        public void DeleteStandGrowthAll(GrowthHandler db, int[] StandIds)
        {
            var dbconn = ConnectorFactory._connectors.GetConnector(Common.WhichDb.SuperAceGrowth);

            string csv = Helper.BuildCsv(StandIds);
            SqlParameter s = new SqlParameter("@id_list", csv);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s });

            var script = SqlScripts.DeleteStandGrown;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Grown Script missing");
                return;
            }
            db.ExecuteSqlTransactional(script, parms);

            script = SqlScripts.DeleteStandGrowthLandadex;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Grown Script missing");
                return;
            }
            db.ExecuteSqlTransactional(script, parms);
        }

        /// <summary>
        /// Runs the DeleteStandKbdGrown script through the One8Handler for the CSV of StandIds,
        /// with the parameters converted by the SuperAceGrowth connector.
        /// </summary>
        public void DeleteStandGrownKeyboard(One8Handler db, int[] StandIds)
        {
            var dbconn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);

            string csv = Helper.BuildCsv(StandIds);
            SqlParameter s = new SqlParameter("@id_list", csv);
            DbParameter[] parms = dbconn.ConvertParameters(new SqlParameter[] { s });

            var script = SqlScripts.DeleteStandKbdGrown;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Kbd Grown Script missing");
                return;
            }
            db.ExecuteSqlTransactional(script, parms);
        }

        /// <summary>
        /// When StandId is 0, the LANDADEX trees of every stand are removed.
        /// </summary>
        public void DeleteLandadexTrees(GrowthHandler db, int StandId = 0)
        {
            if (StandId == 0)
            {
                db.ExecuteSqlTransactional("delete from DataTreeLandadex");
            }
            else
            {
                SqlParameter s = new SqlParameter("@StandId", StandId);
                DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth).ConvertParameters(new SqlParameter[] { s });
                db.ExecuteSqlTransactional("delete from DataTreeLandadex where DataStandMainId = @StandId;", parms);
            }
        }

        /// <summary>
        /// Removes a tree's LANDADEX, grown and segment rows in one transactional script. A row is
        /// deleted only when both its tree Id and its stand Id match.
        /// </summary>
        public void DeleteGrownTree(GrowthHandler db, int DataTreeMainId, int DataStandMainId)
        {
            var connector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            SqlParameter s = new SqlParameter("@DataTreeMainId", DataTreeMainId);
            SqlParameter p = new SqlParameter("@DataStandMainId", DataStandMainId);
            DbParameter[] parms = connector.ConvertParameters(new SqlParameter[] { s, p });

            db.ExecuteSqlTransactional(
@"
delete from DataTreeLandadex where (DataTreeMainId = @DataTreeMainId) AND (DataStandMainId = @DataStandMainId);
delete from DataTreeGrown where (DataTreeMainId = @DataTreeMainId) AND (DataStandMainId = @DataStandMainId);
delete from DataTreeSegment where (DataTreeMainId = @DataTreeMainId) AND (DataStandMainId = @DataStandMainId);
",
            parms);
        }

        /// <summary>
        /// Deletes one segment row from the growth data by its Id.
        /// </summary>
        public void DeleteGrownSegment(GrowthHandler db, int SegmentId)
        {
            var connector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
            SqlParameter s = new SqlParameter("@SegmentId", SegmentId);
            DbParameter[] parms = connector.ConvertParameters(new SqlParameter[] { s });
            db.ExecuteSqlTransactional(
"delete from DataTreeSegment where Id = @SegmentId;",
            parms);
        }

        /// <summary>
        /// Empties the LANDADEX input tables, children before parents.
        /// </summary>
        public void DeleteLandadexOut(SaToLandadexHandler db)
        {
            db.ExecuteSqlTransactional(
@"
delete from LANDADEX_TreeInit;
delete from LANDADEX_PlotInit;
delete from LANDADEX_StandInit;
");
        }

        /// <summary>
        /// Empties the LANDADEX output tables.
        /// </summary>
        public void DeleteLandadexIn(LandadexToSaHandler db)
        {
            db.ExecuteSqlTransactional(
@"
delete from LANDADEX_Cases;
delete from LANDADEX_Summary2;
delete from LANDADEX_TreeList;
");
        }

        /// <summary>
        /// Applies each old-to-new state and county pair to the project's stands in order. An empty
        /// new value keeps the old one, and results are upper-cased. A stand changed by one pair
        /// can match a later pair. Stand changes go to the tracked entities and are not saved here,
        /// while the LANDADEX rows are written straight away.
        /// </summary>
        public void ChangeStatesAndCounties(One8Handler db, GrowthHandler gdb, int ProjectId,
            List<FormsChangeStateCountyRecord> data)
        {
            // The lookup tables are read once and reused for every matched stand.
            List<StateCountyLocation> landadexLocations = gdb.LandadexLocations.ReadAll().ToList();
            List<StateCountyVariant> landadexVariants = gdb.LandadexVariants.ReadAll().ToList();
            var stands = db.Stands.GetFromParent(ProjectId);
            foreach (var dd in data)
            {
                foreach (var stand in stands)
                {
                    // A pair matches a stand only when both its old state and its old county equal
                    // the stand's current values.
                    if (stand.State == dd.state.old && stand.County == dd.county.old)
                    {
                        // Example: old ("or", "lane") with new state "" and new county "benton"
                        // gives state OR and county BENTON.
                        stand.State = (string.IsNullOrEmpty(dd.state.noo) ? dd.state.old : dd.state.noo)?.ToUpper();
                        stand.County = (string.IsNullOrEmpty(dd.county.noo) ? dd.county.old : dd.county.noo)?.ToUpper();

                        // Each matched stand's LANDADEX location and variant are reset from its
                        // new state and county.
                        SetDefaultLandadexStand(gdb, stand, landadexLocations, landadexVariants);
                    }
                }
            }
        }

        /// <summary>
        /// Points every tree of the stand whose PlotFactorInput equals InputCode at plot factor
        /// pfId, in one transactional update.
        /// </summary>
        public void ReconnectPlotFactor(One8Handler db,
            int StandId, int pfId, string InputCode)
        {
            var connector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            SqlParameter s = new SqlParameter("@StandId", StandId);
            SqlParameter p = new SqlParameter("@pfid", pfId);
            SqlParameter c = new SqlParameter("@PfInput", InputCode);
            DbParameter[] parms = connector.ConvertParameters(new SqlParameter[] { s, p, c });
            db.ExecuteSqlTransactional(
@"
UPDATE DataTreeMain
SET DataStandPlotFactorId = @pfid
WHERE Id in (
    SELECT t.Id
    FROM DataTreeMain t
    INNER JOIN DataPlotMain p on t.DataPlotMainId = p.Id
    WHERE (p.DataStandMainId = @StandId) AND (t.PlotFactorInput = @PfInput)
);
",
            parms);
        }
        #endregion

        #region changeChoicesQueriesController

        /// <summary>
        /// Runs the upd_stand_speciesid script to move the stand from oldCode to species
        /// nooId/nooCode. Returns null on success. Any exception is caught and turned into a
        /// message naming the new code.
        /// </summary>
        public string RelinkStandSpecies(One8Handler db,
            int standId, string oldCode, int nooId, string nooCode)
        {
            var script = SqlScripts.upd_stand_speciesid;

            try
            {
                SqlParameter standid = new SqlParameter("@Id", standId);
                SqlParameter oldcode = new SqlParameter("@OldCode", oldCode);
                SqlParameter noocode = new SqlParameter("@NooCode", nooCode);
                SqlParameter nooid = new SqlParameter("@NooId", nooId);
                var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
                DbParameter[] parms = conn.ConvertParameters(new SqlParameter[] 
                        { standid, oldcode, nooid, noocode });

                db.ExecuteSqlTransactional(script, parms);

                return null;
            }
            catch (Exception ex)
            {
                string sp = "Species";
                return ErrorHandler.BuildErrorMessage(ex, "Could not change " + sp + " to code '" + nooCode + "'");
            }
        }

        public string RelinkStandSortsGrades(One8Handler db,
            int standId, ShadowedObject shadowclass, string oldCode, string nooCode, string spcsCode)
        {
            string script1 = null;
            string script2 = null;
            switch (shadowclass)
            {
                case ShadowedObject.LogSort:
                    script1 = SqlScripts.upd_stand_sortsid;
                    script2 = SqlScripts.upd_grown_stand_sortsid;
                    break;
                case ShadowedObject.LogGrade:
                    script1 = SqlScripts.upd_stand_gradesid;
                    script2 = SqlScripts.upd_grown_stand_gradesid;
                    break;
                default:
                    return "Invalid change request";
            }

            try
            {
                SqlParameter standid = new SqlParameter("@Id", standId);
                SqlParameter oldcode = new SqlParameter("@OldCode", oldCode);
                SqlParameter noocode = new SqlParameter("@NooCode", nooCode);
                SqlParameter spcsString = new SqlParameter("@SpcsCode", spcsCode);

                var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
                DbParameter[] parms = conn.ConvertParameters(new SqlParameter[] 
                    { standid, oldcode, noocode, spcsString });

                // make the changes for the standSortGroups
                db.ExecuteSqlTransactional(script1, parms);

                // make the change for the standGrownSortGroups
                var conn2 = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
                SqlParameter db2name = new SqlParameter("@GrowthDb", conn2.DbFilename);
                // Both parameter sets are converted by the SuperAce22 connector, and both scripts
                // run through db.
                parms = conn.ConvertParameters(new SqlParameter[] 
                    { db2name, standid, oldcode, noocode, spcsString });

                db.ExecuteSqlTransactional(script2, parms);

                return null;
            }
            catch (Exception ex)
            {
                string sp = shadowclass == ShadowedObject.LogSort ? "Sort" : "Grade";
                // Example message text: Could not change Sort to code 'DF, B2'.
                return ErrorHandler.BuildErrorMessage(ex, "Could not change " + sp + " to code '" + spcsCode + ", " + nooCode + "'");
            }
        }

        public string RelinkProjectSpecies(One8Handler db,
            int projectId, string oldCode, int nooId, string nooCode)
        {
            var script = SqlScripts.upd_project_speciesid;

            try
            {
                SqlParameter standid = new SqlParameter("@Id", projectId);
                SqlParameter oldcode = new SqlParameter("@OldCode", oldCode);
                SqlParameter noocode = new SqlParameter("@NooCode", nooCode);
                SqlParameter nooid = new SqlParameter("@NooId", nooId);
                var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
                DbParameter[] parms = conn.ConvertParameters(new SqlParameter[] 
                        { standid, oldcode, nooid, noocode });

                db.ExecuteSqlTransactional(script, parms);

                return null;
            }
            catch (Exception ex)
            {
                string sp = "Species";
                return ErrorHandler.BuildErrorMessage(ex, "Could not change " + sp + " to code '" + nooCode + "'");
            }
        }

        /// <summary>
        /// Project-wide counterpart of RelinkStandSortsGrades, with the same two-step order, the
        /// same accepted classes and the same error messages.
        /// </summary>
        public string RelinkProjectSortsGrades(One8Handler db,
            int projectId, ShadowedObject shadowclass, string oldCode, string nooCode, string spcsCode)
        {
            string script1 = null;
            string script2 = null;
            switch (shadowclass)
            {
                case ShadowedObject.LogSort:
                    script1 = SqlScripts.upd_project_sortsid;
                    script2 = SqlScripts.upd_grown_project_sortsid;
                    break;
                case ShadowedObject.LogGrade:
                    script1 = SqlScripts.upd_project_gradesid;
                    script2 = SqlScripts.upd_grown_project_gradesid;
                    break;
                default:
                    return "Invalid change request";
            }

            try
            {
                SqlParameter standid = new SqlParameter("@Id", projectId);
                SqlParameter oldcode = new SqlParameter("@OldCode", oldCode);
                SqlParameter noocode = new SqlParameter("@NooCode", nooCode);
                SqlParameter spcsString = new SqlParameter("@SpcsCode", spcsCode);

                var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
                DbParameter[] parms = conn.ConvertParameters(new SqlParameter[] 
                    { standid, oldcode, noocode, spcsString });

                // make the changes for the standSortGroups
                db.ExecuteSqlTransactional(script1, parms);

                // make the change for the standGrownSortGroups
                var conn2 = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
                SqlParameter db2name = new SqlParameter("@GrowthDb", conn2.DbFilename);
                parms = conn.ConvertParameters(new SqlParameter[] 
                    { db2name, standid, oldcode, noocode, spcsString });

                db.ExecuteSqlTransactional(script2, parms);

                return null;
            }
            catch (Exception ex)
            {
                string sp = shadowclass == ShadowedObject.LogSort ? "Sort" : "Grade";
                return ErrorHandler.BuildErrorMessage(ex, "Could not change " + sp + " to code '" + spcsCode + ", " + nooCode + "'");
            }
        }

        /// <summary>
        /// Finds the project's plots that have no trees, through a left join whose tree side is
        /// null. Each one is deleted with DeletePlot and also taken out of its stand's collection.
        /// The deletions are only staged; no save is made here.
        /// </summary>
        public void RemoveEmptyPlots(One8Handler db, int ProjectId)
        {
            string sql = @"
SELECT p.Id
FROM DataPlotMain p
INNER JOIN DataStandMain s ON s.Id = p.DataStandMainId
LEFT OUTER JOIN DataTreeMain t ON t.DataPlotMainId = p.Id
WHERE (s.DataProjectMainId = @ProjectId) AND (t.Id IS NULL);";

            var conn = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            SqlParameter p = new SqlParameter("@ProjectId", ProjectId);
            DbParameter[] parms = conn.ConvertParameters(new SqlParameter[] { p });

            List<int> plotids = db.ExecuteSqlQueryNonTransactional<int>(sql, parms);
            if (!(plotids?.Count > 0)) return;
            foreach (int plotid in plotids)
            {
                DataPlotMain plot = db.Plots.GetOne(plotid);
                DeletePlot(db, plot, true);
            }
        }

        /// <summary>
        /// Writes Dbh and Tpa of one DBH row by its Id; null values are passed through as
        /// parameters.
        /// </summary>
        public void UpdateDbhAndTpa(One8Handler db, int DataTreeDbhMetricId, float? dbh, float? tpa)
        {
            string sql = @"
UPDATE DataTreeDbhMetric
SET Dbh = @Dbh, Tpa = @Tpa
WHERE Id = @DataTreeDbhMetricId;
";

            SqlParameter i = new SqlParameter("@DataTreeDbhMetricId", DataTreeDbhMetricId);
            SqlParameter d = new SqlParameter("@Dbh", dbh);
            SqlParameter t = new SqlParameter("@Tpa", tpa);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { i, d, t });

            db.ExecuteSqlTransactional(sql, parms);
        }

        /// <summary>
        /// Renames the stand source code from oldCode to nooCode in every stand whose project's
        /// data shadow set uses shadow Shadow. Stands with other codes are left unchanged.
        /// </summary>
        public void UpdateStandSourceInStands(One8Handler db, int Shadow, string oldCode, string nooCode)
        {
            SqlParameter shadowSql = new SqlParameter("@ShadowId", Shadow);
            SqlParameter oldCodeSql = new SqlParameter("@oldCode", oldCode);
            SqlParameter nooCodeSql = new SqlParameter("@nooCode", nooCode);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22)
                .ConvertParameters(new SqlParameter[] {shadowSql, oldCodeSql, nooCodeSql});

            db.ExecuteSqlTransactional(
@"
UPDATE DataStandMain
SET ZZv2d2_StandSourceCode = @NooCode
WHERE Id IN (
    SELECT ds.Id FROM DataStandMain ds
    -- no longer accepting StandShadowOverrides
    INNER JOIN ShadowSetForData ssd ON ssd.DataProjectMainId = ds.DataProjectMainId
    WHERE
        ssd.ClassesStandSourceShadowId = @ShadowId
        AND ds.ZZv2d2_StandSourceCode = @oldCode
);
",
                parms);
        }

        /// <summary>
        /// Sets SpcsAbrv on all RulesNormality rows of the shadow to nooCode in one transactional
        /// call.
        /// </summary>
        public int updateNormalitySpecies(One8Handler db, int Shadow, string nooCode)
        {
            SqlParameter shadowSql = new SqlParameter("@ShadowId", Shadow);
            SqlParameter nooCodeSql = new SqlParameter("@nooCode", nooCode);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22)
                .ConvertParameters(new SqlParameter[] { shadowSql, nooCodeSql });

            return db.ExecuteSqlTransactional(
@"
UPDATE RulesNormality
SET SpcsAbrv = @NooCode
WHERE ShadowId = @ShadowId;
",
                parms);
        }

        /// <summary>
        /// Sets both SpcsAbrv and StaticsSpeciesId of the shadow's RulesYield rows from the first
        /// StaticsSpecies row with code nooCode. The row-value assignment keeps the code and Id
        /// paired.
        /// </summary>
        public int updateYieldSpecies(One8Handler db, int Shadow, string nooCode)
        {
            SqlParameter shadowSql = new SqlParameter("@ShadowId", Shadow);
            SqlParameter nooCodeSql = new SqlParameter("@nooCode", nooCode);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22)
                .ConvertParameters(new SqlParameter[] { shadowSql, nooCodeSql });

            return db.ExecuteSqlTransactional(
@"
UPDATE RulesYield
  SET (SpcsAbrv, StaticsSpeciesId)
    = (SELECT SpcsAbrv, Id FROM StaticsSpecies WHERE SpcsAbrv = @NooCode LIMIT 1)
  WHERE ShadowId = @ShadowId;
",
            parms);            
        }

        #endregion

        #region 4.14 zmzp

        #region copyControllers

        /// <summary>
        /// Creates the destination project with copies of the source's shadow sets, then copies
        /// each source stand into it by script. Null means CreateNewProject found no shadow set of
        /// one kind. A source with no stands returns the new project straight away.
        /// </summary>
        public DataProjectMain CopyProject(One8Handler db, DataProjectMain src, string dst)
        {
            //duplicate project with shadows but no children; begin copying all children after
            var proj = CreateNewProject(db, src.CompanyMainId, src.Id, dst);
            if (proj == null) return null;

            var ids = db.Stands.ReadIdsFromParent(src.Id).ToList();
            if (ids == null || ids.Count() <= 0) return proj;
            foreach (int id in ids)
            {
                CopyStand(db, id, proj.Id);
            }
            return proj;
        }

        /// <summary>
        /// Thin wrapper over speedCopyStand that discards the new stand's Id. Null location and
        /// name arguments are passed on as null parameters.
        /// </summary>
        public void CopyStand(One8Handler db, int StandId, int DestProjectId,
            string Township = null, string Range = null, string Section = null,
            string Tractname = null, string Standname = null)
        {
            speedCopyStand(db, StandId, DestProjectId,
                Township, Range, Section,
                Tractname, Standname);
        }

        /// <summary>
        /// if non-null, it returns the Id of the new stand
        /// if null, something went wrong
        /// </summary>
        /// <param name="db"></param>
        /// <param name="StandId"></param>
        /// <param name="DestProjectId"></param>
        /// <returns></returns>
        public int? CopyStandTo(One8Handler db, int StandId, int DestProjectId,
            ShadowSetForData standSsdCurrent, ShadowSetForData projSsdCurrent, ShadowSetForData projSsdDest,
            DataStandMain dst = null,
            string Township = null, string Range = null, string Section = null,
            string Tractname = null, string Standname = null,
            bool ChangeProfile = false)
        {
            //  when adding a stand to a project, keep shadows from stand, otherwise from project
            int? NewStandId = speedCopyStand(db, StandId, DestProjectId,
              Township, Range, Section,
              Tractname, Standname, ChangeProfile);
            // A null Id from the copy script ends the method with null and no relinking.
            if (!NewStandId.HasValue) return null;

            // relink species shadows if different than project species shadow
            ShadowManager sm = new ShadowManager();
            // The new stand is relinked to the destination project's species shadow only when the
            // source stand had no species shadow of its own (or no set at all) and the two
            // projects' species shadows differ. projSsdCurrent and projSsdDest must both be given.
            if (standSsdCurrent?.ClassesTreeSpeciesShadowId == null &&
                projSsdCurrent.ClassesTreeSpeciesShadowId != projSsdDest.ClassesTreeSpeciesShadowId) 
            {
                sm.RelinkStand(db, NewStandId.Value,
                    ShadowedObject.TreeSpecies, projSsdDest.ClassesTreeSpeciesShadowId.Value);
            }
            return NewStandId;
        }
            
        /// <summary>
        /// Copies a stand into ProjectId with one script chosen by the database mechanism: the
        /// SQLite version when SuperAce22 runs EF6_SQLITE, the MsSql version otherwise. The
        /// optional location and name values, and ChangeProfile sent as 1 or 0, go to the script as
        /// parameters. The scalar the script returns is the new stand's Id. When the script text is
        /// null, the error is logged and null is returned.
        /// </summary>
        private int? speedCopyStand(One8Handler db, int StandId, int ProjectId,
            string Township = null, string Range = null, string Section = null,
            string Tractname = null, string Standname = null, bool ChangeProfile = false)
        {
            string script = DbDrivers.ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) 
                == DbMechanism.EF6_SQLITE ?
                SqlScripts.CopyStandSqlLite : SqlScripts.CopyStandMsSql;
            if (script == null)
            {
                ErrorHandler.LogError("Crudder Sql Scripts not initialized");
                return null;
            }

            SqlParameter oldid = new SqlParameter("@OldStandId", StandId);
            SqlParameter projId = new SqlParameter("@ProjectId", ProjectId);
            SqlParameter p3 = new SqlParameter("@Township", Township);
            SqlParameter p4 = new SqlParameter("@Range", Range);
            SqlParameter p5 = new SqlParameter("@Section", Section);
            SqlParameter p6 = new SqlParameter("@Tractname", Tractname);
            SqlParameter p7 = new SqlParameter("@Standname", Standname);
            SqlParameter p8 = new SqlParameter("@ChangeProfile", (ChangeProfile ? 1: 0));

            DbParameter[] args = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
                new SqlParameter[] { oldid, projId, p3, p4, p5, p6, p7, p8 });

            int? rv = db.ExecuteSqlQueryScalarNonTransactional<int?>(script, args);
            return rv;
        }

        /// <summary>
        /// Duplicates a combo. The new combo gets the same abbreviation text and is saved for its
        /// Id, then receives one map per species map of the source. Returns null for a ComboId of 0
        /// or below, or when a save fails.
        /// </summary>
        public SpecSpeciesCombo CopySpeciesComboSet(One8Handler db, int ComboId)
        {
            if (ComboId <= 0) return null;

            SpecSpeciesCombo last = db.SpeciesCombos.ReadOne(ComboId);

            //create a new group of species from the copied combo set
            SpecSpeciesCombo combo = new SpecSpeciesCombo() { SpcsAbrvGroup = last.SpcsAbrvGroup };
            db.SpeciesCombos.Add(combo);

            if (db.TrySave() != null) return null;

            foreach (MapSpeciesCombo map in db.SpeciesComboMaps.ReadMany(x => x.SpecSpeciesComboId == last.Id))
            {
                db.SpeciesComboMaps.Add( new MapSpeciesCombo()
                    {
                        SpecSpeciesComboId = combo.Id,
                        StaticsSpeciesId = map.StaticsSpeciesId
                    });
            }
            if (db.TrySave() != null) return null; ;

            return combo;
        }

        /// <summary>
        /// Copies pole pricing from OldShadowId to NooShadowId with the script for the current
        /// mechanism; the scalar result is not used.
        /// </summary>
        public void CopyPolePricing(One8Handler db, int NooShadowId, int OldShadowId)
        {
            string script = DbDrivers.ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) == DbMechanism.EF6_SQLITE ?
                SqlScripts.CopyPolePricingSqlLite : SqlScripts.CopyPolePricingMsSql;
            SqlParameter oldSql = new SqlParameter("@OldShadowId", OldShadowId);
            SqlParameter nooSql = new SqlParameter("@NooShadowId", NooShadowId);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { oldSql, nooSql });

            db.ExecuteSqlQueryScalarNonTransactional<int>(script, parms);
        }

        /// <summary>
        /// Same as CopyPolePricing, for piling pricing.
        /// </summary>
        public void CopyPilingPricing(One8Handler db, int NooShadowId, int OldShadowId)
        {
            string script = DbDrivers.ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) == DbMechanism.EF6_SQLITE ?
                SqlScripts.CopyPilingPricingSqlLite : SqlScripts.CopyPilingPricingMsSql;
            SqlParameter oldSql = new SqlParameter("@OldShadowId", OldShadowId);
            SqlParameter nooSql = new SqlParameter("@NooShadowId", NooShadowId);
            DbParameter[] parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { oldSql, nooSql });

            db.ExecuteSqlQueryScalarNonTransactional<int>(script, parms);
        }

        #endregion

        /// <summary>
        /// Re-points a stand to the section matching its current township, range, section and
        /// tract, creating that section when needed. When the section changes, the previous section
        /// is removed if the stand count for it is zero, and the changes are saved. When the
        /// section is unchanged, the stand is left as it is.
        /// </summary>
        public void RelinkDataSectionMain(One8Handler db, DataStandMain stand)
        {
            int? prevId = stand.DataSectionMainId;
            var sec = findOrCreateSection(db, stand.DataProjectMainId, stand.Township, stand.Range, stand.Section, stand.TractName);
            if (prevId != sec.Id)
            {
                stand.DataSectionMainId = sec.Id;

                // have to delete previous section if empty
                int n = db.Stands.Count(x => x.DataSectionMainId == prevId);
                if (prevId.HasValue && n == 0)
                {
                    var s = db.Sections.GetOne(prevId.Value);
                    db.Sections.Remove(s);
                }

                db.Save();
            }
        }

        /// <summary>
        /// Sets the stand's section link without saving; findOrCreateSection saves a new section
        /// itself, and buildStandWithDefaults saves right after this call.
        /// </summary>
        private void linkOrBuildDataSectionMain(One8Handler db, DataStandMain stand)
        {
            var sec = findOrCreateSection(db, stand.DataProjectMainId, stand.Township, stand.Range, stand.Section, stand.TractName);
            stand.DataSectionMainId = sec.Id;
        }

        /// <summary>
        /// Moves plots into DestStandId with the SQLite merge script: all plots of SrcStandId when
        /// it is set, otherwise the plots in SrcPlotIds sent as a CSV. With a stand Id, or with no
        /// plot ids, the CSV parameter is null. Any other mechanism, or a null script, throws
        /// ApplicationException.
        /// </summary>
        private void speedMergePlots(One8Handler db, int? SrcStandId, int[] SrcPlotIds, int DestStandId)
        {
            string csv = SrcStandId.HasValue || SrcPlotIds == null || SrcPlotIds.Length == 0?
                null : Helper.BuildCsv(SrcPlotIds);

            if (ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22) != DbMechanism.EF6_SQLITE)
                throw new ApplicationException("MsSql script not functional");
            var script = SqlScripts.MergePlotsSqlLite;
            if (script == null)
                throw new ApplicationException("Crudder Sql Scripts not initialized");

            SqlParameter srcStand = new SqlParameter("@Opt_SrcStandId", SrcStandId);
            SqlParameter idlist = new SqlParameter("@id_list", csv);
            SqlParameter destStand = new SqlParameter("@DestStandId", DestStandId);

            DbParameter[] args = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
                new SqlParameter[] { srcStand, idlist, destStand });

            db.ExecuteSqlQueryScalarNonTransactional<int>(script, args);
        }

        /// <summary>
        /// Merges plots from srcStand into dstStand, then merges the source's site indexes. Across
        /// projects, it also relinks the destination stand's species when the two data shadow sets
        /// use different species shadows. A cross-project call without both shadow sets returns an
        /// error message before anything changes; success returns null. With no plot ids, the whole
        /// source stand is merged.
        /// </summary>
        public string MergePlots(One8Handler db, DataStandMain srcStand, DataStandMain dstStand, 
            int[] OptionalSrcPlotIds, int SrcProjectId, int DestProjectId,
            // only valid for inter-project, when not merging from a different project eg ShadowManagerDialog
            ShadowSetForData ssdSrc = null, ShadowSetForData ssdDest = null)
        {
            // if merging between projects
            if (SrcProjectId != DestProjectId)
            {
                // if caller has not set the new Shadow needs,
                if (ssdSrc == null || ssdDest == null)
                {
                    // a configuration error
                    return "Invalid parameters for Merge Plots";
                }
            }
        
            // if caller wants to merge whole stand
            int? SrcStandId = OptionalSrcPlotIds == null || OptionalSrcPlotIds.Count() <= 0 ?
                (int?)srcStand.Id : null;

            // The plots move first; the site index merge afterwards works from the stands' loaded
            // site index maps.
            speedMergePlots(db, SrcStandId, OptionalSrcPlotIds, dstStand.Id);
            mergeSiteIndices(db, srcStand, dstStand);

            // if no need for projectchanges, exit
            if (DestProjectId == SrcProjectId)
                return null;

            // else, do the shadow link updates
            ShadowManager sm = new ShadowManager();
            if (ssdSrc.ClassesTreeSpeciesShadowId != ssdDest.ClassesTreeSpeciesShadowId)
            {
                sm.RelinkStand(db, dstStand.Id,
                    ShadowedObject.TreeSpecies, ssdDest.ClassesTreeSpeciesShadowId.Value);
            }

            return null;
        }

        /// <summary>
        /// Offers each species-specific site index link of the source stand to the destination
        /// through addIfSiteIndex, which shares, creates or refuses it; refusals are ignored.
        /// Nothing is tried when the destination already holds four indexes, the most
        /// addIfSiteIndex allows.
        /// </summary>
        private void mergeSiteIndices(One8Handler db, DataStandMain src_stand, DataStandMain dst_stand)
        {
            // if already maxed, cant do anything
            if (dst_stand.DataStandSiteIndexes?.Count == 4) return;

            foreach (MapStandSpeciesSiteIndex ssi in src_stand.MapStandSpeciesSiteIndexes)
            {
                // try to add to destination, maybe it links, maybe not
                if (ssi.StaticsSpeciesId.HasValue)
                {
                    addIfSiteIndex( db, dst_stand, ssi.DataStandSiteIndex.SiteIndex,
                        (int)ssi.StaticsSpeciesId);
                }
            }
        }
        
        /// <summary>
        /// Builds the plot factor text: "0" for a stand-alone plot, the raw value for a numeric BAF, or a
        /// prefix letter with the number, such as FixedArea 10 giving "F10". Returns null when the
        /// type is unknown or the value is missing.
        /// </summary>
        public string BuildPfString(ParseCore.PfType pft, int? pfnumber, double? pfval, Common.Errors errors = null, string fieldname = null)
        {
            switch (pft)
            {
                case ParseCore.PfType.StandAlone100:
                    return "0"; //fixed area is zero
                case ParseCore.PfType.BasalNumeric:
                    if (!pfval.HasValue) return null;
                    return pfval.ToString();

                case ParseCore.PfType.Basal:
                    // A null pfnumber gives the bare letter, such as "B".
                    return "B" + pfnumber.ToString();
                case ParseCore.PfType.FixedArea:
                    return "F" + pfnumber.ToString();
                case ParseCore.PfType.Radius:
                    return "R" + pfnumber.ToString();
                case ParseCore.PfType.Strip:
                    return "S" + pfnumber.ToString();
                case ParseCore.PfType.FixedAreaRectang:
                    return "A" + pfnumber.ToString();

                case ParseCore.PfType.Blank: // unkown
                    return null;
                default: // error
                    return null;
            }
        }

        #region zmzpForms

        /// <summary>
        /// Brings a project's ZM/ZP stands in line with its sections' acre deltas and marks the
        /// project with the ZMZP note. Nothing happens when the note is already present, the
        /// project is not found, or its supple shadow has no ZM or ZP non-timbered entry. Sections
        /// with a non-zero delta and no such stand get a new one from zmzpSelector. Sections that
        /// already have one get its acres set to the current delta. The final Save commits
        /// everything.
        /// </summary>
        public void RegenZmzpStands(One8Handler db, int ProjectId)
        {
            var proj = db.DataProjects.GetOne(ProjectId);
            if (ShowZmzp(proj)) return;

            // Sections whose delta is null or within float.Epsilon of zero are left out.
            var secs = db.Sections.PullOwnershipForEdits(db, ProjectId)
                .Where(x => Math.Abs(x.Delta ?? 0) > float.Epsilon);

            var p = db.Stands.GetZmzpStands(ProjectId);
            int? shadowid = proj?.ShadowSetForSupple.SuppleNonTimberedShadowId;
            if (proj == null || !shadowid.HasValue) return;
            int? zmid = db.SuppleData.ReadOne(x => x.ShadowId == shadowid && x.Code == ("ZM"))?.Id;
            int? zpid = db.SuppleData.ReadOne(x => x.ShadowId == shadowid && x.Code == ("ZP"))?.Id;
            if (!zmid.HasValue || !zpid.HasValue) return;

            // Left join that keeps only sections without an existing ZM/ZP stand.
            var q = from s in secs
                    join zs in p on s.Id equals zs.DataSectionMainId into zsg
                    from zs in zsg.DefaultIfEmpty()
                    where zs?.Id == null
                    select new { s };

            var newly = q.Select(x => x.s).Select(zmzpSelector(zmid.Value, zpid.Value));
            if (newly != null && newly.Count() > 0) db.Stands.AddRange(newly);

            // Matched pairs of the same join. The projection calls Update, and the query is
            // deferred, so it is the ToList call below that runs the updates.
            var updater = from s in secs
                          join zs in p on s.Id equals zs.DataSectionMainId into zsg
                          from zs in zsg.DefaultIfEmpty()
                          where zs?.Id != null
                          select zs.Update(x => x.GrossGeographicAcres = s.Delta);
            updater.ToList();

            // Example: notes "Field crew A" become "Field crew A INCLUDE ZMZP", and null notes
            // become just the marker.
            proj.ProjectNotes = (proj.ProjectNotes + " " + PROJECT_NOTES_ZMZP).Trim();
            db.Save();
        }

        /// <summary>
        /// Only drops the marker from ProjectNotes and saves; the ZM/ZP stands stay in the data.
        /// </summary>
        public void HideZmzpStands(One8Handler db, int ProjectId)
        {
            var proj = db.DataProjects.GetOne(ProjectId);
            if (!ShowZmzp(proj)) return;

            string x = proj.ProjectNotes.Replace(PROJECT_NOTES_ZMZP, "").Trim();
            proj.ProjectNotes = x;
            db.Save();
        }

        /// <summary>
        /// A null project or null notes count as not shown.
        /// </summary>
        public bool ShowZmzp(DataProjectMain project)
        {
            if (project == null) return false;
            return project.ProjectNotes?.Contains(PROJECT_NOTES_ZMZP) == true;
        }

        #endregion
    }
}
#endregion
