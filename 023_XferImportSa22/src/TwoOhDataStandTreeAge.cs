/*
 * Copies tree age rows onto their new stand ids by inner-joining on the DataStandMain remaps. Rows
 * for a stand without a remap are dropped, and a stand with two remap entries yields two rows. It
 * returns null when prep fails and an empty list for an empty CSV table.
 */
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Linq;
namespace XferImportSa22 {
    public class TwoOhDataStandTreeAge : BaseImportSa20<DataStandTreeAge> {
        protected override List<DataStandTreeAge> get(DbHandler ohOne, int id_ImporterStatus) {
            if (!prep(ohOne, id_ImporterStatus)) {
                return null;
            }
            var tbl = ohOne._One8CsvHandler.Get<DataStandTreeAge>();
            if (!(tbl?.Count > 0)) {
                return new();
            }
            var remaps = pullNewRemaps<DataStandMain>(ohOne);
            return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new DataStandTreeAge(){
                    DataStandMainId = m.Id,
                    Age = c.Age,
                    AgeCode = c.AgeCode,
                    InternalCopyId = c.Id,
                }).ToList();
        }
    }
}
