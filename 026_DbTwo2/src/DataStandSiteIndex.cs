/*
 * Holds one site index value of a stand at a given Sequence position, along with the species
 * mappings that use it through MapStandSpeciesSiteIndexes.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataStandSiteIndex : Common.Ided, ILinkOld, Common.ITableName
    {
        public DataStandSiteIndex()
        {
            this.MapStandSpeciesSiteIndexes = new HashSet<MapStandSpeciesSiteIndex>();
        }
    
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        /// <summary>
        /// Both SiteIndex and Sequence are plain ints, so a new row reads 0 for each until set.
        /// </summary>
        public int SiteIndex { get; set; }
        public int Sequence { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual ICollection<MapStandSpeciesSiteIndex> MapStandSpeciesSiteIndexes { get; set; }

        public string TableName() { return "DataStandSiteIndex"; }
    }
}
