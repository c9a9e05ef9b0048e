/*
 * Selects the rows each exporter writes out, scoped either to folders or to one project. When
 * _projectId is unset, the piling price, pole unit price and pole top exporters call
 * getFolderSets, and supplementary data returns every row. When _projectId is set, each exporter
 * first queries the DataShadows rows tied to that project, either directly or through one of its
 * stands. It then keeps only spec rows whose pricing, grade or length parents are reached through
 * those shadows. The Shadow exporter exports nothing during data stages.
 */
using System.Collections.Generic;
using Db_Two2;
using ObneBex;
using DbAccess;
using System;
using System.Linq;
using Common;
using Xfer;
using System.Linq.Expressions;
using BllShadow;

namespace XferExportSa22
{
    public partial class TwoOhSpecPilingPrice : BaseExportSa20<SpecPilingPrice>
    {
        protected override IEnumerable<SpecPilingPrice> getData(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // The presence of a project id alone decides which path runs, and session_id is not
            // used on either path.
            if (!_projectId.HasValue)
            {
                return getFolderSets(ohOne, id_ImporterStatus);
            }

            return getProjectSets(ohOne, id_ImporterStatus);
        }

        private List<SpecPilingPrice> getProjectSets(DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler pull = ohOne._One8Handler;
            // A shadow row belongs to the project if it points at the project directly or at a
            // stand whose project matches. The stand test is guarded with a null check so that
            // shadows without a stand fall through to the direct project test.
            var shdwSets = pull.
                DataShadows.
                QueryRead().
                Where(d => (d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId) || d.DataProjectMainId == _projectId);

            // These are the ids of pricing specs whose ShadowId equals some project shadow's
            // pricing-shadow column. A spec shared by several shadows appears more than once,
            // which does not change the Contains tests below.
            var pPrices =
                pull.
                PilingPriceSpecs.
                QueryRead().
                Join(shdwSets, p => p.ShadowId, dp => dp.ClassesPilingPricingShadowId, (p, dp) => p.Id);
            var pGrades =
                pull.
                PilingGrades.
                QueryRead().
                Join(shdwSets, g => g.ShadowId, dg => dg.ClassesPilingGradeShadowId, (g, dg) => g.Id);
            var pLengths =
                pull.
                PilingLengths.
                QueryRead().
                Join(shdwSets, l => l.ShadowId, dl => dl.ClassesPilingLengthShadowId, (l, dl) => l.Id);

            // Each price is joined to its dimension row, and the price is kept only if the
            // dimension's pricing, grade and length ids all belong to the project. A null grade or
            // length id becomes 0, so such a row is kept only when 0 is among the project's grade
            // or length ids. No query runs until ToList.
            var dom =
                pull.
                PilingPrices.
                QueryRead().
                Join(
                    pull.
                    PilingDims.
                    QueryRead(),
                    src => src.SpecPilingDimId,
                    dims => dims.Id,
                    (src, dims) => new
                    {
                        src,
                        dims
                    }).
                Where(
                h => pPrices.Contains(h.dims.ClassesPilingPricingId)
                && pGrades.Contains(h.dims.ClassesPilingGradeId ?? 0)
                && pLengths.Contains(h.dims.ClassesPilingLengthId ?? 0)).
                Select(h => h.src).
                ToList();

            return dom;
        }
    }

    public partial class TwoOhSpecPoleUnitPrice : BaseExportSa20<SpecPoleUnitPrice>
    {
        protected override IEnumerable<SpecPoleUnitPrice> getData(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            if (!_projectId.HasValue)
            {
                return getFolderSets(ohOne, id_ImporterStatus);
            }
            else
            {
                return getProjectSets(ohOne, id_ImporterStatus);
            }
        }

        private List<SpecPoleUnitPrice> getProjectSets(DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler pull = ohOne._One8Handler;
            var shdwSets = pull.
                DataShadows.
                QueryRead().
                Where(d => (d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId) || d.DataProjectMainId == _projectId);
            var pPrices =
                pull.
                PolePriceSpecs.
                QueryRead().
                Join(shdwSets, p => p.ShadowId, dp => dp.ClassesPolePricingShadowId, (p, dp) => p.Id);

            // Unit prices depend only on a pricing spec, so one membership test is enough here.
            var dom = pull.
                PoleUnitPrices.
                QueryRead().
                Where(src => pPrices.Contains(src.ClassesPolePricingId)).
                ToList();
               
            return dom;
        }
    }

    public partial class TwoOhSpecPoleTop : BaseExportSa20<SpecPoleTop>
    {
        protected override IEnumerable<SpecPoleTop> getData(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            if (!_projectId.HasValue)
            {
                return getFolderSets(ohOne, id_ImporterStatus);
            }
            else
            {
                return getProjectSets(ohOne, id_ImporterStatus);
            }
        }

        private List<SpecPoleTop> getProjectSets(DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler pull = ohOne._One8Handler;
            var shdwSets = pull.
                DataShadows.
                QueryRead().
                Where(d => (d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId) || d.DataProjectMainId == _projectId);

            var pPrices = pull.
                PolePriceSpecs.QueryRead().Join(shdwSets, p => p.ShadowId, dp => dp.ClassesPolePricingShadowId, (p, dp) => p.Id);
            var pGrades = pull.
                PoleGrades.QueryRead().Join(shdwSets, g => g.ShadowId, dg => dg.ClassesPoleGradeShadowId, (g, dg) => g.Id);

            // A pole top is exported only when both its pricing spec and its grade are reached
            // through the project's shadows.
            var dom =
                pull.
                PoleTops.
                QueryRead().
                Where(src => pPrices.Contains(src.ClassesPolePricingId) && pGrades.Contains(src.ClassesPoleGradeId)).
                ToList();

                return dom;
        }
    }

    public class TwoOhSupplementaryData : BaseExportSa20<SupplementaryData>
    {
        protected override IEnumerable<SupplementaryData> getData(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {

            // Without a project, no shadow filtering happens and the whole supplementary table is
            // exported.
            if (!_projectId.HasValue)
            {
                return ohOne._One8Handler.
                    SuppleData.
                    ReadAll();
            }
            else
            {
                return getProjectData(ohOne._One8Handler);
            }
        }


        /// <summary>
        /// Every SuppleTitles value is checked against every supplementary shadow set, so the
        /// result is grouped by title and then by set order. A set with no entry for a title yields
        /// null, which is skipped. Each non-null shadow id loads its rows by id and by the title's
        /// enum name.
        /// </summary>
        private IEnumerable<SupplementaryData> getProjectData(One8Handler db)
        {
            List<SupplementaryData> ret = new List<SupplementaryData>();
            List<ShadowSetForSupple> suppsets = getSuppleSets(db);
            ShadowManager mgr = new ShadowManager();

            foreach (SuppleTitles t in Enum.GetValues(typeof(SuppleTitles)))
            {
                foreach (int? sid in getShadows(mgr, suppsets, t))
                {
                    if (sid.HasValue)
                    {
                        ret.AddRange(pullData(db, sid.Value, t.ToString()));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// A set qualifies by its project id or by one of _standIds. The stand test applies only
        /// when _standIds is non-null and non-empty.
        /// </summary>
        private List<ShadowSetForSupple> getSuppleSets(One8Handler db)
        {
            return
                db.
                    SuppleShadows.
                    ReadAll().Where(x => x.DataProjectMainId == _projectId || (_standIds != null && _standIds.Count() > 0 && _standIds.Contains(x.DataStandMainId))).Select(x => x).
                    ToList();
        }

        /// <summary>
        /// Exactly one value is yielded per set, lazily and in list order, and it may be null.
        /// </summary>
        private IEnumerable<int?> getShadows(ShadowManager mgr, List<ShadowSetForSupple> supplesets, SuppleTitles title)
        {
            foreach (ShadowSetForSupple set in supplesets)
            {
                yield return mgr.GetSuppleSetEntry(set, title);
            }
        }

        private IEnumerable<SupplementaryData> pullData(One8Handler db, int ShadowId, string TitleName)
        {
            // The title is passed as the enum member's name string, as produced by ToString in
            // getProjectData.
            return db.SuppleData.ReadExtended(ShadowId, TitleName);
        }
    }

    public class TwoOhShadow : BaseFoldered<Shadow>
    {

        protected override int getcount(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // During a data stage the Shadow export reports a count of 0; otherwise the count
            // comes from the rows the base Get returns.
            if (ohOne._ImportHandler.ImportStatus.Stage(id_ImporterStatus).IsData) return 0;
            else return base.Get(ohOne, session_id, id_ImporterStatus).Count();
        }

        protected override bool streamprep(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Returning false here during a data stage skips stream preparation, matching the 0
            // count reported by getcount.
            if (ohOne._ImportHandler.ImportStatus.Stage(id_ImporterStatus).IsData) return false;
            else   return   base.streamprep(ohOne, session_id, id_ImporterStatus);
        }
    }

    /// <summary>
    /// This class and the two after it declare no members, so all their behaviour comes from
    /// ExportEmpty.
    /// </summary>
    public class TwoOhMapSpeciesCombo : ExportEmpty<MapSpeciesCombo>
    {

    }

    public class TwoOhMapCruiserGroup : ExportEmpty<MapCruiserGroup>
    {

    }

    public class TwoOhRulesYield : ExportEmpty<RulesYield>
    {

    }

}
