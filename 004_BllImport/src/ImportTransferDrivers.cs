using Xfer;
using ObneBex;
using Db_Import;
using XferImportPrivira;
using XferImportPocketEasy;
// only included for testing
using XferImportSa22;

namespace BllImport
{
    /// <summary>
    /// Import driver for PRIVIRA data
    /// </summary>
    public class ImportPrivira_classes : TransferDriverBase
    {
        /// <summary>
        /// Builds a fresh TransferObject on each call and lets it pick the per-table transfer. It
        /// is registered under the Classes group, which is the group lexicon imports and copies
        /// run.
        /// </summary>
        public ImportPrivira_classes() : base(ImportGroup.system_defaults) { }
        public override IXfer GetTransferObject(string tablename)
        {
            var tXfer = new XferImportPrivira.TransferObject();
            return tXfer.GetTransferObject(tablename);
        }
    }

    /// <summary>
    /// Import driver for PRIVIRA data
    /// </summary>
    public class ImportPrivira_data : TransferDriverBase
    {
        /// <summary>
        /// Uses the same PRIVIRA TransferObject as the classes driver. Only the DataTree group
        /// differs, and that group drives project imports.
        /// </summary>
        public ImportPrivira_data() : base(ImportGroup.app_data) { }
        public override IXfer GetTransferObject(string tablename)
        {
            var tXfer = new XferImportPrivira.TransferObject();
            return tXfer.GetTransferObject(tablename);
        }
    }

    /// <summary>
    /// Import driver for PocketEasy data
    /// </summary>
    public class ImportPocketEasy_data : TransferDriverBase
    {
        /// <summary>
        /// Feeds project imports when the source is the PocketEasy option. No classes driver exists
        /// for this source, so a lexicon import from it gets no driver and returns null.
        /// </summary>
        public ImportPocketEasy_data() : base(ImportGroup.app_data) { }
        public override IXfer GetTransferObject(string tablename)
        {
            var tXfer = new XferImportPocketEasy.TransferObject();
            return tXfer.GetTransferObject(tablename);
        }
    }
}
