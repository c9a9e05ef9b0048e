/*
 * Validates and assigns edits to a species form record on top of the ValidateBase pipeline.
 * ValidateAndAssign first checks the SpcsAbrv column: the value is trimmed, and empty text or an
 * abbreviation already in the loaded shadow set is refused. An accepted new abbreviation is linked
 * to a static species, which is created and saved when none matches. Other fields go to the base
 * class. Six display codes resolve through getValidatedIds and are stored by assignId, while
 * woodtype, component and LANDADEX codes go through validateField and assignField. LoadValidator
 * must run first, because it loads the abbreviation list and the supplementary lists these checks
 * read.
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
    /// Validation services for formspecies fields
    /// </summary>
    public class ValidateSpecies : ValidateBase, IValidator
    {
        /// <summary>
        /// Abbreviations of the species in the loaded shadow set, used to refuse a duplicate
        /// SpcsAbrv.
        /// </summary>
        protected List<string> _uniqueness;
        /// <summary>
        /// Woodtype and component supplementary entries, used to turn an entered description into
        /// its code.
        /// </summary>
        protected List<Db_Two2.SupplementaryData> _supples_wt;
        protected List<Db_Two2.SupplementaryData> _supples_co;

        public override Tuple<bool, object> ValidateAndAssign(
               One8Handler             db, 
               Db_Two2.CompanyFolder folder,
               Db_Two2.DataProjectMain project, 
               object                   data,
               string                  field, 
               object                    val, 
               Errors                messages, 
               int?                ShadowId = null)
        {
            // SpcsAbrv is handled first. A failed primary check returns null, which is passed on
            // as the failure whose text is in messages.
            var prim = validateAndAssignPrimary( db, data, field, val, messages );
            // Only the (false, null) reply, given for any field other than SpcsAbrv, continues
            // into the base pipeline. A success tuple is returned at once.
            if (prim?.Item1 != false)
                return prim;
            return base.ValidateAndAssign( db, folder, project, data, field, val, messages, ShadowId );
        }
        /// <summary>
        /// Species has two modes of behavior (1) when new 
        /// </summary>
        /// <param name="DefaultTable"></param>
        /// <param name="field"></param>
        /// <param name="data"></param>
        /// <param name="val"></param>
        /// <returns>True if the field's data is editable in the current mode</returns>
        public override bool CanEditItem( bool     DefaultTable, 
                                          string          field = null,
                                          object           data = null, 
                                          object     val = null)
        {
            // With no field given, the answer is about the table as a whole: it is editable only
            // when it is not the default table.
            if (field == null) return !DefaultTable;
            if (!DefaultTable) return true;

            // species is null when data is not a species record, and that makes InputCode and
            // SpcsAbrv read-only.
            var species = (data as FormsSpeciesRecord)?.species;
            switch (field)
            {
                case "InputCode":
                    if (species == null) return false;
                    // On the default table, InputCode and SpcsAbrv count as editable only when the
                    // value equals the stored one, so any change is refused. A null stored value
                    // matches only a null value.
                    return species.InputCode.Equals( val );
                case "SpcsAbrv":
                    if (species == null)  return false;
                    return Equals( species.SpcsAbrv, val );
            }
            // Every other field stays editable on the default table.
            return true;
        }

        
        public override void LoadValidator( One8Handler db,
                                           Db_Two2.DataProjectMain project,
                                           int?                  ShadowId)
        {
            if (_uniqueness != null)
                _uniqueness.Clear();
            // The supplementary lists are reset before the early return, so parseSuppleCode always
            // gets a list even with no ShadowId. In that case the abbreviation list is only
            // cleared and base.LoadValidator is skipped.
            _supples_wt = new List<Db_Two2.SupplementaryData>();
            _supples_co = new List<Db_Two2.SupplementaryData>();
            if (ShadowId == null )
                return;

            _uniqueness = db.Species.ShadowGet( ShadowId.Value )
                            .Select(x => x.SpcsAbrv)
                            .ToList();
            // Each supplementary list loads only when its shadow id is set. Otherwise it stays
            // empty, so codes pass through as entered.
            var suppleId = project.ShadowSetForSupple.SuppleWoodtypeShadowId;
            if ( suppleId != null )
                _supples_wt = db.SuppleData.ShadowGet( suppleId.Value )
                                .Where(x => x.SupplementaryTitle.Name == SuppleTitles.WOODTYPE.ToString())
                                .ToList();
            suppleId = project.ShadowSetForSupple.SuppleComponentShadowId;
            if ( suppleId != null )
                _supples_co = db.SuppleData.ShadowGet( suppleId.Value )
                                .Where(x => x.SupplementaryTitle.Name == SuppleTitles.COMPONENT.ToString())
                                .ToList();

            base.LoadValidator( db, project, ShadowId );
        }

        #region Implements of abstract methods

        protected override bool isMyId( string field )
        {
            // These six are id fields: their text is resolved by getValidatedIds and stored by
            // assignId.
            if ( field == "ASubODisplayCode" || 
                 field == "FormFactorDisplayCode" || 
                 field == "BarkFactorDisplayCode" || 
                 field == "YieldDisplayCode" || 
                 field == "BoardFootDisplayCode" || 
                 field == "CubicFootDisplayCode") return true;
            return base.isMyId( field );
        }

        protected override bool isMyField( string field )
        {
            // These three are plain fields: validateField converts them and assignField stores
            // them.
            if ( field == "WoodtypeCode" || 
                 field == "ComponentCode" || 
                 field == "ZZv2d1_LandadexSpcsAbrv") return true;
            return base.isMyField( field );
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
            // The value is trimmed once for the six lookups here, but the base call still gets the
            // raw value.
            string val = value?.ToString()?.Trim();

            switch ( field )
            {
                // assignId reads the results of the three factor parsers as a (hardcode, groupId,
                // rulesId) tuple. It reads the yield, board-foot and cubic-foot results as an int?
                // id.
                case  "ASubODisplayCode":
                    return _edtr.ParseSpeciesASubO(folder, project, val, errors);
                case  "BarkFactorDisplayCode":
                    return _edtr.ParseSpeciesBarkFactor(folder, project, val, errors);
                case "FormFactorDisplayCode":
                    return _edtr.ParseSpeciesFormFactor(folder, project, val, errors);
                case "YieldDisplayCode":
                    return _edtr.GetYieldTableId(folder, val, errors);
                case "BoardFootDisplayCode":
                    return _edtr.GetBoardFootRule(project, val, errors);
                case "CubicFootDisplayCode":
                    return _edtr.GetCubicFootRule(project, val, errors); 
                default:
                    return base.getValidatedIds( db, folder, project, data, field, value, errors, ShadowId);
            }
        }

        protected override object validateField( string membername, 
                                                 object          val,
                                                 Errors       errors)
        {
            string val2 = val?.ToString()?.Trim();

            switch ( membername)
            {
                case "WoodtypeCode" :
                    return parseSuppleCode(val2, _supples_wt);
                case "ComponentCode":
                    return parseSuppleCode(val2, _supples_co);
                case "ZZv2d1_LandadexSpcsAbrv":
                    // Values are trimmed and cut to a maximum length: 4 characters for the LANDADEX
                    // abbreviation and 2 for InputCode.
                    return Valids.trimString(val2, 4);
                case "InputCode":
                    return Valids.trimString(val2, 2);
                default:
                    return base.validateField( membername, val, errors );
            }
        }

        private object parseSuppleCode( string s, List<Db_Two2.SupplementaryData> dataset)
        {
            // The first entry whose description equals the text gives its code; with no match the
            // text passes through unchanged. Given an entry described "Hardwood" with code "H",
            // "Hardwood" becomes "H" and "H" stays "H".
            return dataset.FirstOrDefault(x => x.Description == s)?.Code ?? s;
        }

        protected override bool? assignField(One8Handler db, object data, string field, object val, object validated, Errors messages )
        {
            // Null means the data is not a species record. Any field not listed below is reported
            // as handled without being written.
            if ( !(data is FormsSpeciesRecord rec)) return null;
            var species = rec.species;
            switch (field)
            {
                case "WoodtypeCode":
                    // A validated value that is not a string is stored as null.
                    species.WoodtypeCode = validated as string;
                    return true;
                case "ComponentCode":
                    species.ComponentCode = validated as string;
                    return true;
                case "ZZv2d1_LandadexSpcsAbrv":
                    species.ZZv2d1_LandadexSpcsAbrv = validated as string;
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// AssignId has complex behavior needs specific behavior for differet 
        /// fields, and therfore is implemented as a heirarchy
        /// </summary>
        /// <param name="data"></param>
        /// <param name="field"></param>
        /// <param name="val"></param>
        /// <param name="validated"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        protected override bool? assignId(One8Handler db, 
                                          object      data,
                                          string     field,
                                          object       val, 
                                          object validated, 
                                          Errors    errors)
        {
            if ( !(data is FormsSpeciesRecord rec)) return null;
            var species = rec.species;
            // For a given value only one of these casts can succeed: the tuple for the three
            // factor fields, or the int? for the three rule fields.
            var idBase = validated as (float? hardcode, int? groupId, int? rulesId)?;
            int? idRule = validated as int?;
            switch ( field)
            {
                // If validated is not the tuple, for instance null after a failed parse, all three
                // of the factor's properties are set to null.
                case "ASubODisplayCode": //special case hardcode goes with Id
                    species.ASubOHardCode        = idBase?.hardcode;
                    species.GroupSpeciesASubOId  = idBase?.groupId;
                    species.RulesASubOId         = idBase?.rulesId;
                    break;           
                case "BarkFactorDisplayCode": //special case hardcode goes with Id
                    species.BarkFactorHardCode       = idBase?.hardcode;
                    species.GroupSpeciesBarkFactorId = idBase?.groupId; 
                    species.RulesBarkFactorId        = idBase?.rulesId;  
                    break;                                           
                case "FormFactorDisplayCode": //special case hardcode goes with Id
                    species.FormFactorHardCode        = idBase?.hardcode;
                    species.GroupSpeciesFormFactorId  = idBase?.groupId ;
                    species.RulesFormFactorId         = idBase?.rulesId ;
                    break;                                              
                case "YieldDisplayCode":
                    species.RulesYieldShadowId    = idRule;
                    break;
                case "BoardFootDisplayCode":
                    species.RulesBoardFootId      = idRule;
                    break;
                case "CubicFootDisplayCode":   
                    species.RulesCubicFootId      = idRule;
                    break;
                default:
                    // false tells the caller the field is not an id this class assigns.
                    return false;
            }
            return true;
        }

        #endregion

        #region Private  methods

        private Tuple<bool, object> validateAndAssignPrimary(One8Handler db, object data, string field, object val, Errors messages)
        {
            // (false, null) tells ValidateAndAssign that the base pipeline should take this field.
            if ( field != "SpcsAbrv")
               return new Tuple<bool, object>( false, null );
            if (! (data is FormsSpeciesRecord par))
               throw new ApplicationException("Species validation request with malformed data obecjt");

            string newSpeciesAbbreviation = val?.ToString()?.Trim();
            //case no contents, can't assign a blank species
            if (string.IsNullOrEmpty( newSpeciesAbbreviation ))
            {
                messages.Add("Primary column cannot be empty", ErrorCategory.IncorrectTables);
                return null;
            }
            //case not a change in abbreviation, allows arbitrary form data changes, but not primary
            if ( newSpeciesAbbreviation == par.species.SpcsAbrv)
               return new Tuple<bool, object>( true, newSpeciesAbbreviation );

            // The comparison is exact and case-sensitive against the abbreviations loaded for the
            // shadow set.
            if (_uniqueness.Any( x => x == newSpeciesAbbreviation))
            {
                messages.Add($"Already have entry for {newSpeciesAbbreviation}", ErrorCategory.IncorrectTables);
                return null;
            }

            //if it's a new species you'll need to add it to the Statics db before it is acceptable
            var testFromStatic = db.StaticSpecies.GetOne( x => x.SpcsAbrv == newSpeciesAbbreviation );
            if (testFromStatic == null)
            {
                testFromStatic = new Db_Two2.StaticsSpecy();
                testFromStatic.SpcsAbrv = newSpeciesAbbreviation;
                db.StaticSpecies.Add( testFromStatic );
                db.Save();
            }
            // Both the foreign key and the navigation property are set, so the record points at
            // the same static species through either one.
            par.species.StaticsSpeciesId = testFromStatic.Id;
            par.species.StaticsSpecy = testFromStatic;

            return new Tuple<bool, object>( true, newSpeciesAbbreviation );
        }      

        #endregion
    }
}
