/*
 * Copies section rows from the CSV export into new DataSectionMain entities under the current
 * project, keeping each exported row's Id in InternalCopyId. A failed prep yields null, and an
 * empty or missing export yields an empty list.
 */
namespace XferImportSa22
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DbAccess;
    using Db_Two2;
    using JetBrains.Annotations;

    public class TwoOhDataSectionMain : BaseImportSa20<DataSectionMain>
    {
        [CanBeNull]
        protected override List<DataSectionMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus)) { return null; }

            var olds = ohOne._One8CsvHandler.Get<DataSectionMain>();

            if (!(olds?.Count > 0)) { return new List<DataSectionMain>(); }

            // _projectId must hold a value at this point; every section is attached to this one
            // project, whatever project the exported row belonged to.
            var retVal = olds.Select(c => new DataSectionMain
                {
                    DataProjectMainId = _projectId.Value,

                    // ---------
                    LegalAcres = c.LegalAcres,
                    MatchKey = c.MatchKey,
                    Owner = c.Owner,
                    Range = c.Range,
                    Section = c.Section,
                    Township = c.Township,
                    Tract = c.Tract,

                    // ---------
                    InternalCopyId = c.Id,
                })
                .ToList();

            return retVal;
        }
    }
}
