using Common;
using DbAccess;
using Db_Import;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.IO;
using Xfer;
using XferExportSa22;

namespace BllExport
{
    public class ExportSa20_classes : TransferDriverBase
    {
        public ExportSa20_classes() : base(ImportGroup.system_defaults) { }
        public ExportSa20_classes(ImportGroup importtype) : base(importtype) { }

        public override IXfer GetTransferObject(string tablename)
        {
            return new TransferObject().GetTransferObject(tablename);
        }

        private List<string> outputfilestreamcache;
        /// <summary>
        /// Each session gets a fresh buffer handed to the base through options.interimbuffer; rows
        /// collect there and reach disk only in Finish.
        /// </summary>
        public override (bool, string) Start(int SessionId, TransferOptions options)
        {
            // Do not write to stream until Session end due to stream containing .adb generated identity values that can be out of order.
            // Also stream.Write() are synchronous, by using a local copy we maintain asynchronicity.
            outputfilestreamcache = new List<string>();
            options.interimbuffer = outputfilestreamcache;
            return base.Start(SessionId, options);
        }

        /// <summary>
        /// Appends every buffered row to the file named by the session's Server field, then lets
        /// the base finish. A write failure is logged and rethrown, so the base Finish never runs
        /// for that session.
        /// </summary>
        public override (bool, string) Finish(int SessionId, TransferOptions options)
        {
            string thefile = "";
            try
            {
                // Properly used, this should not throw an exception due to file unable to be opened...
                using (var sh = new DbHandler())
                {
                    var session = sh._ImportHandler.ImportSessions.ReadOne(SessionId);
                    thefile = session?.Server; // ripe for reducing performance if many records being transfer.
                    // Appends rather than overwrites, so a lexicon session and a later project
                    // session aimed at the same file add to one another. A null session leaves the
                    // path null and lands in the catch.
                    File.AppendAllLines(thefile, outputfilestreamcache);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, "Failed. Attempting to write to: " + thefile);
                throw new ApplicationException("Could not write to file " + thefile);
            }

            return base.Finish(SessionId, options);
        }
    }
}
