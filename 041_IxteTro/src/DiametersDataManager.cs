/*
 * Reads, adds, removes and copies diameter class rows for one shadow id through the LogDiams store
 * of a One8Handler. Rows come back ordered by their Lower bound. No filter is applied, so the
 * unfiltered read just calls the filtered one.
 */
using DbAccess;
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    // A dedicated data manager class for the diameters form  - structured so it can be used elsewhere.
    public class DiametersDataManager : IManageShadowedDataEx<ClassesLogDia>
    {
        private One8Handler _dbforms;
        public string FORM_TYPE { get; private set; }

        public DiametersDataManager(One8Handler dbforms, string formname) { _dbforms = dbforms;FORM_TYPE = formname; }
        public IList<ClassesLogDia> shadowgetUnfiltered(int ShadowId)
        {
            return shadowgetFiltered(ShadowId); // ignore filter
        }
        public IList<ClassesLogDia> shadowgetFiltered(int ShadowId)
        {
            // Sorting by Lower returns ascending ranges: rows with Lower 30, 10, 20 come back as
            // 10, 20, 30.
            return _dbforms.LogDiams.ShadowGet(ShadowId).OrderBy(t=>t.Lower).ToList();
        }
        public void additem(ClassesLogDia item, int ShadowId)
        {
            item.ShadowId = ShadowId;
            _dbforms.LogDiams.Add(item);
        }
        public void removeitem(ClassesLogDia item)
        {
            _dbforms.LogDiams.Remove(item);
        }
        public void duplicateitem(ClassesLogDia old, int ShadowId)
        {
            // Only Lower and Upper are carried over from old, and the new row is placed under the
            // given ShadowId.
            var c = new ClassesLogDia();
            c.ShadowId = ShadowId;
            c.Lower = old.Lower;
            c.Upper = old.Upper;
            _dbforms.LogDiams.Add(c);
        }

    }
}
