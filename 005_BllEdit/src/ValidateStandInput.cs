/*
 * Validates and applies single-field edits to a stand input row, whose metrics live in data.dsm
 * and whose measurements live in data.treedbh. ValidateEdits runs three steps in order: it parses
 * the field name and checks it against the recognized list, validates the value into a typed
 * result, and writes that result to the row, reporting whether the stored value changed.
 * IsValidKey separately checks whether a stand, species, status and age combination already exists
 * among the stored stand metrics. The Editor is used only to look up species.
 */
using DTOs;
using Common;
using Db_Two2;
using ObneBex;
using System.Linq;

namespace BllEdit
{
    public class ValidateStandInput
    {
        /// <summary>
        /// Created with each instance and used by validate to turn a species entry into a
        /// ClassesTreeSpecy for the stand.
        /// </summary>
        Editor _edtr = new Editor ( );

        /// <summary>
        /// Is this a unique DBA Stand Edit
        /// </summary>
        /// <param name="db"></param>
        /// <param name="StandId"></param>
        /// <param name="SpeciesCode"></param>
        /// <param name="StatusCode"></param>
        /// <param name="Age"></param>
        /// <returns></returns>
        public bool IsValidKey ( One8Handler db, int? StandId, string SpeciesCode, string StatusCode, int? Age )
        {
            // A missing stand, species or age makes the key invalid immediately. A null or empty
            // status is still compared exactly as given.
            if ( StandId == null || string.IsNullOrEmpty ( SpeciesCode ) || Age == null )
            {
                return false;
            }

            // Reads every metric row that matches all four values. The key is valid only when none
            // exist, so a combination that is already stored is rejected.
            var ok = db.StandMetrics.ReadMany ( x => x.DataStandMainId == StandId && x.SpcsAbrv == SpeciesCode && x.Status == StatusCode && x.Age == Age ).ToList ( );
            return !( ok?.Count > 0 );
        }

        #region DBA Data Stand Edits
        /// <summary>
        /// Throws on null data. Returns null when the field is not recognized or its value fails
        /// validation. Otherwise it returns whether the stored value changed, together with the
        /// validated value, where a species is reduced to its SpcsAbrv text.
        /// </summary>
        public ( bool? Modified, object validated ) ? ValidateEdits ( DataStandInput data, DataStandMain stand, One8Handler db, string fieldname, object val, Errors messages )
        {
            if ( data == null )
            {
                throw new System.ApplicationException ( "Unexpected Empty data segment" );
            }

            // Both validation and assignment switch on the parsed member name, while the original
            // fieldname is passed along for use in messages.
            var field = ParseCore.ParseMemberName ( fieldname );
            if ( !isRecognizedField ( field, messages ) )
            {
                return null;
            }

            var validateResult = validate ( stand, fieldname, field, val, messages );
            if ( !validateResult.result )
            {
                return null;
            }

            // Assignment runs only after validation succeeds, so a rejected value never reaches
            // the row.
            var assignResult = assign ( data, stand, fieldname, field, val, validateResult.validated, messages );

            return ( assignResult, validateResult.validated is ClassesTreeSpecy species ? species.SpcsAbrv : validateResult.validated );
        }

        /// <summary>
        /// Lists the field names that ValidateEdits accepts. An unknown name adds an internal error
        /// and writes a log entry, but only when errs is supplied.
        /// </summary>
        bool isRecognizedField ( string field, Errors errs = null )
        {
            switch ( field )
            {
                case "SpeciesCode":
                case "Status":
                case "StatusCode":

                case "Age":
                case "Bapa":
                case "Dbh":
                case "GrossBdFtPa":
                case "GrossCuFtPa":
                case "BdFtPa":
                case "CuFtPa":
                case "SiteIndex":
                case "Stocking":

                case "ComputedHeight":
                case "Height":
                case "StandTpa":
                case "Lpa":
                    return true;
            }

            if ( errs != null )
            {
                errs.Add ( "Internal error. Unrecognized field", ErrorCategory.InternalError );
                ErrorHandler.LogError ( "ValidateStandInput::isRecognizedField. Internal Error. Unrecognized field" );
            }

            return false;
        }



        ( bool result, object validated ) validate ( DataStandMain stand, string fieldname, string field, object val, Errors errors )
        {
            var strVal = val?.ToString()?.Trim();
            bool empty = string.IsNullOrEmpty ( strVal );

            switch ( field )
            {
                case "Age":
                    {
                        // The parsed age is cast to short?, the type stored on the row, and a null
                        // result marks the value invalid.
                        var age = ( short? ) Valids.parseValidInt ( val, 1, null, fieldname, errors );
                        return ( age != null, age );
                    }

                case "SpeciesCode":
                    {
                        // The Editor resolves the species against the stand, and a null species
                        // fails validation.
                        var species = _edtr.getSpecies ( stand, val, errors, fieldname );
                        return ( species != null, species );
                    }

                case "SiteIndex":
                    {
                        // A null input fails without being parsed. Otherwise the entry is valid
                        // only when parse_i returns a value.
                        int? i = val == null ? null : val.parse_i ( );
                        return ( i != null, i );
                    }

                case "Status":
                case "StatusCode":
                    {
                        // A status is valid only when parseValidAlphaNumeric returns a non-null
                        // result.
                        var status = Valids.parseValidAlphaNumeric ( val, fieldname, null, errors );
                        return ( status != null, status );
                    }

                case "Bapa":
                case "Dbh":
                case "GrossBdFtPa":
                case "GrossCuFtPa":
                case "BdFtPa":
                case "CuFtPa":
                case "Stocking":

                case "ComputedHeight":
                case "Height":
                case "StandTpa":
                case "Lpa":
                    {
                        // These measurements have no range limits; both values come from the
                        // parser, so an empty entry can still be valid.
                        var ok = Valids.parseNullableFloat ( val, null, null, fieldname, errors );
                        return ( ok.Item1, ok.Item2 );
                    }
            }

            // Reached only by names outside the recognized list, because every name in
            // isRecognizedField has a case above.
            return ( false, null );
        }

        /// <summary>
        /// Writes the validated value to the matching column of data.dsm or data.treedbh, remembers
        /// the previous value, and returns whether the value changed. ComputedHeight and Height
        /// both write TotalHeight, and BdFtPa and CuFtPa write the net columns. Unknown fields
        /// return false.
        /// </summary>
        bool? assign ( DataStandInput data, DataStandMain stand, string fieldname, string field, object val, object validated, Errors errors )
        {
            object oldVal = null;
            switch ( field )
            {
                case "Species":
                case "SpeciesCode":
                    var species = validated as ClassesTreeSpecy;
                    var oldspcs = data.dsm.SpcsAbrv;
                    data.dsm.SpcsAbrv = species?.SpcsAbrv;
                    // validate passes only a non-null species, and assign is called only after
                    // validation succeeds.
                    data.dsm.StaticsSpeciesId = species.StaticsSpeciesId;
                    data.dsm.StaticsSpecy = species.StaticsSpecy;
                    // This compares the old abbreviation with the raw input val, not with the
                    // validated species. If there was no old abbreviation, the result is null.
                    return !oldspcs?.Equals ( val );

                case "Age":
                    oldVal = data.dsm.Age;
                    data.dsm.Age = validated as short?;
                    break;

                case "Status":
                case "StatusCode":
                    oldVal = data.dsm.Status;
                    data.dsm.Status = validated as string;
                    break;

                case "ComputedHeight":
                case "Height":
                    oldVal = data.treedbh.TotalHeight;
                    data.treedbh.TotalHeight = validated as float?;
                    break;

                case "SiteIndex":
                    oldVal = data.treedbh.SiteIndex;
                    data.treedbh.SiteIndex = validated as int?;
                    break;

                case "Bapa":
                    oldVal = data.treedbh.Bapa;
                    data.treedbh.Bapa = validated as float?;
                    break;

                case "Dbh":
                    oldVal = data.treedbh.Dbh;
                    data.treedbh.Dbh = validated as float?;
                    break;

                case "GrossBdFtPa":
                    oldVal = data.treedbh.GrossBdFtPa;
                    data.treedbh.GrossBdFtPa = validated as float?;
                    break;

                case "GrossCuFtPa":
                    oldVal = data.treedbh.GrossCuFtPa;
                    data.treedbh.GrossCuFtPa = validated as float?;
                    break;

                case "BdFtPa":
                    oldVal = data.treedbh.NetBdFtPa;
                    data.treedbh.NetBdFtPa = validated as float?;
                    break;

                case "CuFtPa":
                    oldVal = data.treedbh.NetCuFtPa;
                    data.treedbh.NetCuFtPa = validated as float?;
                    break;

                case "Stocking":
                    oldVal = data.treedbh.Stocking;
                    data.treedbh.Stocking = validated as float?;
                    break;

                case "StandTpa":
                    oldVal = data.treedbh.Tpa;
                    data.treedbh.Tpa = validated as float?;
                    break;

                case "Lpa":
                    oldVal = data.treedbh.Lpa;
                    data.treedbh.Lpa = validated as float?;
                    break;

                default:
                    return false;
            }

            // For example, an old Age of 30 and a new Age of 30 gives false, while 30 and 35 gives
            // true. A null old value always gives true, even when the new value is also null.
            return !( oldVal?.Equals ( validated ) ?? false );
        }
        #endregion
    }
}
