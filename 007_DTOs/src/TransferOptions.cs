using System.Collections.Generic;
using Db_Two2;

namespace DTOs
{
    public class TransferOptions
    {
        /// <summary>
        /// Migration options.
        /// </summary>
        /// <remarks>ForAndroid marked true are initialized before the migration of their respective file type.
        /// These container are used to do the rowByrow transferring of data and rule rows.
        /// The tbl_Supple Table can't be done is this way, it must be a bulk copy, for performance reasons.
        /// </remarks>
		public ShadowSetForData datashadows { get; set; } // override Master and Growth
		/// <summary>
		/// Rule rows move row by row through this set, as data rows do; supple rows use a bulk copy
		/// instead.
		/// </summary>
		public ShadowSetForRule ruleshadows { get; set; }
		public ShadowSetForSupple suppleshadows { get; set; }

        /// <summary>
        /// Some tables are buffered across multiple file imports.  List it here to prevent reinitializing.
        /// </summary>
        public List<string> interimbuffer { get; set; }

        /// <summary>
        /// Both session ids are null until a session is open.
        /// </summary>
        public int?   LexiconSessionId { get; set; }
        public int?   ProjectSessionId { get; set; }


        public bool UseGrowthDatabase { get; set; } = false;
        public bool AmMerging { get; set; } = false;

        /// <summary>
        /// There are cases where compatible databases grade out tables differently.  To accomodate, don't return error on duplicates.
        /// </summary>
        public bool SkipDuplicates { get; set; } = true;

    }
}
