/*
 * Validates edits to log sort records. InputCode, the primary column, is checked before any base
 * logic and must be non-empty and unique within its species group among the sorts of the loaded
 * shadow set. LoadValidator must run first to fill the uniqueness keys; without it the duplicate
 * check finds nothing. SpeciesGroupDisplayCode is added as a lookup field whose id is stored on
 * the record.
 */
using Common;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllEdit
{
    public class ValidateSort : ValidateBase, IValidator
    {
        /// <summary>
        /// Keys of the form "groupId:InputCode", with a missing group id written as 0; for example,
        /// group null and code "A" give "0:A".
        /// </summary>
        List<string>? _uniqueness;
        /// <summary>
        /// The primary InputCode check runs first. Base validation runs only when the field is not
        /// InputCode, and it is called with ShadowId, so it uses the shadow set when one is given.
        /// </summary>
        public override Tuple<bool, object> ValidateAndAssign(One8Handler db, CompanyFolder folder, DataProjectMain project, object data, string field, object val, Errors messages, int? ShadowId = null) {
            var resultprimary = validateAndAssignPrimary(data, field, val, messages);
            if(resultprimary?.Item1 != false) {
                return resultprimary;
            }
            return base.ValidateAndAssign(db, folder, project, data, field, val, messages, ShadowId);
        }
        public override void LoadValidator(One8Handler db, DataProjectMain project, int? ShadowId)
        {
            // Clears old keys first, so a call with no ShadowId leaves an empty list and turns off
            // the duplicate check.
            _uniqueness?.Clear();
            if(ShadowId == null)
            {
                return;
            }
            var list = db.LogSorts.ShadowGet((int)ShadowId);
            _uniqueness = list.Select(x => $"{x.ZZv2d4_GroupSpeciesSortGradeId ?? 0}:{x.InputCode}").ToList();

            base.LoadValidator(db, project, ShadowId);
        }
        protected override bool isMyId(string field) {
            if(field == "SpeciesGroupDisplayCode") {
                return true;
            }
            return base.isMyId(field);
        }
        protected override object? getValidatedIds(One8Handler db, CompanyFolder folder, DataProjectMain project, object data, string field, object value, Errors errors, int? ShadowId = null) {
            switch(field) { 
                case "SpeciesGroupDisplayCode":
                    // Looked up within the company folder rather than a shadow set.
                    var x6 = _edtr.getSortGradeGroup(db, folder, value, errors);
                    return x6?.Id;
            }
            return base.getValidatedIds(db, folder, project, data, field, value, errors, ShadowId);
        }
        protected override bool? assignId(One8Handler db, object data, string field, object val, object validated, Errors errors) {
            // Returns null for any other record type, leaving it untouched.
            if(!(data is FormsLogSortRecord record)) {
                return null;
            }
            var logsort = record.logSort;

            // Null when the group input was empty, which clears the group id.
            var idval = validated as int?;
            if(field == "SpeciesGroupDisplayCode") {
                logsort.ZZv2d4_GroupSpeciesSortGradeId = idval;
                return true;
            }
            // Lookup fields inherited from the base are not written by this class.
            return false;
        }

        Tuple<bool, object> validateAndAssignPrimary(object data, string field, object val, Errors messages) {
            if(field != "InputCode") {
                return new Tuple<bool, object>(false, null);
            }
            if(!(data is FormsLogSortRecord record)) {
                throw new ApplicationException("LogSort validation request with malformed data object");
            }
            var sort = val?.ToString()?.Trim();
            if(string.IsNullOrEmpty(sort)) {
                messages.Add("Primary column cannot be empty", ErrorCategory.IncorrectInput);
                return null;
            }
            // An unchanged code is accepted without the duplicate check, because the record's own
            // key is already in the list.
            if(sort == record.logSort.InputCode) {
                return new Tuple<bool, object>(true, sort);
            }
            // Uses the record's current group id, so the key has the same format as the ones built
            // in LoadValidator.
            var check = $"{record.logSort.ZZv2d4_GroupSpeciesSortGradeId ?? 0}:{sort}";
            if(_uniqueness?.Any(x => x == check) == true) {
                messages.Add($"Already have entry for {sort}", ErrorCategory.IncorrectInput);
                return null;
            }
            return new Tuple<bool, object>(true, sort);
        }
        protected override object validateField(string membername, object val, Errors errors) {
            switch(membername) {
                case "Description":
                    // Description is limited to 15 here instead of the base 50, and the raw val
                    // goes straight to trimString, so the base empty-input branch does not apply
                    // to this field.
                    return Valids.trimString(val, 15);
                default:
                    return base.validateField(membername, val, errors);
            }
        }
        protected override bool? assignField(One8Handler db, object data, string field, object val, object validated, Errors messages) {
            // Writes nothing to the record; ValidateAndAssignFields still returns the validated
            // value as accepted.
            return true;
        }
    }
}
