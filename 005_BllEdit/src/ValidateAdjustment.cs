/*
 * Adds one field, ZZv3d13_SpcsAbrv, to the base validation of ClassesAdjustment records. isMyField
 * claims it, validateField passes its trimmed text to Valids.trimString with a limit of 3, and
 * assignField copies the result onto the record. No ids are assigned here, because assignId
 * returns true for every field.
 */
using System;
using System.Collections.Generic;
using Common;
using ObneBex;
using Db_Two2;

namespace BllEdit
{
    public class ValidateAdjustment : ValidateBase, IValidator
    {
        protected List<string> _uniqueness = null;

        protected override bool isMyField ( string field )
        {
            switch ( field )
            {
                case "ZZv3d13_SpcsAbrv":
                    return true;
            }
            return base.isMyField ( field );
        }

        protected override object validateField ( string membername, object val, Errors errors )
        {
            var strVal = val?.ToString()?.Trim();
            switch ( membername )
            {
                case "ZZv3d13_SpcsAbrv":
                    return Valids.trimString ( strVal, 3 );
            }
            return base.validateField ( membername, val, errors );
        }

        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }


        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            // Returns null when data is not a ClassesAdjustment. Any field other than the
            // abbreviation falls through the switch and still returns true.
            var f = data as ClassesAdjustment;
            if ( f == null )
            {
                return null;
            }

            switch ( field )
            {
                case "ZZv3d13_SpcsAbrv":
                    // A validated value that is not a string stores null.
                    f.ZZv3d13_SpcsAbrv = validated as string;
                    return true;


            }
            return true;
        }


    }
}
