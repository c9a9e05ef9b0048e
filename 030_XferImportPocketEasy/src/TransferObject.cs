/*
 * Finds an importer by reflection: the table name is appended to
 * "XferImportPocketEasy.PocketEasy", e.g. "ShadowSetForData" gives PocketEasyShadowSetForData.
 * Unknown names, or types that do not implement IXfer, yield null.
 */
using System;

namespace XferImportPocketEasy
{
    using System;
    using Xfer;

    // TYPE search
    public class TransferObject
    {
        public IXfer GetTransferObject(string tablename)
        {
            string prefix = "XferImportPocketEasy.PocketEasy";
            IXfer retVal = getXferObject(tablename, prefix);
            return retVal;
        }

        private IXfer getXferObject(string tablename, string prefix)
        {
            IXfer retVal = null;

            Type type = Type.GetType(prefix + tablename);
            if (type == null) return null;

            retVal = Activator.CreateInstance(type) as IXfer;

            return retVal;
        }
    }
}
