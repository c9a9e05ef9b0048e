/*
 * Supplies the base XferImporter with a record count and a colon-joined tracking key for
 * ClassesTreeSpecy records.
 */
using Db_Two2;
using DbAccess;
using System;
using Xfer;
using DI = Db_Import;




namespace XferImportPrivira
{
    public partial class OhOneClassesTreeSpecies : XferImporter<ClassesTreeSpecy>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return base.putcount(ohOne, id_ImporterStatus);
        }
        protected override Func<ClassesTreeSpecy, string> getTrackingPredicate()
        {
            // For example, ShadowId 7, SpcsAbrv "AB" and Description "Oak" give the key
            // "7:AB:Oak".
            return x => x.ShadowId.ToString() + ":" + x.SpcsAbrv + ":" + x.Description;
        }
    }
}
