/*
 * Imports species abbreviations from the source species table that the target species table lacks.
 * Unlike the other seed importers, its count is the source row count. Rows are tracked by
 * abbreviation. New rows are trimmed and sorted by abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using DbDrivers;
using Db_Two2;
using Db_Oh8;
using ObneBex;
using Xfer;

namespace XferImportPrivira
{
    class OhOneStaticsSpecies : XferImporter<StaticsSpecy>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus)
        { return 0; }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // The count is the number of source rows, not the number that will actually be added.
            return ohOne._FlipHandler.T_SPECy.Count();
        }

        protected override Func<StaticsSpecy, string> getTrackingPredicate()
        {
            // Imported rows are identified by their abbreviation.
            return new Func<StaticsSpecy, String>(x => x.SpcsAbrv);
        }

        protected override List<StaticsSpecy> get(DbHandler ohOne, int id_ImporterStatus)
        {
            List<string> presentspecies = ohOne._One8Handler.StaticSpecies.ReadAll().Select(x => x.SpcsAbrv).ToList();

            // Trimming before Except lets "DF " match a stored "DF". Except also collapses
            // duplicate source abbreviations to one.
            IEnumerable<string> missingSpecies = ohOne._FlipHandler.T_SPECy
                .ReadAll()
                .Select(x => x.Abrv.Trim())
                .ToList()
                .Except(presentspecies);

            return missingSpecies.Select(s => new StaticsSpecy { SpcsAbrv = s })
                .OrderBy(x => x.SpcsAbrv).ToList();
        }
        
    }
}
