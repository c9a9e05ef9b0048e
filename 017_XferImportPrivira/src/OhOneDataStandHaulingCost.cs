/*
 * Supplies hauling-cost records to the shared importer base class. For any handle and status id,
 * it reports a count of zero and an empty list.
 */
using DbAccess;
using Db_Two2;
using System;
using System.Collections.Generic;
using Xfer;


namespace XferImportPrivira
{
    class OhOneDataStandHaulingCost : XferImporter<DataStandHaulingCost>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return 0;
        }
        protected override Func<DataStandHaulingCost, string> getTrackingPredicate()
        {
            // The tracking key joins both ids with a colon. For example, main id 12 and hauling
            // cost id 3 give "12:3".
            return x => x.DataStandMainId.ToString() + ":" + x.ClassesHaulingCostId.ToString();
        }
        protected override List<DataStandHaulingCost> get(DbHandler ohOne, int id_ImporterStatus)
        {
            return new List<DataStandHaulingCost>();
        }
    }
}
