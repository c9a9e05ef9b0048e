using System;

using Xfer;

namespace XferImportPrivira
{
    /// <summary>
    /// Maps a table name to its importer by reflection: "OhOne" plus the table name in this namespace.
    /// </summary>
    public class TransferObject
    {
        public IXfer GetTransferObject(string tablename)
        {
            var type = Type.GetType("XferImportPrivira.OhOne" + tablename);
            return type == null ? null : Activator.CreateInstance(type) as IXfer;
        }
    }
}
