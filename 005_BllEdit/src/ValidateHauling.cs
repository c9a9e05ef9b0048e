/*
 * Stores the validated unit type id on the cost of a FormsHaulingCostRecord. No other field counts
 * as an id, and assignField accepts everything unchanged.
 */
using Common;
using ObneBex;
using Db_Two2;
using DTOs;

namespace BllEdit
{
    public class ValidateHauling : ValidateBase, IValidator
    {
        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            // The type check sits inside this branch, so other fields return false even when data
            // is not a hauling record.
            if ( field == "UnitTypeDisplayCode" )
            {
                var f = data as FormsHaulingCostRecord;
                if ( f == null )
                {
                    return null;
                }

                f.cost.StaticsUnitTypeId = validated as int?;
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
