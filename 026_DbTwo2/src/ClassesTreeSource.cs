/*
 * Holds one coded tree source entry for a Shadow with Order, Code, Category and Description; it
 * has the same columns as ClassesStandSource but no child collection.
 */
using Common;

namespace Db_Two2
{
    public class ClassesTreeSource : IShadow, Ided, ITableName
    {

        public int Id { get; set; }
        public int ShadowId { get; set; }

        public int? Order { get; set; }
        public string Code { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public int? InternalCopyId { set; get; }
        public virtual Shadow Shadow { get; set; }
        public string TableName() => "ClassesTreeSource";
    }
}
