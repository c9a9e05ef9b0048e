/*
 * Gives lengths the same shadow-scoped read, add and copy operations as diameters, using the
 * LogLengths store with rows ordered by Lower. Removal goes through a Crudder delete instead.
 */
using DbAccess;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    // A dedicated data manager class for the lengths form  - structured so it can be used elsewhere.
    public class LengthsDataManager : IManageShadowedDataEx<ClassesLogLength>
    {
        private One8Handler _dbforms;
        public string FORM_TYPE { get; private set; }
        BllCrud.Crudder _crudder = new BllCrud.Crudder();

        public LengthsDataManager(One8Handler dbforms, string formname) { _dbforms = dbforms;FORM_TYPE = formname; }
        public IList<ClassesLogLength> shadowgetUnfiltered(int ShadowId)
        {
            return shadowgetFiltered(ShadowId); // ignore filter
        }
        public IList<ClassesLogLength> shadowgetFiltered(int ShadowId)
        {
            return _dbforms.LogLengths.ShadowGet(ShadowId).OrderBy(t=>t.Lower).ToList();
        }
        public void additem(ClassesLogLength item, int ShadowId)
        {
            item.ShadowId = ShadowId;
            _dbforms.LogLengths.Add(item);
        }
        public void removeitem(ClassesLogLength item)
        {
            try
            {
                // Any exception from the delete is shown as a message naming the item's Id and is
                // not rethrown, so the caller cannot tell whether the removal succeeded.
                _crudder.DeleteLogLength(_dbforms, item);
            }
            catch (Exception ex)
            {
                Common.ErrorHandler.ShowErrorMessage(ex, $"Cannot remove LogLength {item.Id}. LogLength is in use.");
            }	
        }
        public void duplicateitem(ClassesLogLength old, int ShadowId)
        {
            var c = new ClassesLogLength();
            c.ShadowId = ShadowId;
            // Length, Lower and Upper are copied into a new row under the given ShadowId.
            c.Length = old.Length;
            c.Lower = old.Lower;
            c.Upper = old.Upper;
            _dbforms.LogLengths.Add(c);
        }
    }


}
