/*
 * Builds the SpecPoleTop rows, which hold minimum top inside and outside diameters per grade and
 * pricing. It joins the rows of OhOneClassesPolePricing.listFromExcel_2 to the "ACI-2018"
 * specification's grades, to all species combos, and to that specification's pricings. getcount
 * skips the work once any pole top is stored, and copycount reports nothing to copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Db_Two2;
using ObneBex;
using Common;
using Xfer;


namespace XferImportPrivira
{
    class OhOneSpecPoleTop : OhOneInit<SpecPoleTop>
	{

		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
            // Any stored pole top, from any specification, makes the count zero.
            if (ohOne._One8Handler.PoleTops.QueryRead().Count() > 0) return 0;

            return putcount(ohOne, id_ImporterStatus);
		}

		protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
		{
			return 0;
		}

		protected override List<SpecPoleTop> get(DbHandler ohOne, int id_ImporterStatus)
		{
            int? ow = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);

		    if (!ow.HasValue) return null;

            int folderId = ow.GetValueOrDefault();

            int id_Specification = ohOne._One8Handler.Shadows.GetId(folderId, "ACI-2018") ?? 0;

            List<ClassesPoleGrade> grades = ohOne._One8Handler.PoleGrades.ShadowRead(id_Specification).ToList();
            List<SpecSpeciesCombo> combos = ohOne._One8Handler.SpeciesCombos.ReadAll().ToList();
            List<ClassesPolePricing> pricings = ohOne._One8Handler.PolePriceSpecs.ShadowRead(id_Specification).ToList();

            // Cell 1 matches a grade's ClassName, cell 0 matches a combo's SpcsAbrvGroup, and each
            // combo fans out to every pricing of that combo. "as string" gives null for non-string
            // cells, and Join never pairs null keys, so such rows drop out. Cells 2 and 3 become
            // MinTopDib and MinTopDob through cvt_zf.
            var res = OhOneClassesPolePricing.listFromExcel_2()
                .Join(grades, t => t[1] as string, g => g.ClassName, (t, g) => new { t = t, g = g })
                .Join(combos, t => t.t[0] as string, c => c.SpcsAbrvGroup, (b, c) => new { t = b, c = c })
                .Join(pricings, b => b.c.Id, p => p.SpecSpeciesComboId, (b, p) => new SpecPoleTop
                {
                    ClassesPoleGradeId = b.t.g.Id,
                    ClassesPolePricingId = p.Id,
                    MinTopDib = b.t.t[2].cvt_zf(),
                    MinTopDob = b.t.t[3].cvt_zf()
                });

            return res.ToList();
		}
	}
}
