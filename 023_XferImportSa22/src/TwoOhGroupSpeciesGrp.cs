/*
 * Generic importer for group rows. It creates a row in the current folder for each CSV
 * abbreviation not yet stored there, copying only Abbrev and Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAcc = DbAccess;
using Common;
using Db_Two2;
using Db = Db_Two2;
using x = Db_Two2;

using static System.Linq.Expressions.Expression;
using ObneBex;

namespace XferImportSa22 {
  public abstract class TwoOhGroupSpeciesGrp<Grp>:BaseImportSa20<Grp> where Grp:class,Ided,IFolder,IGroup,ITableName,new() {
    protected override List<Grp>get(DbAccess.DbHandler ohOne,int id_ImporterStatus) {
      if(!prep(ohOne,id_ImporterStatus)){return null;}

      var existing=ohOne._One8Handler.ReadFoldered<Grp>(_folderId);
      var existingAbbrevs=existing.Select(x=>x.Abbrev).ToList();

      var csv=ohOne._One8CsvHandler.Get<Grp>();
      // Null abbreviations are removed here, so CSV rows without one are never imported.
      var csvAbbrevs=csv?.Select(x=>x.Abbrev)?.Where(x=>x!=null)?.ToList();
      if(csvAbbrevs==null){return new List<Grp>();}
      // Comparison is by Abbrev only, case-sensitive. Existing abbreviations are skipped, and a
      // null CSV list yields an empty result above.
      var list=csvAbbrevs.Except(existingAbbrevs).ToList();
      if(list?.Count<=0){return new List<Grp>();}

      // Filtering the CSV rows instead of the deduplicated list keeps every CSV row with a new
      // abbreviation. For example, stored {"DF"} and CSV {"DF","RC",null} give one "RC" row.
      var xfer=csv.Where(x=>list.Contains(x.Abbrev)).Select(y=>{
        var x=new Grp();
        x.CompanyFolderId=_folderId;
        x.Abbrev=y.Abbrev;
        x.Name=y.Name;
        return x;});
      return xfer.ToList();

    }

  }
}
