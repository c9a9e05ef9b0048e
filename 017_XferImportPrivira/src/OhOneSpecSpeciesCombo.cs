/*
 * Builds species-combo rows, each holding one species group string. Nothing is imported without a
 * folder for the import status. An empty combo table is seeded from the first column of three
 * Excel-sourced pricing lists. A non-empty table instead gets only the combos from the source
 * price table that it does not yet hold. buildSpcsCombo is the shared rule that turns a species
 * and its copy species into one group string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Xfer;
using ObneBex;
using Db_Two2;
using Db_Oh8;

namespace XferImportPrivira {
    class OhOneSpecSpeciesCombo : OhOneInit<SpecSpeciesCombo> {

        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override List<SpecSpeciesCombo> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).HasValue) { return null; }

            // This branch choice depends on the target table: an empty table gets the full
            // spreadsheet seed, a filled one gets only the increment.
            if (ohOne._One8Handler.SpeciesCombos.QueryRead().Count() <= 0)
            {
                return buildInitList();
            }

            return importList(ohOne);
        }

        private List<SpecSpeciesCombo> importList(DbHandler ohOne)
        {
            // GroupBy on the whole string keeps one entry per distinct combo before comparing with
            // the stored groups.
            List<string> speciescombo = ohOne._FlipHandler.T_PRICE.ReadAll().ToList()
                .Select(x => buildSpcsCombo(x.Species?.Trim(), x.Copy_Species?.Trim()))
                .GroupBy(l => l)
                .Select(src => src.Key)
                .ToList();

            List<string> present_species = ohOne._One8Handler.SpeciesCombos.ReadAll().Select(x => x.SpcsAbrvGroup).ToList();
            // Except drops combos already stored and any remaining duplicates, so a rerun adds
            // nothing new.
            List<SpecSpeciesCombo> finalList = speciescombo.Except(present_species).Select(x => new SpecSpeciesCombo { SpcsAbrvGroup = x }).ToList();

            return finalList;
        }

        /// <summary>
        /// Joins a species and a differing copy species with a space after trimming both: "DF "
        /// with "WH" gives "DF WH", while "DF" with "DF", "" or null gives "DF". A null species
        /// with copy "WH" gives " WH".
        /// </summary>
        public static string buildSpcsCombo(string Species, string Copy_Species)
        {
            if (!(string.IsNullOrEmpty(Copy_Species))
                    && Copy_Species.Trim() != Species?.Trim())
            {
                return Species?.Trim() + " " + Copy_Species.Trim();
            }
            else
            {
                return Species?.Trim();
            };
        }

        /// <summary>
        /// Merges the log, pole and piling pricing lists and keeps each distinct combo once, in
        /// first-seen order.
        /// </summary>
        private List<SpecSpeciesCombo> buildInitList()
		{
            List<object[]> lglogpricing = OhOneClassesLogPricing.ListFromExcel();
            List < string > speciescombo_log = extractSpeciesCombosFromExcel(lglogpricing);
            
            List<object[]> ohOnclasspolepricing = OhOneClassesPolePricing.ListFromExcel();
            speciescombo_log.AddRange(extractSpeciesCombosFromExcel(ohOnclasspolepricing));

            List <object[]> ohOneclasspilingpricing = OhOneClassesPilingPricing.ListFromExcel;
            speciescombo_log.AddRange(extractSpeciesCombosFromExcel(ohOneclasspilingpricing));

            return speciescombo_log
                .ToList()
                .Select(x => x)
                .GroupBy(x => x)
                .Select(x => x.Key).ToList()
                .Select(c => new SpecSpeciesCombo { SpcsAbrvGroup = c })
                .ToList();

        }

        private List<string> extractSpeciesCombosFromExcel(List<object[]> ex_list)
		{
            List<string> newList = new List<string>();
            // Only column 0 is read; a cell that is not a string becomes null.
            newList = ex_list.Select(x => x[0] as string).ToList();
            return newList;
		}
    }
}
