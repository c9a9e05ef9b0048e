/*
 * Lists the CSV shadows tied to a class type that the database folder lacks, so that derived
 * importers can build on them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using DbAcc = DbAccess;
using Common;
using Db = Db_Two2;
using x = Db_Two2;

using static System.Linq.Expressions.Expression;

namespace XferImportSa22 {
  public abstract class BaseDataShadowed<TShadowed>:BaseImportSa20<TShadowed>where TShadowed:class,Db.IShadow,ITableName {
    /// <summary>
    /// Except drops names already in the database and collapses duplicates. The join then gives the
    /// CSV Shadow Id and Name for each remaining name.
    /// </summary>
    protected List<IdName>getDifferences(DbAccess.DbHandler ohOne,int id_ImporterStatus) {
      var dbShadowedClassTableNames=ohOne._One8Handler.ReadShadowTableNamesForClass<TShadowed>(_folderId);
      var shadowedCsvClassTableNames=ohOne._One8CsvHandler.ReadShadowTableNamesForClass<TShadowed>(_folderId).Except(dbShadowedClassTableNames).ToList();
      return ohOne._One8CsvHandler.Get<Db.Shadow>().Join(shadowedCsvClassTableNames,s=>s.Name,l=>l,(s,l)=>new IdName {Id=s.Id,Name=s.Name}).ToList();
    }
  }
}
