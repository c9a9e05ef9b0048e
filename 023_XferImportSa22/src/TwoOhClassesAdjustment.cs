/*
 * Copies CSV class adjustments whose shadows are missing for this class, repointing each one to
 * the database shadow of the same name.
 */
using System.Collections.Generic;
using System.Linq;
using DbAcc = DbAccess;
using Common;
using Db = Db_Two2;
using static System.Linq.Expressions.Expression;

namespace XferImportSa22 {
  public class TwoOhClassesAdjustment:BaseDataShadowed<Db.ClassesAdjustment>{
    protected override List<Db.ClassesAdjustment>get(DbAccess.DbHandler ohOne,int id_ImporterStatus) {
      if(!prep(ohOne,id_ImporterStatus)){return null;}

      var differences=getDifferences(ohOne,id_ImporterStatus);
      // Null or empty differences give an empty list, while a failed prep gives null.
      if(!(differences?.Count>0)){return new List<Db.ClassesAdjustment>();}

      var shadows=ohOne._One8Handler.ReadFoldered<Db.Shadow>(_folderId);
      // A row drops out if its shadow name is not yet stored in the database. For example, with
      // CSV shadow Id 7 named "A" and database "A" at Id 42, the row gets ShadowId 42, and
      // InternalCopyId keeps the CSV row's own Id.
      var xfer=ohOne._One8CsvHandler.Get<Db.ClassesAdjustment>().Join(differences,c=>c.ShadowId,d=>d.Id,(c,d)=>new {c,d}).Join(shadows,a=>a.d.Name,s=>s.Name,(a,s)=>new Db.ClassesAdjustment{ShadowId=s.Id,DisplayCode=a.c.DisplayCode,Status=a.c.Status,MinimumAge=a.c.MinimumAge,MaximumAge=a.c.MaximumAge,BoardFootMultiplier=a.c.BoardFootMultiplier,CubicFootMultiplier=a.c.CubicFootMultiplier,InternalCopyId=a.c.Id,ZZv3d13_SpcsAbrv=a.c.ZZv3d13_SpcsAbrv});

      return xfer.ToList();

    }

  }
}
