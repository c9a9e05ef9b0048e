/*
 * Creates rows linking species combos to single species, but only for combos that have no such
 * rows yet. get first needs a folder for the import status. It then loads all species and all
 * unmapped combos, and hands both to processCombos, which matches each word of a combo's
 * abbreviation group against species abbreviations.
 */
using DbAccess;
using System.Collections.Generic;
using System.Linq;
using DbRepo_Oh8;
using Db_Oh8;
using ObneBex;
using System;
using Db_Two2;
using Xfer;

namespace XferImportPrivira
{
    public class OhOneMapSpeciesCombo : OhOneInit<MapSpeciesCombo>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus) => 0;
        protected override List<MapSpeciesCombo> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // If the import status has no folder, this returns null, not an empty list.
            if (!folder.HasValue)
            {
                return null;
            }
            List<StaticsSpecy> species = ohOne._One8Handler.StaticSpecies.ReadAll().ToList();

            // This is a left join. A null subm means the combo has no map row, so only unmapped
            // combos remain.
            IEnumerable<SpecSpeciesCombo> combos = from c in ohOne._One8Handler.SpeciesCombos.ReadAll()
                          join m in ohOne._One8Handler.SpeciesComboMaps.ReadAll() on c.Id equals m.SpecSpeciesComboId into gj
                                                   from subm in gj.DefaultIfEmpty()
                          where subm?.Id == null
                          select c;

            return processCombos(species, combos.ToList());

        }

        public static List<MapSpeciesCombo> processCombos(List<StaticsSpecy> species, List<SpecSpeciesCombo> combos)
        {
            List<MapSpeciesCombo> keep = new List<MapSpeciesCombo>();
            for (int i = 0; i < combos.Count; i++)
            {
                SpecSpeciesCombo combo = combos[i];  
                // For example, "AB CD" splits into AB and CD, and each word that matches a species
                // gives its own row. Words that match no species are skipped, and a repeated word
                // gives a duplicate row.
                string[] words = combo.SpcsAbrvGroup.Split(' ');

                for (int j = 0; j < words.Length; j++)
                {
                    string spc = words[j];
                    // This takes the first species whose abbreviation is exactly equal to the
                    // word, and the match is case-sensitive.
                    int? found = species.FirstOrDefault(x => x.SpcsAbrv == spc)?.Id;
                    if (found != null)
                    {
                        MapSpeciesCombo keep_this = new MapSpeciesCombo
                        {
                            SpecSpeciesComboId = combo.Id,
                            StaticsSpeciesId = found.Value
                        };
                        keep.Add(keep_this);
                    }
                }
            }

            return keep;
        }
    }
}
