/*
 * Validates and assigns edits to a log grade form record on top of the ValidateBase pipeline.
 * ValidateAndAssign sends the InputCode column through a primary check: the value is trimmed,
 * empty text is refused, and so is a code already used in the same sort-grade group. Every other
 * field goes to the base class. The overrides below resolve SpeciesGroupDisplayCode to a group id
 * and limit Description. LoadValidator fills the keys the primary check reads, so it must run with
 * a ShadowId before a changed InputCode is validated.
 */
using Common;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllEdit
{
    /// <summary>
    /// Validation services for formLog fields of InputCode and SpeciesGroupDisplayCode
    /// </summary>
    public class ValidateGrade : ValidateBase, IValidator
    {
        /// <summary>
        /// One key per log grade returned for the shadow set, in the form groupId:InputCode with a
        /// missing group written as 0. Stays null until LoadValidator loads it.
        /// </summary>
        private List<string> _uniqueness;

        public override Tuple<bool, object> ValidateAndAssign(
               One8Handler db,
               Db_Two2.CompanyFolder      folder,
               Db_Two2.DataProjectMain    project, 
               object                         data,
               string                        field, 
               object                          val, 
               Errors                     messages,
               int?                     ShadowId = null)
        {
            // The primary column InputCode is handled here before the base pipeline. A failed
            // primary check returns null, which is passed on as the failure whose text is in messages.
            var prim = validateAndAssignPrimary( data, field, val, messages );
            // Only the (false, null) reply, given for any field other than InputCode, continues
            // into the base pipeline. A success tuple is returned at once without base processing.
            if (prim?.Item1 != false)
                return prim;
            return base.ValidateAndAssign( db, folder, project, data, field, val, messages, ShadowId );
        }

        public override void LoadValidator( One8Handler db,
                                           Db_Two2.DataProjectMain project,
                                           int?                  ShadowId)
        {
            // Clearing first means that without a ShadowId the keys from an earlier load are gone,
            // and base.LoadValidator is not reached.
            if (_uniqueness != null)
                _uniqueness.Clear();
            if (ShadowId == null)
                return;
            // A grade with group id 7 and code A1 gives "7:A1", and one with no group gives
            // "0:A1". This matches the key built in validateAndAssignPrimary.
            _uniqueness = db.LogGrades.ShadowGet( ShadowId.Value )
                            .Select(x => $"{x.ZZv2d4_GroupSpeciesSortGradeId.GetValueOrDefault()}:{x.InputCode}")
                            .ToList();
            base.LoadValidator( db, project, ShadowId );
        }
        #region Implements of abstract methods

        protected override bool isMyId( string field )
        {
            if ( field == "SpeciesGroupDisplayCode") return true;
            return base.isMyId( field );
        }

        protected override object getValidatedIds( One8Handler db, 
                                                   Db_Two2.CompanyFolder folder,
                                                   Db_Two2.DataProjectMain project, 
                                                   object data, 
                                                   string field, 
                                                   object value, 
                                                   Errors errors,
                                                   int? ShadowId = null )
        {
            if ( field == "SpeciesGroupDisplayCode")
                return _edtr.getSortGradeGroup(db, folder, value, errors)?.Id;
            return base.getValidatedIds( db, folder, project, data, field, value, errors, ShadowId);
        }

        protected override bool? assignId(One8Handler db, 
                                          object      data,
                                          string     field, 
                                          object       val, 
                                          object validated, 
                                          Errors    errors)
        {
            // Null means the data is not a log grade record; false means the field is not one this
            // class assigns.
            if (! (data is FormsLogGradeRecord rec)) return null;
            var log = rec.logGrade;
            // A validated value that is not an int, including null from a failed group lookup,
            // clears the group id.
            int? assignVal = validated as int?;
            if ( field == "SpeciesGroupDisplayCode")
            {
                log.ZZv2d4_GroupSpeciesSortGradeId = assignVal;
                return true;
            }
            return false;
        }

        #endregion
        #region Private methods

        private Tuple<bool, object> validateAndAssignPrimary(object data, string field, object val, Errors messages)
        {
            if (field != "InputCode")
                return new Tuple<bool, object>(false, null);
            if (! (data is FormsLogGradeRecord par))
                throw new ApplicationException("LogGrade validation request with malformed data object");
            var scrubbedVal = val?.ToString()?.Trim();
            if (string.IsNullOrEmpty( scrubbedVal ))
            {
                messages.Add("Primary column cannot be empty", ErrorCategory.IncorrectTables);
                return null;
            }
            // An unchanged code is accepted without the uniqueness test, because the record's own
            // key is already in the list.
            if ( scrubbedVal == par.logGrade.InputCode)
                return new Tuple<bool, object>( true, scrubbedVal );

            // The key uses the record's current group, so one code may repeat across groups. With
            // group 3, " X2 " is checked as "3:X2".
            string check = $"{par.logGrade.ZZv2d4_GroupSpeciesSortGradeId.GetValueOrDefault()}:{scrubbedVal}";
            if (_uniqueness.Any( x => x == check))
            {
                messages.Add($"Already have entry for {scrubbedVal}", ErrorCategory.IncorrectTables);
                return null;
            }
            
            return new Tuple<bool, object>(true, scrubbedVal);
        }

        protected override object validateField( string membername, 
                                                 object          val,
                                                 Errors       errors)
        {
            if (membername == "Description")
                return Valids.trimString(val, 15);
            return base.validateField( membername, val, errors );
        }

        protected override bool? assignField(One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            //Description is the only ok field and it is assigned in the screen by class requirement
            return true;
        }

        #endregion
    }
}
