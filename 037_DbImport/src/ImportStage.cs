/*
 * Entity describing one import stage by table name and Stage number, with IsData and IsDefault
 * flags; status rows referencing it collect in ImportSessionStatus.
 */
namespace Db_Import
{
    using System;
    using System.Collections.Generic;
    
    public class ImportStage : Common.Ided
    {
        public ImportStage()
        {
            this.ImportSessionStatus = new HashSet<ImportSessionStatu>();
        }
    
        public int Id { get; set; }
        public string TableName { get; set; }
        public int Stage { get; set; }
        public bool IsData { get; set; }
        public bool IsDefault { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual ICollection<ImportSessionStatu> ImportSessionStatus { get; set; }
    }
}
