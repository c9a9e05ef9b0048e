/*
 * Gives a read layer over several databases, where project, project-name and folder lookups keep
 * only rows whose CompanyMainId equals the company id given to the constructor, and stand, plot,
 * tree and segment reads go straight to handler repositories, a BllReader or a ShadowManager. When
 * a method's optional One8Handler is supplied, the work runs on it; when it is left null, the
 * method opens its own SuperAce22 handler in a using block and disposes it before returning.
 * Import sessions and growth ranges open their own Import or SuperAceGrowth handler on every call.
 * Most methods taking a nullable stand or species id return null without querying when it has no
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BllRead;
using BllShadow;
using Common;
using Db_Growth;
using Db_Import;
using Db_Two2;
using DbAccess;
using DTOs;
using ObneBex;

namespace VmFalcon
{
    public class VmfRead
    {
        /// <summary>
        /// Company filter for the project, project-name and folder queries; it stays 0 with the
        /// parameterless constructor, so those queries then match only rows whose CompanyMainId is
        /// 0.
        /// </summary>
        int _companyId;
        BllReader _reader = new BllReader();
        ShadowManager _shadower = new ShadowManager();

        /// <summary>
        /// Leaves _companyId at 0, which suits callers that use only methods not filtered by
        /// company, such as ReadProject or the stand reads.
        /// </summary>
        public VmfRead()
        {
        }

        public VmfRead(int CompanyId)
        {
            _companyId = CompanyId;
        }

        public Db_Two2.DataProjectMain ReadProject(One8Handler db, int id)
        {
            return _reader.ReadProject(db, id);
        }

        public ImportSession GetSession(int sid)
        {
            // The handler is opened and disposed within this call, so the returned session is read
            // before disposal.
            using (var importDb = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return importDb.ImportSessions.GetOne(sid);
            }
        }

        /// <summary>
        /// Without a handler, a SuperAce22 handler is opened; the private helper materializes the
        /// ids with ToList inside the using block, so the list is complete before the handler is
        /// disposed.
        /// </summary>
        public IList<int> GetProjectIdsForCompany(One8Handler one8 = null)
        {
            if (one8 != null)
                return getProjectIdsForCompany(one8);

            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                return getProjectIdsForCompany(db);
            }
        }

        private IList<int> getProjectIdsForCompany(One8Handler db)
        {
            // A company with no projects yields an empty list, not null.
            return db.DataProjects.ReadAll()
                     .Where(x => x.CompanyMainId == _companyId)
                     .Select(y => y.Id)
                     .ToList();
        }

        /// <summary>
        /// Unlike its sibling lookups this one has no fallback handler, so one8 must not be null.
        /// </summary>
        public IList<string> GetProjectNamesForCompany(One8Handler one8)
        {
            return one8.DataProjects.ReadAll()
                       .Where(x => x.CompanyMainId == _companyId)
                       .Select(y => y.ProjectName)
                       .ToList();
        }

        public IList<IdName> GetProjectIdNamesForCompany(One8Handler one8 = null)
        {
            if (one8 != null)
                return getProjectIdNames(one8);

            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                return getProjectIdNames(db);
            }
        }

        private IList<IdName> getProjectIdNames(One8Handler db)
        {
            return db.DataProjects.ReadAll()
                     .Where(x => x.CompanyMainId == _companyId)
                     .Select(y => new IdName { Id = y.Id, Name = y.ProjectName })
                     .ToList();
        }

        public IList<string> GetFolderNamesForCompany(One8Handler one8 = null)
        {
            if (one8 != null)
                return getFolderNames(one8);

            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                return getFolderNames(db);
            }
        }

        private IList<string> getFolderNames(One8Handler db)
        {
            return db.Folders.ReadAll()
                     .Where(x => x.CompanyMainId == _companyId)
                     .Select(y => y.Name)
                     .ToList();
        }

        /// <summary>
        /// TShadowed must be a class implementing IShadow; the folder id and handler pass unchanged
        /// to the ShadowManager.
        /// </summary>
        public List<IdName> GetShadowTableNames<TShadowed>(One8Handler db, int folderId) where TShadowed : class, IShadow
        {
            return _shadower.GetShadowTableNames<TShadowed>(db, folderId);
        }

        public List<IdName> GetSuppleShadowTableNames(One8Handler db, int folderId, string SuppleTitle)
        {
            // Matches the title by exact name; if several share it the first is taken, and ?.Id
            // gives null when none matches.
            var titleId = db.SuppleTitles.QueryRead().FirstOrDefault(x => x.Name == SuppleTitle)?.Id;
            // An unknown title returns an empty list rather than null, so callers can iterate
            // without a check.
            return titleId == null ? new List<IdName>() : _shadower.GetSuppleShadowTableNames(db, folderId, titleId.Value);
        }

        public int[] ReadStandIdsForProject(One8Handler db, int ProjectId)
        {
            return db.Stands.ReadFromParent(ProjectId).Select(x => x.Id).ToArray();
        }

        public List<IdName> ReadStandIdnsForProject(One8Handler db, int ProjectId)
        {
            return db.Stands.ReadFromParent(ProjectId)
                     .Select(x => new IdName { Id = x.Id, Name = x.StandName })
                     .ToList();
        }

        /// <summary>
        /// A null handler returns null, not an empty list; the ZmZp flag passes through to the raw
        /// SQL loader.
        /// </summary>
        public List<ReadStandView> ReadStandViewsForProject(One8Handler one8, int ProjectId, bool ShowZmZp)
        {
            if (one8 == null)
                return null;

            return one8.DataProjects.RawSqlLoadStandViewsForProject(one8, ProjectId, ShowZmZp);
        }

        /// <summary>
        /// Returns null without a handler; options is dereferenced, so it must not be null when
        /// one8 is given.
        /// </summary>
        public int? CountActiveStandsForProject(One8Handler one8, int ProjectId, OptionsCompute options)
        {
            if (one8 == null)
                return null;

            return one8.DataProjects.CountStandsReadForProject(ProjectId, options.ShowZmzpStands);
        }

        /// <summary>
        /// one8 is dereferenced here, so it must not be null; the range is null when the repository
        /// finds none.
        /// </summary>
        public (int, int)? ReadCruiseRange(One8Handler one8, int[] standIds)
        {
            return one8.Stands.ReadCruiseRange(one8, standIds);
        }

        public (int, int)? ReadGrownRange(One8Handler one8, int[] standIds)
        {
            return one8.Stands.ReadGrownRange(one8, standIds);
        }

        /// <summary>
        /// Returns null when the handler exposes no growth handler; otherwise the range is read
        /// before the using block disposes it.
        /// </summary>
        public (int, int)? ReadGrowthRange(int[] standIds)
        {
            using (var growth = new DbHandler(WhichDb.SuperAceGrowth)?._GrowthHandler)
            {
                if (growth == null)
                    return null;

                return growth.LandadexTrees.ReadGrowthRange(standIds);
            }
        }

        public DataStandMain GetStand(One8Handler db, int id)
        {
            return _reader.GetStand(db, id);
        }

        public DataPlotMain GetPlot(One8Handler db, int id)
        {
            return db.Plots.GetOne(id);
        }

        public DataStandInput GetDataStandInput(One8Handler db, int TreeDbhId)
        {
            var treeDbhs = db.TreeDbhMetrics.QueryGet();
            var standMetrics = db.StandMetrics.QueryGet();

            // Inner join on DataStandMetricId, so a tree DBH row whose stand metric is absent is
            // dropped and the method returns null for it, just as for an unknown id.
            var found = (from td in treeDbhs
                         join dsm in standMetrics on td.DataStandMetricId equals dsm.Id
                         select new { t = td, d = dsm })
                        .FirstOrDefault(x => x.t.Id == TreeDbhId);

            if (found == null)
                return null;

            return new DataStandInput { Id = TreeDbhId, dsm = found.d, treedbh = found.t };
        }

        public List<ComboPlot> GetPlotsForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            // The single stand id is wrapped in a one-element array because the repository call
            // takes a collection of stand ids.
            return db.Plots.ReadPlotsForStand(db, new[] { id.Value });
        }

        public List<DataStandTreeAge> GetAgesForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            return db.Stands.GetStandAges(id.Value);
        }

        public List<DataStandPlotFactor> GetPlotFactorsForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            return db.Stands.GetStandPlotFactors(id.Value);
        }

        public List<DataStandSiteIndex> GetSiteIndicesForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            return db.Stands.GetStandSiteIndices(id.Value);
        }

        public List<MapStandSpeciesSiteIndex> GetSiteIndexMapsForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            return db.Stands.GetStandSiteIndexMap(id.Value);
        }

        public List<ComboTree12Seg> GetTreesForStand(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            var standId = id.Value;
            return db.Stands.SpeedReadTreeSegmentsForStand(db, standId);
        }

        /// <summary>
        /// Returns computed segment rows, while GetStandTrees returns computed trees; the two
        /// boolean arguments are the same for every call through this method.
        /// </summary>
        public List<ComboTreeComputed> GetTreeSegmentsForStand(One8Handler one8, int? id)
        {
            if (!id.HasValue)
                return null;

            var standId = id.Value;
            return one8.Stands.PrepComputedSegments(standId, true, false);
        }

        public List<ComboTreeComputed> GetStandTrees(One8Handler one8, int? id)
        {
            if (!id.HasValue)
                return null;

            var standId = id.Value;
            return one8.Stands.PrepComputedTrees(standId);
        }

        /// <summary>
        /// The nullable id goes to BllReader unchecked, so null handling is the reader's; no
        /// handler from the caller is used.
        /// </summary>
        public List<DataTreeGrown> GetStandGrownTrees(int? id)
        {
            return _reader.GetStandGrownTrees(id);
        }

        public List<DataTreeSegment> GetGrownTreeSegmentsForStand(int? id)
        {
            return _reader.GetGrownTreeSegmentsForStand(id);
        }

        public List<IdName> GetYardingSystemsForShadow(One8Handler db, int? id)
        {
            if (!id.HasValue)
                return null;

            // ShadowGet yields untyped objects, read below through dynamic; each item must expose
            // Id and Name at run time or the binder throws when it is read.
            IEnumerable<object> systems = db.YardingSystems.ShadowGet(id.Value, "Description");
            // An empty result returns null, unlike GetSuppleShadowTableNames, which returns an
            // empty list; Count() enumerates the sequence once and the loop enumerates it again.
            if (systems.Count() <= 0)
                return null;

            var result = new List<IdName>();
            foreach (dynamic item in systems)
            {
                result.Add(new IdName(item.Id, item.Name));
            }
            return result;
        }

        public ClassesTreeSpecy GetSpecies(One8Handler db, int? spid)
        {
            if (!spid.HasValue)
                return null;

            return db.Species.GetOne(spid.Value);
        }

        public DataTreeMain GetTree(One8Handler db, int id)
        {
            return db.Trees.GetOne(id);
        }

        /// <summary>
        /// Overloads pick the table by handler type: a One8Handler reads Segments, while a
        /// GrowthHandler reads GrownSegments, both returning DataTreeSegment.
        /// </summary>
        public DataTreeSegment GetSegment(One8Handler db, int id)
        {
            return db.Segments.GetOne(id);
        }

        public DataTreeSegment GetSegment(GrowthHandler db, int id)
        {
            return db.GrownSegments.GetOne(id);
        }
    }
}
