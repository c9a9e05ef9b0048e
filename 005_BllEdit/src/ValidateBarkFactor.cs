/*
 * Looks up the bark factor species group for RulesBarkFactor records and stores its id, building
 * on the shared SpcsAbrv handling in ValidateFormulas.
 */
using System;
using ObneBex;
using Common;
using Db_Two2;

namespace BllEdit
{
    public class ValidateBarkFactor : ValidateFormulas
    {

        /// <summary>
        /// Finds or adds the folder's bark factor group for this species and returns its Id, or
        /// null when no group comes back.
        /// </summary>
        internal override int? getSpeciesGroup(One8Handler db, CompanyFolder folder, string spcs)
        {

            var bkfactorsgroup = _crudder.findOrAddBarkFactorGroup(db, folder.Id, spcs);
            return bkfactorsgroup?.Id;
        }

        protected override bool? assignId(One8Handler db, object data, string field, object val, object validated, Errors errors)
        {
            var f = data as RulesBarkFactor;
            if (f == null)
            {
                return null;
            }

            // SpcsAbrv is the only field handled here. The trimmed text and the group id are
            // stored together, and the id is null when the entry was blank.
            if ( field == "SpcsAbrv" )
            {
                var Id = validated as int?;
                var spcsabrv = val?.ToString()?.Trim();
                f.SpcsAbrv = spcsabrv;
                f.GroupSpeciesBarkFactorId = Id;
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
