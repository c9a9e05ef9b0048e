using System.Linq;

using Db_Two2; 

namespace DTOs
{
    /// <summary>
    /// Supplementary data together with the included wood-type species string.
    /// </summary>
    public class FormsSuppleDataRecord
    {
        public SupplementaryData data { get; set; }
        
        // this field comes from the mass delimited string of included in wood type species
        // assets from the Species section of db (via blc files)

        public string WoodTypeSpeciesIncluded { get; set; }
    }
}
