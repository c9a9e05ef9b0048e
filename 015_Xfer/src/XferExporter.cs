/*
 * Gives exporters the import and copy members of IXfer as stubs that throw
 * NotImplementedException, so these types serve for export only.
 */
namespace Xfer
{
    using DbAccess;

    /// <summary>
    /// Exporters only export; the import and copy members of IXfer are not theirs.
    /// </summary>
    public abstract partial class XferExporter<TEntity>
    {
        /// <summary>
        /// Each stub throws at once, without touching the handler.
        /// </summary>
        public (int count, string message, string timeStamp) Import(DbHandler ohOne) => throw new System.NotImplementedException();
        public (int count, string message, string timeStamp) Import(DbHandler ohOne, int session_id, int id_ImporterStatus) => throw new System.NotImplementedException();
        public (int count, string message, string timeStamp) ImportWithTiming(DbHandler ohOne, int session_id, int id_ImporterStatus) => throw new System.NotImplementedException();
        public (int count, string message, string timeStamp) Copy(DbHandler ohOne, int session_id, int id_ImporterStatus) => throw new System.NotImplementedException();
    }
}
