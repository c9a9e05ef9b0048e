/*
 * Adds shadows that are named in the CSV but absent from the database folder. It reports no
 * pending work once the import has reached its data stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAcc = DbAccess;
using Common;
using Db = Db_Two2;
using x = Db_Two2;

using static System.Linq.Expressions.Expression;

namespace XferImportSa22 {
  public class TwoOhShadow:BaseImportSa20<Db.Shadow> {
    protected override int getcount(DbAccess.DbHandler ohOne,int id_ImporterStatus) {
      if(ohOne._ImportHandler.ImportStatus.Stage(id_ImporterStatus).IsData){return 0;}
      return base.Get(ohOne,id_ImporterStatus).Count();
    }
    protected override List<Db.Shadow>get(DbAccess.DbHandler ohOne,int id_ImporterStatus) {
      if(!prep(ohOne,id_ImporterStatus)){return null;}
      var n=ohOne._One8Handler.Shadows.ReadFoldered<x.Shadow>(_folderId).Select(x=>x.Name).ToList();

      // Except also collapses repeats, so database {"A"} and CSV {"A","B","B"} give a single new
      // Shadow "B" in this folder.
      return ohOne._One8CsvHandler.Get<Db.Shadow>().Select(x=>x.Name).ToList().Except(n).Select(x=>new Db.Shadow{CompanyFolderId=_folderId,Name=x}).ToList();
    }
  }
}
