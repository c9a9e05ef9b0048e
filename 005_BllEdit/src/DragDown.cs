/*
 * Pre-fills a new stand, plot or tree from earlier data so entry starts from prior values. For a
 * stand, the plot factors of the stand that db.Stands.ReadMostRecentStand returns for its project
 * are copied onto it and saved. For a plot, three fields come from the previous plot, with
 * fallbacks. For a tree, user column specs decide field by field whether to copy from the previous
 * tree or apply a configured default; without specs, a fixed set of fields is copied. parseSpec is
 * the shared lookup that turns a spec into a drag-down flag and a non-blank default.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;
using Common;

namespace BllEdit
{
    public class DragDown
    {
        public static void PrePopulate(One8Handler db, DataStandMain stand)
        {
            // Edits go onto the stand loaded by Id; the passed stand supplies only its Id and
            // project id.
            DataStandMain s = db.Stands.GetOne(stand.Id);

            DataStandMain recent = db.Stands.ReadMostRecentStand(stand.DataProjectMainId, stand.Id);

            // With no earlier stand, nothing is changed or saved, so the stand's existing plot
            // factors stay.
            if (recent == null) return;
   
            List<DataStandPlotFactor> cv = db.PlotFactors.ReadMany(x => x.DataStandMainId == recent.Id).ToList();

            // Replaces the whole collection, so any factors the stand had before are dropped from
            // it.
            s.DataStandPlotFactors = new List<DataStandPlotFactor>();

            foreach (DataStandPlotFactor by in cv)
            {
                // Ids are not copied, and each copy points at stand.Id rather than recent.Id.
                DataStandPlotFactor ct = new DataStandPlotFactor
                {
                    DataStandMainId = stand.Id,
                    Contributor1 = by.Contributor1,
                    Contributor2 = by.Contributor2,
                    InputCode = by.InputCode,
                    PfNumber = by.PfNumber,
                    PfType = by.PfType,
                    PfValue = by.PfValue,
                };

                s.DataStandPlotFactors.Add(ct);
            }

            // A single save after all copies are added.
            db.Save();
        }

        public static void PrePopulate(DataPlotMain plot, DataPlotMain old)
        {
            // With no old plot, BafInAt becomes "FP", Cruisers null and PlotDate the current time;
            // an old plot with a null BafInAt or PlotDate gets the same fallbacks.
            plot.BafInAt = old?.BafInAt ?? "FP";
            plot.Cruisers = old?.Cruisers;
            plot.PlotDate = old?.PlotDate ?? System.DateTime.Now;
        }

        public static void PrePopulate(Editor edit, DataTreeMain tree, DataTreeMain old, DataStandMain stand, List<UserColumnSpecs> specs)
        {
            // Null or empty specs take this branch; afterwards every parseSpec call returns
            // (false, null), so the code below changes nothing more.
            if (!(specs?.Count > 0))
            {
                //no specs for prepopulate, we just use old approach for drag down
                ErrorHandler.LogError("No options for defaults. Building with older approach.");
                if (old == null) return;

                tree.PlotFactorInput = old.PlotFactorInput;
                tree.DataStandPlotFactorId = old.DataStandPlotFactorId;
                tree.DataStandPlotFactor = old.DataStandPlotFactor;
                tree.DataStandTreeAgeId = old.DataStandTreeAgeId;
                tree.DataStandTreeAge = old.DataStandTreeAge;
                // A null count on the old tree becomes 1.
                tree.TreeCount = old.TreeCount ?? 1;
                tree.FormPoint = old.FormPoint;
                tree.TopDiameterFractionCode = old.TopDiameterFractionCode;
            }

            // PlotFactor has no default branch, so its default is ignored.
            var (dd, def) = parseSpec("PlotFactor", specs);

            if (dd && old != null)
            {
                tree.PlotFactorInput = old.PlotFactorInput;
                tree.DataStandPlotFactorId = old.DataStandPlotFactorId;
                tree.DataStandPlotFactor = old.DataStandPlotFactor;
            }

            (dd, def) = parseSpec("AgeCode", specs);

            // The pattern for each field: copy from old only when drag-down is set and an old tree
            // exists; otherwise a non-null default applies. With DragDown true, a default "5" and
            // no old tree, the default is still used.
            if (dd && old != null)
            {
                tree.DataStandTreeAgeId = old.DataStandTreeAgeId;
                tree.DataStandTreeAge = old.DataStandTreeAge;
            }
            else if(def != null)
            {
                var public_age = def?.parse_s();
                // A code that does not resolve leaves age_object null, which clears both age
                // fields.
                var age_object = edit.getAgeEntryFromAgeCode(stand, public_age, null, null);

                tree.DataStandTreeAgeId = age_object?.Id;
                tree.DataStandTreeAge = age_object;
            }

            (dd, def) = parseSpec("Species", specs);

            if (dd && old != null)
            {
                tree.SpcsAbrv = old.SpcsAbrv;
                tree.ClassesTreeSpecy = old.ClassesTreeSpecy;
                tree.ClassesTreeSpeciesId = old.ClassesTreeSpeciesId;
                tree.StaticsSpeciesId = old.StaticsSpeciesId;
                tree.StaticsSpecy = old.StaticsSpecy;
            }
            else if(def != null)
            {
                // If no species is found, every species field below is set to null.
                var spec = edit.getSpecies(stand, def, (Errors)null, (string)null);

                tree.SpcsAbrv = spec?.SpcsAbrv;
                tree.ClassesTreeSpecy = spec;
                tree.ClassesTreeSpeciesId = spec?.Id;
                tree.StaticsSpeciesId = spec?.StaticsSpeciesId;
                tree.StaticsSpecy = spec?.StaticsSpecy;
            }

            (dd, def) = parseSpec("Status", specs);

            if (dd && old != null)
            {
                tree.DamageCode = old.DamageCode;
            }
            else if (def != null)
            {
                // Text defaults such as this one are assigned unchanged.
                tree.DamageCode = def;
            }

            (dd, def) = parseSpec("Count", specs);
            
            if (dd && old != null)
            {
                tree.TreeCount = old.TreeCount;
            }
            else if (def != null)
            {
                tree.TreeCount = def.parse_s();
            }

            (dd, def) = parseSpec("Dbh", specs);

            if (dd && old != null)
            {
                tree.Dbh = old.Dbh;
            }
            else if(def != null)
            {
                tree.Dbh = def.parse_d();
            }

            (dd, def) = parseSpec("FormPoint", specs);

            if (dd && old != null)
            {
                tree.FormPoint = old.FormPoint;
            }
            else if(def != null)
            {
                var _d = def.parse_i();
                // The integer from parse_i is widened to double?, and null stays null.
                tree.FormPoint = _d == null ? (double?) null : _d.Value;
            }

            (dd, def) = parseSpec("FormFactor", specs);

            if (dd && old != null)
            {
                tree.FormFactor = old.FormFactor;
            }
            else if(def != null)
            {
                tree.FormFactor = def.parse_s();
            }

            (dd, def) = parseSpec("TDF", specs);

            if (dd && old != null)
            {
                tree.TopDiameterFractionCode = old.TopDiameterFractionCode;
            }
            else if(def != null)
            {
                tree.TopDiameterFractionCode = def;
            }

            (dd, def) = parseSpec("CP", specs);

            if(dd && old != null)
            {
                tree.T1CrownPos = old.T1CrownPos;
            }
            else if(def != null)
            {
                tree.T1CrownPos = def;
            }

            (dd, def) = parseSpec("CR", specs);

            if(dd && old != null)
            {
                tree.T2CrownRatio = old.T2CrownRatio;
            }
            else if(def != null)
            {
                tree.T2CrownRatio = def;
            }

            (dd, def) = parseSpec("VI", specs);

            if (dd && old != null)
            {
                tree.T3Vigor = old.T3Vigor;
            }
            else if(def != null)
            {
                tree.T3Vigor = def;
            }

            (dd, def) = parseSpec("DA", specs);
            
            if (dd && old != null)
            {
                tree.T4Damage = old.T4Damage;
            }
            else if(def != null)
            {
                tree.T4Damage = def;
            }

            (dd, def) = parseSpec("UD", specs);

            if (dd && old != null)
            {
                tree.T5UserDefined = old.T5UserDefined;
            }
            else if(def != null)
            {
                tree.T5UserDefined = def;
            }
        }

        private static UserColumnSpecs getSpec(string fieldname, List<UserColumnSpecs> specs)
        {
            // Exact, case-sensitive match; on duplicates only the first spec counts; null specs
            // give null.
            return specs?.FirstOrDefault(x => x.Fieldname == fieldname);
        }

        private static bool isDragDown(string fieldname, List<UserColumnSpecs> specs)
        {
            var spec = getSpec(fieldname, specs);

            // True only when a matching spec exists and its DragDown is true.
            return spec?.DragDown == true;
        }


        private static (bool dragdown, string def) parseSpec(string fieldname, List<UserColumnSpecs> specs)
        {
            var temp = getSpec(fieldname, specs);

            return (
                temp?.DragDown == true,
                string.IsNullOrWhiteSpace(temp?.DefaultValue) ? null : temp?.DefaultValue
            );
        }
    }
}
