/*
 * Finds species-combo groups in the CSV that the store lacks and turns them into new
 * SpecSpeciesCombo rows. getDifferences compares group names and returns the id and group of each
 * CSV row whose group is new. get wraps these pairs as rows, keeping the CSV id in InternalCopyId.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;

    using Common;
    using DbAccess;

    using Db_Import;
    using Db_Two2;

    public class TwoOhSpecSpeciesCombo : BaseImportSa20<SpecSpeciesCombo>
    {
        protected override List<SpecSpeciesCombo> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!this.prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<IdName> csvToUpsert = TwoOhSpecSpeciesCombo.getDifferences(ohOne, id_ImporterStatus);
            if (!(csvToUpsert?.Count > 0))
            {
                // no need
                return new List<SpecSpeciesCombo>();
            }

            return
                csvToUpsert
                    .Where(src => src != null)
                    .Select(
                        src => new SpecSpeciesCombo()
                                            {
                                                SpcsAbrvGroup = src.Name,
                                                InternalCopyId = src.Id
                                            })
                    .ToList();
        }

        internal static List<IdName> getDifferences(DbHandler ohOne, int id_ImporterStatus)
        {
            IQueryable<string> existingGroups = from x in ohOne._One8Handler.ReadAll<SpecSpeciesCombo>() select x.SpcsAbrvGroup;

            // Null groups are excluded here, so a CSV row with no group never comes back.
            IEnumerable<string> csvGroups = from x in ohOne._One8CsvHandler.Get<SpecSpeciesCombo>() where x.SpcsAbrvGroup != null select x.SpcsAbrvGroup;

            // Except uses the default case-sensitive string comparison and removes duplicates, so
            // CSV groups A, A, B with B stored give just A.
            List<string> newGroups = csvGroups.Except(existingGroups).ToList();

            // Reads the CSV again so that every row with a new group is returned. In the A, A, B
            // case, both A rows come back, each with its own id.
            return
                (from x in ohOne._One8CsvHandler.Get<SpecSpeciesCombo>()
                 where newGroups.Contains(x.SpcsAbrvGroup)
                 select new IdName
                          {
                              Id = x.Id,
                              Name = x.SpcsAbrvGroup
                          })
                    .ToList();
        }
    }
}
