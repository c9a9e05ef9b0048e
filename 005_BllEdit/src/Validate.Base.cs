/*
 * Validates one edited field of a record and writes the result back through subclass hooks.
 * ValidateAndAssign first tries the lookup path, where a field holding a code for another table is
 * resolved to an id by the shared Editor and handed to assignId. A field that is not a lookup
 * field falls to the plain-value path, where validateField trims or parses the input and
 * assignField stores it. Each path returns a Tuple: Item1 is false when that path does not handle
 * the field, the Tuple is null when validation failed, and otherwise Item1 is true with the value
 * to show back. Subclasses widen the field lists and fill in the hooks by overriding the virtual
 * members.
 */
using Common;
using ObneBex;
using System;
using BllCrud;
using DbTypes = Db_Two2;
using DTOs;

namespace BllEdit
{
    /// <summary>
    /// Base for per-table validators; each subclass decides how validated values are written into
    /// its own data record by implementing the two assign hooks.
    /// </summary>
    public abstract class ValidateBase  {
        /// <summary>
        /// Called for lookup fields, with validated holding the resolved id, or null when the input
        /// was empty; the returned flag is not read by the code here.
        /// </summary>
        protected abstract bool? assignId(One8Handler db, object data, string field, object val, object validated, Errors errors);
        /// <summary>
        /// Called for plain fields, with validated holding the trimmed or parsed value, or an empty
        /// string when the input was empty; the returned flag is not read by the code here.
        /// </summary>
        protected abstract bool? assignField(One8Handler db, object data, string field, object val, object validated, Errors errors);
        /// <summary>
        /// Shared lookup service that getValidatedIds uses to turn codes into ids.
        /// </summary>
        protected Editor _edtr = new Editor();
        protected Crudder _crudder = new Crudder();

        // virtuals
        public virtual void LoadValidator(One8Handler db, DbTypes.DataProjectMain project, int? ShadowId) { }
        /// <summary>
        /// The default lets every field of every record be edited; subclasses override it to
        /// restrict edits.
        /// </summary>
        public virtual bool CanEditItem(bool DefaultTable,
            string field = null, // field that is to be edited
            object data = null,  // entire data record to be edited
            object val = null) { // new value for field to edit
            return true;
        }

        public virtual Tuple<bool, object> ValidateAndAssign(One8Handler db, DbTypes.CompanyFolder folder, DbTypes.DataProjectMain project, object data, string field, object val, Errors messages, int? ShadowId = null) {
            var resultid = ValidateAndAssignIds(db, folder, project, data, field, val, messages, ShadowId);
            // Item1 true means the lookup path handled the field, and a null Tuple means it failed
            // validation; only an explicit false falls through to the plain-field path, so a name
            // in both lists, such as SortCode or GradeCode, is treated as a lookup.
            if(resultid?.Item1 != false) {
                return resultid;
            }
            // Reached only when the field is not a lookup field.
            return ValidateAndAssignFields(db, data, field, val, messages);
        }

        protected Tuple<bool, object> ValidateAndAssignIds(One8Handler db, DbTypes.CompanyFolder folder, DbTypes.DataProjectMain project, object data, string field, object val, Errors errors, int? ShadowId = null) {
            // Null data is a caller error rather than bad input, so it throws instead of adding a
            // message.
            if(data == null) {
                throw new ApplicationException("Unexpected Empty data structure");
            }
            if(!isMyId(field)) {
                // Item1 false tells ValidateAndAssign to try the plain-field path.
                return new Tuple<bool, object>(false, null);
            }
            object? validation = null;
            // An empty input skips the lookup and leaves validation null, so assignId is still
            // called and can clear the stored id; the null or empty val is then returned as the
            // new value.
            if(!string.IsNullOrEmpty(val?.ToString())) {
                validation = getValidatedIds(db, folder, project, data, field, val, errors, ShadowId);
                // A non-empty code that resolves to nothing is a failure: returning null stops the
                // edit before anything is assigned.
                if(validation == null) {
                    return null;
                }
            }
            assignId(db, data, field, val, validation, errors);
            // Returns the raw input, not the resolved id, so the caller gets back the code that
            // was typed.
            return new Tuple<bool, object>(true, val);
        }

        /// <summary>
        /// Names of fields whose input is a code to be looked up; this list must match the cases in
        /// getValidatedIds, whose default returns null and so rejects the edit.
        /// </summary>
        protected virtual bool isMyId(string field) {
            switch(field) {
                case "SpcsAbrv":
                case "SortCode":
                case "GradeCode":
                case "CostTypeDisplayCode":
                case "CostCombineDisplayCode":
                case "LineItemDescription":
                case "UnitTypeDisplayCode":
                case "StaticSpcsAbrv":
                    return true;

                default:
                    break;
            }
            return false;
        }
        protected virtual object? getValidatedIds(One8Handler db, DbTypes.CompanyFolder folder, DbTypes.DataProjectMain project, object data, string field, object value, Errors errors, int? ShadowId = null) {
            switch(field) {
                case "SpcsAbrv":
                    // An explicit ShadowId takes priority over the project's shadow set; only the
                    // species, sort and grade lookups use a shadow id, and the static lookups
                    // below take none.
                    var shadowId = ShadowId == null ? project.ShadowSetForData.ClassesTreeSpeciesShadowId : ShadowId;
                    var spcs = _edtr.getSpecies(db, shadowId, value, errors);
                    // Null when no species matched, which makes ValidateAndAssignIds report
                    // failure.
                    return spcs?.Id;

                case "SortCode":
                    var sortShadowId = ShadowId == null ? project.ShadowSetForData.ClassesLogSortShadowId : ShadowId;
                    return _edtr.getSortCodeId(db, sortShadowId, value, errors);

                case "GradeCode":
                    var gradeShadowId = ShadowId == null ? project.ShadowSetForData.ClassesLogGradeShadowId : ShadowId;
                    return _edtr.getGradeCodeId(db, gradeShadowId, value, errors);

                case "CostTypeDisplayCode":
                    return _edtr.getStaticCostTypeId(db, value, errors);

                case "CostCombineDisplayCode":
                    return _edtr.getStaticCostCombineId(db, value, errors);

                case "LineItemDescription":
                    return _edtr.getLineItemId(db, value, errors);

                case "UnitTypeDisplayCode":
                    return _edtr.getStaticUnitTypeId(db, value, errors);

                case "StaticSpcsAbrv":
                    return _edtr.getStaticSpeciesId(db, value, errors);

                default:
                    return null;    // prevents assignment
            }            
        }

        /// <summary>
        /// Follows the same Tuple contract as ValidateAndAssignIds, for fields whose value is
        /// stored as text or a number rather than an id.
        /// </summary>
        protected Tuple<bool, object> ValidateAndAssignFields(One8Handler db, object data, string field, object val, Errors errors) {
            if(data == null) {
                throw new ApplicationException("Unexpected Empty data structure");
            }
            if(!isMyField(field)) {
                return new Tuple<bool, object>(false, null);
            }
            // For an empty input validateField returns an empty string, not null, so clearing a
            // field passes this check.
            object validation = validateField(field, val, errors);
            if(validation == null) {
                return null;
            }
            assignField(db, data, field, val, validation, errors);
            // An empty string from a cleared field goes back to the caller as null; for example
            // val "" gives validation "", assignField receives "", and the Tuple holds (true,
            // null).
            var valreturn = (validation?.ToString() == "") ? null : validation;
            return new Tuple<bool, object>(true, valreturn);
        }

        /// <summary>
        /// Must list the same names that validateField handles, since validateField throws on any
        /// other name.
        /// </summary>
        protected virtual bool isMyField(string field) {
            switch(field) {
                // single char editors
                case "InputCode":
                case "MarketingCategory":

                case "SortCode":
                case "GradeCode":
                case "DisplayCode":
                case "Abbreviation":

                case "SawUtil":
                case "ClassName":

                case "MaximumKnotSizePerInch":
                case "ProductRecoveryMinimum":
                case "Item":
                case "CostCategory":
                case "Category":
                case "Code":
                case "CubicVolumeFormula":
                case "Description":
                case "Destination":
                case "Diameter":
                case "Name":
                case "ProductName":
                case "ReferenceBook":
                case "ScientificName":
                case "SplitLogRule":
                case "VolumeTable":

                case "RuleName":
                case "Status":
                case "Taper":
                case "MinAge":
                case "MaxAge":
                case "MaximumAge":
                case "MinimumAge":
                case "MinimumDiameter":
                case "MinimumLength":
                case "MaximumDiameter":
                case "MinimumBDFTPerLog":
                case "MaximumButtDiameter":
                case "RoundTripMiles":
                case "ImportReferenceCode":
                case "Order":

                case "SortOrder":
                case "Minimum":

                case "CombinePercent":
                case "YearsApplied":
                case "Hours":
                case "Minutes":
                case "Lower":
                case "Upper":
                case "Length":
                case "Priority":
                case "LbsPerCuFt":
                case "SplitLogLen":

                case "MinimumRingsPerInch":
                case "PercentSurfaceClear":
                case "KnotsPerFoot":
                case "PrintOrder":

                case "BoardFootMultiplier":
                case "CubicFootMultiplier":
                case "SlopeOfGrain":
                case "AcresPerYear":
                case "CostAmount":
                case "AvgLoad":
                case "CostPerHour":
                case "LoadUnloadHours":
                case "MinH6Dib":
                case "MinH6Dob":
                case "MinTopDib":
                case "MinTopDob":
                case "LbsPerCcf":
                case "MaxDia":
                case "MaxDbh":
                case "MaxHeight":
                case "MaxLen":
                case "MaxTreeDBH":
                case "MinDia":
                case "MinDbh":
                case "MinLen":
                case "Trim":
                case "Slope":
                case "Intercept":
                case "Avalue":
                case "Bvalue":
                case "Cvalue":
                case "BioMass":
                case "PercentCarbon":
                case "PercentDryWeight":
                case "SiteIndex":
                case "TotalAge":
                case "BHAge":
                case "Height":
                case "Dbh":
                case "BasalArea":
                case "TreesPerAcre":
                case "CubicGross":
                case "CubicNet":
                case "ScribnerGross":
                case "ScribnerNet":
                    return true;

                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Returns an empty string for empty input, otherwise the trimmed string or whatever the
        /// parser returns; a null result makes ValidateAndAssignFields report failure.
        /// </summary>
        protected virtual object validateField(string membername, object val, Errors errors) {
            var valstr = val?.ToString();
            if(string.IsNullOrEmpty(valstr)) {
                return "";
            }
            switch(membername) {
                // single char editors
                case "InputCode":
                case "MarketingCategory":
                    // Keeps only the first character, so "XYZ" becomes "X".
                    return valstr[0].ToString();

                case "SortCode":
                case "GradeCode":
                    // The number is the length limit handed to trimString for these codes.
                    return Valids.trimString(valstr, 2);

                case "DisplayCode":
                    return Valids.trimString(valstr, 3);

                case "Abbreviation":
                    return Valids.trimString(valstr, 3);

                case "SawUtil":
                case "ClassName":
                    return Valids.trimString(valstr, 10);

                case "MaximumKnotSizePerInch":
                    return Valids.trimString(valstr, 15);

                case "ProductRecoveryMinimum":
                    return Valids.trimString(valstr, 20);

                case "Item":
                    return Valids.trimString(valstr, 25);
                case "CostCategory":
                    return Valids.trimString(valstr, 35);

                case "Category":
                case "Code":
                case "CubicVolumeFormula":
                case "Description":
                case "Destination":
                case "Diameter":
                case "Name":
                case "ProductName":
                case "ReferenceBook":
                case "ScientificName":
                case "SplitLogRule":
                case "VolumeTable":
                    return Valids.trimString(valstr, 50);

                case "RuleName":
                case "Status":
                case "Taper":
                    return Valids.trimString(valstr, 100);

                case "MinAge":
                case "MaxAge":
                case "MaximumAge":
                case "MinimumAge":
                case "MinimumDiameter":
                case "MinimumLength":
                case "MaximumDiameter":
                case "MinimumBDFTPerLog":
                case "MaximumButtDiameter":
                case "RoundTripMiles":
                case "ImportReferenceCode":
                case "Order":
                case "SortOrder":
                case "Minimum":
                    // Null bounds leave the integer unbounded; the parser receives the original
                    // val rather than the string, along with the field name for its messages.
                    return Valids.parseValidInt(val, null, null, membername, errors);

                case "CombinePercent":
                case "YearsApplied":
                case "Hours":
                case "Minutes":
                case "Lower":
                case "Upper":
                case "Length":
                case "Priority":
                case "LbsPerCuFt":
                case "SplitLogLen":
                    // The parse is limited to the short range, so a value outside it is rejected
                    // rather than narrowed by the cast.
                    return (short?)Valids.parseValidInt(val, short.MinValue, short.MaxValue, membername, errors);

                case "MinimumRingsPerInch":
                case "PercentSurfaceClear":
                case "KnotsPerFoot":
                case "PrintOrder":
                    // The range passed is the byte range, so the cast cannot change the value.
                    return (byte?)(Valids.parseValidInt(val, byte.MinValue, byte.MaxValue, membername, errors));

                case "BoardFootMultiplier":
                case "CubicFootMultiplier":
                case "SlopeOfGrain":
                case "AcresPerYear":
                case "CostAmount":
                case "AvgLoad":
                case "CostPerHour":
                case "LoadUnloadHours":
                case "MinH6Dib":
                case "MinH6Dob":
                case "MinTopDib":
                case "MinTopDob":
                case "LbsPerCcf":
                case "MaxDia":
                case "MaxDbh":
                case "MaxHeight":
                case "MaxLen":
                case "MaxTreeDBH":
                case "MinDia":
                case "MinDbh":
                case "MinLen":
                case "Trim":
                case "Slope":
                case "Intercept":
                case "Avalue":
                case "Bvalue":
                case "Cvalue":
                case "BioMass":
                case "PercentCarbon":
                case "PercentDryWeight":
                case "SiteIndex":
                case "TotalAge":
                case "BHAge":
                case "Height":
                case "Dbh":
                case "BasalArea":
                case "TreesPerAcre":
                case "CubicGross":
                case "CubicNet":
                case "ScribnerGross":
                case "ScribnerNet":
                    // Decimal measures and factors, parsed with no bounds.
                    return Valids.parseValidDouble(val, null, null, membername, errors);

                default:
                    // Reached only if isMyField and this switch disagree, because
                    // ValidateAndAssignFields filters on isMyField first.
                    throw new ApplicationException("Unexpected case branch");
            }
        }
    }
}
