/*
 * Reads data for forest projects through three paths: Entity Framework queries over context sets,
 * raw SQL strings run through _one8, and prebuilt readers reached through a handler's Speedy
 * property. The raw SQL methods build SqlParameter arrays and pass them through the connector for
 * WhichDb.SuperAce22 before running them. Everything is scoped by a project or a shadow id, and
 * project-scoped queries reach the project by walking tree, segment or plot up to the stand.
 * MergeRawPlots joins two lists read separately into a stand-to-plots graph, so both lists must
 * come back in matching order. The form methods return deferred queries, and some return null when
 * a required id is missing.
 */
namespace ObneBex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Linq;

    using Common;

    using DbDrivers;
    using DTOs;

    using Db_Two2;

    public class ProjectsRepo : Repository<DataProjectMain>
    {
        public ProjectsRepo(One8Handler one8) : base(one8) { }

        /// <summary>
        /// The parent of a project is a company, so both overrides filter on CompanyMainId.
        /// </summary>
        public override IEnumerable<DataProjectMain>    GetFromParent(int CompanyId) { return GetMany(x => x.CompanyMainId == CompanyId); }
        public override IEnumerable<DataProjectMain>   ReadFromParent(int CompanyId) { return ReadMany(x => x.CompanyMainId == CompanyId); }

        /// <summary>
        /// The three shadow sets are eager-loaded in the same query as the project. The result is
        /// null when no project has this id.
        /// </summary>
        public DataProjectMain ComputeLoad(int id)
        {
            return _context.Set<DataProjectMain>()
            .Include(x => x.ShadowSetForData)
            .Include(x => x.ShadowSetForRule)
            .Include(x => x.ShadowSetForSupple)
            .FirstOrDefault(x => x.Id == id);
    }


        public List<string> GetEmptyPlots(int ProjectId)
        {
            // The left join combined with t.Id IS NULL keeps only plots with no tree rows. Each
            // result is one text line; for example, stand A and plot 3 give "STAND: A; PLOT: 3".
            var sql = @"
SELECT 'STAND: ' || s.StandName || '; PLOT: ' || p.PlotNumber 
FROM DataPlotMain p
INNER JOIN DataStandMain s ON s.Id = p.DataStandMainId
LEFT OUTER JOIN DataTreeMain t ON t.DataPlotMainId = p.Id
WHERE (s.DataProjectMainId = @ProjectId) AND (t.Id IS NULL);
";

            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId }
            }.ToArray();

            // The parameters are built as SqlParameter and then handed to this connector's
            // ConvertParameters, and the converted set is what runs. CountStandsReadForProject,
            // GetNtnsStandsForProject and GetKeyboardStandsForProject follow the same steps.
            var DB = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var cleansed_parameters = DB.ConvertParameters(parameters);

            return _one8.ExecuteSqlQueryNonTransactional<string>(sql, cleansed_parameters);
        }


        public List<IdName> ReadUsedSpecies(int ProjectId)
        {
            // A tree reaches its project through plot and then stand. A null species id becomes 0,
            // and Distinct collapses repeats, so each (Id, Name) pair appears once.
            return getSet<DataTreeMain>()
                .Where(t => t.DataPlotMain.DataStandMain.DataProjectMainId == ProjectId)
                .Select(t => new IdName
                {
                    Id = t.ClassesTreeSpeciesId ?? 0,
                    Name = t.SpcsAbrv
                })
                .Distinct()
                .ToList();
        }

        public List<StringPair> ReadUsedSorts(int ProjectId)
        {
            // The inner join drops any segment that has no matching tree. The result is the
            // distinct pairs of species abbreviation and sort code used in the project.
            return getSet<DataTreeSegment>()
                .Join(getSet<DataTreeMain>(), s => s.DataTreeMainId, t => t.Id, (s, t) => new { s, t })
                .Where(h => h.t.DataPlotMain.DataStandMain.DataProjectMainId == ProjectId)
                .Select(h => new StringPair
                {
                    Paired = h.t.SpcsAbrv ?? null,
                    Name = h.s.SortCode
                })
                .Distinct()
                .ToList();
        }

        public List<StringPair> ReadUsedGrades(int ProjectId)
        {
            // This uses the same join and filter as ReadUsedSorts, but pairs each species with the
            // segment's grade code.
            return getSet<DataTreeSegment>()
                .Join(getSet<DataTreeMain>(), s => s.DataTreeMainId, t => t.Id, (s, t) => new { s, t })
                .Where(h => h.t.DataPlotMain.DataStandMain.DataProjectMainId == ProjectId)
                .Select(h => new StringPair
                {
                    Paired = h.t.SpcsAbrv ?? null,
                    Name = h.s.GradeCode
                })
                .Distinct()
                .ToList();
        }


        public List<FormsChangeStateCountyRecord> ReadUsedStatesAndCounties(int ProjectId, List<IdName> states, List<County> counties)
        {
            // State and county are upper-cased so that spellings differing only in case count as
            // one pair.
            var statesCounties = getSet<DataStandMain>()
                .Where(s => s.DataProjectMainId == ProjectId)
                .Select(s => new { state = s.State.ToUpper(), county = s.County.ToUpper() });

            // GroupBy serves only to get distinct keys, and ToList runs the query. For example,
            // stands marked "wa"/"king" and "WA"/"King" give a single key WA/KING.
            var uniques = statesCounties
                .Select(x => new { x.state, x.county })
                .GroupBy(x => new { x.state, x.county })
                .ToList();

            var forms = new List<FormsChangeStateCountyRecord>();
            foreach (var uniq in uniques)
                {
                var record = new FormsChangeStateCountyRecord();
                record.state = new FormsChangeSsgRecord();
                record.county = new FormsChangeSsgRecord();
                // The record is added before any lookup. Every distinct pair therefore yields a
                // record, and a pair whose state is not found keeps empty state and county
                // subrecords.
                forms.Add(record);

                var state = states.FirstOrDefault(x => x.Name.ToUpper() == uniq.Key.state);
                if (state != null)
                    {
                    record.state.id = state?.Id ?? 0;
                    // The state's old value is the upper-cased stand text. The county's old value,
                    // set below, is the name from the supplied list in that list's own casing.
                    record.state.old = uniq.Key.state;

                    // The county must belong to the state just matched. This stops a county name
                    // shared by two states from matching the wrong one.
                    var county = counties.FirstOrDefault(x => x.Name.ToUpper() == uniq.Key.county && x.StateId == state.Id);
                    if (county != null)
                        { 
                        record.county.id = county.Id;
                        record.county.old = county.Name;
                        }
                    }
                }

            return forms;
        }


        /// <summary>
        /// This method uses the handler passed in rather than _one8. It passes the parameters
        /// straight to the stand view reader's project query without ConvertParameters.
        /// </summary>
        public List<ReadStandView> RawSqlLoadStandViewsForProject(One8Handler db, int ProjectId, bool IncludeZmzpStands)
        {
            var speedy = db.Speedy;
            var Param1 = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            var Param2 = new SqlParameter("@ShowZmzp", SqlDbType.Bit) { Value = IncludeZmzpStands };

            var parameters = new List<SqlParameter> { Param1, Param2 }.ToArray();
            return speedy.StandViews.ReadSql(speedy.StandViews.sql_project, parameters);
        }


        public int CountStandsReadForProject(int ProjectId, bool IncludeZmzpStands)
        {
            // When @ShowZmzp is 1, every stand of the project is counted. When it is 0, a stand is
            // counted only if it has no linked supplementary row or that row's Code is neither ZM
            // nor ZP. For example, three stands with one linked to ZM give 3 with true and 2 with
            // false. Under SQL null rules, a linked row whose Code is null fails the != tests and
            // is left out when the flag is 0.
            var sql = @"
SELECT COUNT(*)
from DataStandMain s
left join SupplementaryData nt on nt.Id = s.NonTimberedId
WHERE
	s.DataProjectMainId = @ProjectId
and (
    (@ShowZmzp = 1)
or  ((@ShowZmzp = 0) and 
        ( (nt.Id is null) or ((nt.Code != 'ZM' ) and (nt.Code != 'ZP')) )
    )
)
";

            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId },
                new SqlParameter("@ShowZmzp", SqlDbType.Bit)  { Value = IncludeZmzpStands }
            }.ToArray();

            var DB = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var cleansed_parameters = DB.ConvertParameters(parameters);

            return _one8.ExecuteSqlQueryScalarNonTransactional<int>(sql, cleansed_parameters);
        }


        public List<int> GetNtnsStandsForProject(int ProjectId)
        {
            // A stand qualifies if either its non-timbered link or its non-stocked link finds a
            // supplementary row.
            var sql = @"
SELECT s.Id
from DataStandMain s
left join SupplementaryData nt on nt.Id = s.NonTimberedId
left join SupplementaryData ns on ns.Id = s.NonStockedId
where s.DataProjectMainId = @ProjectId
and ((nt.Id IS NOT NULL) or (ns.Id IS NOT NULL))
";

            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId },
            }.ToArray();

            var DB = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var cleansed_parameters = DB.ConvertParameters(parameters);

            return _one8.ExecuteSqlQueryNonTransactional<int>(sql, cleansed_parameters);
        }


        public List<int> GetKeyboardStandsForProject(int ProjectId)
        {
            // Subquery s2 collects the project's stands that have at least one tree on any plot.
            // The left join with s2.Id IS NULL keeps stands that have metric rows but no trees.
            // DISTINCT is there because one stand can have several metric rows.
            var sql = @"
SELECT DISTINCT dsm.DataStandMainId FROM DataStandMetric dsm
INNER JOIN DataStandMain s ON dsm.DataStandMainId = s.Id
LEFT OUTER JOIN (
    SELECT DISTINCT s.Id FROM DataStandMain s
    LEFT OUTER JOIN DataPlotMain p on p.DataStandMainId = s.Id
    LEFT OUTER JOIN DataTreeMain t on t.DataPlotMainId = p.Id
    WHERE (s.DataProjectMainId = @ProjectId) AND (t.Id IS NOT NULL)
) s2 ON dsm.DataStandMainId = s2.Id
WHERE (s.DataProjectMainId = @ProjectId) AND (s2.Id IS NULL)
";

            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId },
            }.ToArray();

            var DB = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var cleansed_parameters = DB.ConvertParameters(parameters);

            return _one8.ExecuteSqlQueryNonTransactional<int>(sql, cleansed_parameters);
        }


        public List<DataStandMain> RawSqlLoadStandsForProject(One8Handler db, int ProjectId)
        {
            var speedy = db.Speedy;
            var param1 = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            var parameters = new List<SqlParameter> { param1 }.ToArray();

            // These stands are meant to be paired with RawSqlLoadPlotsForProject through
            // MergeRawPlots, which needs both lists in the same stand order.
            return speedy.Stands.ReadSql(SpeedStandReader.sql_stands_for_project, parameters);
        }


        public List<StandKeyboardInput> RawSqlLoadKeyboardInputForProject(One8Handler db, int ProjectId, bool grown = false)
        {
            var speedy = db.Speedy;
            var Param1 = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            // The grown flag is passed to the growth reader unchanged and defaults to false.
            return speedy.Growth.ReadKeyboardInputForProject(Param1, grown);
        }


        public List<DataPlotMain> RawSqlLoadPlotsForProject(One8Handler db, int ProjectId)
        {
            var speedy = db.Speedy;
            var param1 = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            var parameters = new List<SqlParameter> { param1 }.ToArray();

            return speedy.Plots.ReadSql(SpeedPlotReader.sql_plots_for_project, parameters);
        }


        /// <summary>
        /// This is a single forward pass, so plots must be grouped by stand and those groups must
        /// follow the order of stands. For example, stands [1,2,3] with plots whose stand ids are
        /// [1,1,3] give stand 1 two plots, skip stand 2, and give stand 3 one plot. With plot stand
        /// ids [3,1], stands 1 and 2 get nothing, stand 3 gets one plot, and the plot for stand 1
        /// is never attached. The method returns at once when either list is null or empty.
        /// </summary>
        public void MergeRawPlots(List<DataStandMain> stands, List<DataPlotMain> plots)
        {
            var stands_count = stands?.Count ?? 0;
            var plots_count = plots?.Count ?? 0;
            if ((stands_count == 0) || (plots_count == 0)) { return; }

            var plot_index = 0;
            for (int sx = 0; sx < stands_count; sx++)
            {
                // Once every plot has been handed out, the remaining stands are left untouched.
                if (plot_index >= plots_count) { return; }

                // A stand whose id does not match the current plot is skipped without moving the
                // plot cursor, and its DataPlotMains keeps whatever it held.
                if (plots[plot_index].DataStandMainId == stands[sx].Id)
                {
                    var list = new List<DataPlotMain>();
                    while ((plot_index < plots_count) && (plots[plot_index].DataStandMainId == stands[sx].Id))
                    {
                        list.Add(plots[plot_index++]);
                    }

                    // The stand's plot collection is replaced with the new list, not appended to.
                    stands[sx].DataPlotMains = list;
                }
            }
        }


        public List<StandSiteIndex> RawSqlLoadSiteIndicesForProject(One8Handler db, int ProjectId)
        {
            var speedy = db.Speedy;
            var param1 = new SqlParameter("@ProjectId", SqlDbType.Int) { Value = ProjectId };
            var parameters = new List<SqlParameter> { param1 }.ToArray();

            return speedy.SiteIndices.ReadSql(speedy.SiteIndices.SqlForProject, parameters);
        }


        public IEnumerable<FormsNormalityRecord> ShadowGetNormalityFormRecords(One8Handler db, int ShadowId)
        {
            var speedy = db.Speedy;
            var ps = new List<SqlParameter>
            {
                new SqlParameter("@ShadowId", SqlDbType.Int) { Value = ShadowId }
            }.ToArray();

            // The shadow id is the only parameter given to the normality form reader.
            return speedy.NormalityForm.Read(ps);
        }


        public IEnumerable<FormsPriceRecord> ShadowGetLogPriceFormRecords(int ShadowId, int? LengthShadowId)
        {
            // This returns null, not an empty sequence, when there is no length shadow, so callers
            // must check for null.
            if (LengthShadowId == null) { return null; }

            // Rows are sorted by species group, then product, then sort group, then grade group.
            // Each row's prices keep only those whose log length belongs to LengthShadowId.
            return getSet<ClassesLogPricing>()
                .Where(c => c.ShadowId == ShadowId)
                .OrderBy(c => c.SpcsAbrvGroup)
                .ThenBy(c => c.ProductName)
                .ThenBy(c => c.SortCodeGroup)
                .ThenBy(c => c.GradeCodeGroup)
                .Select(c => new FormsPriceRecord
                {
                    rule = c,
                    prices = c.PricesLogs.Where(p => p.ClassesLogLength.ShadowId == LengthShadowId).ToList(),
                    UnitTypeDisplayCode = c.StaticsUnitType != null ? c.StaticsUnitType.Name : null
                });
        }


        public IEnumerable<FormsPolePriceTableRecord> ShadowGetPolePriceFormTableRecords(int? ShadowId, int? PoleLengthShadowId, int? PoleGradeShadowId)
        {
            // The result is null if any of the three ids is missing. The rows carry only the
            // length id and its lower bound, sorted ascending.
            if ((ShadowId == null) || (PoleLengthShadowId == null) || (PoleGradeShadowId == null)) { return null; }

            var lid = PoleLengthShadowId.Value;
            var gid = PoleGradeShadowId.Value;

            var query1 = getSet<ClassesPoleLength>()
                .Where(l => l.ShadowId == PoleLengthShadowId)
                .OrderBy(l => l.Lower);

            return query1.Select(l => new FormsPolePriceTableRecord
                        {
                            LengthId = l.Id,
                            LowerLength = l.Lower
                        });
        }


        public IEnumerable<FormsPilingPriceRecord> ShadowGetPilingPriceFormRecords(int? PilingLengthShadowId, int? PilingPriceShadowId)
        {
            // The result is null if either id is missing. Each row holds one piling length of the
            // length shadow, sorted by its lower bound.
            if ((PilingLengthShadowId == null) || (PilingPriceShadowId == null)) { return null; }

            var lid = PilingLengthShadowId.Value;
            var pid = PilingPriceShadowId.Value;

            var query1 = getSet<ClassesPilingLength>()
                .Where(l => l.ShadowId == lid)
                .OrderBy(l => l.Lower);

            return query1.Select(l => new FormsPilingPriceRecord
                        {
                            LengthId = l.Id,
                            LowerLength = l.Lower
                        });
        }


        /// <summary>
        /// Species rows with the codes the species form shows: rule group abbreviations (the hard
        /// code shows when there is no group), yield table name, board and cubic foot rule names.
        /// </summary>
        public IEnumerable<FormsSpeciesRecord> ShadowGetSpeciesFormRecords(int ShadowId)
        {
            // The rows are limited to one shadow and sorted by species abbreviation. The query
            // stays deferred until the caller enumerates it.
            return getSet<ClassesTreeSpecy>()
                .Where(s => s.ShadowId == ShadowId)
                .OrderBy(s => s.SpcsAbrv)
                .Select(s => new FormsSpeciesRecord
                {
                    species = s,
                    ASubODisplayCode = s.GroupSpeciesASubO != null ? s.GroupSpeciesASubO.Abbrev : null,
                    FormFactorDisplayCode = s.GroupSpeciesFormFactor != null ? s.GroupSpeciesFormFactor.Abbrev : null,
                    BarkFactorDisplayCode = s.GroupSpeciesBarkFactor != null ? s.GroupSpeciesBarkFactor.Abbrev : null,
                    YieldDisplayCode = s.Shadow1 != null ? s.Shadow1.Name : null,
                    BoardFootDisplayCode = s.RulesBoardFoot != null ? s.RulesBoardFoot.Name : null,
                    CubicFootDisplayCode = s.RulesCubicFoot != null ? s.RulesCubicFoot.RuleName : null
                });
        }


        public IEnumerable<FormsCostRecord> ShadowGetCostFormRecords(int ShadowId)
        {
            // Rows are sorted by the cost type's print order, then the cost's own print order,
            // then species, then line item description. The cost type name fills both
            // CostTypeGroup and CostTypeDisplayCode.
            return getSet<ClassesCost>()
                .Where(c => c.ShadowId == ShadowId)
                .OrderBy(c => c.StaticsCostType.PrintOrder)
                .ThenBy(c => c.PrintOrder)
                .ThenBy(c => c.SpcsAbrv)
                .ThenBy(c => c.StaticsLineItem.Description)
                .Select(c => new FormsCostRecord
                {
                    StaticSpcsAbrv = c.SpcsAbrv,
                    CostTypeGroup = c.StaticsCostType.Name,
                    CostTypeDisplayCode = c.StaticsCostType.Name,
                    CostCombineDisplayCode = c.StaticsCostCombine != null ? c.StaticsCostCombine.InputCode : null,
                    LineItemDescription = c.StaticsLineItem != null ? c.StaticsLineItem.Description : null,
                    UnitTypeDisplayCode = c.StaticsUnitType != null ? c.StaticsUnitType.Name : null,
                    cost = c
                });
        }


        public IEnumerable<FormsHaulingCostRecord> ShadowGetHaulingCostFormRecords(int ShadowId)
        {
            // Hauling costs are listed in destination order.
            return getSet<ClassesHaulingCost>()
                .Where(c => c.ShadowId == ShadowId)
                .OrderBy(c => c.Destination)
                .Select(c => new FormsHaulingCostRecord
                {
                    UnitTypeDisplayCode = c.StaticsUnitType != null ? c.StaticsUnitType.Name : null,
                    cost = c
                });
        }


        public IEnumerable<FormsYardingSystemRecord> ShadowGetYardingSystemFormRecords(int ShadowId)
        {
            // Yarding systems are listed by their Order value.
            return getSet<ClassesYardingSystem>()
                .Where(y => y.ShadowId == ShadowId)
                .OrderBy(y => y.Order)
                .Select(y => new FormsYardingSystemRecord
                {
                    UnitTypeDisplayCode = y.StaticsUnitType != null ? y.StaticsUnitType.Name : null,
                    yarding = y
                });
        }


        public IEnumerable<FormsLogSortRecord> ShadowGetSpeciesLogSortRecords(int ShadowId)
        {
            // Sorting happens after the projection, so it uses the computed group code. Whether a
            // group exists is decided by the foreign key, not the navigation. Null codes become ""
            // and so sort before every named group, and rows within a group are ordered by input
            // code.
            return getSet<ClassesLogSort>()
                .Where(l => l.ShadowId == ShadowId)
                .Select(l => new FormsLogSortRecord
                {
                    logSort = l,
                    SpeciesGroupDisplayCode = l.ZZv2d4_GroupSpeciesSortGradeId != null ? l.SpeciesGroups.Abbrev : null
                })
                .OrderBy(x => x.SpeciesGroupDisplayCode ?? "")
                .ThenBy(x => x.logSort.InputCode)
                ;
        }


        public IEnumerable<FormsLogGradeRecord> ShadowGetSpeciesLogGradeRecords(int ShadowId)
        {
            // This works like ShadowGetSpeciesLogSortRecords, but over log grades: rows without a
            // species group sort first, and then rows are ordered by input code.
            return getSet<ClassesLogGrade>()
                .Where(l => l.ShadowId == ShadowId)
                .Select(l => new FormsLogGradeRecord
                {
                    logGrade = l,
                    SpeciesGroupDisplayCode = l.ZZv2d4_GroupSpeciesSortGradeId != null ? l.SpeciesGroups.Abbrev : null
                })
                .OrderBy(x => x.SpeciesGroupDisplayCode ?? "")
                .ThenBy(x => x.logGrade.InputCode)
                ;
        }
    }
}
