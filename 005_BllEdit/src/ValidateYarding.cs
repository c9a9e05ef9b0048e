/*
 * Stores the validated unit type id on the yarding part of a FormsYardingSystemRecord. No other
 * field counts as an id, and assignField accepts everything unchanged.
 */
using Common;
using ObneBex;
using Db_Two2;
using DTOs;

namespace BllEdit
{
    public class ValidateYarding : ValidateBase, IValidator
    {
        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            // The type check sits inside this branch, so other fields return false even when data
            // is not a yarding record.
            if ( field == "UnitTypeDisplayCode" )
            {
                var f = data as FormsYardingSystemRecord;
                if ( f == null )
                {
                    return null;
                }

                f.yarding.StaticsUnitTypeId = validated as int?;
            }
            else
            {
                return false;
            }

            return true;
        }


        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }

    }
}
