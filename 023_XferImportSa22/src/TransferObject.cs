/*
 * Maps a table name to its importer by reflection. It returns null when no matching type exists or
 * when the created object is not an IXfer.
 */
using System;

using static System.Activator;
using static System.Console;
using static System.Linq.Expressions.Expression;
using static System.Reflection.Assembly;
using static System.Reflection.BindingFlags;
using static System.Type;

using x = Db_Two2;
using Xfer;

namespace XferImportSa22 {
  public class TransferObject {
    public IXfer GetTransferObject(string tablename) {
      var prefix = "XferImportSa22.TwoOh";
      return getXferObject(tablename, prefix);
    }

    private IXfer getXferObject(string tablename, string prefix) {
      // Without an assembly name, Type.GetType searches only this assembly and the core library.
      // For example, "GroupSpeciesYield" resolves to TwoOhGroupSpeciesYield.
      var type = Type.GetType(prefix + tablename);
      if (type == null) return null;

      var instance = CreateInstance(type);
      return instance as IXfer;
    }
  }
}
