using System;
using Common;
using DTOs;
using ObneBex;

namespace BllEdit
{
    /// <summary>
    /// Class manages validation for Stand editing functions of the user interface
    /// </summary>
    public class ValidateStand
    {
        private Editor _edtr = new Editor();

        #region Interface methods

        /// <summary>
        /// a simple test whether a field name is recognized
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public bool? IsValidField(string fieldname)
        {
            return isRecognizedField( fieldname );
        }

        /// <summary>
        /// Verifies that a string meets validation conditions
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="val">partially validated text from the user interface control</param>
        /// <param name="isNullOk">If true then no error generated if val is null</param>
        /// <param name="errors">Collect errors for return to user interface</param>
        /// <returns></returns>
        public bool? IsValidField(string fieldname, string val, bool isNullOk, Errors errors = null)
        {
            if (!isRecognizedField(fieldname))
            {
                // The errors list is optional. When it is null, only the log entry records the
                // problem.
                errors?.Add("Application error. Unrecognized field.", ErrorCategory.InternalError, fieldname);
                ErrorHandler.LogError("ValidateStand::isValidField. Internal Error. Unrecognized field");
                return null;
            }
            // A null check only: whitespace counts as a value here, and trimming is left to
            // validate.
            if (string.IsNullOrEmpty(val) && !isNullOk)
            {
                errors?.Add($"Field {fieldname} is required.", ErrorCategory.IncorrectInput);
                return null;
            }
            return true;
        }
        /// <summary>
        /// Returns false if fieldname is not recognized as assignable to Stand
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="val"></param>
        /// <param name="errors"></param>
        /// <returns>(bool  - testResults, 
        ///          object - validated value) where validated value is a valid system 
        ///               value (string, int, date) and not parsed from text
        /// </returns>
        public (bool b, object val) Validate(string fieldname, string val, Errors errors)
        {
            return validate(fieldname, val, errors);
        }

        /// <summary>
        /// Main entry. Internal tests for logic compliance (can't assign county first, can't assign
        /// a date in the future etc.
        /// Verifies conditions related to setting fieldname to val in the context of the stand's 
        /// intended data container. The stand var passed in can be one containing only essential 
        /// fields with no database id, so it's assignment may be an empty but filled structure
        /// with fds.Id =0.
        /// </summary>
        /// <param name="stand"></param>
        /// <param name="db"></param>
        /// <param name="field"></param>
        /// <param name="val">from ui control, not heavily parsed</param>
        /// <param name="messages">error messages to ui should it be needed</param>
        /// <returns></returns>
        public bool? ValidateEdits(Db_Two2.DataStandMain stand, 
                                   One8Handler db, 
                                   string field, 
                                   object val, 
                                   Errors messages)
        {
            if (stand == null)
                throw new ApplicationException("Unexpected Empty data segment");
                        
            // False means the field is not recognized. Null means it was recognized but failed
            // validation.
            if (! isRecognizedField( field ))
                return false;

            (bool b, object val) validated = validate(field, val, messages);
            if (!validated.b)
                return null;

            // The result is whether the stored value actually changed, not whether the assignment
            // worked.
            return Assign(stand, field, validated.val);
        }

        /// <summary>
        /// Simple assignment of the val to its field in data. If you call this directly
        /// you must pass in val that is valid in type and format as dictated by
        /// validate.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fieldname"></param>
        /// <param name="val">expected to be well-formed and valid for assignment type</param>
        /// <returns>true if successfully assigned</returns>
        public bool Assign(Db_Two2.DataStandMain data, string fieldname, object validated)
        {
            return edit(data, fieldname, validated);
        }

        #endregion Interface methods

        #region private methods

        /// <summary>
        /// Test table of recognized Assignable Stand data members
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        private bool isRecognizedField(string fieldname)
        {
            switch (fieldname)
            {
                case "TractName":
                case "Section":
                case "Township":
                case "Range":
                case "StandName":
                case "Acres":
                case "Yarding":
                case "Source":
                case "DateOfStandData":
                case "State":
                case "County":
                case "GrowToMonth" :
                case "GrowToYear":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Performs field-specific content validations required by the schema.
        /// Uses Valids to perform most of the validations, relies on 
        /// FieldLengths to limit unnecessary text fields.
        /// </summary>
        /// <remarks>
        /// Yarding, Source, State, County cannot be null</remarks>
        /// <param name="fieldname"></param>
        /// <param name="val"></param>
        /// <param name="errors"></param>
        /// <returns> (b - true if all validations passed, val - the validated value)</returns>
        private (bool b, object validated) validate(string fieldname, object val, Errors errors)
        {
            // Success means the errors count did not grow. When errors is null, the comparison
            // with a null count is never greater, so the check always reports success.
            int? errct = errors?.Count;
            switch (fieldname)
            {
                case ("DateOfStandData"):
                    var date = Valids.parseValidDate(val, fieldname, errors, Common.ErrorCategory.IncorrectInput, null, true);
                    // The trailing flag of the Valids parsers allows an empty value, per the
                    // remarks. Source, State and County pass false and so require a value.
                    return (errors?.Count > errct == false, date);
                case ("Yarding"):
                case ("GrowToYear"):
                case ("GrowToMonth"):
                    // Text that does not parse as a number adds an error. An empty value passes as
                    // null, and in edit null becomes the current month or year.
                    int? temp0 = val?.parse_i();
                    if (temp0 == null && !string.IsNullOrWhiteSpace(val?.ToString()))
                        errors?.Add($"Field {fieldname} must be a whole number.", ErrorCategory.IncorrectInput);
                    if (fieldname == "GrowToMonth" && temp0 != null && (temp0 < 1 || temp0 > 12))
                        errors?.Add($"Field {fieldname} must be from 1 to 12.", ErrorCategory.IncorrectInput);
                    return (errors?.Count > errct == false, temp0);
                case ("Acres"):
                    var temp1 = Valids.parseValidDouble(val, null, null, fieldname, errors, Common.ErrorCategory.IncorrectInput, null, true);
                    return (errors?.Count > errct == false, temp1);
                case ("Source"):
                case ("State"):
                case ("County"):
                    //while the database technically allows these to be empty
                    // most logic assumes a non-empty string here, so we block it at
                    // the outer gate
                    var temp2 = Valids.parseValidAlphaNumeric( val, fieldname, null, errors, Common.ErrorCategory.IncorrectInput, null, false );
                    return (errors?.Count > errct == false, temp2?.ToUpper());
                case ("TractName"): 
                    var temp4 = Valids.parseValidAlphaNumeric(val, fieldname, 12, errors, Common.ErrorCategory.IncorrectInput, null, true);
                    return (errors?.Count > errct == false, temp4?.ToUpper() );
                case ("Township"):
                case ("Range"):   
                    var temp5 = Valids.parseValidAlphaNumeric(val, fieldname, 3, errors, Common.ErrorCategory.IncorrectInput, null, false);
                    // Township and Range are padded only when numeric and then upper-cased. This
                    // keeps the MatchKey parts a fixed width.
                    temp5 = temp5 != null ? _edtr.PadLeftIfNumeric(temp5, 3) : null;
                    return (errors?.Count > errct == false, temp5?.ToUpper());
                    
                case ("Section"):
                    var temp6 = Valids.parseValidAlphaNumeric(val, fieldname, 2, errors, Common.ErrorCategory.IncorrectInput, null, false);
                    temp6 = temp6 != null ? _edtr.PadLeftIfNumeric(temp6, 2) : null;
                    return (errors?.Count > errct == false, temp6?.ToUpper());
                
                case ("StandName"):
                    var temp8 = Valids.parseValidAlphaNumeric(val, fieldname, 7, errors, Common.ErrorCategory.IncorrectInput, null, true);
                    // StandName allows 7 characters but pads numeric names to 4, for example "12"
                    // becomes "0012".
                    temp8 = temp8 != null ? _edtr.PadLeftIfNumeric(temp8, 4) : null;
                    return (errors?.Count > errct == false, temp8?.ToUpper());
                default:
                    return (false, null);
            }
        }

        private bool edit(Db_Two2.DataStandMain data, string fieldname, object valid)
        {
            object old = null;
            switch (fieldname)
            {
                case ("DateOfStandData"):
                    var t1 = data.DateOfStandData;
                    // The validated date may be null, which the parser allows for an empty value.
                    var t2 = (DateTime?)valid;
                    data.DateOfStandData = t2;
                    // Dates count as changed only when the short date string differs, so a change
                    // in the time of day reports no change.
                    return !(t1?.ToShortDateString().Equals( t2?.ToShortDateString() ) == true);
                case ("Yarding"):
                    old = data.ClassesYardingSystemId;
                    data.ClassesYardingSystemId = (int?)valid; 
                    return !(old?.Equals( valid ) == true);
                case ("GrowToMonth"):
                    old = data.GrownDate;
                    // Months are stored as the first day of the month. A missing year or month
                    // takes today's value. A month outside 1 to 12 throws.
                    data.GrownDate = new DateTime(data.GrownDate?.Year ?? DateTime.Now.Year, 
                                                  (int?)valid         ?? DateTime.Now.Month, 
                                                            1 );
                    return !(old?.Equals( data.GrownDate ) == true);
                case ("GrowToYear"):
                    old = data.GrownDate;
                    data.GrownDate = new DateTime((int?)valid         ?? DateTime.Now.Year,
                                                   data.GrownDate?.Month ?? DateTime.Now.Month,
                                                            1 );
                    return !(old?.Equals( data.GrownDate ) == true);
                case ("State"):
                    old = data.State;
                    data.State = valid as string;
                    return !(old?.Equals( valid ) == true);
                case ("County"):
                    old = data.County;
                    data.County = valid as string;
                    return !(old?.Equals( valid ) == true);
                case ("Acres"):
                    // The old value is rounded before the compare, so a change below the rounding
                    // still reports a change. Boxed double and double? values compare by value.
                    old = ComputeCore.Round( data.GrossGeographicAcres, 100d );
                    data.GrossGeographicAcres = valid as double?;
                    return !(old?.Equals( valid ) == true);
                case ("Source"):
                    old = data.ZZv2d2_StandSourceCode;
                    data.ZZv2d2_StandSourceCode = valid as string;
                    return !(old?.Equals( valid ) == true);
                case ("Township"):
                    old = data.Township;
                    data.Township = valid as string;
                    // The naming fields break out of the switch so a change can rebuild the
                    // MatchKey. The fields above return early and never touch it.
                    break;
                case ("Range"):
                    old = data.Range;
                    data.Range = valid as string;
                    break;
                case ("Section"):
                    old = data.Section;
                    data.Section = valid as string;
                    break;
                case ("StandName"):
                    old = data.StandName;
                    data.StandName = valid as string;
                    break;
                case ("TractName"):
                    old = data.TractName;
                    data.TractName = valid as string;
                    break;
                default:
                    return false;
            }
            // A null old value always counts as a change, even when the new value is also null.
            bool res = !(old?.Equals( valid ) == true);
            // Data has the linking fields that store the MatchKey. It has to be
            // current BEFORE the record is loaded to the database
            if (res)
                data.MatchKey = Helper.BuildMatchKey( data.Township, data.Range, data.Section, data.StandName, data.TractName);
            return res;
        }

        #endregion
    }
}
