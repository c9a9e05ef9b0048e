using DbAccess;
using Db_Client;
using Db_Import;
using DTOs;
using ObneBex;

namespace Xfer
{
    public interface IXfer
    {
        (int, string, string) Import(DbHandler ohOne);
        (int, string, string) Import(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int, string, string) ImportWithTiming(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int, string, string) Copy(DbHandler ohOne, int session_id, int id_ImporterStatus);
        (int, string, string) Export(DbHandler ohOne, int session_id, int id_ImporterStatus);
        /// <summary>
        /// Options are supplied by this separate call, not passed to Import, Copy or Export.
        /// </summary>
        void SetTransferOptions(TransferOptions options);
    }

}
