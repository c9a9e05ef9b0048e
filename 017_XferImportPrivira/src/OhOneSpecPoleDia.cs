/*
 * Creates pole minimum-diameter rows, once, from a built-in table under the folder's ACI-2018
 * shadow. Each table row names a species group and a length, then holds one diameter per pole
 * grade by column position. get turns every positive diameter into a SpecPoleDia tied to that
 * grade, the matched length and the pricing spec for that species group.
 */
using Db_Two2;
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using Common;

namespace XferImportPrivira
{
    class OhOneSpecPoleDia : OhOneInit<SpecPoleDia>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {

            var count = ohOne._One8Handler.PoleDiams.QueryRead().Count();
            // Existing rows stop the import; an empty table reports the count from the base
            // class's putcount.
            if (count > 0)
                return 0; /* never overwrite */

            return base.putcount(ohOne, id_ImporterStatus);
        }

        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        {
            // Nothing is copied; every row comes from get.
            return 0;
        }

        protected override List<SpecPoleDia> get(DbHandler ohOne, int id_ImporterStatus)
        {
                 
            int? folderid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (folderid == null) return null;
            int folderid_ = (int)folderid;

            int? genshadowId = ohOne._One8Handler.Shadows.GetId(folderid_, "ACI-2018");

            // A missing ACI-2018 shadow gives 0, and the reads below then use shadow 0.
            int gid = genshadowId != null ? (int)genshadowId : 0;

            var lengths = ohOne._One8Handler.PoleLengths.ShadowRead(gid).ToArray();
            var grades = ohOne._One8Handler.PoleGrades.ShadowRead(gid).ToList();
            var combos = ohOne._One8Handler.SpeciesCombos.ReadAll().ToList();
            var pricings = ohOne._One8Handler.PolePriceSpecs.ShadowRead(gid).ToList();

            var polespecs = OhOneClassesPolePricing.ListFromExcel();

            List<SpecPoleDia> dias = new List<SpecPoleDia>();
            foreach (var row in polespecs)
            {
                // The length cell is turned into text and parsed to a short? so it can be compared
                // with each length's Lower bound.
                short? lth = row[1].ToString().parse_s();

                var ld = lengths.Where(y => y.Lower == lth).FirstOrDefault();
                // Cell 0 holds the species group and cell 1 the length; an unmatched value leaves
                // ld or pricing null and the row is skipped.
                var pricing = pricings.Where(x => x.SpecSpeciesCombo.SpcsAbrvGroup == row[0] as string).FirstOrDefault();
                if (ld == null || pricing == null) continue;

                // Cell i belongs to grades[i - 2], so the grade list must come back in the same
                // order as the table's diameter columns. For example, a row {group, 40, 9.5, null,
                // 8.0} yields rows for grades[0] and grades[2].
                for (int i = 2, sz = row.Length; i< sz; i++)
                {
                    var db = row[i];
                    double? diameter = db == null ? (double?)null : db.cvt_zd();

                    // A null cell makes the lifted comparison false, so empty, zero and negative
                    // cells add no row.
                    if (diameter > 0) /* new section */
                    {
                        var gr = grades[i - 2];

                        var dim = new SpecPoleDia()
                        {
                            ClassesPoleGradeId = gr.Id,
                            ClassesPoleLengthId = ld.Id,
                            ClassesPolePricingId = pricing.Id,
                            MinDob = diameter,
                        };

                        dias.Add(dim);
                    }
                }                
            }
            return dias;
        }
    }
}
