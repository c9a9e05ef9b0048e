/*
 * Passes an edit of a ClassesStandSource's Code to _crudder.UpdateStandSourceInStands, together
 * with the record's ShadowId, its current Code and the new text. All other fields, and all ids,
 * are accepted without any change.
 */
using Common;
using ObneBex;
using Db_Two2;

namespace BllEdit
{
    public class ValidateStandSource : ValidateBase, IValidator
    {
        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            if ( field == "Code" )
            {
                var istandsource = data as ClassesStandSource;
                if ( istandsource == null )
                {
                    return false;
                }
                // The raw val must be a string, not just the validated value. Anything else, or
                // data of another type, returns false.
                var sval = val as string;
                if ( sval == null )
                {
                    return false;
                }
                // istandsource.Code still holds the old code here, because this method does not
                // assign the new one.
                _crudder.UpdateStandSourceInStands ( db, istandsource.ShadowId, istandsource.Code, sval );
                return true;
            }
            return true;
        }

        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors errors )
        {
            return true;
        }
    }
}
