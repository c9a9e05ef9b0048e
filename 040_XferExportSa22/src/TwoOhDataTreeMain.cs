/*
 * Picks the tree rows to export, reaching each tree's project or stand through its plot and stand.
 */
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferExportSa22
{
    public class TwoOhDataTreeMain : BaseExportSa20<DataTreeMain>
    {
        protected override IEnumerable<DataTreeMain> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // A non-null stand list replaces the project filter, and an empty list then matches no
            // trees.
            if (_standIds == null)
                return ohOne._One8Handler.Trees.ReadMany(x => x.DataPlotMain.DataStandMain.DataProjectMainId == _projectId);
            else
                return ohOne._One8Handler.Trees.ReadMany(x => _standIds.Contains(x.DataPlotMain.DataStandMainId));
        }
    }
}
