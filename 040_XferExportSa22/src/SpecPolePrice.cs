using System;
using System.Collections.Generic;
using System.Linq;

using Db_Two2;
using ObneBex;
using Common;

namespace XferExportSa22
{
    // This class defines rules for exporting Product 'Specification' tables.
    //
    public partial class TwoOhSpecPolePrice : BaseExportSa20<SpecPolePrice>
    {
        // ROUTINE - Return an initialized enumeration of product spec rows.
        protected override IEnumerable<SpecPolePrice> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Without a project the folder's sets are exported; with one, prices are limited to
            // those linked through the project's shadow sets.
            if (_projectId == null)
                return getFolderSets(ohOne, id_ImporterStatus);
            else
                return getProjectSets(ohOne, id_ImporterStatus);
        }

        // Define the set of tall rows for project _projectId.
        private List<SpecPolePrice> getProjectSets(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler repos = ohOne._One8Handler;

            // Get the queries for all the shadow sets for this project.
            var dsQ = repos.DataShadows.QueryRead().Where(d
                => d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId ||
                d.DataProjectMainId == _projectId);

            var pricingIds = repos.PolePriceSpecs.QueryRead()
                .Join(dsQ, p => p.ShadowId, dp => dp.ClassesPolePricingShadowId, (p, dp) => p.Id);
            var gradeIds = repos.PoleGrades.QueryRead()
                .Join(dsQ, g => g.ShadowId, dg => dg.ClassesPoleGradeShadowId, (g, dg) => g.Id);
            var lengthIds = repos.PoleLengths.QueryRead()
                .Join(dsQ, l => l.ShadowId, dl => dl.ClassesPoleLengthShadowId, (l, dl) => l.Id);

            // Price rows hold no pricing id of their own, so it is taken from the joined unit
            // price row; a price whose unit price is missing is dropped.
            var q = repos.PolePrices.QueryRead()
                .Join(repos.PoleUnitPrices.QueryRead(),
                    src => src.SpecPoleUnitPriceId, pup => pup.Id, (src, pup) => new { src, pup })
                .Where(x => pricingIds.Contains(x.pup.ClassesPolePricingId)
                    && gradeIds.Contains(x.src.ClassesPoleGradeId)
                    && lengthIds.Contains(x.src.ClassesPoleLengthId)
                )
                .Select(x => x.src);

            return q.ToList();
        }
    }

    // This class defines rules for exporting Product Diameter tables.
    public partial class TwoOhSpecPoleDia : BaseExportSa20<SpecPoleDia>
    {
        // ROUTINE - Return an initialized enumeration of pole diameter rows.
        // As for pole prices, spcifications are shared across several projects.
        protected override IEnumerable<SpecPoleDia> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Without a project the folder's sets are exported; with one, diameters are limited to
            // the project's shadow sets.
            if (_projectId == null)
                return getFolderSets(ohOne, id_ImporterStatus);
            else
                return getProjectSets(ohOne, id_ImporterStatus);
        }

        // Define the set of tall rows for project _projectId.
        private List<SpecPoleDia> getProjectSets(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler repos = ohOne._One8Handler;

            // Get the queries for all the shadow sets for this project.
            var dsQ = repos.DataShadows.QueryRead().Where(d
                => d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId ||
                d.DataProjectMainId == _projectId);

            var pricingIds = repos.PolePriceSpecs.QueryRead()
                .Join(dsQ, p => p.ShadowId, dp => dp.ClassesPolePricingShadowId, (p, dp) => p.Id);
            var gradeIds = repos.PoleGrades.QueryRead()
                .Join(dsQ, g => g.ShadowId, dg => dg.ClassesPoleGradeShadowId, (g, dg) => g.Id);
            var lengthIds = repos.PoleLengths.QueryRead()
                .Join(dsQ, l => l.ShadowId, dl => dl.ClassesPoleLengthShadowId, (l, dl) => l.Id);

            // A diameter row is kept only when its pricing, grade and length ids all belong to the
            // project's shadow sets.
            var qDiams = repos.PoleDiams.QueryRead()
                .Where(src => pricingIds.Contains(src.ClassesPolePricingId)
                    && gradeIds.Contains(src.ClassesPoleGradeId)
                    && lengthIds.Contains(src.ClassesPoleLengthId)
                );
            return qDiams.ToList();
        }
    }
}
