/*
 * Holds the session-scoped exporters. Each one overrides getData to pick rows using the ids that
 * streamprep stored. Project, user, section and rule-shadow exporters filter on a single project
 * or company id. Stand-related exporters branch on _standIds. When it is null they take rows tied
 * to the session's project, usually through the row's stand. When it is set they keep only rows
 * whose stand id is in that list. The tree-additional exporter first cleans the stand list, then
 * calls dedicated project or stand reads instead of passing a predicate.
 */
using System.Collections.Generic;
using System.Linq;

using Common;

using Db_Two2;


namespace XferExportSa22
{
    public class TwoOhDataProjectMain : BaseExportSa20<DataProjectMain>
    {
        /// <summary>
        /// Selects the project rows whose Id equals the session's _projectId. The stand list plays
        /// no part here.
        /// </summary>
        protected override IEnumerable<DataProjectMain> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            var p = ohOne
                ._One8Handler
                .DataProjects
                .ReadMany(x => x.Id == _projectId);
            return p;
        }
    }

    /// <summary>
    /// Users are scoped by the session's company through CompanyMainId, not by project.
    /// </summary>
    public class TwoOhCompanyUser : BaseExportSa20<CompanyUser>
    {
        protected override IEnumerable<CompanyUser> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            var p = ohOne
                ._One8Handler
                .Users
                .ReadMany(x => x.CompanyMainId == _companyId);
            return p;
        }
    }



    public class TwoOhShadowSetForData : BaseExportSa20<ShadowSetForData>
    {
        protected override IEnumerable<ShadowSetForData> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // With no stand list, a data shadow is kept in two cases: its stand belongs to the
            // project, or it is attached to the project directly. The DataStandMainId test limits
            // the stand-based branch to rows that have a stand.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .DataShadows
                    .ReadMany(x => (x.DataStandMainId != null && x.DataStandMain.DataProjectMainId == _projectId) || x.DataProjectMainId == _projectId);
            }
            else
            {
                // With a stand list, the stand branch checks list membership instead. Rows tied
                // straight to the project still pass, so project-level shadows are exported in
                // both cases.
                return ohOne._One8Handler
                    .DataShadows
                    .ReadMany(x => (x.DataStandMainId != null && _standIds.Contains(x.DataStandMainId)) || x.DataProjectMainId == _projectId);
            }
        }
    }
    public class TwoOhShadowSetForRules : BaseExportSa20<ShadowSetForRule>
    {
        protected override IEnumerable<ShadowSetForRule> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Rule shadows are filtered only by project, whether or not a stand list was given.
            var shadows = ohOne
                ._One8Handler
                .RuleShadows
                .ReadMany(x => x.DataProjectMainId == _projectId);

            return shadows;
        }
    }
    public class TwoOhShadowSetForSupples : BaseExportSa20<ShadowSetForSupple>
    {
        protected override IEnumerable<ShadowSetForSupple> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Follows the same two-branch rule as the data shadows, applied to supplementary
            // shadows.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .SuppleShadows
                    .ReadMany(x => (x.DataStandMainId != null && x.DataStandMain.DataProjectMainId == _projectId) || x.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .SuppleShadows
                    .ReadMany(x => (x.DataStandMainId != null && _standIds.Contains(x.DataStandMainId)) || x.DataProjectMainId == _projectId);
            }
        }

    }
    public class TwoOhDataSectionMain : BaseExportSa20<DataSectionMain>
    {
        protected override IEnumerable<DataSectionMain> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Sections are filtered only by project and ignore the stand list.
            var sections = ohOne
                ._One8Handler
                .Sections
                .ReadMany(x => x.DataProjectMainId == _projectId);

            return sections;
        }

    }
    public class TwoOhDataStandMain : BaseExportSa20<DataStandMain>
    {

        protected override IEnumerable<DataStandMain> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Without a list, every stand of the project is read. With a list, exactly the listed
            // stand ids are read. That second filter does not check the project at all.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .Stands
                    .ReadMany(x => x.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .Stands
                    .ReadMany(x => _standIds.Contains(x.Id));
            }
        }
    }
    public class TwoOhDataStandHaulingCost : BaseExportSa20<DataStandHaulingCost>
    {

        protected override IEnumerable<DataStandHaulingCost> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            if (_standIds == null)
            {
                // Without a list, hauling cost rows are reached through their owning stand's
                // project.
                return ohOne._One8Handler
                    .StandHaulings
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                // Filters on the stand id of each hauling cost row.
                return ohOne._One8Handler
                    .StandHaulings
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }
    }
    public class TwoOhDataStandPlotFactor : BaseExportSa20<DataStandPlotFactor>
    {
        protected override IEnumerable<DataStandPlotFactor> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Plot factors follow the stand pattern. They match the project through the stand, or
            // match stand-list membership.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .PlotFactors
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .PlotFactors
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }

    }
    public class TwoOhDataStandTreeAge : BaseExportSa20<DataStandTreeAge>
    {
        protected override IEnumerable<DataStandTreeAge> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Tree ages use the same stand-based split as plot factors.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .Ages
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .Ages
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }
    }
    public class TwoOhDataStandSiteIndex : BaseExportSa20<DataStandSiteIndex>
    {
        protected override IEnumerable<DataStandSiteIndex> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Site indexes use the same stand-based split. For example, with a list of 12 and 40,
            // a row on stand 40 is kept and a row on stand 13 is dropped.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .SiteIndexes
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .SiteIndexes
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }

    }
    public class TwoOhMapStandSpeciesSiteIndex : BaseExportSa20<MapStandSpeciesSiteIndex>
    {
        protected override IEnumerable<MapStandSpeciesSiteIndex> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Species site index mappings are scoped through their stand, the same way as site
            // indexes.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .SiteIndexMap
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .SiteIndexMap
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }

    }
    public class TwoOhDataStandMetric : BaseExportSa20<DataStandMetric>
    {
        protected override IEnumerable<DataStandMetric> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Stand metrics use the project-through-stand filter or the stand-list filter.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .StandMetrics
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .StandMetrics
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }

    }
    public class TwoOhDataPlotMain : BaseExportSa20<DataPlotMain>
    {
        protected override IEnumerable<DataPlotMain> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Plots are selected by their stand's project, or by stand-list membership.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .Plots
                    .ReadMany(x => x.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .Plots
                    .ReadMany(x => _standIds.Contains(x.DataStandMainId));
            }
        }

    }
    public class TwoOhDataTreeAdditional : BaseExportSa20<DataTreeAdditional>
    {
        protected override IEnumerable<DataTreeAdditional> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Null entries are dropped first, so a list of 12, null and 40 becomes 12 and 40. An
            // empty result falls back to ReadForProject, the same as having no list. A list
            // holding only nulls therefore exports the whole project rather than nothing.
            var standids = _standIds
                ?.Where(x => x.HasValue)
                .Select(x => x.Value).ToArray();
            if (standids == null || standids.Length == 0)
            {
                return ohOne._One8Handler
                    .ATMs
                    .ReadForProject(_projectId.Value);
            }
            else
            {
                return ohOne._One8Handler
                       .ATMs
                       .ReadForStands(standids);
            }
        }

    }
    public class TwoOhDataTreeDbhMetric : BaseExportSa20<DataTreeDbhMetric>
    {
        protected override IEnumerable<DataTreeDbhMetric> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Tree DBH metrics hang off a stand metric, so both filters go through DataStandMetric
            // to reach the stand and its project.
            if (_standIds == null)
            {
                return ohOne._One8Handler
                    .TreeDbhMetrics
                    .ReadMany(x => x.DataStandMetric.DataStandMain.DataProjectMainId == _projectId);
            }
            else
            {
                return ohOne._One8Handler
                    .TreeDbhMetrics
                    .ReadMany(x => _standIds.Contains(x.DataStandMetric.DataStandMainId));
            }
        }

    }
}
