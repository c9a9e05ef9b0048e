/*
 * Copies tree segments onto trees that received new ids through the DataTreeMain remaps. All
 * segment values are copied, and InternalCopyId records the source segment Id. Prep failure
 * returns null and an empty source returns an empty list.
 */
using Common;
using DbAccess;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
    public class TwoOhDataTreeSegment : BaseImportSa20<DataTreeSegment>
    {
        protected override List<DataTreeSegment> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<DataTreeSegment> src = ohOne._One8CsvHandler.Get<DataTreeSegment>();
            if (!(src?.Count > 0))
            {
                return new List<DataTreeSegment>();
            }

            // Each remap pairs a source tree id (Parent) with its destination id (Id).
            List<IdLink> remaps = pullNewRemaps<DataTreeMain>(ohOne);

            // For example, a segment with DataTreeMainId 7 and a remap of Parent 7, Id 42 comes
            // out with DataTreeMainId 42. A segment whose tree has no remap is dropped.
            List<DataTreeSegment> rs = src.Join(remaps,
                    c => c.DataTreeMainId,
                    tree => tree.Parent,
                    (c, tree) => new DataTreeSegment
                    {
                        DataTreeMainId = tree.Id,
                        BdFtDD = c.BdFtDD,
                        BdFtLD = c.BdFtLD,
                        BdFtPD = c.BdFtPD,
                        Comments = c.Comments,
                        CuFtDD = c.CuFtDD,
                        CuFtLD = c.CuFtLD,
                        GradeCode = c.GradeCode,
                        IsLengthDashDash = c.IsLengthDashDash,
                        Length = c.Length,
                        SegmentNumber = c.SegmentNumber,
                        SortCode = c.SortCode,
                        InternalCopyId = c.Id
                    })
                .ToList();

            return rs;
        }
    }
}
