/*
 * Loads rows of string cells and sends each one, by its first cell, to one of four typed parsers,
 * whose Cache lists are stored and reloaded through DbPocketEasyCsv. The constructor either
 * restores all four lists from the cache under fixed keys, or parses RawData and then submits the
 * lists under the same keys. Master rows update LastTract, the one piece of shared state, and it
 * tags every later cruise, plot and site-bark row, so rows must be fed in file order. Each parser
 * maps fixed column positions starting at index 1, because index 0 holds the record type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbDrivers;

namespace Db_PocketEasy
{
    public class PocketEasyHandler
    {
        /// <summary>
        /// There is one parser per record type; its Cache is the list that submit stores and
        /// retrieve replaces.
        /// </summary>
        public PCruiseParser P_Cruise { get; set; }
        public PMasterParser P_Master { get; set; }
        public PPlotParser P_PlotLoc { get; set; }
        public PSiteBarkParser P_SiteBark { get; set; }

        public string LastTract { get; set; }

        /// <summary>
        /// The parsers must exist before either branch, because retrieve assigns into their Cache
        /// and parse fills them. The cached branch returns early, so parsing and submitting happen
        /// only when HasCached is false.
        /// </summary>
        public PocketEasyHandler(DbPocketEasyCsv filesystem)
        {
            initParser();
            if(filesystem.HasCached)
            {
                retrieve(filesystem);
                return;
            }
            parse(filesystem.RawData);
            // submit runs after parse so it hands over the filled lists.
            submit(filesystem);
        }

        private void initParser()
        {
            P_Cruise = new PCruiseParser();
            P_Master = new PMasterParser();
            P_PlotLoc = new PPlotParser();
            P_SiteBark = new PSiteBarkParser();
        }

        private void retrieve(DbPocketEasyCsv filesystem)
        {
            // These keys must match the ones in submit. Each cast throws InvalidCastException if
            // the stored object is not that List type.
            P_Cruise.Cache = (List<PCRUISE>)filesystem.Retrieve("P_Cruise");
            P_Master.Cache = (List<PMASTER>)filesystem.Retrieve("P_Master");
            P_PlotLoc.Cache = (List<PPLOT>)filesystem.Retrieve("P_PlotLoc");
            P_SiteBark.Cache = (List<PSITEBARK>)filesystem.Retrieve("P_SiteBark");
        }

        private void submit(DbPocketEasyCsv filesystem)
        {
            filesystem.Submit("P_Cruise", P_Cruise.Cache);
            filesystem.Submit("P_Master", P_Master.Cache);
            filesystem.Submit("P_PlotLoc", P_PlotLoc.Cache);
            filesystem.Submit("P_SiteBark", P_SiteBark.Cache);
        }

        private void parse(IEnumerable<string[]> rawdata)
        {
            // Order matters because each master row changes LastTract for the rows after it.
            foreach (string[] row in rawdata)
            {
                parseRow(row);
            }
        }

        private void parseRow(string[] row)
        {
            // A null row or a null first cell is skipped; an empty array still throws at row[0].
            if (row == null || row[0] == null)
            {
                return;
            }

            // The match is exact and case-sensitive, and any other first cell is silently ignored.
            switch (row[0])
            {
                case "M":
                    {
                        P_Master.ParseRow(row);
                        LastTract = P_Master.ParsedRows().Last().Tract;
                        break;
                    }
                case "C":
                    {
                        P_Cruise.ParseRow(row, LastTract);
                        break;
                    }
                case "P":
                    {
                        P_PlotLoc.ParseRow(row, LastTract);
                        break;
                    }
                case "I":
                    {
                        P_SiteBark.ParseRow(row, LastTract);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
    }


    public class PMasterParser : CsvParser<PMASTER>
    {
        /// <summary>
        /// This reads row[1] through row[58] in declaration order, so a shorter row throws
        /// IndexOutOfRangeException. The ?. lets a null numeric cell become null instead of
        /// reaching parse_s or parse_f. Id comes from rownumber.
        /// </summary>
        protected override PMASTER parseRow(string[] row, int rownumber, params object[] optionals)
        {
            int i = 1;
            return new PMASTER()
            {
                Project = row[i++],
                Township = row[i++],
                Range = row[i++],
                Section = row[i++],
                Type = row[i++],
                Tract = row[i++],
                Cruiser = row[i++],
                Species11 = row[i++],
                Species12 = row[i++],
                Species13 = row[i++],
                SiteIndex1 = row[i++]?.parse_s(),
                Species21 = row[i++],
                Species22 = row[i++],
                Species23 = row[i++],
                SiteIndex2 = row[i++]?.parse_s(),
                Species31 = row[i++],
                Species32 = row[i++],
                Species33 = row[i++],
                SiteIndex3 = row[i++]?.parse_s(),
                Species41 = row[i++],
                Species42 = row[i++],
                Species43 = row[i++],
                SiteIndex4 = row[i++]?.parse_s(),
                Age1 = row[i++]?.parse_s(),
                Age2 = row[i++]?.parse_s(),
                Age3 = row[i++]?.parse_s(),
                Age4 = row[i++]?.parse_s(),
                Age5 = row[i++]?.parse_s(),
                Age6 = row[i++]?.parse_s(),
                Age7 = row[i++]?.parse_s(),
                Age8 = row[i++]?.parse_s(),
                Age9 = row[i++]?.parse_s(),
                Acres = row[i++]?.parse_f(),
                StripFact1 = row[i++]?.parse_f(),
                StripFact2 = row[i++]?.parse_f(),
                StripFact3 = row[i++]?.parse_f(),
                StripFact4 = row[i++]?.parse_f(),
                StripFact5 = row[i++]?.parse_f(),
                FixPlotA1 = row[i++]?.parse_f(),
                FixPlotA2 = row[i++]?.parse_f(),
                FixPlotA3 = row[i++]?.parse_f(),
                FixPlotA4 = row[i++]?.parse_f(),
                FixPlotA5 = row[i++]?.parse_f(),
                PlotRad1 = row[i++]?.parse_f(),
                PlotRad2 = row[i++]?.parse_f(),
                PlotRad3 = row[i++]?.parse_f(),
                PlotRad4 = row[i++]?.parse_f(),
                PlotRad5 = row[i++]?.parse_f(),
                MinTrees = row[i++]?.parse_s(),
                BAFactor1 = row[i++]?.parse_f(),
                BAFactor2 = row[i++]?.parse_f(),
                BAFactor3 = row[i++]?.parse_f(),
                BAFactor4 = row[i++]?.parse_f(),
                BAFactor5 = row[i++]?.parse_f(),
                D4hOpt = row[i++]?.parse_f(),
                AvgTrees = row[i++]?.parse_s(),
                MaxTrees = row[i++]?.parse_s(),
                Inv_Code = row[i++],
                Id = rownumber,
            };
        }
    }

    public class PCruiseParser : CsvParser<PCRUISE>
    {
        protected override PCRUISE parseRow(string[] row, int rownumber, params object[] optionals)
        {
            // The tract name must arrive as the first optional argument, or the row is rejected
            // with an exception. A null tract still passes, because only the count is checked.
            if(optionals.Length < 1)
            {
                throw new ApplicationException("Error during parsing cruise row. Did not receive tract data.");
            }
            string tractname = (string)optionals[0];

            // Scalar cells fill row[1] to row[24], so i ends at 25, where the segment cells begin.
            int i = 1;
            PCRUISE pcruise = new PCRUISE()
            {
                Project = row[i++],
                Township = row[i++],
                Range = row[i++],
                Section = row[i++],
                Type = row[i++],
                PlotNo = row[i++],
                TreeNo = row[i++],
                Baf = row[i++],
                AgeCode = row[i++],
                Species = row[i++],
                Status = row[i++],
                RecordType = row[i++],
                TreeCount = row[i++],
                Dbh = row[i++]?.parse_f(),
                FormPoint = row[i++],
                FormFactor = row[i++],
                TDF = row[i++],
                BoleLength = row[i++],
                TotalHeight = row[i++],
                T1 = row[i++],
                T2 = row[i++],
                T3 = row[i++],
                T4 = row[i++],
                T5 = row[i++],
            };

            // The twelve segment cells are row[25] to row[36], so a cruise row needs at least 37
            // cells. A short or null segment cell aborts the whole row inside parseSegment.
            pcruise.Segments = new PSEGMENT[12];
            for(int j=0; j<12; j++)
            {
                pcruise.Segments[j] = parseSegment(row[i++]);
            }

            pcruise.Tractname = tractname;
            pcruise.Id = rownumber;

            return pcruise;
        }

        /// <summary>
        /// Fixed-width layout: index 0 is the sort, index 1 the grade, indices 2 and 3 the length,
        /// indices 4 and 5 blank, and indices 6 through 10 the five single-character values.
        /// </summary>
        private PSEGMENT parseSegment(string item)
        {
            PSEGMENT segment = new PSEGMENT();

            // Any item shorter than 11 characters, or null, throws here.
            int i = 0;

            // Each single character is trimmed, so a space becomes an empty string. For example,
            // "xy32  ABCDE" gives Sort "x", Grade "y" and Length "32", then BdFtLD "A" through
            // PctDed "E".
            segment.Sort = item[i++].ToString().Trim();
            segment.Grade = item[i++].ToString().Trim();
            segment.Length = item.Substring(2, 2).Trim();
            // i is 2 here, and adding 4 moves past the two length characters taken by Substring
            // and the two blanks, landing on index 6. Blank is never set and stays null.
            i += 4;
            segment.BdFtLD = item[i++].ToString().Trim();
            segment.BdFtDD = item[i++].ToString().Trim();
            segment.CuFtLD = item[i++].ToString().Trim();
            segment.CuFtDD = item[i++].ToString().Trim();
            segment.PctDed = item[i++].ToString().Trim();

            return segment;
        }

    }

    public class PPlotParser : CsvParser<PPLOT>
    {
        protected override PPLOT parseRow(string[] row, int rownumber, params object[] optionals)
        {
            // This is the same tract-name requirement as in the cruise parser, enforced the same
            // way.
            if (optionals.Length < 1)
            {
                throw new ApplicationException("Error during parsing cruise row. Did not receive tract data.");
            }
            string tractname = (string)optionals[0];

            int i = 1;
            PPLOT pPlot = new PPLOT()
            {
                Project = row[i++],
                Township = row[i++],
                Range = row[i++],
                Section = row[i++],
                Type = row[i++],
                PlotNo = row[i++],
            };
            // This skips row[7]; Blank01 and the other Blank properties are never assigned and
            // stay null.
            i++;
            pPlot.Cruise_Flag = row[i++];
            pPlot.Reforest_Flag = row[i++];
            pPlot.Site_Flag = row[i++];
            // This skips row[11] and row[12], so Source is row[13] and the coordinates are row[14]
            // to row[16].
            i += 2;
            pPlot.Source = row[i++];
            // Only the coordinates are converted to numbers, and a null cell leaves them null.
            pPlot.CoordX = row[i++]?.parse_f();
            pPlot.CoordY = row[i++]?.parse_f();
            pPlot.CoordZ = row[i++]?.parse_f();
            // This skips row[17]. Cruiser through Aspect are row[18] to row[21], so a plot row
            // needs at least 22 cells.
            i++;
            pPlot.Cruiser = row[i++];
            pPlot.EngMet_Code = row[i++];
            pPlot.Slope = row[i++];
            pPlot.Aspect = row[i++];

            pPlot.Tractname = tractname;
            pPlot.Id = rownumber;
            return pPlot;
        }
    }

    public class PSiteBarkParser : CsvParser<PSITEBARK>
    {
        protected override PSITEBARK parseRow(string[] row, int rownumber, params object[] optionals)
        {
            if (optionals.Length < 1)
            {
                throw new ApplicationException("Error during parsing cruise row. Did not receive tract data.");
            }
            string tractname = (string)optionals[0];

            // This reads row[1] through row[20] as raw text with no numeric conversion, so a
            // site-bark row needs at least 21 cells. Blank01 and Blank02 are left unset.
            int i = 1;
            PSITEBARK psitebark = new PSITEBARK()
            {
                Project = row[i++],
                Township = row[i++],
                Range = row[i++],
                Section = row[i++],
                Type = row[i++],
                PlotNo = row[i++],
                TreeNo = row[i++],
                Species = row[i++],
                D4h = row[i++],
                AgeCode = row[i++],
                BhAge = row[i++],
                TotalAge = row[i++],
                DbhYears = row[i++],
                DbhR1 = row[i++],
                BarkR1 = row[i++],
                DbhR2 = row[i++],
                BarkR2 = row[i++],
                HeightYears = row[i++],
                HeightLeader = row[i++],
                TotalHeight = row[i++],

                Tractname = tractname,
                Id = rownumber,
            };

            return psitebark;
        }
    }


    /// <summary>
    /// Holds a plot record from a "P" row. Its Blank properties match columns that PPlotParser
    /// skips and never fills, and Tractname comes from the preceding master row.
    /// </summary>
    public class PPLOT
    {
        public string Project { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string Blank01 { get; set; }
        public string Cruise_Flag { get; set; }
        public string Reforest_Flag { get; set; }
        public string Site_Flag { get; set; }
        public string Blank02 { get; set; }
        public string Blank03 { get; set; }
        public string Source { get; set; }
        public float? CoordX { get; set; }
        public float? CoordY { get; set; }
        public float? CoordZ { get; set; }
        public string Blank04 { get; set; }
        public string Cruiser { get; set; }
        public string EngMet_Code { get; set; }
        public string Slope { get; set; }
        public string Aspect { get; set; }
        public string Blank05 { get; set; }
        public string Blank06 { get; set; }
        public string Tractname { get; set; }
        public int Id { get; set; }
    }

    public class PSCALE
    {
        public string Project { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string LineNo { get; set; }
        public string PrismFactor { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        public string LogCount { get; set; }
        public string Sort { get; set; }
        public string Grade { get; set; }
        public string Length { get; set; }
        public string SmallEnd { get; set; }
        public string LargeEnd { get; set; }

        public int Id { get; set; }
    }

    /// <summary>
    /// Holds a site and bark record from an "I" row, all as raw strings. PSiteBarkParser sets
    /// Tractname from the preceding master row and Id from the row number.
    /// </summary>
    public class PSITEBARK
    {
        public string Project { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string TreeNo { get; set; }
        public string Species { get; set; }
        public string D4h { get; set; }
        public string AgeCode { get; set; }
        public string BhAge { get; set; }
        public string TotalAge { get; set; }
        public string DbhYears { get; set; }
        public string DbhR1 { get; set; }
        public string BarkR1 { get; set; }
        public string DbhR2 { get; set; }
        public string BarkR2 { get; set; }
        public string HeightYears { get; set; }
        public string HeightLeader { get; set; }
        public string TotalHeight { get; set; }
        public string Blank01 { get; set; }
        public string Blank02 { get; set; }
        public string Tractname { get; set; }
        public int Id { get; set; }
    }

}
