/*
 * Validates and applies single-field edits to a plot record. ValidateEdits turns the incoming
 * field name into a member name and checks whether this class handles it. If so, validate parses
 * and checks the raw value, and assign writes the parsed value onto the plot. Problems are
 * collected in the passed Errors object rather than thrown; a null plot is the one exception. Plot
 * numbers are formatted through an Editor instance and checked for uniqueness among the stand's
 * plots.
 */
using System;
using System.Linq;
using Common;
using Db_Two2;
using ObneBex;

namespace BllEdit {
    public class ValidatePlot {
        private Editor _edtr = new Editor();

        /// <summary>
        /// Only PlotNumber counts as a required column here.
        /// </summary>
        public bool anyMissingColumns(DataPlotMain plot, bool isStrictMode) {
            return (plot.PlotNumber == null);
        }

        /// <summary>
        /// Same check as the overload above, but also records a required-field error keyed by
        /// "plot.plotNumber".
        /// </summary>
        public bool anyMissingColumns(DataPlotMain plot, bool isStrictMode, Errors err) {
            if (plot.PlotNumber == null) { logMissingColumn(err, "plot.plotNumber"); return true; }
            return false;
        }
        private void logMissingColumn(Errors err, string column) {
            err.Add(column + " is required", ErrorCategory.IncorrectInput, column);
        }

        #region validate edits

        /// <summary>
        /// Returns pnbr when no other plot in the same stand (compared by Id) has that number.
        /// Otherwise it logs a duplicate error under columname and returns null. A stand with a
        /// null plot collection counts as having no duplicates.
        /// </summary>
        private string isValidPlotNumber(DataPlotMain plot, string pnbr, string columname, Errors err) {
            if ((plot.DataStandMain.DataPlotMains?.Any(x => x.PlotNumber == pnbr && x.Id != plot.Id) ?? false)) {
                err.Add($"plot with plot number '{pnbr}' already exists", ErrorCategory.IncorrectInput, columname);
                return null;
            }
            return pnbr;
        }

        /* returns null if there is an error, false if the field is not handled here, otherwise true */
        public bool? ValidateEdits(DataPlotMain data, DataStandMain stand, One8Handler db, 
                                        string fieldname, object val, Errors messages, bool bRequired = false) {

            if (data == null) throw new ApplicationException("Unexpected empty data element");

            string field = ParseCore.ParseMemberName(fieldname);
            // Fields outside isMyEdit yield false without touching data or adding an error.
            if (!isMyEdit(field)) return false;

            (bool validat, object valu) = validate(data, stand, fieldname, field, val, messages);
            // A failed validation returns null before assign, so the plot keeps its old value.
            if (!validat) return null;

            return assign(data, stand, db, fieldname, field, val, valu, messages);
        }

        /// <summary>
        /// Any field listed here also needs cases in validate and assign. Otherwise validate's
        /// default makes ValidateEdits return null with no error message.
        /// </summary>
        protected virtual bool isMyEdit(string field) {
            switch (field) {
                case nameof(DataPlotMain.PlotNumber):
                case nameof(DataPlotMain.PlotDate):
                case nameof(DataPlotMain.Cruisers):
                case nameof(DataPlotMain.BafInAt):
                case nameof(DataPlotMain.Notes):
                case nameof(DataPlotMain.X):
                case nameof(DataPlotMain.Y):
                case nameof(DataPlotMain.Z):
                    return true;
                default:
                    return false;
            }
        }

        private (bool,object) validate(DataPlotMain data, DataStandMain stand, string fieldname, string field, object val, Errors errors) {
            // Null or blank input sets empty. For the optional fields below, this lets a failed
            // parse of an empty value still pass, and assign then stores whatever the parser
            // returned.
            bool empty = string.IsNullOrEmpty(val?.ToString());
            switch (field) {
                case nameof(DataPlotMain.PlotNumber):
                    // The final true marks the plot number as required. A null result stops
                    // validation before formatting.
                    string pnbr = Valids.parseValidAlphaNumeric(val, nameof(data.PlotNumber), null, errors, ErrorCategory.IncorrectInput, nameof(DataPlotMain.PlotNumber), true);
                    if (pnbr == null) return (false,null);
                    // Formatting comes before the duplicate check, so the comparison uses the form
                    // that will be stored.
                    pnbr = _edtr.formatPlotNumber(pnbr);
                    string plotNumber = isValidPlotNumber(data, pnbr, fieldname, errors);
                    return (plotNumber != null, plotNumber);

                case nameof(DataPlotMain.PlotDate):
                    DateTime? dt = Valids.parseValidDate(val, fieldname, errors, ErrorCategory.IncorrectInput, fieldname, false);
                    return (dt.HasValue || empty, dt);

                case nameof(DataPlotMain.Cruisers):
                    string cruisers = Valids.parseValidAlphaNumeric(val, field, 50, errors, ErrorCategory.IncorrectInput, fieldname, false);
                    return (cruisers != null || empty, cruisers);

                case nameof(DataPlotMain.BafInAt):
                    // BafInAt is taken as plain text with no parsing; empty input becomes null.
                    string bafInAt = empty ? null : val.ToString();
                    return (true, bafInAt);

                case nameof(DataPlotMain.Notes):
                    string note = Valids.parseValidAlphaNumeric(val, field, 100, errors, ErrorCategory.IncorrectInput, fieldname, false);
                    return (note != null || empty, note);

                case nameof(DataPlotMain.X):
                case nameof(DataPlotMain.Y):
                case nameof(DataPlotMain.Z):
                    // X, Y and Z share one parser with no minimum or maximum bound.
                    double? coordinate = Valids.parseValidDouble(val, null, null, field, errors, ErrorCategory.IncorrectInput, fieldname, false);
                    return (coordinate.HasValue || empty, coordinate);

                default:
                    return (false,null);
            }
        }

        /// <summary>
        /// The validated value is cast with as. A string lands in the text fields, and a boxed
        /// double unboxes into Double? for X, Y and Z.
        /// </summary>
        private bool? assign(DataPlotMain data, DataStandMain stand, One8Handler db, string fieldname, string field, object val, object validated, Errors errors) {
            switch (field) {
                case nameof(DataPlotMain.PlotNumber): data.PlotNumber = validated as String; return true;

                case nameof(DataPlotMain.Cruisers): data.Cruisers = validated as String; return true;
                case nameof(DataPlotMain.PlotDate): data.PlotDate = validated as DateTime?; return true;
                case nameof(DataPlotMain.BafInAt): data.BafInAt = validated as String; return true;

                case nameof(DataPlotMain.Notes): data.Notes = validated as String; return true;
                case nameof(DataPlotMain.X): data.X = validated as Double?; return true;
                case nameof(DataPlotMain.Y): data.Y = validated as Double?; return true;
                case nameof(DataPlotMain.Z): data.Z = validated as Double?; return true;
                
                default: return false;
            }
        }
        #endregion
    }
}
