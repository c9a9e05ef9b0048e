/*
 * Turns a report's display title into its ReportTypes value through an exact, case-sensitive
 * string switch, and returns null for any title it does not know. Several titles differ in wording
 * from the names of the values they map to.
 */
using Common;
using System;
using System.Collections.Generic;

namespace IxteTro
{
    public class MapReportToType
    {
        /// <summary>
        /// Null is returned for a null name, for an empty name and for any text without an exact
        /// match, including a change of case or an extra space, as in "stand summary" or
        /// "Statistics ". Callers must check HasValue before using the result.
        /// </summary>
        public static ReportTypes? fromNameToType(string name)
        {
            switch (name)
            {
                case "Tree Segment Volume":
                    return ReportTypes.TreeSegmentVolume;
                case "Plot Tree List Details":
                    return ReportTypes.PlotTreeListDetails;
                // The title says "Volume" but the value is PlotTreeListByVolume, which differs
                // from PlotListVolume just below by one word in the title.
                case "Plot Tree List Volume":
                    return ReportTypes.PlotTreeListByVolume;
                case "Plot List Volume":
                    return ReportTypes.PlotListVolume;
                // Three Log Stock titles differ only in their unit word, CCF, MBF or Tons, which
                // picks LogStockCcf, LogStockMbf or LogStockTon.
                case "Log Stock - CCF by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.LogStockCcf;
                case "Log Stock - MBF by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.LogStockMbf;
                case "Log Stock - Tons by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.LogStockTon;
                case "Stand Summary":
                    return ReportTypes.StandSummary;
                case "Stand Summary - Size Class":
                    return ReportTypes.StandSummarySizeClass;
                case "Catalog Stand List":
                    return ReportTypes.StandList;
                // The title has no "Age", but the value is CatalogSpeciesAgeVolume.
                case "Catalog Species Volume":
                    return ReportTypes.CatalogSpeciesAgeVolume;
                case "Pole and Piling":
                    return ReportTypes.PoleAndPiling;
                // Note the title: the test-labelled analysis maps to SingleStandTimberValueAnalysis, while the plain
                // "Timber Value Analysis" maps to MultiStandTimberValueAnalysis.
                case "Test Single Timber Value Analysis":
                    return ReportTypes.SingleStandTimberValueAnalysis;
                case "Timber Value Analysis":
                    return ReportTypes.MultiStandTimberValueAnalysis;
                // The Board Foot titles map to the Mbf values and the Cubic Foot titles to the Ccf
                // values, and the "Len" in a title selects the Len variant.
                case "Species, Sort, Grade, Len - Board Foot Volumes":
                    return ReportTypes.SpeciesSortGradeLenMbf;
                case "Species, Sort, Grade, Len - Cubic Foot Volumes":
                    return ReportTypes.SpeciesSortGradeLenCcf;
                case "Species, Sort, Grade - Board Foot Volumes":
                    return ReportTypes.SpeciesSortGradeMbf;
                case "Species, Sort, Grade - Cubic Foot Volumes":
                    return ReportTypes.SpeciesSortGradeCcf;
                case "Species Volume Relationships":
                    return ReportTypes.SpeciesVolumeRelations;
                case "Statistics":
                    return ReportTypes.Statistics;  
                case "Species Summary - Trees, Logs, Volumes, Percents":
                    return ReportTypes.SpeciesPercents;
                case "Species Summary - Trees, BA, QMD, Volumes":
                    return ReportTypes.SpeciesBAQMD; 
                case "Tract Summary":
                    return ReportTypes.TractSummary;
                case "Ownership":
                    return ReportTypes.Ownership;
                // The full title maps to the short value name Ntns.
                case "Non Timbered, Non Stocked":
                    return ReportTypes.Ntns;
                case "Additional Tree Measurements":
                    return ReportTypes.AdditionalTreeMeasurements;
                case "Distribution by Age Groups":
                    return ReportTypes.AgeClass;
                case "Distribution by Age & Species":
                    return ReportTypes.AgeClassWithSpecies;
                case "Reforestation Summary":
                    return ReportTypes.Reforestation;
                // The title says "Total" while the value is GrowthBySpecies; the next title maps
                // to Growth50Year.
                case "Total Growth Summary":
                    return ReportTypes.GrowthBySpecies;
                case "50 year growth by stand with species %":
                    return ReportTypes.Growth50Year;
                // The chart titles end in their chart kind in parentheses, which is part of the
                // text that must match.
                case "Acres by Age Class (Bar)":
                    return ReportTypes.AgeClassChart_Acres;
                case "DBH and Total Ht by Age Class (Line)":
                    return ReportTypes.AgeClassChart_DbhAndHeight;
                case "TPA and BaPA by Age Class (Line)":
                    return ReportTypes.AgeClassChart_TpaAndBapa; 
                case "Net CuFt and BdFt by Age Class (Line)":
                    return ReportTypes.AgeClassChart_NetVolumes;
                case "Species by Mbf (Pie)":
                    return ReportTypes.SpeciesChart_Mbf;
                default: 
                    return null;        
            }
        } // fromNameToType
    }
}
