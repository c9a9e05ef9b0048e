/*
 * Serves as the shared base for validators whose species abbreviation maps to a species group in
 * each folder. getValidatedIds turns a non-blank SpcsAbrv into a group id through the subclass's
 * getSpeciesGroup, and each subclass's assignId stores that id on its own record type. Other
 * fields go to the base class, and assignField accepts every field unchanged.
 */
using System;
using Common;
using ObneBex;
using Db_Two2;

namespace BllEdit
{
    public abstract class ValidateFormulas : ValidateBase, IValidator
    {
        protected ValidateFormulas ( )
        {
        }

        internal abstract int? getSpeciesGroup ( One8Handler db, CompanyFolder folder, string spcs );

        protected override object getValidatedIds ( One8Handler db, CompanyFolder folder, DataProjectMain project, object data, string field, object value, Errors errors, int? ShadowId = null )
        {
            if ( field == "SpcsAbrv" )
            {
                var val = value?.ToString()?.Trim();
                // Blank or whitespace-only input returns null without calling getSpeciesGroup, so
                // an empty entry never adds a group.
                if ( string.IsNullOrEmpty ( val ) )
                {
                    return null;
                }
                return getSpeciesGroup ( db, folder, val );
            }

            return base.getValidatedIds ( db, folder, project, data, field, value, errors, ShadowId );
        }

        protected abstract override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors errors );

        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }
    }
}
