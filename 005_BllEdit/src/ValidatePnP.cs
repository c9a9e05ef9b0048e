/*
 * Validates a table whose columns are either named Price or have a name that parse_i turns into a
 * non-null value. isMyField claims these columns and validateField parses them as doubles, while
 * every other name falls back to the base class. Neither assignment hook writes anything, and both
 * return true.
 */
using System;
using Common;
using ObneBex;
using Db_Two2;
using DTOs;

namespace BllEdit
{
    public class ValidatePnP : ValidateBase, IValidator
    {
        /// <summary>
        /// Passes the same arguments straight to the base implementation.
        /// </summary>
        public override Tuple<bool, object> ValidateAndAssign ( One8Handler db, CompanyFolder folder, DataProjectMain project, object data, string field, object val, Errors messages, int? ShadowId = null )
        {
            return base.ValidateAndAssign ( db, folder, project, data, field, val, messages, ShadowId );
        }

        protected override bool isMyField ( string field )
        {
            // Any column name that parse_i accepts is claimed before the Price check is reached.
            var dbh = field.parse_i ( );
            if ( dbh != null)
            {
                return true;
            }
            switch ( field )
            {
                case "Price":
                    return true;
            }
            return base.isMyField ( field );
        }

        protected override object validateField ( string membername, object val,  Errors messages )
        {
            var vaL_string = val?.ToString()?.Trim();
            var dbh = membername.parse_i ( );
            if ( dbh != null )
            {
                // A blank numeric cell returns an empty string instead of being parsed.
                if ( string.IsNullOrEmpty ( vaL_string ) )
                {
                    return "";
                }
                // Messages name the column as "Column " plus its name, so a column named 12
                // appears as "Column 12".
                return Valids.parseValidDouble ( val, null, null, ("Column " + membername), messages );
            }

            switch ( membername )
            {
                case "Price":
                    if ( string.IsNullOrEmpty ( vaL_string ) )
                    {
                        return "";
                    }
                    // Price follows the same rules as the numbered columns, but messages name it
                    // simply "Price".
                    return Valids.parseValidDouble ( val, null, null, "Price", messages );

            }
            return base.validateField ( membername, val,  messages );
        }

        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }

        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }
    }



}
