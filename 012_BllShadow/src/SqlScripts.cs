/*
 * Holds SQL text that deletes rows tied to a ShadowId and relinks data rows to the classes of
 * another shadow. Part of the text lives in inline string fields, and part sits in public static
 * properties that Init fills from embedded .sql resources. Init walks the class's public
 * properties by reflection and builds a resource name from the assembly's simple name plus each
 * property name. It stores whatever loadfile reads, or null when the read fails. Init never
 * touches the string fields, and the properties stay null until Init has run.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

using Common;

namespace BllShadow {
	/// <summary>
	/// Contains all the Sql Scripts as properties. Each property name is taken from
	/// the name of the sql script.
	/// </summary>
	public class SqlScripts {

        /// <summary>
        /// Filled only by Init from the resource ending in DeletePoling.sql; stays null before Init
        /// or when that resource can't be read.
        /// </summary>
        public static string DeletePoling { get; private set; }
        /// <summary>
        /// Filled the same way from the resource ending in DeletePiling.sql.
        /// </summary>
        public static string DeletePiling { get; private set; }

        ///<summary>Init
        /// Reads the sql scripts from the resources embedded in the Shadow assembly and assigns it to the 
        /// equivalently named property.
        ///</summary>
        public static void Init() {
            // Init has to run before DeletePoling or DeletePiling are read.
            Type t = typeof(SqlScripts);
            Assembly assembly = t.Assembly;
            // FullName reads like "Name, Version=..., Culture=..., PublicKeyToken=...", so the
            // text before the first comma is the simple name used as the resource prefix.
            string assemblyname = assembly.FullName.Split(',')[0];
            var ext = ".sql";

            // GetProperties returns public properties only, so the internal string fields below
            // are skipped and each public property is expected to have a matching .sql resource.
            var props = t.GetProperties();
            if ((props != null) && (props.Count() > 0)) {
                foreach (var prop in props) {
                    var className = prop.Name;
                    // For an assembly named X, the property DeletePoling maps to
                    // X.DeletePoling.sql; renaming either the property or the resource breaks the
                    // pairing.
                    var filename = assemblyname + "." + className + ext;

                    var sql = loadfile(assembly, filename);

                    // The null target works because every property here is static; a missing
                    // script sets its property to null instead of stopping the loop.
                    prop.SetValue(null, sql);
                }
            }
        }

        /// <summary>
        /// Returns the whole text of the named resource, or null after logging when it can't be
        /// read.
        /// </summary>
        private static string loadfile(Assembly assembly, string name) {
            try {
                // GetManifestResourceStream returns null for an unknown name, and the StreamReader
                // constructor then throws, which lands in the catch below.
                var stream = new StreamReader(assembly.GetManifestResourceStream(name));
                var result = stream.ReadToEnd();

                stream.Close();

                return result;
            } catch (Exception) {
                // Every failure becomes a logged null result, so code reading the properties must
                // cope with null.
                ErrorHandler.LogError("Error. Crudder Init. Missing sql script for " + name);
                return null;
            }
        }


        internal static string tmpl_del_shadowentries_sql = @"
delete from {0}
where ShadowId = @ShadowId
";

        internal static string del_suppleshadowentries_sql = @"
delete from SupplementaryData
where (ShadowId = @ShadowId) and (TitleId = @TitleId)
";

        /// <summary>
        /// PricesLog rows that point at this shadow's pricing rows go first, so the later delete of
        /// ClassesLogPricing leaves no log row referring to a removed pricing row.
        /// </summary>
        internal static string del_logpricing_sql = @"
delete from PricesLog 
where Id in (
    select p.Id from PricesLog p
    inner join ClassesLogPricing r on p.ClassesLogPricingId = r.Id
    where r.ShadowId = @ShadowId
);
delete from ClassesLogPricing
where ShadowId = @ShadowId
";

        /// <summary>
        /// Same two-step order as del_logpricing_sql, reaching PricesLog through ClassesLogLengthId
        /// instead.
        /// </summary>
        internal static string del_loglengths_sql = @"
delete from PricesLog 
where Id in (
    select p.Id from PricesLog p
    inner join ClassesLogLength r on p.ClassesLogLengthId = r.Id
    where r.ShadowId = @ShadowId
);
delete from ClassesLogLength
where ShadowId = @ShadowId
";

        /// <summary>
        /// Stands that reference a yarding system of this shadow are unlinked first, so the delete
        /// does not leave DataStandMain pointing at missing rows.
        /// </summary>
        internal static string del_yarding_sql_ms = @"
-- first clear any links from DataStand
update DataStandMain
set ClassesYardingSystemId = null
from DataStandMain stand
inner join ClassesYardingSystem yard on yard.Id = stand.ClassesYardingSystemId
where yard.ShadowId = @ShadowId

-- now delete the table
delete from ClassesYardingSystem
where ShadowId = @ShadowId
        ";

        /// <summary>
        /// The EXISTS test selects the same stands as the join in del_yarding_sql_ms, correlated
        /// through DataStandMain.ClassesYardingSystemId.
        /// </summary>
        internal static string del_yarding_sql_lite = @"
UPDATE DataStandMain
SET ClassesYardingSystemId = null
WHERE EXISTS (
    SELECT yard.Id
    FROM ClassesYardingSystem yard 
    WHERE yard.Id = DataStandMain.ClassesYardingSystemId
    AND (yard.ShadowId = @ShadowId)
);

-- now delete the table
DELETE FROM ClassesYardingSystem
WHERE ShadowId = @ShadowId;
";

        internal static string del_normality_yield_sql = @"
DELETE FROM RulesNormality
WHERE ShadowId = @ShadowId;
DELETE FROM RulesYield
WHERE ShadowId = @ShadowId;
";

        internal static string upd_standspeciesid_sql_ms = @"
update DataTreeMain
set ClassesTreeSpeciesId = spc2.Id
    from DataTreeMain tr
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    left outer join ClassesTreeSpecies spc2 on (tr.SpcsAbrv = spc2.SpcsAbrv) and (spc2.ShadowId = @nooId)
    where (dp.DataStandMainId = @StandId)
";

        internal static string upd_standspeciesid_sql_lite = @"
update DataTreeMain
SET ClassesTreeSpeciesId = (
    SELECT spc.Id
    FROM ClassesTreeSpecies spc
    WHERE ((spc.SpcsAbrv = DataTreeMain.SpcsAbrv) AND (spc.ShadowId = @nooId))
)
WHERE EXISTS (
    SELECT tr.Id
    FROM DataTreeMain tr
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    WHERE 
        tr.Id = DataTreeMain.Id
        AND (tr.SpcsAbrv IS NOT NULL)
        AND (dp.DataStandMainId = @StandId)
)
";

        internal static string upd_standsortsid_sql_ms = @"
update DataTreeSegment
set ClassesLogSortId = srt2.Id
    from DataTreeSegment seg
    inner join DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    left outer join ClassesLogSort srt2 on (seg.SortCode = srt2.InputCode) AND (srt2.ShadowId = @nooId)
    where (dp.DataStandMainId = @StandId)
";

        /// <summary>
        /// Correlated form of the sort relink; segments with a null SortCode are left untouched.
        /// </summary>
        internal static string upd_standsortsid_sql_lite = @"
UPDATE DataTreeSegment
SET ClassesLogSortId = (
    SELECT srt.Id
    FROM ClassesLogSort srt 
    WHERE (srt.InputCode = DataTreeSegment.SortCode) AND (srt.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM DataTreeSegment seg
    INNER JOIN DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    WHERE
        seg.Id = DataTreeSegment.Id
        AND (seg.SortCode IS NOT NULL)
        AND (dp.DataStandMainId = @StandId)
)
";

        /// <summary>
        /// Same shape as the sort relink, matching GradeCode to ClassesLogGrade.InputCode.
        /// </summary>
        internal static string upd_standgradesid_sql_ms = @"
update DataTreeSegment
set ClassesLogGradeId = grd2.Id
    from DataTreeSegment seg
    inner join DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    left outer join ClassesLogGrade grd2 on (seg.GradeCode = grd2.InputCode) AND (grd2.ShadowId = @nooId)
    where (dp.DataStandMainId = @StandId)
";

        internal static string upd_standgradesid_sql_lite = @"
UPDATE DataTreeSegment
SET ClassesLogGradeId = (
    SELECT grd.Id
    FROM ClassesLogGrade grd 
    WHERE (grd.InputCode = DataTreeSegment.GradeCode) AND (grd.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM DataTreeSegment seg
    INNER JOIN DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    WHERE
        seg.Id = DataTreeSegment.Id
        AND (seg.GradeCode IS NOT NULL)
        AND (dp.DataStandMainId = @StandId)
)
";

        /// <summary>
        /// Project-wide species relink. Only stands with no ShadowSetForData, or whose set has no
        /// ClassesTreeSpeciesShadowId, are updated, so a stand whose set names its own species
        /// shadow keeps its ids.
        /// </summary>
        internal static string upd_projectspeciesid_sql_ms = @"
update DataTreeMain
set ClassesTreeSpeciesId = spc2.Id
    from DataTreeMain tr
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    inner join DataStandMain ds on dp.DataStandMainId = ds.Id
    left outer join ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    left outer join ClassesTreeSpecies spc2 on (tr.SpcsAbrv = spc2.SpcsAbrv) and (spc2.ShadowId = @nooId)
    where (ds.DataProjectMainId = @ProjectId)
    and ((ssd.Id is null) or (ssd.ClassesTreeSpeciesShadowId is null))
";

        internal static string upd_projectspeciesid_sql_lite = @"
UPDATE DataTreeMain
SET ClassesTreeSpeciesId = (
    SELECT spc.Id
    FROM ClassesTreeSpecies spc
    WHERE ((spc.SpcsAbrv = DataTreeMain.SpcsAbrv) AND (spc.ShadowId = @nooId))
)
WHERE EXISTS (
    SELECT tr.Id
    FROM DataTreeMain tr
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    INNER JOIN DataStandMain ds on dp.DataStandMainId = ds.Id
    LEFT JOIN ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    WHERE 
        tr.Id = DataTreeMain.Id
        AND (tr.SpcsAbrv IS NOT NULL)
        AND (ds.DataProjectMainId = @ProjectId)
        AND ((ssd.Id is null) or (ssd.ClassesTreeSpeciesShadowId is null))
)
";

        /// <summary>
        /// Project-wide sort relink, skipping stands whose ShadowSetForData has its own
        /// ClassesLogSortShadowId.
        /// </summary>
        internal static string upd_projectsortsid_sql_ms = @"
update DataTreeSegment
set ClassesLogSortId = srt2.Id
    from DataTreeSegment seg
    inner join DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    inner join DataStandMain ds on dp.DataStandMainId = ds.Id
    left outer join ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    left outer join ClassesLogSort srt2 on (seg.SortCode = srt2.InputCode) AND (srt2.ShadowId = @nooId)
    where (ds.DataProjectMainId = @ProjectId)
    and ((ssd.Id is null) or (ssd.ClassesLogSortShadowId is null))
";

        internal static string upd_projectsortsid_sql_lite = @"
UPDATE DataTreeSegment
SET ClassesLogSortId = (
    select srt.Id
    FROM ClassesLogSort srt 
    WHERE (srt.InputCode = DataTreeSegment.SortCode) AND (srt.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM DataTreeSegment seg
    INNER JOIN DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    INNER JOIN DataStandMain ds on dp.DataStandMainId = ds.Id
    LEFT JOIN ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    WHERE
        seg.Id = DataTreeSegment.Id
        AND (seg.SortCode IS NOT NULL)
        AND (ds.DataProjectMainId = @ProjectId)
        AND ((ssd.Id is null) or (ssd.ClassesLogSortShadowId is null))
)
";

        /// <summary>
        /// Project-wide grade relink, skipping stands whose ShadowSetForData has its own
        /// ClassesLogGradeShadowId.
        /// </summary>
        internal static string upd_projectgradesid_sql_ms = @"
update DataTreeSegment
set ClassesLogGradeId = grd2.Id
    from DataTreeSegment seg
    inner join DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    inner join DataPlotMain dp on tr.DataPlotMainId = dp.Id
    inner join DataStandMain ds on dp.DataStandMainId = ds.Id
    left outer join ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    left outer join ClassesLogGrade grd2 on (seg.GradeCode = grd2.InputCode) AND (grd2.ShadowId = @nooId)
    where (ds.DataProjectMainId = @ProjectId)
    and ((ssd.Id is null) or (ssd.ClassesLogGradeShadowId is null))
";

        internal static string upd_projectgradesid_sql_lite = @"
UPDATE DataTreeSegment
SET ClassesLogGradeId = (
    select grd.Id
    FROM ClassesLogGrade grd 
    WHERE (grd.InputCode = DataTreeSegment.GradeCode) AND (grd.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM DataTreeSegment seg
    INNER JOIN DataTreeMain tr ON seg.DataTreeMainId = tr.Id
    INNER JOIN DataPlotMain dp on tr.DataPlotMainId = dp.Id
    INNER JOIN DataStandMain ds on dp.DataStandMainId = ds.Id
    LEFT JOIN ShadowSetForData ssd on ds.ShadowSetForDataId = ssd.Id
    WHERE
        seg.Id = DataTreeSegment.Id
        AND (seg.GradeCode IS NOT NULL)
        AND (ds.DataProjectMainId = @ProjectId)
        AND ((ssd.Id is null) or (ssd.ClassesLogGradeShadowId is null))
)
";

        internal static string upd_projectyardingid_sql_ms = @"
update DataStandMain
set ClassesYardingSystemId = yrd2.Id
    from DataStandMain ds
    inner join ClassesYardingSystem yrd on ds.ClassesYardingSystemId = yrd.Id
    inner join DataProjectMain dp on dp.Id = ds.DataProjectMainId
    inner join ShadowSetForData ssd on ssd.Id = dp.ShadowSetForDataId
    inner join ClassesYardingSystem yrd2 on (yrd2.Description = yrd.Description) and (yrd2.ShadowId = @nooId)
    where  (ds.DataProjectMainId = @ProjectId)
";

        internal static string upd_projectyardingid_sql_sqlite = @"
        UPDATE DataStandMain
SET ClassesYardingSystemId = (
    SELECT yrd2.Id
    FROM ClassesYardingSystem yrd2
    INNER JOIN ClassesYardingSystem yrd on yrd.Description = yrd2.Description
    WHERE
        (DataStandMain.ClassesYardingSystemId = yrd.Id)
        AND(yrd2.ShadowId = @nooId)
        -- AND(yrd2.ShadowId = 239)
)
WHERE EXISTS(
    SELECT uds.Id
    FROM DataStandMain uds
    INNER JOIN ClassesYardingSystem uyrd on uds.ClassesYardingSystemId = uyrd.Id
    INNER JOIN ClassesYardingSystem uyrd2 on uyrd2.Description = uyrd.Description
    WHERE
        (uds.Id = DataStandMain.Id)
        AND(uyrd2.ShadowId = @nooId) AND(uds.DataProjectMainId = @ProjectId)
        -- AND(uyrd2.ShadowId = 239)  AND(uds.DataProjectMainId = 10)
);
";

        internal static string upd_projectpricingfornewlength_sql_lite = @"
INSERT INTO PricesLog (ClassesLogPricingId, ClassesLogLengthId)
SELECT r.Id, l.Id
FROM ClassesLogLength l
JOIN ClassesLogPricing r
INNER JOIN ShadowSetForData d ON d.ClassesLogPricingShadowId = r.ShadowId
WHERE 
    l.ShadowId = @ShadowId
    AND d.DataProjectMainId = @Projectid
    AND NOT EXISTS (
        SELECT *
        FROM PricesLog p
        INNER JOIN ClassesLogLength l2 ON l2.Id = p.ClassesLogLengthId
        INNER JOIN ClassesLogPricing r2 ON r2.Id = p.ClassesLogPricingId
        INNER JOIN ShadowSetForData d2 ON d2.ClassesLogPricingShadowId = r2.ShadowId
        WHERE l2.ShadowId = @ShadowId AND d2.DataProjectMainId = @Projectid
            AND l2.Id = l.Id AND r2.Id = r.Id
    )
";

        internal static string upd_grown_projectsortsid_sql_lite = @"
-- ATTACH 'D:\src\dev\SuperAceGrowth\Db\Bin\SuperAce2020GrowthLite.db' AS gro;
ATTACH @GrowthDb AS gro;
UPDATE gro.DataTreeSegment
SET ClassesLogSortId = (
    select srt.Id
    FROM ClassesLogSort srt 
    WHERE (srt.InputCode = gro.DataTreeSegment.SortCode) AND (srt.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM gro.DataTreeSegment seg
    INNER JOIN DataStandMain ds on seg.DataStandMainId = ds.Id
    WHERE
        seg.Id = gro.DataTreeSegment.Id
        AND (seg.SortCode IS NOT NULL)
        AND (ds.DataProjectMainId = @ProjectId)
)
";


        internal static string upd_grown_projectgradesid_sql_lite = @"
-- ATTACH 'D:\src\dev\SuperAceGrowth\Db\Bin\SuperAce2020GrowthLite.db' AS gro;
ATTACH @GrowthDb AS gro;
UPDATE gro.DataTreeSegment
SET ClassesLogGradeId = (
    select grd.Id
    FROM ClassesLogGrade grd 
    WHERE (grd.InputCode = gro.DataTreeSegment.GradeCode) AND (grd.ShadowId = @nooId)
)
WHERE EXISTS (
    SELECT seg.Id
    FROM gro.DataTreeSegment seg
    INNER JOIN DataStandMain ds on seg.DataStandMainId = ds.Id
    WHERE
        seg.Id = gro.DataTreeSegment.Id
        AND (seg.GradeCode IS NOT NULL)
        AND (ds.DataProjectMainId = @ProjectId)
)
";
    }
}
