/*
 * Copies validated lookup ids onto the cost part of a FormsCostRecord, with one case for each
 * display field. assignField does nothing and returns true, so plain fields are left unchanged
 * here.
 */
using Common;
using ObneBex;
using Db_Two2;
using DTOs;

namespace BllEdit
{
    public class ValidateCost : ValidateBase, IValidator
    {
        protected override bool? assignId(One8Handler db, object data, string field, object val, object validated, Errors messages)
        {
            // Returns null for a record of another type and false for any field not listed below.
            // Only these five fields count as assigned ids.
            var f = data as FormsCostRecord;
            if (f == null)
            {
                return null;
            }

            switch (field)
            {
                case "StaticSpcsAbrv":
                    f.cost.StaticsSpeciesId = validated as int?;
                    // The abbreviation keeps the input text as given, without the trimming that
                    // the formula validators apply.
                    f.cost.SpcsAbrv = val.ToString();
                    break;

                case "CostTypeDisplayCode":
                    f.cost.StaticsCostTypeId = validated as int?;
                    break;

                case "CostCombineDisplayCode":
                    f.cost.StaticsCostCombineId = validated as int?;
                    break;

                case "LineItemDescription":
                    f.cost.StaticsLineItemId = validated as int?;
                    break;

                case "UnitTypeDisplayCode":
                    f.cost.StaticsUnitTypeId = validated as int?;
                    break;

                default:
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
