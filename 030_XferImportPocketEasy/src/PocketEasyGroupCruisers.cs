/*
 * Lists cruiser names found in the PocketEasy master and plot location records that the import's
 * folder lacks as a cruiser group. Each missing name becomes a GroupCruiser tied to that folder.
 */
using Common;
using DbAccess;
using Db_Two2;
using Xfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPocketEasy {
    internal class PocketEasyGroupCruisers : XferImporter<GroupCruiser> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        protected override Func<GroupCruiser, string> getTrackingPredicate() => x => $"{x.CompanyFolderId}:{x.Name}";

        protected override List<GroupCruiser> get(DbHandler ohOne, int id_ImporterStatus) {
            int? FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!FolderId.HasValue) { return null; }
            var cruisers = ohOne._PocketEasyHandler.P_Master.Cache.Select(x => x.Cruiser?.Trim()).ToList();
            // Union joins the two sources and drops duplicate names, and the null filter removes
            // records without a cruiser.
            cruisers = cruisers.Union(ohOne._PocketEasyHandler.P_PlotLoc.Cache.Select(x => x.Cruiser?.Trim())).Where(x => x != null)?.ToList();
            var curr = ohOne._One8Handler.CruiserGroups.GetNames(FolderId.Value)?.Select(x => x.Name).ToList();
            // Except takes out names the folder already holds; an empty list is passed through as
            // it is.
            var list = cruisers?.Count > 0 ? cruisers.Except(curr) : cruisers;
            return list.Select(src => new GroupCruiser() { CompanyFolderId = FolderId.Value, Name = src }).ToList();
        }
    }
}
