/*
 * Contract for writing one kind of exported record, chosen by shadow id, to an open stream.
 */
using System.IO;
using DbAccess;

namespace XferExportPocketEasy
{
    public interface IPocketExport
    {
        void append(StreamWriter stream, DbHandler db, int ShadowId);
    }
}
