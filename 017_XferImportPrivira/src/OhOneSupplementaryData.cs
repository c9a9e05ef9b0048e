using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira
{
    /// <summary>
    /// Imports the legacy supplementary lookup tables of the flips database, each under its title,
    /// into the shadows named by their table names. Rows are table name, code and description;
    /// the category tables (TCatagory, TNStock, TNTimber) hold a category before the description.
    /// A shadow that already holds entries of a title is skipped for that title.
    /// </summary>
    public class OhOneSupplementaryData : OhOneInit<SupplementaryData>
    {
        static readonly (SuppleTitles title, string table)[] sources = {
            (SuppleTitles.ASPECT, "TAspect"), (SuppleTitles.CATEGORY, "TCatagory"), (SuppleTitles.COMPONENT, "TComponent"),
            (SuppleTitles.CROWNPOSITION, "TCrwnPos"), (SuppleTitles.CROWNRATIO, "TCrwnRatio"), (SuppleTitles.DAMAGE, "TDamage"),
            (SuppleTitles.ENVIRONMENT, "TEnvir"), (SuppleTitles.LANDFORM, "TLandForm"), (SuppleTitles.NONSTOCKED, "TNStock"),
            (SuppleTitles.NONTIMBERED, "TNTimber"), (SuppleTitles.ROAD, "TRoads"), (SuppleTitles.SEEDZONE, "TSeedZone"),
            (SuppleTitles.SLASHDISTRIBUTION, "TSlash"), (SuppleTitles.SOIL, "TSoils"), (SuppleTitles.STATUS, "TStatus"),
            (SuppleTitles.STREAM, "TStream"), (SuppleTitles.TAX, "TTax"), (SuppleTitles.TREATMENT, "TTreatment"),
            (SuppleTitles.TREESOURCE, "TTreeSrc"), (SuppleTitles.VEGETATION, "TVeg"), (SuppleTitles.VIGOR, "TVigor"),
            (SuppleTitles.WOODTYPE, "TWoodType"),
        };

        protected override List<SupplementaryData> copy(DbHandler ohOne, int id_ImporterStatus)
        {
            return copyShadowed<SupplementaryData>(ohOne, id_ImporterStatus);
        }

        protected override List<SupplementaryData> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder_id.HasValue) return null;
            var shadows = ohOne._One8Handler.Shadows.Read(folder_id.Value);
            var titles = ohOne._One8Handler.SuppleTitles.ReadAll().ToList();
            var done = ohOne._One8Handler.SuppleData.ReadAll().Select(x => x.ShadowId + ":" + x.TitleId).Distinct().ToList();
            return (from src in sources
                    join t in titles on src.title.ToString() equals t.Name
                    from r in ohOne._FlipHandler.GnrcStringArray.ReadSql("SELECT * FROM " + src.table)
                    join s in shadows on r[0] equals s.Name
                    where !done.Contains(s.Id + ":" + t.Id)
                    select new SupplementaryData
                    {
                        ShadowId = s.Id, TitleId = t.Id, Code = r[1],
                        Category = r.Length > 3 ? r[2] : null, Description = r[r.Length > 3 ? 3 : 2]
                    }).ToList();
        }
    }
}
