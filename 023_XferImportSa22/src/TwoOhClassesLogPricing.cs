/*
 * Builds the ClassesLogPricing rows to import. Each _One8CsvHandler row whose shadow is among the
 * getDifferences results is re-pointed to the shadow of the same Name in folder _folderId, and to
 * mapped unit-type and species-combo ids. get works only after prep succeeds and returns null
 * otherwise. getMatches is a separate static lookup. It pairs incoming rows with ClassesLogPricing
 * records already read by _One8Handler, through a shadow map and the rows' descriptive fields.
 */
using Common;
using DbAccess;
using Db_Two2;
using Db_Import;
using System.Collections.Generic;
using System.Linq;
using XferImportPrivira;

namespace XferImportSa22
{
    public class TwoOhClassesLogPricing : BaseDataShadowed<ClassesLogPricing>
    {
        protected override List<ClassesLogPricing> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // A failed prep yields null, which callers can tell apart from the empty list returned
            // when there is nothing to import.
            if (!prep(ohOne, id_ImporterStatus))
                return null;

            var diffs = getDifferences(ohOne, id_ImporterStatus);
            // The null-conditional sends null and empty through the same path: with diffs null,
            // null > 0 is false, so an empty list comes back.
            if (!(diffs?.Count > 0))
                return new List<ClassesLogPricing>();

            var ss = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Every Join here is an inner join, so a row is dropped if its ShadowId is not among
            // the differences or no folder shadow shares the difference's Name. It is also dropped
            // if its unit type or species combo has no mapped entry. A Name held by two shadows
            // yields one row per shadow. For example, a row with ShadowId 7, a difference with Id
            // 7 named "X" and a folder shadow 42 named "X" comes out with ShadowId 42.
            return ohOne._One8CsvHandler.Get<ClassesLogPricing>()
                        .Join(diffs,
                               c => c.ShadowId,
                               d => d.Id,
                               (c, d) => new { c, d })
                        .Join(ss,
                               a => a.d.Name,
                               s => s.Name,
                               (a, s) => new { a, s })
                        .Join(getMappedStaticsUnitType(ohOne),
                               a => a.a.c.StaticsUnitTypeId,
                               t => t.Parent,
                               (a, t) => new { a, t })
                        .Join(getMappedSpeciesCombos(ohOne),
                               a => a.a.a.c.SpecSpeciesComboId,
                               m => m.Parent,
                               (a, m) => new ClassesLogPricing
                               {
                                   ShadowId = a.a.s.Id,
                                   StaticsUnitTypeId = a.t.Id,

                                SpecSpeciesComboId = m.Id,

                                //common to all
                                SpcsAbrvGroup = a.a.a.c.SpcsAbrvGroup,
                                   SortCodeGroup = a.a.a.c.SortCodeGroup,
                                   GradeCodeGroup = a.a.a.c.GradeCodeGroup,
                                   ProductName = a.a.a.c.ProductName,
                                   Destination = a.a.a.c.Destination,
                                   MinimumDiameter = a.a.a.c.MinimumDiameter,
                                   MaximumDiameter = a.a.a.c.MaximumDiameter,
                                   MaximumButt = a.a.a.c.MaximumButt,
                                   SawUtil = a.a.a.c.SawUtil,
                                   ImportReferenceCode = a.a.a.c.ImportReferenceCode,
                                   InternalCopyId = a.a.a.c.Id
                               })
                         .ToList();
        }

        /// <summary>
        /// Returns one IdLink per incoming row that equals an existing record: Id is the existing
        /// record, Parent is the incoming row's Id and Number is its unmapped ShadowId. shadowmaps
        /// turns the incoming ShadowId (its Parent) into the shadow id compared with bef.ShadowId.
        /// The anonymous-type keys compare by value, with null strings read as "" and null numbers
        /// as 0, so null and "" match. Destination, SawUtil and ImportReferenceCode take no part in
        /// the match.
        /// </summary>
        public static List<IdLink> getMatches(DbHandler ohOne, List<IdLink> shadowmaps)
            => ohOne._One8CsvHandler.Get<ClassesLogPricing>()
                     .Join(shadowmaps,
                            csv => csv.ShadowId,
                            sh => sh.Parent,
                            (csv, sh) => new { csv, sh })
                     .Join(ohOne._One8Handler.ReadAll<ClassesLogPricing>(),
                            a => new
                            {
                                a.sh.Id,
                                SpcsAbrvGroup = a.csv.SpcsAbrvGroup ?? "",
                                SortCodeGroup = a.csv.SortCodeGroup ?? "",
                                GradeCodeGroup = a.csv.GradeCodeGroup ?? "",
                                ProductName = a.csv.ProductName ?? "",
                                MinimumDiameter = a.csv.MinimumDiameter ?? 0,
                                MaximumDiameter = a.csv.MaximumDiameter ?? 0,
                                MaximumButt = a.csv.MaximumButt ?? 0
                            },
                            bef => new
                            {
                                Id = bef.ShadowId,
                                SpcsAbrvGroup = bef.SpcsAbrvGroup ?? "",
                                SortCodeGroup = bef.SortCodeGroup ?? "",
                                GradeCodeGroup = bef.GradeCodeGroup ?? "",
                                ProductName = bef.ProductName ?? "",
                                MinimumDiameter = bef.MinimumDiameter ?? 0,
                                MaximumDiameter = bef.MaximumDiameter ?? 0,
                                MaximumButt = bef.MaximumButt ?? 0
                            },
                            (a, bef) => new IdLink
                            {
                                Id = bef.Id,
                                Parent = a.csv.Id,
                                Number = a.csv.ShadowId
                            })
                     .ToList();
    }
}
