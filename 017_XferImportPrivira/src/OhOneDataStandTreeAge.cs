/*
 * Builds stand tree-age records for an import run from the client master table, where each row can
 * hold up to nine ages in columns Age1 through Age9. get resolves the run's project and loads that
 * project's stands. It turns every positive age column into a key, an age code and an age, then
 * joins the keys to stand names to take the stand id. getcount counts what Get returns for the
 * same arguments, and getTrackingPredicate keys each record by stand id and age code.
 */
using Common;
using DbAccess;
using Db_Oh8;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;

namespace XferImportPrivira
{

    class OhOneDataStandTreeAge : XferImporter<DataStandTreeAge>
    {
        /// <summary>
        /// Counts by running the full import query through Get, so the tables are read just as they
        /// are for an import, not counted directly.
        /// </summary>
        protected override int getcount(
            DbHandler ohOne
            , int id_ImporterStatus
            )
        {
            return this
                .Get(
                    ohOne
                    , id_ImporterStatus
                    )
                .Count()
                ;
        }
        protected override Func<DataStandTreeAge, string> getTrackingPredicate()
        {
            // For stand 42 and age code 3 the key is "42:3"; the code is the age column number 1
            // to 9, so the ages of one stand stay apart by code.
            return x => x.DataStandMainId.ToString() + ":" + x.AgeCode.ToString() ;
        }
        /// <summary>
        /// Returns null when the run has no project; otherwise it returns a list, possibly empty,
        /// with one record per positive age column of each master row whose key names a stand of
        /// the project.
        /// </summary>
        protected override List<DataStandTreeAge> get(
            DbHandler ohOne
            , int id_ImporterStatus
            )
        {
            // The project of this run limits which stands can match; the master table below is
            // read without that filter and is narrowed only by the join.
            var ido = ohOne
                ._ImportHandler
                .ImportStatus
                .ProjectId( id_ImporterStatus )
                ;
            if ( ! ido.HasValue ) return null;

            // Each stand supplies a Name that is compared with the master row key and an Id that
            // becomes DataStandMainId.
            var stands = ohOne
                ._One8Handler
                .Stands
                .GetMatchKeys( ido.Value )
                ;

            // Each of the nine branches reads T_Master again and keeps rows whose age column N is
            // above zero, so null, zero and negative ages give no record; a row key is township,
            // range, section, type and tract joined with colons. For a row keyed "12:3:7:A:1" with
            // Age1 40, Age2 null and Age3 0, only one item appears, with code 1 and age 40. The
            // inner join drops keys that name no stand, gives one record per stand when names
            // repeat, and keeps branch order, so records come out grouped by code 1 to 9.
            return ohOne
                ._ClientHandler
                .T_Master
                .ReadAll()
                .Where( s1 =>
                    ( s1.Age1 ?? 0 ) > 0
                    )
                .Select( s1 =>
                    new
                    {
                        key = s1.Township + ":" + s1.Range + ":" + s1.Section + ":" + s1.Type + ":" + s1.Tract,
                        code = (byte)1,
                        age = s1.Age1
                    }
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s2 =>
                        ( s2.Age2 ?? 0 ) > 0
                        )
                    .Select( s2 =>
                        new
                        {
                            key = s2.Township + ":" + s2.Range + ":" + s2.Section + ":" + s2.Type + ":" + s2.Tract,
                            code = (byte)2,
                            age = s2.Age2
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s3 =>
                        ( s3.Age3 ?? 0 ) > 0
                        )
                    .Select( s3 =>
                        new
                        {
                            key = s3.Township + ":" + s3.Range + ":" + s3.Section + ":" + s3.Type + ":" + s3.Tract,
                            code = (byte)3,
                            age = s3.Age3
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s4 =>
                        ( s4.Age4 ?? 0 ) > 0
                        )
                    .Select( s4 =>
                        new
                        {
                            key = s4.Township + ":" + s4.Range + ":" + s4.Section + ":" + s4.Type + ":" + s4.Tract,
                            code = (byte)4,
                            age = s4.Age4
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s5 =>
                        ( s5.Age5 == null ? 0 : (int)s5.Age5 ) > 0
                        )
                    .Select( s5 =>
                        new
                        {
                            key = s5.Township + ":" + s5.Range + ":" + s5.Section + ":" + s5.Type + ":" + s5.Tract,
                            code = (byte)5,
                            age = s5.Age5
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s6 =>
                        ( s6.Age6 ?? 0 ) > 0
                        )
                    .Select( s6 =>
                        new
                        {
                            key = s6.Township + ":" + s6.Range + ":" + s6.Section + ":" + s6.Type + ":" + s6.Tract,
                            code = (byte)6,
                            age = s6.Age6
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s7 =>
                        ( s7.Age7 ?? 0 ) > 0
                        )
                    .Select( s7 =>
                        new
                        {
                            key = s7.Township + ":" + s7.Range + ":" + s7.Section + ":" + s7.Type + ":" + s7.Tract,
                            code = (byte)7,
                            age = s7.Age7
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s8 =>
                        ( s8.Age8 ?? 0 ) > 0
                        )
                    .Select( s8 =>
                        new
                        {
                            key = s8.Township + ":" + s8.Range + ":" + s8.Section + ":" + s8.Type + ":" + s8.Tract,
                            code = (byte)8,
                            age = s8.Age8
                        }
                        )
                    )
                .Concat(
                    ohOne
                    ._ClientHandler
                    .T_Master
                    .ReadAll()
                    .Where( s9 =>
                        ( s9.Age9 ?? 0 ) > 0
                        )
                    .Select( s9 =>
                        new
                        {
                            key = s9.Township + ":" + s9.Range + ":" + s9.Section + ":" + s9.Type + ":" + s9.Tract,
                            code = (byte)9,
                            age = s9.Age9
                        }
                        )
                    )
                .ToList()
                .Where( o8 =>
                    o8.age.HasValue
                    )
                .Join(
                    stands
                    , o8 => o8.key 
                    , stn => stn.Name
                    , ( o8, stn) =>
                        new DataStandTreeAge
                        {
                            DataStandMainId = stn.Id,
                            AgeCode = o8.code,
                            Age = o8.age.Value,
                        }
                    )
                .ToList()
                ;
        }
    }
}
