using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;
using BllCompute;
using Db_Two2;

namespace XferImportPrivira
{
    public partial class OhOneClassesTreeSpecies : XferImporter<ClassesTreeSpecy>
    {
        /// <summary>
        /// Fills in the LANDADEX species code on records that lack one, mutating the passed records in
        /// place; records whose abbreviation is absent from the map keep an empty code.
        /// </summary>
        public static List<ClassesTreeSpecy> UpgradeLandadexSpecies(IEnumerable<ClassesTreeSpecy> src)
        {
            var ts = new List<ClassesTreeSpecy>();
            if (src == null || src.Count() <= 0) { return ts; }

            var landadexSpeciesMap = ComputeProject.buildLandadexSpeciesMap();

            foreach (var s in src)
            {
                if (string.IsNullOrEmpty(s.ZZv2d1_LandadexSpcsAbrv) && !string.IsNullOrEmpty(s.SpcsAbrv))
                {
                    if (landadexSpeciesMap.ContainsKey(s.SpcsAbrv))
                    {
                        // Existing LANDADEX codes are never overwritten.
                        s.ZZv2d1_LandadexSpcsAbrv = landadexSpeciesMap[s.SpcsAbrv].ToString();
                    }
                }

                ts.Add(s);
            }

            return ts;
        }
    }
}
