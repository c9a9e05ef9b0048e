/*
 * Maps an import table name to a transfer object by reflection: the driver passes the name to
 * TransferObject, which adds a fixed class-name prefix and creates that type.
 */
using System;
using ObneBex;
using Xfer;
using DbAccess;

namespace XferImportLandadex {
    public class ImportLandadex_data : TransferDriverBase {
        public ImportLandadex_data()
            : base(ImportGroup.app_data) { }
        public override IXfer GetTransferObject(string tablename) {
            return new TransferObject().GetTransferObject(tablename);
        }
    }

    public class TransferObject {
        public Xfer.IXfer GetTransferObject(string tablename) {
            string prefix = "XferImportLandadex.Landadex";
            return getXferObject(tablename, prefix);
        }

        private IXfer getXferObject(string tablename, string prefix) {
            // For example, "DataTreeFv" resolves to "XferImportLandadex.LandadexDataTreeFv"; an
            // unknown name returns null instead of throwing.
            Type t = Type.GetType(prefix + tablename);
            if (t == null)
                return null;
            // The `as` cast gives null when the type does not implement IXfer.
            return Activator.CreateInstance(t) as IXfer;
        }
    }
}
