using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira
{
    /// <summary>
    /// Adds the supplementary titles (one per SuppleTitles name) that the table lacks; entries find
    /// their title by that name.
    /// </summary>
    public class OhOneSupplementaryTitle : OhOneInit<SupplementaryTitle>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus) => 0;

        protected override List<SupplementaryTitle> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var present = ohOne._One8Handler.SuppleTitles.ReadAll().Select(x => x.Name).ToList();
            return Enum.GetNames(typeof(SuppleTitles)).Except(present).Select(x => new SupplementaryTitle { Name = x }).ToList();
        }
    }
}
