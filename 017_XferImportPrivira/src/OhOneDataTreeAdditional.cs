/*
 * Builds additional tree records, with heights, ages, bark and crown values, for an import run. It
 * joins site bark rows to the project's stands, then to cruise rows with Continuation "9" on stand
 * key, plot and tree. The cruise rows are sorted and passed to OhOneDataTreeMain.renumber before
 * the join, so the join reads plot and tree numbers as they are after that call. getcount returns
 * the site bark table's row count, and getTrackingPredicate keys records by stand, plot and tree
 * number.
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

    class OhOneDataTreeAdditional : XferImporter<DataTreeAdditional>
    {
        protected override int getcount(
            DbHandler ohOne
            , int id_ImporterStatus
            )
        {
            // The count covers every row in T_SiteBark, with no project filter and no join, so it
            // can differ from the number of records get returns.
            return ohOne
                ._ClientHandler
                .T_SiteBark
                .Count()
                ;
        }
        protected override Func<DataTreeAdditional, string> getTrackingPredicate()
        {
            // Stand, plot and tree number identify a record for tracking. The stand is part of this
            // key, so equal plot and tree numbers in two stands give different keys.
            return x => x.DataStandMainId.ToString() + ":" + x.PlotNumber.ToString() + ":" + x.TreeNumber.ToString() ;
        }
        protected override List<DataTreeAdditional> get(
            DbHandler ohOne
            , int id_ImporterStatus
            )
        {
            var ido = ohOne
                ._ImportHandler
                .ImportStatus
                .ProjectId( id_ImporterStatus )
                ;
            // With no project for the run, get returns null rather than an empty list.
            if ( ! ido.HasValue ) return null;

            var stands = ohOne
                ._One8Handler
                .Stands
                .GetMatchKeys( ido.Value )
                ;

            // Site bark rows are sorted by the colon-joined key, then plot, then tree, and paired
            // with that key; since they stay the outer side of both joins, this order carries
            // through to the result.
            var ab = ohOne
                ._ClientHandler
                .T_SiteBark
                .ReadAll()
                .ToList()
                .OrderBy( s =>
                    s.Township + ":" + s.Range + ":" + s.Section + ":" + s.Type + ":" + s.Tract
                    )
                .ThenBy( s =>
                    s.PlotNo
                    )
                .ThenBy( s =>
                    s.TreeNo
                    )
                .Select( s =>
                    new
                    {
                        key = s.Township + ":" + s.Range + ":" + s.Section + ":" + s.Type + ":" + s.Tract,
                        row = s
                    }
                    )
                ;

            // Only cruise rows whose Continuation is exactly "9" are used, and the sorted rows are
            // materialised so renumber works on a fixed list that the join later reads.
            var cd = ohOne
                ._ClientHandler
                .T_Cruise
                .ReadAll()
                .ToList()
                .Where( s =>
                    s.Continuation == "9"
                    )
                .OrderBy( s =>
                    s.Township + ":" + s.Range + ":" + s.Section + ":" + s.Type + ":" + s.Tract
                    )
                .ThenBy( s =>
                    s.PlotNo
                    )
                .ThenBy( s =>
                    s.TreeNo
                    )
                .ToList()
                ;

            OhOneDataTreeMain.renumber( cd );

            // The second join compares anonymous keys by value over all three members. A cruise
            // row therefore matches only when Helper.BuildMatchKey yields the same text as the
            // colon-joined site bark key and the parsed plot and tree numbers are equal. Each
            // matching pair gives one record. CrownPosition is the first character of T1 or an
            // empty string, and CrownRatio is T2 parsed times ten, so a parsed 6 becomes 60 and a
            // missing T2 stays null.
            var ef = ab
                .ToList()
                .Join(
                    stands
                    , b => b.key
                    , n => n.Name
                    , (b, n) =>
                        new
                        {
                            s = b,
                            n
                        }
                    )
                .Join(
                    cd
                    , b => new
                        {
                            k = b.s.key,
                            p = b.s.row.PlotNo?.parse_s(),
                            t = b.s.row.TreeNo?.parse_s()
                        }
                    , c => new
                        {
                            k = Helper.BuildMatchKey( c.Township, c.Range, c.Section, c.Type, c.Tract ),
                            p = c.PlotNo?.parse_s(),
                            t = c.TreeNo?.parse_s()
                        }
                    , (b, t) =>
                        new DataTreeAdditional
                        {
                            DataStandMainId = b.n.Id,
                            TreeNumber = b.s.row.TreeNo?.parse_s(),
                            PlotNumber = b.s.row.PlotNo,
                            SpcsAbrv = b.s.row.Species,
                            Dbh = b.s.row.D4h?.parse_d(),


                            TotalHeight = b.s.row.TotalHeight?.parse_d(),
                            BhAge = b.s.row.BhAge?.parse_s(),
                            TotalAge =  b.s.row.TotalAge?.parse_s(),
                            BT1 = b.s.row.BarkR1?.parse_d(),
                            BT2 = b.s.row.BarkR2?.parse_d(),
                            CrownPosition = ( t?.T1 != null && t.T1.Length > 0 ? t.T1[ 0 ].ToString() : "" ),
                            CrownRatio = ( t?.T2?.parse_i() * 10 )
                        }
                    )
                .ToList()
                ;

            return ef;
        }
    }
}
