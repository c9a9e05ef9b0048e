/*
 * Validates single-field edits to a tree segment, applies them, and checks segments for emptiness
 * or missing required columns. ValidateEdits is the entry point. isMyEdit limits it to the eight
 * segment fields, validate parses and checks the raw value (sort and grade codes go to an Editor
 * instance), and assignField writes the result onto the segment. A Length of "00" clears the
 * segment outside tree edit mode, and "--" sets a dash-dash flag with a null length.
 * Missing-column checks log one message per missing field to an optional Errors collection.
 */
using System;

using Common;
using Db_Two2;
using DTOs;
using ObneBex;




namespace BllEdit
{
    public class ValidateSegment
    {
        /// <summary>
        /// A segment is empty when it is null, or when both codes are null or empty and Length is
        /// not positive; blank codes with Length 0 is empty, with Length 12 it is not.
        /// </summary>
        public bool isEmptySegment(DataTreeSegment seg)
        {
            if (seg == null)
                return true;
 
            // strictly required fields
            if ((String.IsNullOrEmpty(seg.SortCode)) &&
                (String.IsNullOrEmpty(seg.GradeCode)) &&
                !(seg?.Length > 0))
                return true;
            
            return false;
        }
        /// <summary>
        /// Nulls the three required fields and the five other segment fields; IsLengthDashDash
        /// keeps its current value.
        /// </summary>
        private void clearSegment(DataTreeSegment seg)
        {
            seg.SortCode = null;
            seg.GradeCode = null;
            seg.Length = null;

            seg.BdFtLD = null;
            seg.BdFtDD = null;
            seg.CuFtLD = null;
            seg.CuFtDD = null;
            seg.BdFtPD = null;
        }

        /// <summary>
        /// A null segment counts as missing without logging anything.
        /// </summary>
        public bool anyMissingColumns(DataTreeSegment seg, Errors errors = null)
        {
            if (seg == null)
                return true;

            return anyMissingColumns("seg", seg, errors);
        }
        public bool anyMissingColumns(int index, DataTreeSegment seg, Errors errors = null)
        {
            if (seg == null)
                return true;

            return anyMissingColumns("seg" + index, seg, errors);
        }

        /// <summary>
        /// Unlike isEmptySegment, only null codes count as missing here, so an empty string passes.
        /// Each missing field logs its own message, so a segment missing all three adds three, with
        /// column names such as "seg2.Length".
        /// </summary>
        private bool anyMissingColumns(string prefix, DataTreeSegment seg, Errors errors = null)
        {
            bool any = false;
            if (seg.SortCode == null)
                any = logError($"{prefix}.SortCode", "Sort", errors);
            if (seg.GradeCode == null)
                any = logError($"{prefix}.GradeCode", "Grade", errors);
            if (!seg.Length.HasValue)
                any = logError($"{prefix}.Length", "Length", errors);
            return any;
        }

        /// <summary>
        /// Always returns true so callers can assign it straight to their "any" flag.
        /// </summary>
        private bool logError(string columnname, string fieldname, Errors errors = null)
        {
            string msg = string.Format("{0} is missing", fieldname);    
            errors?.Add(msg, ErrorCategory.IncorrectInput, columnname);  
            return true;
        }

        /// <summary>
        /// flds is positional: index 0 is sort, 1 is grade, 2 is length, so at least three entries
        /// are needed or the indexing throws.
        /// </summary>
        public bool anyMissingColumns(int segindex, Errors errors = null, params string[] flds)
        {
            bool any = false;
            if (flds[0] == null)
                any = logError($"seg{segindex}.{nameof(DataTreeSegment.SortCode)}", "Sort", errors);
            if (flds[1] == null)
                any = logError($"seg{segindex}.{nameof(DataTreeSegment.GradeCode)}", "Grade", errors);
            if (flds[2] == null)
                any = logError($"seg{segindex}.{nameof(DataTreeSegment.Length)}", "Length", errors);
            return any;
        }

        /// <summary>
        /// Uses the same positional layout; the segment is empty only when all three are null.
        /// </summary>
        public bool isEmptySegment(params string[] flds)
        {
            return (flds[0] == null && flds[1] == null && flds[2] == null);
        }

        public bool IsSegmentColumn(string field)
        {
            return isMyEdit(field);
        }

        /// <summary>
        /// Returns false when the field is not a segment field, null when validation fails
        /// (messages hold the reason), and true once the value is assigned.
        /// </summary>
        public Boolean? ValidateEdits(DataTreeSegment data, DataStandMain stand, One8Handler db,
                            string field, object val, EditMode editMode, Errors messages = null, bool SkipErrors = false)
        {
            if (data == null)
                throw new ApplicationException("Unexpected Empty data segment");

            if (!isMyEdit(field))
                return false;

            var (ok, validated) = validate(stand, field, val, editMode, messages);
            if (!ok)
                return null;       // return null on error, but false if not for us

            return (Boolean?)assignField(data, field, val, validated, messages);
        }

        /// <summary>
        /// Field names must match the property names exactly, including case.
        /// </summary>
        private bool isMyEdit(string field)
        {
            switch (field)
            {
                case nameof(DataTreeSegment.SortCode):
                case nameof(DataTreeSegment.GradeCode):
                case nameof(DataTreeSegment.Length):
                case nameof(DataTreeSegment.BdFtLD):
                case nameof(DataTreeSegment.BdFtDD):
                case nameof(DataTreeSegment.CuFtLD):
                case nameof(DataTreeSegment.CuFtDD):
                case nameof(DataTreeSegment.BdFtPD):
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns whether the value is acceptable plus its parsed form; blank or whitespace input
        /// is accepted as null so a field can be cleared.
        /// </summary>
        private (bool, object) validate(DataStandMain stand, string field, object val, EditMode editMode, Errors messages)
        {
            string str = val?.ToString()?.Trim();
            if (string.IsNullOrEmpty(str))
                return (true, null);

            object obj;

            switch (field)
            {
                case nameof(DataTreeSegment.SortCode):
                    // Editor resolves the code against the stand, and a null result means
                    // rejection.
                    obj = _edtr.getSortCode(stand, val, messages);
                    return (obj != null, obj);

                case nameof(DataTreeSegment.GradeCode):
                    obj = _edtr.getGradeCode(stand, val, messages);
                    return (obj != null, obj);

                case nameof(DataTreeSegment.Length):
                    // "--" passes as text, and assignField turns it into the dash-dash flag.
                    if (str == "--")
                        return (true, "--");
                    if (str == "00")
                    {
                        if (editMode == EditMode.TREE_EDIT)
                        {
                            messages?.Add("00 clear segment not permitted in Tree Edit Screen", ErrorCategory.IncorrectInput, null);
                            return (false, null);
                        };
                        return (true, null);
                    }
                    // Length must parse as an integer of at least 0 with no upper bound.
                    int? vLength = Valids.parseValidInt(val, 0, null, "Length", messages);
                    obj = (short?)vLength;
                    return (obj != null, obj);

                case nameof(DataTreeSegment.BdFtLD):
                case nameof(DataTreeSegment.BdFtDD):
                case nameof(DataTreeSegment.CuFtLD):
                case nameof(DataTreeSegment.CuFtDD):
                    // These four fields are parsed with bounds 0 and 9.
                    int? validint = Valids.parseValidInt(val, 0, 9, "Length", messages);
                    obj = (short?)validint;
                    return (obj != null, obj);

                case nameof(DataTreeSegment.BdFtPD):
                     // BdFtPD is kept as trimmed text with no further checks.
                     return (true, str);

                default:
                    return (false, null);
            }
        }

        private Boolean? assignField(DataTreeSegment data, string field, object val, object validated, Errors messages)
        {
            // Sort and grade store this trimmed input text, not the object Editor returned.
            string str = val?.ToString()?.Trim();

            switch (field)
            {
                case nameof(DataTreeSegment.SortCode):
                    data.SortCode = str;
                    break;

                case nameof(DataTreeSegment.GradeCode):
                    data.GradeCode = str;
                    break;

                case nameof(DataTreeSegment.Length):
                    // "00" only gets here outside tree edit mode, because validate rejects it
                    // there.
                    if (str == "00")
                    {
                        clearSegment(data);
                        break;
                    }
                    // "--" sets the flag and a null Length, "14" clears the flag and stores 14,
                    // and blank input clears the flag and stores null.
                    data.IsLengthDashDash = str == "--";
                    data.Length = (data.IsLengthDashDash == true) ? null : (short?)validated;
                    break; ;

                case nameof(DataTreeSegment.BdFtLD):
                    data.BdFtLD = (short?)validated;
                    break;

                case nameof(DataTreeSegment.BdFtDD):
                    data.BdFtDD = (short?)validated;
                    break;

                case nameof(DataTreeSegment.CuFtLD):
                    data.CuFtLD = (short?)validated;
                    break;

                case nameof(DataTreeSegment.CuFtDD):
                    data.CuFtDD = (short?)validated;
                    break;

                case nameof(DataTreeSegment.BdFtPD):
                    data.BdFtPD = validated?.ToString();
                    break;

                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// One Editor per instance serves every sort and grade lookup.
        /// </summary>
        private Editor _edtr = new Editor();
    }
}
