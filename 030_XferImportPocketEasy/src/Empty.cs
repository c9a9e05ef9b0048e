/*
 * Gives each of four entity types its own named import class, all through a shared generic base
 * that adds nothing to ImportEmpty.
 */
using Common;
using Db_Two2;
using Xfer;

namespace XferImportPocketEasy {
    public class PocketEasyShadow : PocketEasyEmpty<Shadow> {}
    public class PocketEasyDataStandMetric : PocketEasyEmpty<DataStandMetric> {}
    public class PocketEasyDataTreeDbhMetric : PocketEasyEmpty<DataTreeDbhMetric> {}
    public class PocketEasyDataStandHaulingCost : PocketEasyEmpty<DataStandHaulingCost> {}

    public abstract class PocketEasyEmpty<TEntity> : ImportEmpty<TEntity> where TEntity : class, Ided, ITableName {}
}
