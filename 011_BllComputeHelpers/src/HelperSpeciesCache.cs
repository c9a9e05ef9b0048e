/*
 * Caches species lists by shadow id. Each list is read from db.Species once, and each species in
 * it is linked to its rule rows from a HelperRulesCache. It also maps species to Landadex ids
 * returned as strings. GetCurrentProjectSpecies and the stand overload of GetSpeciesTable choose a
 * shadow id and pass it to the shadow-id overload, which fills the cache. LandadexSpeciesId reads
 * the cache without loading anything, so it finds a species only after a loader has run for the
 * same shadow set.
 */
using Common;
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
namespace BllComputeHelpers {
    public class HelperSpeciesCache {
        /// <summary>
        /// Returns null when ssd is null or its species shadow id is 0; otherwise returns the
        /// cached or newly loaded list.
        /// </summary>
        public List<ClassesTreeSpecy> GetCurrentProjectSpecies(One8Handler db, ShadowSetForData ssd, HelperRulesCache rules) {
            var id = ssd?.ClassesTreeSpeciesShadowId ?? 0;
            if (id == 0) {
                return null;
            }

            return GetSpeciesTable(db, id, rules);
        }

        public void Reload(One8Handler db, ShadowSetForData ssd, HelperRulesCache rules) {
            // Clearing first makes the reload re-read from db and re-link rules. Lists for other
            // shadow ids are dropped too and load again only when next requested.
            _speciesTables.Clear();

            GetCurrentProjectSpecies(db, ssd, rules);

        }
        /// <summary>
        /// This lookup reads only the cache and never touches db. It returns null for id 0 or for
        /// an id that no loader has cached yet.
        /// </summary>
        private List<ClassesTreeSpecy> getCurrentProjectSpecies(ShadowSetForData ssd) {
            var id = ssd?.ClassesTreeSpeciesShadowId ?? 0;
            if (id == 0) {
                return null;
            }

            if (_speciesTables.ContainsKey(id)) {
                return _speciesTables[id];
            }

            return null;
        }

        /// <summary>
        /// A shadow id is read from db.Species.ShadowRead only once. Later calls return the same
        /// list object, so any change a caller makes to it is seen by every later caller.
        /// </summary>
        public List<ClassesTreeSpecy> GetSpeciesTable(One8Handler db, int shadowId, HelperRulesCache rules) {

            if (_speciesTables.ContainsKey(shadowId)) {
                return _speciesTables[shadowId];
            }

            var ret = db.Species.ShadowRead(shadowId).ToList();

            // Each rule property is found by matching the species' rule id against the matching
            // rules-cache list. An id with no match leaves the property null, and if ids repeat
            // the first match wins.
            foreach (var spcs in ret) {

                //  Rules
                spcs.RulesASubO = rules.ASubO_Rules.FirstOrDefault(x => x.Id == spcs.RulesASubOId);

                spcs.RulesBarkFactor = rules.BarkFactors_Rules.FirstOrDefault(x => x.Id == spcs.RulesBarkFactorId);

                spcs.RulesBoardFoot = rules.BoardFeet_Rules.FirstOrDefault(x => x.Id == spcs.RulesBoardFootId);

                spcs.RulesCubicFoot = rules.CubicFeet_Rules.FirstOrDefault(x => x.Id == spcs.RulesCubicFootId);

                spcs.RulesFormFactor = rules.FormFactor_Rules.FirstOrDefault(x => x.Id == spcs.RulesFormFactorId);
            }
            // The list is stored only after every species is linked. The ContainsKey check above
            // keeps this Add from throwing on a duplicate key.
            _speciesTables.Add(shadowId, ret);

            return ret;
        }

        public List<ClassesTreeSpecy> GetSpeciesTable(One8Handler db, DataStandMain stand, ShadowSetForData ssd, HelperRulesCache rules) {
            // The stand's own shadow set takes priority, and ssd is used only when the stand's set
            // or its id is null. The stand itself must be non-null.
            var id = stand.ShadowSetForData?.ClassesTreeSpeciesShadowId ?? ssd?.ClassesTreeSpeciesShadowId ?? 0;
            if (id == 0) {
                return null;
            }

            return GetSpeciesTable(db, id, rules);
        }

        private Dictionary<int, List<ClassesTreeSpecy>> _speciesTables = new Dictionary<int, List<ClassesTreeSpecy>>();


        // LANDADEX Support

        public void ReloadLandadexSpeciesMap() => _landadexSpeciesMap = buildLandadexSpeciesMap();

        private Dictionary<string, int> _landadexSpeciesMap = new Dictionary<string, int>();

        /// <summary>
        /// Builds a new dictionary on each call. Several codes share one value (OG and DF both give
        /// 202), and a repeated key would make the initializer throw.
        /// </summary>
        public static Dictionary<string, int> buildLandadexSpeciesMap() {
            return new Dictionary<string, int> {

            { "WH" , 263 },
            { "RA" , 351 },
            { "BM" , 312 },
            { "SS" ,  98 },
            { "OG" , 202 },
            { "DF" , 202 },
            { "SF" ,  11 },
            { "RC" , 242 },
            { "CW" , 747 },
            { "PP" , 122 },
            { "WP" , 119 },
            { "MP" , 124 },
            { "NF" ,  22 },
            { "MH" , 264 },
            { "PO" ,  41 },
            { "OA" , 542 },
            { "IO" , 802 },
            { "OK" , 815 },
            { "TO" , 631 },
            { "RF" ,  21 },
            { "WF" ,  15 },
            { "IC" ,  81 },
            { "YC" ,  42 },
            { "GF" ,  17 },
            { "LP" , 108 },
            { "SP" , 117 },
            { "WL" ,  73 },
            { "ES" ,  93 },
            { "AF" ,  19 },
            { "QA" , 746 },
            { "MA" , 361 },
            { "CQ" , 826 },
            { "CH" , 760 },
            { "BF" ,  12 },
            { "RW" , 211 },
            { "OC" ,  64 },
            { "OH" , 800 },
            { "KO" , 999 },
            { "CA" , 542 },
            { "WI" , 920 },
        };
        }

        public string LandadexSpeciesId(DTOs.CoreMetrics mets, ShadowSetForData ssd) {
            if (mets == null) {
                return null;
            }

            // A species-level abbreviation overrides the static map, and SpeciesCode is looked up
            // only when it is null. The map stays empty until ReloadLandadexSpeciesMap runs, so until
            // then that fallback gives null.
            var spcs = getCurrentProjectSpecies(ssd)?.FirstOrDefault(x => x.Id == mets.spid);

            if (spcs?.ZZv2d1_LandadexSpcsAbrv != null) {
                return spcs?.ZZv2d1_LandadexSpcsAbrv;
            } else {
                if (mets.SpeciesCode != null && _landadexSpeciesMap.ContainsKey(mets.SpeciesCode)) {
                    // Keys match case-sensitively under the default comparer, and the number comes
                    // back as text; for example, SpeciesCode "DF" gives "202".
                    return _landadexSpeciesMap[mets.SpeciesCode].ToString();
                }
            }

            return null;
        }
    }
}
