/*
 * Adds nothing to the base validation. Both assignment hooks return true for every field without
 * touching the data.
 */
using Common;
using ObneBex;

namespace BllEdit
{
    public class ValidateGeneric : ValidateBase, IValidator
    {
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
