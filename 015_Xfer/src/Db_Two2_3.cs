/*
 * Drives per-table import, copy and export for a session, and provides a generic exporter that
 * streams rows into a shared buffer. TransferDriverBase reads session, stage and status records
 * from the import database. For each table it asks a subclass for the IXfer handler of the table
 * name, hands it the TransferOptions and runs one operation inside a fresh DbHandler. XferExporter
 * implements the export operation: it prepares and reads a row stream once per status id, caches
 * it, appends the rows to Options.interimbuffer and records the written count on the status
 * header. SetTransferOptions must run before Export so that the buffer can be reached.
 */
namespace Xfer
{
    using Common;

    using Db_Import;

    using DbAccess;

    using DTOs;

    using ObneBex;

    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Base class for table transferring.
    /// </summary>
    /// <seealso cref="IDataTransfer" />
    public abstract class TransferDriverBase : IDataTransfer
    {
        /// <summary>
        /// Import group passed to the stage lookup in GetMaxStages; it is set once by the
        /// constructor.
        /// </summary>
        private ImportGroup _importtype;

        /// <summary>
        /// Returns the handler for a table name, or null when the subclass has none; the table
        /// operations below turn null into an error tuple with a count of 0.
        /// </summary>
        public abstract IXfer GetTransferObject(string tablename);

        public TransferDriverBase(ImportGroup importtype)
        {
            this._importtype = importtype;
        }

        /// <summary>
        /// Returns null both when the session row is missing and when its project id is unset.
        /// </summary>
        public int? GetProjectId(int sessionid)
        {
            using (var oh = new DbHandler(WhichDb.Import))
            {
                var x = oh._ImportHandler.ImportSessions.GetOne(sessionid);
                return x?.DataProjectMainId;
            }
        }

        /// <summary>
        /// Same lookup as GetProjectId, but it returns the session's folder id, or null.
        /// </summary>
        public int? GetFolderId(int sessionid)
        {
            using (var oh = new DbHandler(WhichDb.Import))
            {
                var x = oh._ImportHandler.ImportSessions.GetOne(sessionid);
                return x?.CompanyFolderId;
            }
        }

        public ImportSession GetSession(int sessionid)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.ImportSessions.GetOne(sessionid);
            }
        }

        /// <summary>
        /// Gets the maximum stages.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <returns></returns>
        public virtual int? GetMaxStages(int SessionId)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.ImportStages.GetMaxStages(_importtype);
            }
        }

        /// <summary>
        /// Gets the active stage.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <returns></returns>
        public virtual int? GetActiveStage(int SessionId)
        {
            // Stage still to do for this session; when this returns null, Transfer.Xfer starts at
            // stage 1.
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.ImportStatus.GetStageToDo(SessionId);
            }
        }

        /// <summary>
        /// Reads the tables to do.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <returns></returns>
        public virtual IList<IdName> ReadTablesToDo(int SessionId)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return (IList<IdName>)oh.ImportStatus.GetTablesToDo(SessionId);
            }
        }

        /// <summary>
        /// Reads the tables to do.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <param name="Stage">The stage.</param>
        /// <returns></returns>
        public virtual IList<IdName> ReadTablesToDo(int SessionId, int Stage)
        {
            // Stage-filtered variant that Transfer.Xfer uses to process one stage's tables at a
            // time.
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return (IList<IdName>)oh.ImportStatus.GetTablesToDo(SessionId, Stage);
            }
        }

        /// <summary>
        /// Reads the tables done.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <returns></returns>
        public virtual IList<IdName> ReadTablesDone(int SessionId)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return (IList<IdName>)oh.ImportStatus.GetDoneTables(SessionId);
            }
        }

        /// <summary>
        /// Imports the table.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="tablename">The tablename.</param>
        /// <param name="WithTimings">if set to <c>true</c> [with timings].</param>
        /// <returns></returns>
        public virtual (int, string, string) ImportTable(int SessionId, int id, string tablename, bool WithTimings, TransferOptions options)
        {
            // One DbHandler serves the whole table operation and is disposed when the IXfer call
            // returns.
            using (var oh = new DbHandler())
            {
                var x = GetTransferObject(tablename);
                if (x == null)
                {
                    return (0, "Error. No handler for table: " + tablename, null);
                }


                // Options must be set before any IXfer operation, because XferExporter reads its
                // interim buffer from them.
                x.SetTransferOptions(options);
                // Session id 0 selects the session-less Import overload, so no status id or timing
                // is passed.
                if (SessionId == 0)
                {
                    return x.Import(oh);
                }


                // WithTimings chooses the timed import; Transfer.XferTable always passes false.
                return WithTimings 
                    ? x.ImportWithTiming(oh, SessionId, id) 
                    : x.Import(oh, SessionId, id);
            }
        }

        public virtual (int, string, string) CopyTable(int SessionId, int id, string tablename, TransferOptions options)
        {
            using (var oh = new DbHandler())
            {
                var x = GetTransferObject(tablename);
                if (x == null)
                {
                    return (0, "Error. No handler for table: " + tablename, null);
                }

                x.SetTransferOptions(options);
                return x.Copy(oh, SessionId, id);
            }
        }

        public virtual (int, string, string) ExportTable(int SessionId, int id, string tablename, bool WithTimings, TransferOptions options)
        {
            using (var oh = new DbHandler())
            {
                var x = GetTransferObject(tablename);
                if (x == null)
                {
                    return (0, "Error. No handler for table: " + tablename, null);
                }

                x.SetTransferOptions(options);
                // Export always runs untimed; for an XferExporter handler this reaches its Export
                // method below.
                return x.Export(oh, SessionId, id);
            }
        }

        /// <summary>
        /// The default start and finish hooks succeed with no message; Transfer.Xfer returns 0 rows
        /// when either reports false, so overrides can stop a run.
        /// </summary>
        public virtual (bool, string) Start(int SessionId, TransferOptions options)
        {
            return (true, null);
        }

        /// <summary>
        /// Finishes the specified session identifier.
        /// </summary>
        /// <param name="SessionId">The session identifier.</param>
        /// <param name="options"></param>
        /// <returns></returns>
        public virtual (bool, string) Finish(int SessionId, TransferOptions options)
        {
            return (true, null);
        }
    }

    public abstract partial class XferExporter<TEntity> : IXfer where TEntity : class
    {
        /// <summary>
        /// Row streams keyed by status id, so that the count taken by getcount and the later Get in
        /// Export read the same sequence without preparing the stream twice.
        /// </summary>
        Dictionary<int, IEnumerable<string>> cache = new Dictionary<int, IEnumerable<string>>();

        /// <summary>
        /// Status ids whose last stream preparation did not succeed.
        /// </summary>
        private HashSet<int> prepfailed = new HashSet<int>();

        /// <summary>
        /// Prepares the source for one status id; returning false marks the id in prepfailed, and
        /// Get then yields an empty list.
        /// </summary>
        protected abstract bool streamprep(DbHandler ohOne, int session_id, int id_ImporterStatus);

        protected abstract IEnumerable<string> get(DbHandler ohOne, int session_id, int id_ImporterStatus);

        /// <summary>
        /// The default count enumerates the stream through Get, which also runs the stream
        /// preparation on first use.
        /// </summary>
        protected virtual int getcount(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return Get(ohOne, session_id, id_ImporterStatus).Count();
        }

        protected virtual int copycount(DbHandler ohOne, int id_ImporterStatus)
        {
            return 0;
        }
        protected virtual int putcount(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return Get(ohOne, session_id, id_ImporterStatus).Count();
        }

        /// <summary>
        /// Appends the rows to the shared interimbuffer and returns the same sequence; Export
        /// records that sequence's count as the rows written, and a null buffer throws.
        /// </summary>
        protected IEnumerable<string> put(DbHandler ohOne, int session_id, IEnumerable<string> data)
        {

            var tmp = Options.interimbuffer;
            if (tmp == null)
            {
                throw new System.ApplicationException("Internal error. Missing transfer session cache");
            }

            tmp.AddRange(data);
            return data;
        }

        protected virtual void save(DbHandler ohOne, int id_ImporterStatus)
        { }


        /// <summary>
        /// Records the count on the status header and saves it; a count of 0 also flags the table
        /// as empty, and because ImportedCount is then non-null, a later Export returns "Data
        /// previously imported."
        /// </summary>
        protected virtual void afterSaveUpdates(DbHandler ohOne, ImportSessionStatu header, int wrote_count, int id_ImporterStatus)
        {
            header.ImportedCount = wrote_count;
            header.IsEmpty = wrote_count == 0;
            ohOne._ImportHandler.Save();
        }

        protected IEnumerable<string> Get(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            IEnumerable<string> already;
            if (this.cache.TryGetValue(id_ImporterStatus, out already))
            {
                return already;
            }

            // A failed preparation is not cached, so a later call retries it; a success clears any
            // earlier failure mark.
            if (!this.streamprep(ohOne, session_id, id_ImporterStatus))
            {
                this.prepfailed.Add(id_ImporterStatus);
                return new List<string>();
            }

            this.prepfailed.Remove(id_ImporterStatus);
            var res = get(ohOne, session_id, id_ImporterStatus);
            // Only successful streams are cached, and the cache lives as long as this exporter
            // object.
            this.cache.Add(id_ImporterStatus, res);

            return res;
        }

        protected TransferOptions Options { get; private set; }

        public void SetTransferOptions(TransferOptions options)
        {
            Options = options;
        }

        public (int, string, string) Export(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            var header = ohOne._ImportHandler.ImportStatus.GetOne(id_ImporterStatus);

            // Any recorded count, including 0, means the table was already handled for this status
            // id.
            if (header.ImportedCount != null)
            {
                return (0, "Data previously imported.", null);
            }

            ohOne.ToggleAutoDetect(false);

            // Counting goes through Get, so the stream is prepared and cached here, before the
            // data pass.
            var count = getcount(ohOne, session_id, id_ImporterStatus);

            ohOne.ToggleAutoDetect(true);

            // An empty result is an error only when preparation failed; otherwise the table is
            // simply empty.
            if (count == 0 && this.prepfailed.Contains(id_ImporterStatus))
            {
                return (0, "Error. Stream preparation failed.", null);
            }

            if (count == 0)
            {
                afterSaveUpdates(ohOne, header, 0, id_ImporterStatus);
                return (0, "Empty table. No imports to do.", null);
            }

            ohOne.ToggleAutoDetect(false);


            // Returns the stream that was cached during counting.
            var data = Get(ohOne, session_id, id_ImporterStatus);
            var res = put(ohOne, session_id, data);
            save(ohOne, id_ImporterStatus);

            ohOne.ToggleAutoDetect(true);

            // Counted from put's result; for example, 250 rows appended gives (250, "250 rows
            // written.", null).
            var cnt = res.Count();
            afterSaveUpdates(ohOne, header, cnt, id_ImporterStatus);
            return (cnt, cnt.ToString() + " rows written.", null);
        }
    }
}
