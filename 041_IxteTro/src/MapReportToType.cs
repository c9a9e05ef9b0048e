using Common;
using System;
using System.Collections.Generic;

namespace IxteTro
{
    public class MapReportToType
    {
        /// <summary>
        /// Matches the exact display title, including case and punctuation; any other title, even
        /// with a small difference, returns null.
        /// </summary>
        public static ReportTypes? fromNameToType(string name)
        {
            switch (name)
            {
                case "Tree Segment Volume":
                    return ReportTypes.Tree_Segment;
                case "Plot Tree List Details":
                    return ReportTypes.Plot_Tree_Dtl;
                case "Plot Tree List Volume":
                    return ReportTypes.Plot_Tree_Vol;
                case "Plot List Volume":
                    return ReportTypes.Plot_Vol;
                case "Log Stock - CCF by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.Log_Stock_Ccf;
                case "Log Stock - MBF by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.Log_Stock_Mbf;
                case "Log Stock - Tons by Species, Sort, Grade, Len, Diam":
                    return ReportTypes.Log_Stock_Tons;
                case "Stand Summary":
                    return ReportTypes.Stand_Sum;
                case "Stand Summary - Size Class":
                    return ReportTypes.Stand_Size_Class_Sum;
                case "Catalog Stand List":
                    return ReportTypes.Catalog_Stand_List;
                case "Catalog Species Volume":
                    return ReportTypes.Cat_Spcs_Vol;
                case "Pole and Piling":
                    return ReportTypes.Pole_Pile;
                // Note the title: the test-labelled analysis maps to Val_Spcs_Cnt, while the plain
                // "Timber Value Analysis" maps to Val_Sum.
                case "Test Single Timber Value Analysis":
                    return ReportTypes.Val_Spcs_Cnt;
                case "Timber Value Analysis":
                    return ReportTypes.Val_Sum;
                // The two species, sort, grade and length titles differ only in unit, board foot
                // or cubic foot, and map to separate Mbf and Ccf kinds.
                case "Species, Sort, Grade, Len - Board Foot Volumes":
                    return ReportTypes.Species_SortGradeLen_Cnt_Mbf;
                case "Species, Sort, Grade, Len - Cubic Foot Volumes":
                    return ReportTypes.Species_SortGradeLen_Cnt_Ccf;
                // Without length in the title, the Mbf and Ccf kinds are the averaged-length
                // variants.
                case "Species, Sort, Grade - Board Foot Volumes":
                    return ReportTypes.Species_SortGrade_Mbf_Len_Avg;
                case "Species, Sort, Grade - Cubic Foot Volumes":
                    return ReportTypes.Species_SortGrade_Ccf_Len_Avg;
                case "Species Volume Relationships":
                    return ReportTypes.Vol_Spc;
                case "Statistics":
                    return ReportTypes.Stats;  
                // Both species summaries share the "Species Summary - " prefix, so the full title
                // is needed to tell them apart.
                case "Species Summary - Trees, Logs, Volumes, Percents":
                    return ReportTypes.Stand_Spc_Log_Net;
                case "Species Summary - Trees, BA, QMD, Volumes":
                    return ReportTypes.Stand_Spc_Avg_Vol; 
                case "Tract Summary":
                    return ReportTypes.Tract_Sum;
                case "Ownership":
                    return ReportTypes.Ownership;
                case "Non Timbered, Non Stocked":
                    return ReportTypes.NonTimNonStk;
                case "Additional Tree Measurements":
                    return ReportTypes.Tree_Hgt_Crn;
                case "Distribution by Age Groups":
                    return ReportTypes.Sum_Age_Groups;
                case "Distribution by Age & Species":
                    return ReportTypes.Sum_Age_Spc;
                case "Reforestation Summary":
                    return ReportTypes.Reforest_Sum;
                case "Total Growth Summary":
                    return ReportTypes.Univ_Growth;
                case "50 year growth by stand with species %":
                    return ReportTypes.Custom_Grow;
                // The unit in the title, such as (Bar), (Line) or (Pie), is part of the key, so
                // retitling a chart also means changing its case here.
                case "Acres by Age Class (Bar)":
                    return ReportTypes.Graph_Sum_Acres_Class;
                case "DBH and Total Ht by Age Class (Line)":
                    return ReportTypes.Graph_Sum_AvgDbhHt;
                case "TPA and BaPA by Age Class (Line)":
                    return ReportTypes.Graph_Sum_TpaBap; 
                case "Net CuFt and BdFt by Age Class (Line)":
                    return ReportTypes.Graph_Sum_AgeNetVol;
                case "Species by Mbf (Pie)":
                    return ReportTypes.Graph_Sum_SpcsMbf;
                // Null means no report kind is known for the title; callers must handle it.
                default: 
                    return null;        
            }
        } // fromNameToType
    }
}
