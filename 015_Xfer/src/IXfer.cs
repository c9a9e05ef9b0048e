/*
 * Declares the contract for moving data between databases, where every import, copy or export call
 * takes a DbHandler and returns a count, a message and a timestamp.
 */
using DbAccess;
using Db_Import;
using DTOs;
using ObneBex;

namespace Xfer
{
    public interface IXfer
    {
        (int count, string message, string timeStamp) Import(DbHandler ohOne);
        (int count, string message, string timeStamp) Import(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int count, string message, string timeStamp) ImportWithTiming(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int count, string message, string timeStamp) Copy(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int count, string message, string timeStamp) Export(DbHandler ohOne, int session_id, int id_ImporterStatus);
        /// <summary>
        /// The transfer methods take no options parameter, so options reach them only through this
        /// separate call.
        /// </summary>
        void SetTransferOptions(TransferOptions options);
    }

}
