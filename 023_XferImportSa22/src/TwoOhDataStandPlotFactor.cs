/*
 * Copies plot factor rows onto their new stand ids, dropping rows whose stand has no remap, and
 * recomputes the value for 'R' input codes. prep failure returns null; a null or empty CSV table
 * returns an empty list.
 */
using Common;
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Linq;
namespace XferImportSa22 {
    public class TwoOhDataStandPlotFactor : BaseImportSa20<DataStandPlotFactor> {
        protected override List<DataStandPlotFactor> get(DbHandler ohOne, int id_ImporterStatus) {
            if (!prep(ohOne, id_ImporterStatus)) {
                return null;
            }
            var tbl = ohOne._One8CsvHandler.Get<DataStandPlotFactor>();
            if (!(tbl?.Count > 0)) {
                return new();
            }
            var remaps = pullNewRemaps<DataStandMain>(ohOne);
            return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new DataStandPlotFactor(){
                    DataStandMainId = m.Id,
                    Contributor1 = c.Contributor1,
                    Contributor2 = c.Contributor2,
                    InputCode = c.InputCode,
                    PfNumber = c.PfNumber,
                    PfType = c.PfType,
                    PfValue = (c.InputCode?.FirstOrDefault() ?? null) == 'R' ? ComputeCore.ComputePlotAcres(c.Contributor1) : c.PfValue,
                    InternalCopyId = c.Id,
                }).ToList();
        }
    }
}
