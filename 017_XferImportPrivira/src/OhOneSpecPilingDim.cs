/*
 * Creates piling dimension rows from a built-in table, once, and only when no dimension rows exist
 * yet. get resolves the folder's ACI-2018 shadow and reads its piling grades, lengths and first
 * price spec. Each table row then becomes a SpecPilingDim that ties a grade, a length and that
 * spec to four minimum diameters.
 */
using Db_Oh8;
using Db_Two2;
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using Common;

namespace XferImportPrivira
{
    class OhOneSpecPilingDim : OhOneInit<SpecPilingDim>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            var count = ohOne._One8Handler.PilingDims.QueryRead().Count();
            // Any existing dimension row makes the count 0, so nothing is written; only an empty
            // table falls through to the base count.
            if (count > 0)
                return 0; /* never overwrite */

            return base.getcount(ohOne, id_ImporterStatus);
        }


        /// <summary>
        /// No rows are copied; every row comes from get.
        /// </summary>
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        {
            return 0;
        }

        protected override List<SpecPilingDim> get(DbHandler ohOne, int id_ImporterStatus)
        {
            /* need before merge - foreign keys for spec pricing */

            int? folderid = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (folderid == null) return null;
            int folderid_ = (int)folderid;

            // A missing ACI-2018 shadow gives 0, and the reads below then use shadow 0.
            int? genshadowId = ohOne._One8Handler.Shadows.GetId(folderid_, "ACI-2018");

            int gid = genshadowId != null ? (int)genshadowId : 0;

            var lengths = ohOne._One8Handler.PilingLengths.ShadowRead(gid).ToArray();
            var grades = ohOne._One8Handler.PilingGrades.ShadowRead(gid).ToList();
            // Only the first pricing spec is read, so every dimension built here refers to that
            // one spec.
            var pricings = ohOne._One8Handler.PilingPriceSpecs.ShadowRead(gid).FirstOrDefault();


            var vals = OhOneClassesPilingPricing.PilingDimensionsFromExcel();

            List<SpecPilingDim> dims = new List<SpecPilingDim>();
            foreach (var row in vals)
            {
                string grd = row[0] as string;
                // Cell 1 is converted to a short so it can be compared with a length's Lower
                // bound.
                short lth = ConvertExtensions.cvt_zs(row[1]);
                
                // Each row must match a grade by class name and a length by its lower bound; a row
                // with no match, or with no pricing spec, is skipped.
                var gr = grades.Where(x => x.ClassName == grd).FirstOrDefault();
                var ld = lengths.Where(y => y.Lower == lth).FirstOrDefault();
                if (gr == null || ld == null || pricings == null) continue;

                // Cells 2 to 5 are unboxed straight to double?, so each must hold a boxed double
                // or null; a boxed int or any other type throws InvalidCastException.
                var dim = new SpecPilingDim()
                {
                    ClassesPilingGradeId = gr.Id,
                    ClassesPilingLengthId = ld.Id,
                    ClassesPilingPricingId = pricings.Id,
                    MinH3Dib = (double?)row[2],
                    MinH3Dob = (double?)row[3],
                    MinTopDib = (double?)row[4],
                    MinTopDob = (double?)row[5],
                    
                };

                dims.Add(dim);
            }
            return dims;
        }
    }
}
