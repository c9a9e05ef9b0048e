/*
 * Builds one stand per master row of the pocket source cache for the import session's project.
 * Each row is linked to a project section by a township/range/section/tract key, and to a cruiser
 * group by its trimmed cruiser name. Both links are left joins, so a row with no match still
 * yields a stand, with a null section or cruiser id. The list goes to processAlready with the
 * project id, and skipAlready drops stands whose match key the project already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Two2;
using Xfer;

namespace XferImportPocketEasy
{
    /// <summary>
    /// One stand per master record (M row), linked to its section and cruiser group; the match key
    /// is the one plots, trees and stand tables join on.
    /// </summary>
    internal class PocketEasyDataStandMain : XferImporter<DataStandMain>
    {
        /// <summary>
        /// Counts by building the whole list through Get, so a count costs a full read and join.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        protected override Func<DataStandMain, string> getTrackingPredicate() => x => x.MatchKey;

        protected override List<DataStandMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // No session means nothing to import; a session without a project or company folder
            // makes the .Value reads below throw.
            if (session == null) { return null; }
            int ProjectId = session.DataProjectMainId.Value;
            var secs = ohOne._One8Handler.Sections.ReadMany(x => x.DataProjectMainId == ProjectId);
            var usrs = ohOne._One8Handler.CruiserGroups.GetNames(session.CompanyFolderId.Value);

            // The section key leaves out Type while the stand key includes it, so all stands of
            // one tract share a section. A section key or cruiser name matched more than once
            // yields one stand per match.
            var data = (from s in ohOne._PocketEasyHandler.P_Master.Cache
                        join sec in secs on Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Tract) equals sec.MatchKey into gj_sec
                        from sec in gj_sec.DefaultIfEmpty()
                        join usr in usrs on s.Cruiser?.Trim() equals usr.Name into gj_usr
                        from usr in gj_usr.DefaultIfEmpty()
                        select new DataStandMain()
                        {
                            MatchKey = Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Type, s.Tract),
                            DataProjectMainId = ProjectId, DataSectionMainId = sec?.Id, GroupCruisersId = usr?.Id,
                            StandName = s.Type, TractName = s.Tract, Township = s.Township, Range = s.Range, Section = s.Section,
                            GrossGeographicAcres = s.Acres,
                        }).ToList();
            return processAlready(ohOne, ProjectId, data);
        }

        /// <summary>
        /// A stand whose match key is already in the project is kept as it is.
        /// </summary>
        protected override List<DataStandMain> skipAlready(DbHandler ohOne, int ProjectId, List<DataStandMain> list)
        {
            var keys = ohOne._One8Handler.Stands.GetMatchKeys(ProjectId).Select(x => x.Name).ToList();
            return list.Where(x => !keys.Contains(x.MatchKey)).ToList();
        }
    }
}
