/*
 * Creates an exporter from a table name by prefixing it with this namespace and TwoOh.
 */
using System;

using Xfer;

namespace XferExportSa22
{
	public class TransferObject
	{
		public IXfer GetTransferObject(string tablename)
		{
			string prefix = "XferExportSa22.TwoOh";
			return this.getXferObject(tablename, prefix);
		}
		private IXfer getXferObject(string tablename, string prefix)
		{
			// For example, "DataStandMain" resolves XferExportSa22.TwoOhDataStandMain. An unknown
			// name, or a type that is not an IXfer, yields null.
			var type = Type.GetType(prefix + tablename);
			if (type == null)
				return null;

			return Activator.CreateInstance(type) as IXfer;
		}
	}
}
