using System;
using System.Collections.Generic;
using System.Linq;

using Db_Two2;
using ObneBex;
using Common;

namespace XferExportSa22
{
    // This class defines rules for exporting Piling Dimesion tables.
    //
    public partial class TwoOhSpecPilingDim : BaseExportSa20<SpecPilingDim>
    {
        // ROUTINE - Return an initialized enumeration of piling spec rows.
        // As for poles, spcifications are shared across several projects, but only from pricings.
        protected override IEnumerable<SpecPilingDim> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // Without a project the folder's sets are exported; with one, only dimensions
            // reachable from that project's shadow sets.
            if (_projectId == null)
                return getFolderSets(ohOne, id_ImporterStatus);
            else
                return getProjectSets(ohOne, id_ImporterStatus);
        }

        // Define the set of tall rows for project _projectId.
        private List<SpecPilingDim> getProjectSets(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            One8Handler repos = ohOne._One8Handler;

            // Get the queries for all the shadow sets for this project.
            var dsQ = repos.DataShadows.QueryRead().Where(d
                => d.DataStandMainId != null && d.DataStandMain.DataProjectMainId == _projectId ||
                d.DataProjectMainId == _projectId);

            var pricingIds = repos.PilingPriceSpecs.QueryRead()
                .Join(dsQ, p => p.ShadowId, dp => dp.ClassesPilingPricingShadowId, (p, dp) => p.Id);
            var gradeIds = repos.PilingGrades.QueryRead()
                .Join(dsQ, g => g.ShadowId, dg => dg.ClassesPilingGradeShadowId, (g, dg) => g.Id);
            var lengthIds = repos.PilingLengths.QueryRead()
                .Join(dsQ, l => l.ShadowId, dl => dl.ClassesPilingLengthShadowId, (l, dl) => l.Id);

            // A dimension row is kept only when its pricing, grade and length all come from the
            // project's shadow sets; a null grade or length is tested as id 0.
            var qDims = repos.PilingDims.QueryRead()
                .Where(src => pricingIds.Contains(src.ClassesPilingPricingId)
                    && gradeIds.Contains(src.ClassesPilingGradeId ?? 0)
                    && lengthIds.Contains(src.ClassesPilingLengthId ?? 0)
                );
            // The id queries stay unexecuted until this call, so the whole filter is sent as one
            // query.
            return qDims.ToList();
        }
    }
}
