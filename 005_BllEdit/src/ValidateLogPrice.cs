/*
 * Validates log price rules held in a FormsPriceRecord. The species abbreviation group is handled
 * as an id: getValidatedIds upper-cases it and asks the Editor either to look up a species
 * combination or to edit the one already on the rule. assignId then stores that combination, its
 * Id and its group text on the rule. Diameter and length-class columns are parsed as doubles, sort
 * and grade groups become upper-cased text, and assignField writes nothing.
 */
using System;
using Common;
using ObneBex;
using Db_Two2;
using DTOs;

namespace BllEdit
{
    public class ValidateLogPrice : ValidateBase, IValidator
    {
        /// <summary>
        /// Marks SpcsAbrvGroup as an id field, which matches the dedicated branch in
        /// getValidatedIds below.
        /// </summary>
        protected override bool isMyId ( string field )
        {
            switch ( field )
            {
                case "SpcsAbrvGroup":
                    return true;
            }
            return base.isMyId ( field );
        }

        protected override object getValidatedIds ( One8Handler db, CompanyFolder folder, DataProjectMain project, object data, string field, object value, Errors errors, int? ShadowId = null )
        {
            if ( field == "SpcsAbrvGroup" )
            {
                // For example, " df/wh " becomes "DF/WH". A blank result returns an empty string
                // rather than null, and it does so before the record type is checked.
                var strVal = value?.ToString()?.Trim()?.ToUpper();
                if ( string.IsNullOrEmpty ( strVal ) )
                {
                    return "";
                }
                var pricerec = data as FormsPriceRecord;
                if ( pricerec == null )
                {
                    return null;
                }

                // If the rule already holds a combination, the Editor edits that one with the new
                // text. Otherwise the Editor looks one up for the project. Either way, the Editor
                // reports any problems into errors.
                var spCombo = pricerec.rule.SpecSpeciesCombo;
                if ( null == spCombo )
                {
                    return _edtr.GetSpeciesCombo ( db, project, strVal, errors );
                }
                else
                {
                    return _edtr.EditSpeciesCombo ( db, project, spCombo, strVal, errors );
                }
            }

            return base.getValidatedIds ( db, folder, project, data, field, value, errors, ShadowId );
        }

        // Editor does the search and sets the code values which flow to validated object
        protected override bool? assignId ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            var pricerec = data as FormsPriceRecord;
            if ( pricerec == null )
            {
                return null;
            }

            switch ( field )
            {
                case "SpcsAbrvGroup":
                    // A validated value that is not a SpecSpeciesCombo, such as the empty string
                    // returned for blank input, clears the combination, its id and its group text
                    // together.
                    var apspcscombo = validated as SpecSpeciesCombo;
                    pricerec.rule.SpecSpeciesCombo = apspcscombo;
                    pricerec.rule.SpecSpeciesComboId = apspcscombo?.Id;
                    pricerec.rule.SpcsAbrvGroup = apspcscombo?.SpcsAbrvGroup;
                    break;
                case "UnitTypeDisplayCode":
                    pricerec.rule.StaticsUnitTypeId = validated as int?;
                    break;

                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Claims the sort and grade groups, the butt maximum and the eight length-class columns.
        /// SpcsAbrvGroup is claimed here as well as in isMyId. Other names go to the base check.
        /// </summary>
        protected override bool isMyField ( string field )
        {
            switch ( field )
            {
                case "SpcsAbrvGroup":
                case "SortCodeGroup":
                case "GradeCodeGroup":

                case "MaximumButt":
                case "LthClass8":
                case "LthClass7":
                case "LthClass6":
                case "LthClass5":
                case "LthClass4":
                case "LthClass3":
                case "LthClass2":
                case "LthClass1":

                    return true;
            }
            return base.isMyField ( field );
        }

        protected override object validateField ( string membername, object val, Errors messages )
        {
            var vaL_string = val?.ToString()?.Trim();
            switch ( membername )
            {
                case "MinimumDiameter":
                case "MaximumDiameter":
                case "MaximumButt":
                case "LthClass8":
                case "LthClass7":
                case "LthClass6":
                case "LthClass5":
                case "LthClass4":
                case "LthClass3":
                case "LthClass2":
                case "LthClass1":
                    // A blank cell returns an empty string and never reaches the parser. Otherwise
                    // Valids.parseValidDouble receives the raw value and uses the member name in
                    // its messages.
                    if ( string.IsNullOrEmpty ( vaL_string ) )
                    {
                        return "";
                    }
                    return Valids.parseValidDouble ( val, null, null, membername, messages );

                case "SortCodeGroup":
                case "GradeCodeGroup":

                    // For example, " a1 " becomes "A1". A blank entry gives an empty string.
                    var strVal = val?.ToString()?.Trim()?.ToUpper ( );
                    if ( string.IsNullOrEmpty ( strVal ) )
                    {
                        return "";
                    }
                    else
                    {
                        return strVal;
                    }
            }
            return base.validateField ( membername, val,  messages );
        }

        /// <summary>
        /// Returns true for every field without writing to the record.
        /// </summary>
        protected override bool? assignField ( One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            return true;
        }

    }
}
