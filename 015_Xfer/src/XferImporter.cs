/*
 * Moves rows of one entity type into a target database for one import-status row, with subclasses
 * supplying the count and read steps for their table. Copy, Import and ImportWithTiming each load
 * the status row, stop if it already holds an ImportedCount, record whether the source is empty,
 * optionally delete earlier rows when merging, read the rows, insert them through the handler
 * chosen by UseGrowthDatabase, and write the inserted count back to the status row.
 * SetTransferOptions must run first, because these paths read Options. Protected helpers copy
 * folder- or shadow-scoped rows from a session's source folder into its destination folder,
 * zeroing keys and repointing references.
 */
using Common;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Db_Import;
using System.Diagnostics;
using DTOs;
using DbAccess;
using BllCrud;

namespace Xfer {
    /// <summary>
    /// Subclasses supply the row count and row read for their table through getcount and get, and
    /// override copy and copycount to support Copy; the rest of the pipeline is shared.
    /// </summary>
    public abstract class XferImporter<TEntity>
        : IXfer
        where TEntity : class, ITableName, Ided {
        protected abstract int getcount(DbHandler ohOne, int id_ImporterStatus);
        protected abstract Func<TEntity, string> getTrackingPredicate();
        protected abstract List<TEntity> get(DbHandler ohOne, int id_ImporterStatus);
        /// <summary>
        /// When true, deleteAlready runs before writing, but only while merging with SkipDuplicates
        /// off.
        /// </summary>
        protected virtual bool NeedsDeleteAlready { get { return false; } }

        /// <summary>
        /// Holds fetched rows per status id, so Get and putcount read the source only once per
        /// status row for the life of this instance.
        /// </summary>
        private Dictionary<int, List<TEntity>> cache = new Dictionary<int, List<TEntity>>();
        protected Crudder _crudder = new Crudder();
        protected int INTERNAL_CURRENT_ID = 1;
        /// <summary>
        /// When true and merging, both Get overloads return an empty list instead of calling get.
        /// </summary>
        protected virtual bool NoImportForMerges { get { return false; } }

        /// <summary>
        /// Copy calls this, so a subclass used through Copy must override it or the call throws
        /// NotImplementedException.
        /// </summary>
        protected virtual List<TEntity> copy(DbHandler ohOne, int id_ImporterStatus) { throw new NotImplementedException(); }
        /// <summary>
        /// The default of 1 makes Copy treat the table as non-empty and go on to call copy.
        /// </summary>
        protected virtual int copycount(DbHandler ohOne, int id_ImporterStatus) { return 1; }

        /// <summary>
        /// Calls the caching Get, so counting here also fetches and stores the rows for later use.
        /// </summary>
        protected virtual int putcount(DbHandler ohOne, int id_ImporterStatus) { return Get(ohOne, id_ImporterStatus).Count(); }
        protected virtual int? put(DbHandler ohOne, List<TEntity> data) {
            // AddRange on the Entity Framework set only stages the rows in the context; save must
            // run for them to be written. The returned count is the number of entities staged.
            if (!(Options.UseGrowthDatabase)) return ohOne._One8Handler.Context.Set<TEntity>().AddRange(data)?.Count();
            return ohOne._GrowthHandler.Context.Set<TEntity>().AddRange(data)?.Count();
        }
        /// <summary>
        /// Every write path in this class uses this; the handler chosen by UseGrowthDatabase
        /// performs the insert, and its nullable result becomes the written count.
        /// </summary>
        protected virtual int? putAlternate(DbHandler ohOne, List<TEntity> data) {
            if (!(Options.UseGrowthDatabase)) return ohOne._One8Handler.Insert(data);
            return ohOne._GrowthHandler.Insert(data);
        }
        protected virtual void save(DbHandler ohOne, int id_ImporterStatus) {
            if (!(Options.UseGrowthDatabase)) ohOne._One8Handler.Save();
            else ohOne._GrowthHandler.Save();
        }

        /// <summary>
        /// Writing ImportedCount, even as 0, is what later makes Copy and Import return "Data
        /// previously imported." for this status row.
        /// </summary>
        protected virtual void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus) {
            header.ImportedCount = wrote_count;
            ohOne._ImportHandler.Save();
        }

        protected List<TEntity> Get(DbHandler ohOne, int id_ImporterStatus) {
            List<TEntity> dataRef = null;
            // A hit returns the same list instance as the first call, regardless of later changes
            // to Options.
            if (cache.TryGetValue(id_ImporterStatus, out dataRef)) return dataRef;

            // Types that opt out of merges yield an empty list, which leads to zero rows written.
            // The status row holds no count until afterSaveUpdates sets it to 0.
            if ((NoImportForMerges) && Options.AmMerging) {
                dataRef = new List<TEntity>();
            }
            else {
                dataRef = get(ohOne, id_ImporterStatus);
            }
            cache.Add(id_ImporterStatus, dataRef);
            return dataRef;
        }

        /// <summary>
        /// Unlike the other overload, this one skips the cache and passes 0 as the status id to
        /// get.
        /// </summary>
        protected List<TEntity> Get(DbHandler ohOne) {
            if ((NoImportForMerges) && Options.AmMerging) {
                return new List<TEntity>();
            }
            return get(ohOne, 0);
        }

        protected TransferOptions Options { get; private set; }

        /// <summary>
        /// Copy, Import and ImportWithTiming read Options after the emptiness check, and
        /// Import(DbHandler) reads it at once, so this must be called before any of them.
        /// </summary>
        public void SetTransferOptions(TransferOptions options) {
            Options = options;
        }

        public (int count, string message, string timeStamp) Copy(DbHandler ohOne, int session_id, int id_ImporterStatus) {
            var header = ohOne._ImportHandler.ImportStatus.GetOne(id_ImporterStatus);
            // A status row that already has a count is skipped, so each status row is transferred
            // at most once unless its count is cleared.
            if (header.ImportedCount.HasValue) return (0, "Data previously imported.", null);

            var rowCount = copycount(ohOne, id_ImporterStatus);
            // Only an empty count is saved before any rows are written, which marks the row as
            // handled. Otherwise the row is marked once the rows are written, so a failed insert
            // can be rerun.
            if (rowCount == 0) header.ImportedCount = rowCount;
            header.IsEmpty = rowCount == 0;
            ohOne._ImportHandler.Save();
            if (header.IsEmpty) return (0, "No copy to do.", null);
            // Deletion before the write happens only in merge mode when duplicates are not
            // skipped; with SkipDuplicates on, existing rows are kept.
            if ((Options.AmMerging) && (!Options.SkipDuplicates)) {
                if (NeedsDeleteAlready) deleteAlready(ohOne, id_ImporterStatus);
            }

            // AutoDetect stays off for the read and the insert and is switched back on only after
            // RenewContext.
            ohOne.ToggleAutoDetect(false);
            var data = copy(ohOne, id_ImporterStatus);
            var written = putAlternate(ohOne, data);
            ohOne.RenewContext(WhichDb.SuperAce22);
            ohOne.ToggleAutoDetect(true);
            // A null result from putAlternate is recorded as 0 rows.
            int wrote_count = written ?? 0;

            // afterSaveUpdates sets ImportedCount to the written count, so ImportedCount ends up
            // as the number of inserted rows.
            afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            return (wrote_count, wrote_count.ToString() + " rows written.", null);
        }



        /// <summary>
        /// Same flow as Copy, but it counts with getcount, reads with the caching Get, and reports
        /// a different emptiness message.
        /// </summary>
        public (int count, string message, string timeStamp) Import(DbHandler ohOne, int session_id, int id_ImporterStatus) {
            var header = ohOne._ImportHandler.ImportStatus.GetOne(id_ImporterStatus);
            if (header.ImportedCount.HasValue) return (0, "Data previously imported.", null);

            // AutoDetect is switched off only around the count and restored before the status row
            // is saved.
            ohOne.ToggleAutoDetect(false);

            var rowCount = getcount(ohOne, id_ImporterStatus);

            ohOne.ToggleAutoDetect(true);

            // Same status-row rule as in Copy: only a zero count is stored before the write.
            if (rowCount == 0) header.ImportedCount = rowCount;
            header.IsEmpty = rowCount == 0;
            ohOne._ImportHandler.Save();

            if (header.IsEmpty) return (0, "Empty table. No imports to do.", null);
            if ((Options.AmMerging) && (!Options.SkipDuplicates)) {
                if (NeedsDeleteAlready) deleteAlready(ohOne, id_ImporterStatus);
            }

            ohOne.ToggleAutoDetect(false);
            // Served from the cache if putcount or an earlier Get already fetched rows for this
            // status id.
            var data = Get(ohOne, id_ImporterStatus);
            var written = putAlternate(ohOne, data);
            ohOne.RenewContext(WhichDb.SuperAce22);
            ohOne.ToggleAutoDetect(true);

            int wrote_count = written ?? 0;
            afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            return (wrote_count, wrote_count.ToString() + " rows written.", null);
        }

        /// <summary>
        /// Runs the Import flow while timing three phases with one Stopwatch: the count, the read
        /// and the insert.
        /// </summary>
        public (int count, string message, string timeStamp) ImportWithTiming(DbHandler ohOne, int session_id, int id_ImporterStatus) {
            var header = ohOne._ImportHandler.ImportStatus.GetOne(id_ImporterStatus);
            if (header.ImportedCount.HasValue) return (0, "Data previously imported.", null);

            var sw = new Stopwatch();
            sw.Start();

            ohOne.ToggleAutoDetect(false);

            var rowCount = getcount(ohOne, id_ImporterStatus); 

            ohOne.ToggleAutoDetect(true);

            sw.Stop();

            var countCount = sw.ElapsedMilliseconds;

            if (rowCount == 0) header.ImportedCount = rowCount;
            header.IsEmpty = rowCount == 0;
            ohOne._ImportHandler.Save();

            if (header.IsEmpty) return (0, "Empty table. No imports to do.", null);
            if ((Options.AmMerging) && (!Options.SkipDuplicates)) {
                if (NeedsDeleteAlready) deleteAlready(ohOne, id_ImporterStatus);
            }

            ohOne.ToggleAutoDetect(false);

            // Restart clears the count phase's time, so importCount covers only the Get call.
            sw.Restart();

            var data = Get(ohOne, id_ImporterStatus);

            sw.Stop();

            var importCount = sw.ElapsedMilliseconds;

            sw.Restart();

            var written = putAlternate(ohOne, data);

            sw.Stop();

            var exportCount = sw.ElapsedMilliseconds;

            // No restart happens between these two reads, so the Save column shows the same
            // milliseconds as the Export column.
            var saveCount = sw.ElapsedMilliseconds;

            ohOne.RenewContext(WhichDb.SuperAce22);
            ohOne.ToggleAutoDetect(true);

            int wrote_count = written ?? 0;
            afterSaveUpdates(ohOne, header, wrote_count, id_ImporterStatus);
            // Times are printed in seconds with one decimal in a five-wide field; the Count column
            // takes the smaller of the count and read times and Import the larger, so 1200 ms and
            // 3400 ms print as "  1.2" and "  3.4".
            string ts = string.Format("TimeStamps.  Count: {0,5:f1}, \t Import: {1,5:f1}, \t Export: {2,5:f1}, \t Save: {3,5:f1}\n", Math.Min(countCount, importCount) / 1000.0f, Math.Max(countCount, importCount) / 1000.0f, exportCount / 1000.0f, saveCount / 1000.0f);
            return (wrote_count, wrote_count.ToString() + " rows written.", ts);
        }


        /// <summary>
        /// Handles a transfer with no status row: no already-imported check, no emptiness check, no
        /// cache and no count written back, and the context renewed matches the database chosen by
        /// UseGrowthDatabase.
        /// </summary>
        public (int count, string message, string timeStamp) Import(DbHandler ohOne) {
            ohOne.ToggleAutoDetect(false);
            var data = Get(ohOne);
            var written = putAlternate(ohOne, data);
            ohOne.RenewContext(Options.UseGrowthDatabase ? WhichDb.SuperAceGrowth : WhichDb.SuperAce22);
            ohOne.ToggleAutoDetect(true);

            int wrote_count = written ?? 0;
            return (wrote_count, wrote_count.ToString() + " rows written.", null);
        }

        public (int count, string message, string timeStamp) Export(DbHandler ohOne, int session_id, int id_ImporterStatus) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rows pass through unchanged unless merging with SkipDuplicates on, in which case
        /// skipAlready filters them; its default also returns the list as is.
        /// </summary>
        protected virtual List<TEntity> processAlready(DbHandler ohOne, int ProjectId, List<TEntity> list) {
            if (!Options.AmMerging) return list;   // no skipping ever
            if (!Options.SkipDuplicates) return list;   // no skipping, then have ids must have been reassigned in copy
            return skipAlready(ohOne, ProjectId, list);

        }
        protected virtual List<TEntity> skipAlready(DbHandler ohOne, int ProjectId, List<TEntity> list) {
            return list;
        }
        /// <summary>
        /// Empty by default; reached through Copy, Import or ImportWithTiming only when
        /// NeedsDeleteAlready is true.
        /// </summary>
        protected virtual void deleteAlready(DbHandler ohOne, int id_ImporterStatus) {

        }

        /// <summary>
        /// Returns the distinct names in source that match no shadow named through shadowIds; for
        /// example, source ["a","b","a"] with shadowIds whose shadows are named "b" gives ["a"].
        /// Ids with no matching shadow are dropped, and the join runs in memory over every shadow
        /// ReadAll returns.
        /// </summary>
        protected List<string> getNotProcessed<T>(DbHandler ohOne, List<int> shadowIds, System.Collections.Generic.IEnumerable<string> source) where T : class, IShadow {
            var processed = shadowIds.Join(ohOne._One8Handler.Shadows.ReadAll(), e => e, s => s.Id, (e, s) => s.Name).GroupBy(x => x).Select(x => x.Key).ToList();

            var list = source.GroupBy(x => x).Select(x => x.Key).ToList();

            return list.Except(processed).ToList();
        }


        /// <summary>
        /// Yields the destination folder id from the session of this status row, or null when there
        /// is no session or it has no folder.
        /// </summary>
        protected int? getNooFolderId(DbHandler ohOne, int id_ImporterStatus) {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);

            return session?.CompanyFolderId == null ? default(int?) : session.CompanyFolderId.Value;
        }

        /// <summary>
        /// The session's Flips value is used as the name of the source folder; null is returned
        /// when the session, the name or a folder with that name is missing.
        /// </summary>
        protected int? getOldFolderId(DbHandler ohOne, int id_ImporterStatus) {

            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) return (int?)null;
            if (session.Flips == null) return (int?)null;

            var src_folder_name = session.Flips;
            return ohOne._One8Handler.Folders.ReadOne(x => x.Name == src_folder_name)?.Id;

        }

        /// <summary>
        /// Filters by the folder of each row's related Shadow rather than by a column on the row
        /// itself.
        /// </summary>
        protected IEnumerable<TShadow> GetShadowed<TShadow>(IRepository<TShadow> repo, int? folderid) where TShadow : class, IShadow {
            return repo.ReadMany(x => x.Shadow.CompanyFolderId == folderid);
        }

        /// <summary>
        /// Pairs a copied row with the id it had before its Id was reset to 0.
        /// </summary>
        protected class ShadowCopy<TShadow> where TShadow : class, IShadow {
            public int old_id { get; set; }
            public TShadow copy { get; set; }
        }

        /// <summary>
        /// Unlike copyShadowed, this returns null only when the session or the source folder is
        /// missing, and keeps each source id next to its copy.
        /// </summary>
        protected IEnumerable<ShadowCopy<TShadow>> copyShadowedSpecial<TShadow>(DbHandler ohOne, int id_ImporterStatus) where TShadow : class, IShadow {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            if (session == null) return null;

            var src_folder_name = session.Flips;

            var src_folder = ohOne._One8Handler.Folders.ReadOne(x => x.Name == src_folder_name);
            if (src_folder == null) return null;

            // Both queries stay deferred and are combined into the join below.
            var src_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == src_folder.Id);
            var dst_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == session.CompanyFolderId);

            var cc = ohOne._One8Handler.Context.Set<TShadow>();
            // Each row whose shadow is in the source folder is paired with every
            // destination-folder shadow of the same name, so a name present twice in the
            // destination yields two copies and a name absent there yields none.
            return cc.
                Join(src_local_entities, c => c.ShadowId, o => o.Id, (c, o) => new { c, o }).
                Join(dst_local_entities, h => h.o.Name, n => n.Name, (h, n) => new { OldId = h.c.Id, Data = h.c, Noo = n.Id, }).
                ToList().
                Select(r => r.Update(x => {
                    // The key is zeroed, the row is repointed to the same-named destination
                    // shadow, and Shadow is cleared so the navigation no longer refers to the
                    // source shadow.
                    x.Data.Id = 0;
                    x.Data.ShadowId = x.Noo;
                    x.Data.Shadow = null;
                }))
                .Select(x => new ShadowCopy<TShadow> {
                    old_id = x.OldId,
                    copy = x.Data,
                }).ToList();
        }

        /// <summary>
        /// Returns null when either folder id cannot be found; the copies are the loaded entities
        /// themselves, changed in place.
        /// </summary>
        protected List<TShadow> copyShadowed<TShadow>(DbHandler ohOne, int id_ImporterStatus) where TShadow : class, IShadow {
            var noo_folder_id = getNooFolderId(ohOne, id_ImporterStatus);
            var old_folder_id = getOldFolderId(ohOne, id_ImporterStatus);
            if (noo_folder_id == null) return null;
            if (old_folder_id == null) return null;

            var src_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == old_folder_id);
            var dst_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == noo_folder_id);

            var data_set = ohOne._One8Handler.Context.Set<TShadow>();
            return data_set.
                Join(src_local_entities, c => c.ShadowId, o => o.Id, (c, o) => new { c, o }).
                Join(dst_local_entities, h => h.o.Name, n => n.Name, (h, n) => new { OldId = h.c.Id, Data = h.c, Noo = n.Id, }).
                ToList().
                Select(r => r.Update(x => {
                    x.Data.Id = 0;
                    x.Data.ShadowId = x.Noo;
                    x.Data.Shadow = null;
                })).
                Select(x => x.Data).
                ToList();
        }

        /// <summary>
        /// Same as copyShadowed, but each copy also keeps a link to its source row through
        /// InternalCopyId.
        /// </summary>
        protected List<TShadowEx> copyShadowedEx<TShadowEx>(DbHandler ohOne, int id_ImporterStatus) where TShadowEx : class, IShadow, ILinkOld {
            var noo_folder_id = getNooFolderId(ohOne, id_ImporterStatus);
            var old_folder_id = getOldFolderId(ohOne, id_ImporterStatus);
            if (noo_folder_id == null) return null;
            if (old_folder_id == null) return null;

            var src_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == old_folder_id);
            var dst_local_entities = ohOne._One8Handler.Shadows.QueryRead().Where(x => x.CompanyFolderId == noo_folder_id);

            var dataSet = ohOne._One8Handler.Context.Set<TShadowEx>();
            return dataSet.
                Join(src_local_entities, c => c.ShadowId, o => o.Id, (c, o) => new { c, o }).
                Join(dst_local_entities, h => h.o.Name, n => n.Name, (h, n) => new { OldId = h.c.Id, Data = h.c, Noo = n.Id, }).
                ToList().
                Select(r => r.Update(x => {
                    x.Data.Id = 0;
                    x.Data.ShadowId = x.Noo;
                    x.Data.Shadow = null;
                    // OldId was captured before Id was zeroed, so this holds the source key.
                    x.Data.InternalCopyId = x.OldId;
                })).
                Select(x => x.Data).
                ToList();
        }

        /// <summary>
        /// Copies every row of the source folder into the destination folder with its key zeroed
        /// and folder navigation cleared; returns null if either folder is unknown.
        /// </summary>
        protected List<TFolder> copyFoldered<TFolder>(DbHandler ohOne, int id_ImporterStatus) where TFolder : class, IFolder {
            var noo_folder_id = getNooFolderId(ohOne, id_ImporterStatus);
            var old_folder_id = getOldFolderId(ohOne, id_ImporterStatus);
            if (noo_folder_id == null) return null;
            if (old_folder_id == null) return null;

            var dataSet = ohOne._One8Handler.Context.Set<TFolder>();
            // The folder filter runs in the query; ToList loads the rows before they are changed
            // in memory.
            return dataSet.Where(c => c.CompanyFolderId == old_folder_id).ToList().Select(r => r.Update(x => {
                x.Id = 0;
                x.CompanyFolderId = noo_folder_id.Value;
                x.CompanyFolder = null;
            })).ToList();
        }
    }
}
