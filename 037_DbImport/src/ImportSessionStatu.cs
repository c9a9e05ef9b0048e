/*
 * Join entity linking one ImportSession to one ImportStage by their ids, with an optional
 * ImportedCount and an IsEmpty flag for that pair.
 */
namespace Db_Import
{
    using System;
    
    public class ImportSessionStatu : Common.Ided
    {
        public int Id { get; set; }
        public int ImportSessionId { get; set; }
        public int ImportStagesId { get; set; }
        public Nullable<int> ImportedCount { get; set; }
        public bool IsEmpty { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual ImportSession ImportSession { get; set; }
        public virtual ImportStage ImportStage { get; set; }
    }
}
