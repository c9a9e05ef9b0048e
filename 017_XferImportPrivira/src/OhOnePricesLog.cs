/*
 * Copies log price rows into the PricesLog table for an import run. The get path reads the import
 * folder and the length classes for that folder's "ACI-2018" shadow. If no log prices exist yet,
 * it seeds them from a built-in table; otherwise it matches T_PRICE rows to existing pricing specs
 * and fans each row out over the length classes its length range covers. The copy path instead
 * clones the log prices of an old folder onto the pricing and length records already copied into a
 * new folder.
 */
using Common;
using Db_Oh8;
using Db_Two2;
using Db_Import;
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Xfer;
using System.Linq;
using DbDrivers;
using ObneBex;

namespace XferImportPrivira
{
    public class OhOnePricesLog : XferImporter<PricesLog>
    {

        /// <summary>
        /// The count is every T_PRICE row, not only rows from tables that are still unprocessed.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => ohOne._FlipHandler.T_PRICE.ReadAll().Count();

        protected override Func<PricesLog, string> getTrackingPredicate() => null;
        /// <summary>
        /// Returns null when the new folder has no shadowed pricings or lengths, or the old folder
        /// has no log prices.
        /// </summary>
        protected override List<PricesLog> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            var folder_id = getNooFolderId(ohOne, id_ImporterStatus);
            var old_folder_id = getOldFolderId(ohOne, id_ImporterStatus);

            // These are copies in the new folder; their InternalCopyId holds the Id of the record
            // they were copied from, which the joins below rely on.
            var pricings = GetShadowed(ohOne._One8Handler.LogPriceSpecs, folder_id);
            var lens = GetShadowed(ohOne._One8Handler.LogLengths, folder_id);
            if (pricings == null || pricings.Count() <= 0) return null;
            if (lens == null || lens.Count() <= 0) return null;

            var priceList = ohOne._One8Handler.LogPrices.ReadMany(x => x.ClassesLogPricing.Shadow.CompanyFolderId == old_folder_id);
            if (priceList == null || priceList.Count() <= 0) return null;
            // A price survives only if both its pricing and its length have a copy in the new
            // folder; unmatched prices are dropped.
            return priceList.Join
                (
                    pricings,
                    o => o.ClassesLogPricingId,
                    n => n.InternalCopyId,
                    (o, n) => new { o, n }
                )
                .Join
                (
                    lens,
                    b => b.o.ClassesLogLengthId,
                    m => m.InternalCopyId,
                    (b, m) =>
                        b.o.Update(x =>
                        {
                            // Id is reset to 0 so the row is treated as new instead of overwriting
                            // the source price, and both foreign keys are repointed at the copies.
                            x.Id = 0;
                            x.ClassesLogPricingId = b.n.Id;
                            x.ClassesLogLengthId = m.Id;
                        })
                )
                .ToList();
        }



        protected override List<PricesLog> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // Without a folder on the import status there is nothing to import, so null is
            // returned.
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;

            int FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus).Value;
            // When the folder has no "ACI-2018" shadow, 0 is used as the shadow id.
            int aci_2018 = ohOne._One8Handler.Shadows.GetId(FolderId, "ACI-2018") ?? 0;
            // Sorting by Lower descending fixes the array order, so index 0 is the length class
            // with the highest lower bound; buildInitList reads lengths by this index.
            var lens = ohOne._One8Handler.LogLengths.ShadowRead(aci_2018).OrderByDescending(x => x.Lower).ToArray();

            // Seeding happens only when the whole LogPrices table is empty, across all folders.
            if (ohOne._One8Handler.LogPrices.QueryRead().Count() <= 0)
            {
                return buildInitList(ohOne, aci_2018, lens);
            }
            return this.importList(ohOne, FolderId, lens);
        }


        /// <summary>
        /// Only rows whose Table_Name is among the not-yet-processed tables are used; if none
        /// remain, the result is an empty list rather than null.
        /// </summary>
        private List<PricesLog> importList(DbHandler ohOne, int FolderId, ClassesLogLength[] lens)
        {
            var rows = ohOne._FlipHandler.T_PRICE.ReadAll().ToList();
            var processedIds = ohOne._One8Handler.LogPriceSpecs.GetPricingShadowIds();
            var tableNames = rows.Select(x => x.Table_Name);
            var tablesToProcess = getNotProcessed<ClassesLogPricing>(ohOne,processedIds,tableNames);
            if (!(tablesToProcess?.Count > 0)) return new List<PricesLog>();

            var shadows = ohOne._One8Handler.Shadows.Read(FolderId).ToList();
            var combos = ohOne._One8Handler.SpeciesCombos.ReadAll().ToList();
            var pricings = ohOne._One8Handler.LogPriceSpecs.ReadAll().ToList();
            var units = ohOne._One8Handler.UnitTypes.ReadAll().ToList();
            // First throws if no unit type is named "MBF".
            var mbfId = units.First(x => x.Name == "MBF").Id;

            var results = new List<PricesLog>();
            foreach (var row in rows)
            {
                if (tablesToProcess.Contains(row.Table_Name))
                {
                    // A table name maps to the first shadow in the folder with the same name; rows
                    // with no such shadow are skipped.
                    var cpId = shadows.FirstOrDefault(x => x.Name == row.Table_Name)?.Id;
                    if (cpId != null)
                    {
                        var clp = findLogPricingId(ohOne, cpId.Value, row, combos, pricings, units, mbfId);
                        if (clp != null)
                        {
                            buildSpecs(results, clp.Value, row, lens);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Adds one PricesLog per length class whose range overlaps the row's length range, all at
        /// the row's Rate.
        /// </summary>
        private void buildSpecs(List<PricesLog> result, int clpId, TPRICE row, ClassesLogLength[] lens)
        {
            foreach (var length in lens)
            {
                // Keeps only overlapping ranges: with Min_Len 20 and Max_Len 40, a class with
                // Lower 41 or Upper 19 is skipped, while a class spanning 35–45 is kept.
                if (length.Lower > row.Max_Len) continue;
                if (length.Upper < row.Min_Len) continue;
                // The check scans all results so far, so when two rows resolve to the same pricing
                // and overlap a length, the earlier row's price is kept.
                if (result.Any(x => x.ClassesLogPricingId == clpId && x.ClassesLogLengthId == length.Id))
                    continue;
                result.Add(new PricesLog
                {
                    ClassesLogPricingId = clpId,
                    ClassesLogLengthId = length.Id,
                    Price = row.Rate
                });
            }
        }
        /// <summary>
        /// Returns the Id of the first pricing matching the row on every key field, or null when
        /// none matches.
        /// </summary>
        private int? findLogPricingId(DbHandler ohOne, int ShadowId, TPRICE row, List<SpecSpeciesCombo> combos, List<ClassesLogPricing> pricings,
            List<StaticsUnitType> units, int mbfId)
        {
            // Text fields are trimmed before comparing, and a null field stays null, so it only
            // matches a null value in the pricing.
            var speciesCombo = OhOneClassesLogPricing.getComboId(row.Species?.Trim(), row.Copy_Species?.Trim(), combos);
            string sortGroup = OhOneClassesLogPricing.buildCsvCombo(row.Sorts?.Trim());
            string gradeGroup = OhOneClassesLogPricing.buildCsvCombo(row.Grades?.Trim());
            int unitId = OhOneClassesLogPricing.getUnitTypeId(units, mbfId, row.Rate_Type);
            // Nine fields must all be equal, including an exact match of the diameter bounds and
            // of the CSV groups built from the sort and grade text.
            var pricingId = pricings.FirstOrDefault(x =>
                                                       x.ShadowId == ShadowId &&
                                                       x.StaticsUnitTypeId == unitId &&
                                                       x.SpecSpeciesComboId == speciesCombo &&
                                                       x.SortCodeGroup == sortGroup &&
                                                       x.GradeCodeGroup == gradeGroup &&
                                                       x.ProductName == row.Product_Name?.Trim() &&
                                                       x.MinimumDiameter == row.Min_Dia &&
                                                       x.MaximumDiameter == row.Max_Dia &&
                                                       x.Destination == row.Destination?.Trim()
                                                )?.Id;
            return pricingId;
        }

        /// <summary>
        /// Builds the seed list by joining the transposed table to the shadow's pricings on
        /// ImportReferenceCode.
        /// </summary>
        private List<PricesLog> buildInitList(DbHandler ohOne, int aci_2018, ClassesLogLength[] lens)
        {
            var pricings = ohOne._One8Handler.LogPriceSpecs.ShadowRead(aci_2018).ToList();
            var raws = listFromExcel();

            // Rows whose code matches no pricing are dropped; lens must hold at least eight
            // classes, because the column index is used directly as an array index.
            return customtranspose(raws)
                .Join
                (
                    pricings,
                    row => (int)row[0],
                    spec => spec.ImportReferenceCode,
                    (row, spec) => new PricesLog
                    {
                        ClassesLogPricingId = spec.Id,
                        ClassesLogLengthId = lens[(int)row[1]].Id,
                        Price = (int)row[2]
                    }
                ).ToList();
        }

        /// <summary>
        /// Flattens each wide row into one {code, length index, price} triple per non-null price
        /// column.
        /// </summary>
        private List<object[]> customtranspose(List<object[]> raw)
        {
            List<object[]> result = new List<object[]>();
            foreach (var row in raw)
            {
                int length = row.Length;
                // The loop skips the first column (the code) and the last (the unit label), so the
                // unit label is never read.
                for (int i = 1; i < length - 1; i++)
                {
                    // For example, {2, 650, 625, 600, 575, null, null, null, null, "Mbf"} yields
                    // {2,0,650}, {2,1,625}, {2,2,600} and {2,3,575}; the four null columns produce
                    // nothing.
                    if (row[i] == null) continue;
                    result.Add(new object[] { row[0], i - 1, row[i] });
                }
            }
            return result;
        }

        /// <summary>
        /// Each row is a reference code, eight prices, one per length column, and a unit label. All
        /// prices are boxed ints, which the (int) casts in buildInitList require.
        /// </summary>
        private List<object[]> listFromExcel()
        {
            List<object[]> result = new List<object[]>();

            result.Add(new object[] { 1, 1000, 300, 400, 600, 300, 250, 300, 150, "Mbf" });
            result.Add(new object[] { 2, 650, 625, 600, 575, null, null, null, null, "Mbf" });
            result.Add(new object[] { 3, 600, 576, 564, 510, 420, 420, 480, 357, "Mbf" });
            result.Add(new object[] { 4, 600, 576, 564, 510, 420, 420, 480, 357, "Mbf" });
            result.Add(new object[] { 5, 375, 360, 353, 319, 263, 263, 300, 0, "Mbf" });
            result.Add(new object[] { 6, 30, 30, 30, 30, 30, 30, 30, 30, "Ton" });
            result.Add(new object[] { 7, 450, 250, 350, 400, 250, 150, 250, 225, "Mbf" });
            result.Add(new object[] { 8, 500, 225, 350, 450, 225, 175, 225, 150, "Mbf" });
            result.Add(new object[] { 9, 600, 525, 500, 550, null, null, null, null, "Mbf" });
            result.Add(new object[] { 10, 350, 200, 250, 300, 200, 150, 200, 350, "Mbf" });
            result.Add(new object[] { 11, 250, 200, 250, 250, 200, 100, 200, 250, "Mbf" });
            result.Add(new object[] { 12, 60, 60, 60, 60, 60, 60, 60, 60, "Ccf" });
            result.Add(new object[] { 13, 500, 225, 350, 450, 225, 175, 225, 500, "Mbf" });
            result.Add(new object[] { 14, 600, null, 500, 550, null, null, null, 600, "Mbf" });
            result.Add(new object[] { 15, 350, 200, 250, 300, 200, 150, 200, 350, "Mbf" });
            result.Add(new object[] { 16, 250, 200, 250, 250, 200, 100, 200, 250, "Mbf" });
            result.Add(new object[] { 17, 30, 30, 30, 30, 30, 30, 30, 30, "Ton" });
            result.Add(new object[] { 18, 600, 550, 600, 600, 550, 500, 550, 600, "Mbf" });
            result.Add(new object[] { 19, 550, 500, 550, 550, 500, 150, 500, 550, "Mbf" });
            result.Add(new object[] { 20, 30, 30, 30, 30, 30, 30, 30, 30, "Ton" });
            result.Add(new object[] { 21, 550, 500, 550, 880, 500, 150, 500, 550, "Mbf" });
            result.Add(new object[] { 22, 550, 500, 550, 550, 500, 150, 500, 550, "Mbf" });
            result.Add(new object[] { 23, 30, 30, 30, 30, 30, 30, 30, 30, "Ton" });
            result.Add(new object[] { 24, 250, 250, 250, 250, 250, 250, 250, 250, "Mbf" });
            result.Add(new object[] { 25, 500, 225, 350, 450, 225, 175, 225, 500, "Mbf" });

            return result;
        }
    }
}
