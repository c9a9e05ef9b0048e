/*
 * Defines a validator contract that loads against a database handler and project, checks whether
 * items are editable, and validates and assigns field values.
 */
using System;
using Db_Two2;
using ObneBex;
using Common;

namespace BllEdit {
    public interface IValidator  {

        void LoadValidator(One8Handler db, DataProjectMain project, int? ShadowId);

        bool CanEditItem(bool DefaultTable, string field= null, Object data= null, Object val = null);
        /// <summary>
        /// Returns a Boolean paired with an Object, and ShadowId is null when omitted.
        /// </summary>
        Tuple<Boolean, Object> ValidateAndAssign (One8Handler db, CompanyFolder folder, DataProjectMain project, Object data, String field, Object val, Errors errors ,int? ShadowId = null);
    }

}
