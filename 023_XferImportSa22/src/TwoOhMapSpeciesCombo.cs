/*
 * Builds species-combo mappings for newly pulled combos. After prep, pullNewItems supplies the new
 * SpecSpeciesCombo rows, and these go with every stored species to
 * OhOneMapSpeciesCombo.processCombos, which forms the result.
 */
namespace XferImportSa22
{
    using System.Collections.Generic;
    using System.Linq;

    using DbAccess;

    using Db_Import;
    using Db_Two2;

    using XferImportPrivira;

    internal class TwoOhMapSpeciesCombo : BaseImportSa20<MapSpeciesCombo>
    {
        protected override List<MapSpeciesCombo> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!this.prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<SpecSpeciesCombo> ctsrc = this.pullNewItems<SpecSpeciesCombo>(ohOne);
            // When there are no new combos, the species table is never read.
            if (!(ctsrc?.Count > 0))
            {
                // no need
                return new List<MapSpeciesCombo>();
            }

            List<StaticsSpecy> sp = ohOne._One8Handler.StaticSpecies.ReadAll().ToList();

            return OhOneMapSpeciesCombo.processCombos(sp, ctsrc);
        }
    }
}
