/*
 * Holds one set of report format settings as auto-properties with no logic. Flags are non-nullable
 * bools that start false, while counts, limits and rounding values are nullable shorts or floats
 * that start null. Rules, taper and scaling choices are free text. Because nothing validates
 * combinations, any constraint between settings has to be enforced by the code that reads them.
 */
namespace Db_Oh8
{
    public class TReportFormat
    {
        /*-----------------------------------------------------------------------------------
         * Description : TREPORTFORMAT is a class used to mimic a table within an Sql database
         *-----------------------------------------------------------------------------------*/

        #region Table Fields

        /*
         * Creates a field for the table and corresponding getters and setters
         */
        public bool SpcStatus { get; set; }
        /// <summary>
        /// These flags are plain bool, so an unset instance reads false and "not set" cannot be
        /// told apart from "off".
        /// </summary>
        public bool Culls { get; set; }
        public bool SplitScaleLen { get; set; }
        public bool WoodType { get; set; }
        /// <summary>
        /// Per-acre and minimum settings are short?, limiting values to -32768..32767 and leaving
        /// null when absent.
        /// </summary>
        public short? DomBdFtMin { get; set; }
        public short? TreesPerAcre { get; set; }
        public short? NormalityPerAcre { get; set; }
        public short? NetCuFtPerAcre { get; set; }
        public short? NetBdFtPerAcre { get; set; }
        public short? BasalAreaPerAcre { get; set; }
        public string DefaultReportType { get; set; }
        /// <summary>
        /// Infinite and Finite are separate bools, so both true or both false can be stored;
        /// nothing makes them exclusive.
        /// </summary>
        public bool Infinite { get; set; }
        public bool Finite { get; set; }
        /// <summary>
        /// StdDev is short? while StdDeviation further down is float?; they are distinct properties
        /// and setting one leaves the other untouched.
        /// </summary>
        public short? StdDev { get; set; }
        public bool ReportTrees { get; set; }
        public bool ReportBasalArea { get; set; }
        public bool ReportCuFt { get; set; }
        public bool ReportBdFt { get; set; }
        public bool SampleTreesByBf { get; set; }
        public bool SampleTreesByCf { get; set; }
        public short? PlotReq1 { get; set; }
        public short? PlotReq2 { get; set; }
        public short? PlotReq3 { get; set; }
        public float? DefSegLen { get; set; }
        public string ReplaceAllLen { get; set; }
        public short? Dia_Interval { get; set; }
        public float? Dia_Round { get; set; }
        public string Interval_Zero { get; set; }
        public bool CruAdjustments { get; set; }
        /// <summary>
        /// OverStockedTpa, UnderStockedTpa and DesiredTpa carry no ordering check, so Under 300
        /// with Over 100 is accepted.
        /// </summary>
        public short? OverStockedTpa { get; set; }
        public short? UnderStockedTpa { get; set; }
        public short? DesiredTpa { get; set; }
        public short? MinScalingDia { get; set; }
        public short? MinScalingLog { get; set; }
        public float? Trim { get; set; }
        public string DefScribner { get; set; }
        public string BfRule { get; set; }
        public string CfRule { get; set; }
        public string TaperEquation { get; set; }
        public string TaperRegion { get; set; }
        public string TaperRegionName { get; set; }
        /// <summary>
        /// Because these are float?, Confidence and StdDeviation can hold fractional values such as
        /// 0.95.
        /// </summary>
        public float? StdDeviation { get; set; }
        public float? Confidence { get; set; }
        /// <summary>
        /// Id is 0 until assigned.
        /// </summary>
        public int Id { get; set; }

        #endregion

    }
}
