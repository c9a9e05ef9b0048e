/*
 * Imports log grade definitions from T_SORGRD into the folder's shadows, matching each source row
 * to a shadow by table name. get skips every shadow that already has any log grade, so a rerun
 * only fills shadows that have none. getcount counts the candidate source rows, and copy delegates
 * shadow copying to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DbAccess;
using Xfer;
using Db_Two2;
using Db_Oh8;

namespace XferImportPrivira {
    class OhOneClassesLogGrade : XferImporter<ClassesLogGrade> {
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            // A null Grade still passes x.Grade != "", so such rows are counted; only empty
            // strings are excluded.
            return ohOne._FlipHandler.T_SORGRD.ReadAll().Where(x => x.Grade!="").Count();
        }

        /// <summary>
        /// For example, ShadowId 7, InputCode "A" and Abbreviation "B" give "7:A:B".
        /// </summary>
        protected override Func<ClassesLogGrade, string> getTrackingPredicate() {
            return x => x.ShadowId + ":" + x.InputCode + ":" + x.Abbreviation;
        }

        protected override List<ClassesLogGrade> copy(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            return base.copyShadowed<Db_Two2.ClassesLogGrade>(ohOne, id_ImporterStatus);
        }

        protected override List<ClassesLogGrade> get(DbAccess.DbHandler ohOne, int id_ImporterStatus) {
            var folder_id = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);

            //Find out which shadows already have log grades imported, so we only import the new ones
            if(!folder_id.HasValue) return null;
            var shadows = ohOne._One8Handler.Shadows.Read(folder_id.Value);
            // Collects the distinct ids of this folder's shadows that already own at least one log
            // grade. Grouping by id collapses the join's one row per grade.
            var logs = (from l in ohOne._One8Handler.LogGrades.ReadAll() join s in ohOne._One8Handler.Shadows.Read(folder_id.Value) on l.ShadowId equals s.Id select (int?)l.ShadowId).GroupBy(x => x).Select(x => x.Key);

            //Create new LogGrades and join with the existing ones to figure out which ones are new.
            var flip = ohOne._FlipHandler.T_SORGRD.ReadAll().Where(x => x.Grade!="").ToList();
            // The inner join drops source rows whose Table_Name matches no shadow of the folder.
            // The left join against logs, together with !ex.HasValue, keeps only shadows that have
            // no grades yet. LbsPerCcf takes Lbs only when Lbs_Type is "C" and is null otherwise.
            return (from s in flip
                    join shadow in shadows on s.Table_Name equals shadow.Name
                     join ex in logs on (int?)shadow.Id equals ex into tmp2 from ex in tmp2.DefaultIfEmpty()
                     where !ex.HasValue  select new ClassesLogGrade {
                         ShadowId = shadow.Id, Abbreviation = s.Abrv, InputCode = s.Grade, Description = s.Description,
                         MinimumDiameter = (int?)s.Min_Dia, MaximumDiameter = (int?)s.Max_Dia, MaximumButtDiameter = (int?)s.Max_Butt, MinimumLength = (int?)s.Min_Len,
                         MinimumBDFTPerLog = (int?)s.Min_Vol, MinimumRingsPerInch = (byte?)s.Min_Rings,
                         KnotsPerFoot = (byte?)s.Knot_Freq, LbsPerCcf = s.Lbs_Type == "C" ? s.Lbs : null as float?, Cords = s.Cords, CordType = s.Cords_Type
                     }).ToList();
        }
    }
}
