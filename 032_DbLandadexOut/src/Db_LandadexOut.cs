using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.IO;
using Common;

namespace Db_LandadexOut
{
    /// <summary>
    /// For use with Sqlite/Landadex
    /// </summary>
    public class SaToLandadex : DbContext
    {
        /// <summary>
        /// Constructor if needed 
        /// </summary>
        /// <param name="connectionString"></param>
        public SaToLandadex(string connectionString) : base(connectionString){}
        
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SaToLandadex() : base("name=SaToLandadex") {}

        /// <summary>
        /// Required 
        /// </summary>
        /// <param name="modelBuilder"></param>
        override protected void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Building a model from code is refused. The model must come from the existing
            // database mapping named in the connection.
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// Context (row, field) for each Input Database used for LANDADEX/Access Applications
        /// </summary>
        public virtual DbSet<LANDADEX_PlotInit>  LANDADEX_PlotInit   { get; set; }
        public virtual DbSet<LANDADEX_StandInit> LANDADEX_StandInit  { get; set; }
        public virtual DbSet<LANDADEX_TreeInit>  LANDADEX_TreeInit   { get; set; }
    }

    public class SaToLandadexFactory
    {
        /// <summary>
        /// Construct a LANDADEX interaction database.
        /// </summary>
        /// <param name="mech">Sqlite or Sql - for linqtotable and other tools </param>
        /// <param name="connectionString">Sqlite use - connection string updated during the export process </param>
        /// <returns>a DbContext for selection of LANDADEX mods / export from LMD for input key file</returns>
        public static SaToLandadex  Build(DbMechanism mech, string connectionString) {
            // MsSql with a null connection string uses the SaToLandadex entry in the config file.
            // SQLite always uses the stub class. Any other mechanism returns null, so callers must
            // check the result.
            switch (mech) {
            case DbMechanism.EF6_MSSQQL:
                return connectionString == null 
                     ? new SaToLandadex() 
                     : new SaToLandadex(connectionString);
            case DbMechanism.EF6_SQLITE:
				return new SaToLandadexSqliteStub(connectionString);
            default: 
                return null;
            }
        }
	}

    // start LANDADEX_PlotInit
    public class LANDADEX_PlotInit : Ided, ITableName
    {
        /// <summary>
        /// This must match the table name in the input database.
        /// </summary>
        public string TableName() { return "LANDADEX_PlotInit"; }
        // property inits for LANDADEX_PlotInit
        public int       Id                         { get; set; }    // KEY
        public string    PLOT_CN                    { get; set; }    // char(34)
        public double?   PLOT_ID                    { get; set; }    // double
        public string    STANDPLOT_CN               { get; set; }    // char(34)
        public string    STAND_CN                   { get; set; }    // char(26)
        public string    STAND_ID                   { get; set; }    // char (26)
        public string    VARIANT                    { get; set; }    // char(12)
        public long?     INV_YEAR                   { get; set; }    // int(5)
        public string    GROUPS                     { get; set; }    // char(256)
        public string    ADDFILES                   { get; set; }    // char(256)
        public string    FVSKEYWORDS                { get; set; }    // char(10)
        public string    GIS_LINK                   { get; set; }    // char(50)
        public string    PROJECT_NAME               { get; set; }    // char(30)
        public double?   LATITUDE                   { get; set; }    // float(4,6)
        public double?   LONGITUDE                  { get; set; }    // float(4,6)
        public string    DATUM                      { get; set; }    // char(32)
        public long?     REGION                     { get; set; }    // int (2)
        public long?     FOREST                     { get; set; }    // int (2)
        public long?     DISTRICT                   { get; set; }    // int (2)
        public long?     COMPARTMENT                { get; set; }    // int (2)
        public long?     LOCATION                   { get; set; }    // int(4)
        public string    ECOREGION                  { get; set; }    // char(14)
        public string    PV_CODE                    { get; set; }    // char(26)
        public long?     PV_REF_CODE                { get; set; }    // int(8)
        public long?     AGE                        { get; set; }    // int(30)
        public double?   ASPECT                     { get; set; }    // double
        public double?   SLOPE                      { get; set; }    // float(4,2)
        public double?   ELEVATION                  { get; set; }    // float (4,2)
        public double?   ELEVFT                     { get; set; }    // float(6,2)
        public double?   BASAL_AREA_FACTOR          { get; set; }    // int(3)
        public double?   INV_PLOT_SIZE              { get; set; }    // int(5)
        public double?   BRK_DBH                    { get; set; }    // int(4)
        public long?     NUM_PLOTS                  { get; set; }    // int(6)
        public long?     NONSTK_PLOTS               { get; set; }    // int(6)
        public double?   SAM_WT                     { get; set; }    // int(7)
        public double?   STK_PCNT                   { get; set; }    // int(3)
        public long?     DG_TRANS                   { get; set; }    // int(1)
        public long?     DG_MEASURE                 { get; set; }    // int(4)
        public long?     HTG_TRANS                  { get; set; }    // int(1)
        public long?     HTG_MEASURE                { get; set; }    // int(4)
        public long?     MORT_MEASURE               { get; set; }    // int(4)
        public double?   MAX_BA                     { get; set; }    // int(4)
        public double?   MAX_SDI                    { get; set; }    // int(4)
        public string    SITE_SPECIES               { get; set; }    // char(3)
        public double?   SITE_INDEX                 { get; set; }    // int(3)
        public string    SITE_INDEX_REFERENCE_CODE  { get; set; }    // char(3)
        public double?   SITE_INDEX_BASE_AGE        { get; set; }    // int(3)
        public long?     MODEL_TYPE                 { get; set; }    // int(2)
        public long?     PHYSIO_REGION              { get; set; }    // int(2)
        public long?     FOREST_TYPE                { get; set; }    // int(3)
        public long?     STATE                      { get; set; }    // int(2)
        public long?     COUNTY                     { get; set; }    // int(3)
        public long?     FUEL_MODEL                 { get; set; }    // int(2)
        public double?   FUEL_0_25                  { get; set; }    // float(5,2)
        public double?   FUEL_25_1                  { get; set; }    // float(5,2)
        public double?   FUEL_1_3                   { get; set; }    // float(5,2)
        public double?   FUEL_3_6_H                 { get; set; }    // float(5,2)
        public double?   FUEL_6_12_H                { get; set; }    // float(5,2)
        public double?   FUEL_12_20_H               { get; set; }    // float(5,2)
        public double?   FUEL_20_35_H               { get; set; }    // float(5,2)
        public double?   FUEL_35_50_H               { get; set; }    // float(5,2)
        public double?   FUEL_GT_50_H               { get; set; }    // float(5,2)
        public double?   FUEL_3_6_S                 { get; set; }    // float(5,2)
        public double?   FUEL_6_12_S                { get; set; }    // float(5,2)
        public double?   FUEL_12_20_S               { get; set; }    // float(5,2)
        public double?   FUEL_20_35_S               { get; set; }    // float(5,2)
        public double?   FUEL_35_50_S               { get; set; }    // float(5,2)
        public double?   FUEL_GT_50_S               { get; set; }    // float(5,2)
        public double?   FUEL_LITTER                { get; set; }    // float (5,1)
        public double?   FUEL_DUFF                  { get; set; }    // float (5,2)
        public long?     PHOTO_REF                  { get; set; }    // int(2)
        public string    PHOTO_CODE                 { get; set; }    // char (50)
        public string    STANDPLOT_ID               { get; set; }    // char(80)
    } // end LANDADEX_PlotInit

    // start LANDADEX_StandInit
    public class LANDADEX_StandInit : Ided, ITableName
    {
        public string TableName() { return "LANDADEX_StandInit"; }
        // property inits for LANDADEX_StandInit
        public int       Id                         { get; set; }    // KEY
        public string    STAND_CN                   { get; set; }    // char(26)
        public string    STAND_ID                   { get; set; }    // char (26)
        public string    VARIANT                    { get; set; }    // char(12)
        public long?     INV_YEAR                   { get; set; }    // int(5)
        public string    GROUPS                     { get; set; }    // char(256)
        public string    ADDFILES                   { get; set; }    // char(256)
        public string    FVSKEYWORDS                { get; set; }    // char(10)
        public string    GIS_LINK                   { get; set; }    // char(50)
        public string    PROJECT_NAME               { get; set; }    // char(30)
        public double?   LATITUDE                   { get; set; }    // float(4,6)
        public double?   LONGITUDE                  { get; set; }    // float(4,6)
        public string    DATUM                      { get; set; }    // char(32)
        public long?     REGION                     { get; set; }    // int (2)
        public long?     FOREST                     { get; set; }    // int (2)
        public long?     DISTRICT                   { get; set; }    // int (2)
        public long?     COMPARTMENT                { get; set; }    // int (2)
        public long?     LOCATION                   { get; set; }    // int(4)
        public string    ECOREGION                  { get; set; }    // char(14)
        public string    PV_CODE                    { get; set; }    // char(26)
        public long?     PV_REF_CODE                { get; set; }    // int(8)
        public long?     AGE                        { get; set; }    // int(30)
        public double?   ASPECT                     { get; set; }    // double
        public double?   SLOPE                      { get; set; }    // float(4,2)
        public double?   ELEVATION                  { get; set; }    // float (4,2)
        public double?   ELEVFT                     { get; set; }    // float(6,2)
        public double?   BASAL_AREA_FACTOR          { get; set; }    // int(3)
        public double?   INV_PLOT_SIZE              { get; set; }    // int(5)
        public double?   BRK_DBH                    { get; set; }    // int(4)
        public long?     NUM_PLOTS                  { get; set; }    // int(6)
        public long?     NONSTK_PLOTS               { get; set; }    // int(6)
        public double?   SAM_WT                     { get; set; }    // int(7)
        public double?   STK_PCNT                   { get; set; }    // int(3)
        public long?     DG_TRANS                   { get; set; }    // int(1)
        public long?     DG_MEASURE                 { get; set; }    // int(4)
        public long?     HTG_TRANS                  { get; set; }    // int(1)
        public long?     HTG_MEASURE                { get; set; }    // int(4)
        public long?     MORT_MEASURE               { get; set; }    // int(4)
        public double?   MAX_BA                     { get; set; }    // int(4)
        public double?   MAX_SDI                    { get; set; }    // int(4)
        public string    SITE_SPECIES               { get; set; }    // char(3)
        public double?   SITE_INDEX                 { get; set; }    // int(3)
        public string    SITE_INDEX_REFERENCE_CODE  { get; set; }    // char(3)
        public double?   SITE_INDEX_BASE_AGE        { get; set; }    // int(3)
        public long?     MODEL_TYPE                 { get; set; }    // int(2)
        public long?     PHYSIO_REGION              { get; set; }    // int(2)
        public long?     FOREST_TYPE                { get; set; }    // int(3)
        public long?     STATE                      { get; set; }    // int(2)
        public long?     COUNTY                     { get; set; }    // int(3)
        public long?     FUEL_MODEL                 { get; set; }    // int(2)
        public double?   FUEL_0_25                  { get; set; }    // float(5,2)
        public double?   FUEL_25_1                  { get; set; }    // float(5,2)
        public double?   FUEL_1_3                   { get; set; }    // float(5,2)
        public double?   FUEL_3_6_H                 { get; set; }    // float(5,2)
        public double?   FUEL_6_12_H                { get; set; }    // float(5,2)
        public double?   FUEL_12_20_H               { get; set; }    // float(5,2)
        public double?   FUEL_20_35_H               { get; set; }    // float(5,2)
        public double?   FUEL_35_50_H               { get; set; }    // float(5,2)
        public double?   FUEL_GT_50_H               { get; set; }    // float(5,2)
        public double?   FUEL_3_6_S                 { get; set; }    // float(5,2)
        public double?   FUEL_6_12_S                { get; set; }    // float(5,2)
        public double?   FUEL_12_20_S               { get; set; }    // float(5,2)
        public double?   FUEL_20_35_S               { get; set; }    // float(5,2)
        public double?   FUEL_35_50_S               { get; set; }    // float(5,2)
        public double?   FUEL_GT_50_S               { get; set; }    // float(5,2)
        public double?   FUEL_LITTER                { get; set; }    // float (5,1)
        public double?   FUEL_DUFF                  { get; set; }    // float (5,2)
        public long?     PHOTO_REF                  { get; set; }    // int(2)
        public string    PHOTO_CODE                 { get; set; }    // char (50)
    } // end LANDADEX_StandInit

    // start LANDADEX_TreeInit
    public class LANDADEX_TreeInit : Ided, ITableName
    {
        public string TableName() { return "LANDADEX_TreeInit"; }
        // property inits for LANDADEX_TreeInit
        public int       Id                         { get; set; }    // key
        public string    STAND_CN                   { get; set; }    // char(26)
        public string    STAND_ID                   { get; set; }    // char(26)
        public string    PLOT_CN                    { get; set; }    // char(34)
        public double?   PLOT_ID                    { get; set; }    // double
        public string    STANDPLOT_CN               { get; set; }    // char(34)
        public string    STANDPLOT_ID               { get; set; }    // char(26)
        public string    TREE_CN                    { get; set; }    // char(34)
        public double?   TREE_ID                    { get; set; }    // double
        public string    TAG_ID                     { get; set; }    // char(22)
        public double?   SITE_TREE_FLAG             { get; set; }    // double
        public double?   TREE_COUNT                 { get; set; }    // float(6,2)
        public double?   HISTORY                    { get; set; }    // int(2)
        public string    SPECIES                    { get; set; }    // char(12)
        public double?   DIAMETER                   { get; set; }    // float(5,2)
        public double?   DIAMETER_HT                { get; set; }    // float(5,2)
        public double?   DG                         { get; set; }    // float(5,2)
        public double?   HT                         { get; set; }    // int(3)
        public double?   HTG                        { get; set; }    // float(4,1)
        public double?   HTTOPK                     { get; set; }    // int(4)
        public string    HT_TO_LIVE_CROWN           { get; set; }    // char(9)
        public string    CRCLASS                    { get; set; }    // char(4)
        public double?   CRRATIO                    { get; set; }    // int(3)
        public double?   DAMAGE1                    { get; set; }    // double
        public double?   SEVERITY1                  { get; set; }    // int(2)
        public double?   DAMAGE2                    { get; set; }    // double
        public double?   SEVERITY2                  { get; set; }    // int(2)
        public double?   DAMAGE3                    { get; set; }    // double
        public double?   SEVERITY3                  { get; set; }    // int(2)
        public double?   DEFECT_CUBIC               { get; set; }    // int(3)
        public double?   DEFECT_BOARD               { get; set; }    // int(3)
        public double?   TREEVALUE                  { get; set; }    // double
        public double?   PRESCRIPTION               { get; set; }    // double
        public double?   AGE                        { get; set; }    // double
        public long?     SLOPE                      { get; set; }    // int(30)
        public long?     ASPECT                     { get; set; }    // int(30)
        public string    PV_CODE                    { get; set; }    // char(3)
        public string    PV_REF_CODE                { get; set; }    // char(8)
        public double?   TOPOCODE                   { get; set; }    // int(1)
        public double?   SITEPREP                   { get; set; }    // int(1)
    } // end LANDADEX_TreeInit
}


namespace Db_LandadexOut
{
    /// <summary>
    /// interface for landadex execution. Used for testing no actual LANDADEX executable required.
    /// </summary>
    public interface ILandadexExecuter
    {
        /// <summary>
        /// Get the executor class
        /// </summary>
        /// <returns>the runner, provide the key file, it will process LANDADEX</returns>
        LandadexExecute getExecutor();
    }

    /// <summary>
    /// Class to wrap execution of LANDADEX executable
    /// </summary>
    public class LandadexExecute : IDisposable
    {
        /// <summary>
        /// Dispose for release of process handle
        /// </summary>
        public void Dispose()
        {
            // Dispose ends a running simulator rather than only releasing the handle, and it does
            // nothing once _pcs is null.
            if (_pcs != null) {
                _pcs.Kill();
                _pcs.Dispose();
                _pcs = null;
            }
        }

        /// <summary>
        /// Accelerator
        /// </summary>
        public void KillLandadex() {
            if (_pcs != null) { Dispose(); }
        }

        /// <summary>
        /// Required - abort buttion
        /// </summary>
        private Process _pcs = null;
     
        /// <summary>
        /// Runs an LANDADEX variant with the supplied key file. Not used for IntegratedModel but useful for testing
        /// </summary>
        /// <param name="variant">variant label - 2 digits</param>
        /// <returns>null for success or an error message</returns>
        public string ProcessLandadex(string variant)
        {
            // Only one run per instance. _pcs is set only while a run is in progress.
            if (_pcs != null) {
                return "LANDADEX already computing";
            }
            // variant must not be null. ToLower would throw here, outside the try, and that
            // exception reaches the caller.
            string executable = getExeName(variant);
            if (!File.Exists(executable)) {
                // An unknown variant is logged and the run falls back to the pn executable. It
                // fails only if that executable is also missing.
                ErrorHandler.LogError("Unrecognized variant or missing executable for " + variant + ". Using PN variant");
                executable = getExeName("pn");
                if (!File.Exists(executable)) {
                    return "Missing executables for default pn variant. Aborting.";
                }
            }
            try {
                ProcessStartInfo psi = new ProcessStartInfo {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    FileName = executable,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = "--keywordfile=landadex/SuperACE.key"
                };
                // This call blocks until the simulator exits. KillLandadex, called from elsewhere, is
                // the way to end it early.
                using (_pcs = Process.Start(psi)) {
                    _pcs.WaitForExit();
                }
                // Clearing _pcs after the using block allows the next ProcessLandadex call on this
                // instance.
                _pcs = null;
                return null;
            } catch (Exception exc) {
                string msg = ErrorHandler.BuildErrorMessage(exc, "Error executing LANDADEX");
                // _pcs is also cleared on failure, so a failed start does not block later runs.
                _pcs = null;
                return msg;
            }
        }

        /// <summary>
        /// Create the exe name for current run
        /// </summary>
        /// <param name="variant"></param>
        /// <returns></returns>
        static string getExeName(string variant) {
            string exeName = variant.ToLower();
            // For example, "PN" maps to landadex\qFVSpn.exe, relative to the working directory.
            return Path.Combine("landadex", "qLANDADEX" + exeName + ".exe");
        }
    }

    /// <summary>
    /// Writer for landadex key file
    /// </summary>
    public class LandadexKeyfile
    {
        /// <summary>
        /// Writes the lines of the provided list as a "Key" file for LANDADEX stand processing. 
        /// </summary>
        /// <param name="entries">lines to write as file</param>
        /// <returns>null or error</returns>
        public string WriteKeyfile(List<string> entries)
        {
            // A null or empty list is rejected before any file is touched.
            if (!(entries?.Count > 0)) { return "No key word entries to process"; }
            // A closing Stop is added unless the last entry is already STOP in any case or
            // spacing. This also changes the caller's list.
            if (entries.Last().ToUpper().Trim() != "STOP") { entries.Add("Stop"); }
            try {
                // This relative path is resolved against the working directory and is the same
                // file passed to the simulator in ProcessLandadex.
                string fname = @"landadex\SuperACE.key";
                if (File.Exists(fname)) { File.Delete(fname); }
                File.WriteAllLines(fname, entries);
                return null;
            }
            catch (Exception exc) {
                return ErrorHandler.BuildErrorMessage(exc, "Error during writing key file.");
            }
        }

        /// <summary>
        /// Build the key file for a normal 'cruised' stand
        /// </summary>
        /// <param name="StandId">land management stand number being processed</param>
        /// <param name="RunNumber">run number for these stand number and run</param>
        /// <param name="startYr">year the database starts</param>
        /// <param name="cruisedYr">year the stand was cruised</param>
        /// <param name="errors">error log</param>
        /// <returns>the LANDADEX keywords</returns>
        public List<string> GenerateKeyfileEntries_Cruised(int StandId, int RunNumber, int startYr, int cruisedYr, List<string> errors)
        {
            var specs = ListFromExcel_Cruised();
            // The errors list is not written to on this path.
            return generateKeyfileEntries(specs, StandId, RunNumber, startYr, cruisedYr);
        }

        /// <summary>
        /// Build a keyword file using felled tracts with the TriplePlot option - does the data triple - handles supplied KBDInput piling
        /// </summary>
        /// <param name="StandId">land management stand id</param>
        /// <param name="RunNumber">run # for this id</param>
        /// <param name="startYr">start year the database</param>
        /// <param name="cruisedYr">year the stand was cruised</param>
        /// <param name="errors">error log to append to</param>
        /// <returns>the keyword file entries</returns>
        public List<string> GenerateKeyfileEntries_KbdInput(int StandId, int RunNumber, int startYr, int cruisedYr, List<string> errors)
        {
            var specsIn = ListFromExcel_Cruised();
            // Both the keyword row and the parameter row of NoTriple carry "NoTriple" as their
            // field name, so both are removed.
            var specsA  = removeEntries(specsIn, "NoTriple");
            var adjustments = ListFromExcel_AdjustKbdInput();
            // The adjustment rows go directly before the first row whose field name is SPLabel,
            // which is the keyword row, so the NumTrip lines come before both SPLabel lines.
            // specsA is modified in place.
            var missing = insertEntries(specsA, adjustments, "SPLabel");
            // When the anchor is missing, the message goes into the caller's error list and null
            // is returned instead of entries.
            if (missing != null) { errors.Add(missing); return null;}
            return generateKeyfileEntries(specsA, StandId, RunNumber, startYr, cruisedYr);
        }

        /// <summary>
        /// Remove 1 or more keywords from a key word "file" - for the variation of generating a key file for
        /// stands being inserted with Kbmodern by pre-processing.
        /// </summary>
        /// <param name="entry">keyword to be removed</param>
        /// <returns>the filtered key word entries</returns>
        private List<object[]> removeEntries(List<object[]> specs, params string[] entry)
        {
            List<object[]> ret = new List<object[]>();
            foreach (var spec in specs) {
                string fieldName = spec[1] as string;
                // A field name that is not a string becomes null, and such a row is kept.
                if (!entry.Contains(fieldName)) { ret.Add(spec); }
            }
            return ret;
        }

        /// <summary>
        /// Insert one keyfile list at a specific locale
        /// </summary>
        /// <param name="specs"></param>
        /// <param name="toadd"></param>
        /// <param name="before"></param>
        /// <returns></returns>
        private string insertEntries(List<object[]> specs, List<object[]> toadd, string before)
        {
            /* find the locale for where we are inserting 'the next line' */
            int inpos = 0;
            // Only the first match counts. inpos ends equal to Count exactly when no row matched.
            for (int ij = 0; ij < specs.Count; ij++) {
                if (specs[ij][1] as string == before) { break; }
                inpos++;
            }
            if (inpos == specs.Count) { return "Internal Keyfile error. Could not find keyword $" + before + " for special KbdInput insertion"; }
            // InsertRange places the added rows before the matched row, so the matched row shifts
            // down.
            specs.InsertRange(inpos, toadd);
            return null;
        }
        
        /// <summary>
        /// Generate a final set of LANDADEX keywords from the raw one form the excel file. Handles
        /// run id, cycles, stand id, and keyword parameterization.
        /// </summary>
        /// <param name="StandId">LM stand being inserted</param>
        /// <param name="RunNumber">LM run being inserted</param>
        /// <param name="startYr">actual intended start year - for rewriting things like Modern 22 requirements</param>
        /// <param name="cruisedYr">actual cruise year for this stand</param>
        /// <returns>final list of keywords to include in input key file</returns>
        private List<string> generateKeyfileEntries(List<object[]> specs, int StandId, int RunNumber, int startYr, int cruisedYr)
        {
            List<string> ret = new List<string>();
            string current = "";
            foreach(var spec in specs) {
                // rowReq value NA or a value, if NA force the line / if empty skip line
                string ifRow = spec[6] as string; // if assigned, value must be non-null to include the row
                // Rows with a condition macro are dropped when that macro resolves to null. Only
                // {YearsToCurrent} can return null, so the MakeCurrent rows appear only when the
                // start year is after the cruise year. For example, start 2020 and cruised 2015
                // give "5", so the rows are written; start 2015 and cruised 2015 give null, so all
                // three rows are skipped together.
                if (!string.IsNullOrEmpty(ifRow) && (getValue(ifRow, StandId, RunNumber, startYr, cruisedYr) == null)) {continue;}
                string fieldVal = getValue(spec[2] as string, StandId, RunNumber, startYr, cruisedYr);
                // Columns 4, 5, 7 and 8 must hold boxed ints and column 6 a string, or the casts
                // below throw. Column 3 is not read here.
                int fieldLen = (int)spec[4];
                bool rightJustify = ((int)spec[5] == 1);
                if (fieldLen > 0) {
                    // Padding only widens the value and never truncates it, so a value longer than
                    // the length is written in full. For example, the keyword "InvYear" with
                    // length 14 becomes "InvYear" followed by seven spaces.
                    fieldVal = rightJustify ? fieldVal.PadLeft(fieldLen) : fieldVal.PadRight(fieldLen);
                }
                // Values keep appending to the current line until a row has the new-line flag set.
                // For example, the StdIdent parameter row (add space, no new line) followed by
                // RunTitle (new line) yields a line such as "1234 7".
                bool addSpace = ((int)spec[7] == 1);
                bool doLine =   ((int)spec[8] == 1);
                if (addSpace) { fieldVal = fieldVal + " "; }
                current = current + fieldVal;
                // Anything still held in current after the last row is dropped, so the last row of
                // a table must have the new-line flag set.
                if (doLine) {
                    ret.Add(current);
                    current = "";
                }
            }
            return ret;
        }

        /// <summary>
        /// Move between the string 'macros' and the appropriate value. May not be complete...
        /// </summary>
        /// <param name="ValSpec">Marco, or just a line of keywords</param>
        /// <param name="StandId">LM stand id</param>
        /// <param name="RunNumber">LM run number</param>
        /// <param name="startYr">actual intended starting year</param>
        /// <param name="cruisedYr">actual cruised year</param>
        /// <returns>final result / value to place in LANDADEX keyword file</returns>
        private string getValue(string ValSpec, int StandId, int RunNumber, int startYr, int cruisedYr)
        {
            switch (ValSpec) {
                case "{StandId}":
                    return StandId.ToString();
                case "{RunNumber}":
                    return RunNumber.ToString();
                case "{RunNum_XXXX}":
                    // The run number is zero-filled to four digits, so 7 becomes "0007" and 12345
                    // stays "12345".
                    return RunNumber.ToString().PadLeft(4, '0');
                case "{CruisedYear}":
                    return cruisedYr.ToString();
                case "{StartYear}":
                    return startYr.ToString();
                case "{YearsToCurrent}":
                    // Null here means "no catch-up needed" and is what suppresses the conditional
                    // rows. For example, start 2020 and cruised 2015 give "5"; equal years, or a
                    // start year before the cruise year, give null.
                    return (startYr <= cruisedYr) ? null : (startYr - cruisedYr).ToString();
                case "{NumCycleAdjusted}":
                    // One extra cycle is added when a catch-up interval is inserted. For example,
                    // start 2020 and cruised 2015 give "21"; start 2015 and cruised 2015 give
                    // "20".
                    return (20 + ((startYr > cruisedYr) ? 1 : 0)).ToString();
                case "{DefaultCycles}":
                    // This is a fixed interval used by the TIMEINT row and does not depend on the
                    // years.
                    return (5).ToString();
                case "{DbInName}":
                    // This file name is relative to the simulator's working directory and matches
                    // the DSNIn row.
                    return @"SaToLandadexLite.db";
                case "{DbOutName}":
                    return @"LandadexToSaLite.db";

                // Text that is not a macro is written as given, including placeholders like
                // %StandID%, which pass through untouched for the simulator.
                default: return ValSpec;
            }
        }
       
        /// <summary>
        /// The list of keywords to be populated in the LANDADEX key file. Based upon a large excel table that was imported.
        /// Includes metadata to support line lengths, which lines to write value to (multiple lines allowed), adding spaces,
        /// etc.
        /// </summary>
        /// <returns></returns>
        internal static List<object[]> ListFromExcel_Cruised()
        {
            // Columns by index: 0 record type, 1 field name (used by removeEntries and
            // insertEntries), 2 value or macro, 3 offset, 4 pad length (0 means no padding), 5
            // right-justify when 1, 6 condition macro ("" means always write), 7 trailing space
            // when 1, 8 end line when 1. Row order is the output order.
            var specs = new List<object[]> {
                //          record-rec  record-Field       fields spec                                        offset  ln-high? just? toAdd? nextLn? ifRow/id
                new object[]{"K", "StdIdent", "StdIdent",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"P", "StdIdent", "{StandId}",                                                            26, 0,     0,    "",      1,    0   },
                new object[]{"P", "RunTitle", "{RunNumber}",                                                           0, 0,     0,    "",      0,    1   },
                new object[]{"K", "StandCN", "StandCN",                                                                0, 0,     0,    "",      0,    1   },
                new object[]{"P", "StandCN", "{StandId}",                                                             40, 0,     0,    "",      0,    1   },
                new object[]{"K", "MGMTID", "MgmtId",                                                                  0, 0,     0,    "",      0,    1   },
                new object[]{"P", "MGMTID", "{RunNum_XXXX}",                                                           4, 4,     0,    "",      0,    1   },
                new object[]{"K", "INVYEAR", "InvYear",                                                                9, 14,    0,    "",      0,    0   },
                new object[]{"P", "INVYEAR", "{CruisedYear}",                                                          4, 4,     1,    "",      0,    1   },
                new object[]{"K", "TIMEINT", "TimeInt",                                                                9, 24,    0,    "",      0,    0   },
                new object[]{"P", "TIMEINT", "{DefaultCycles}",                                                        4, 0,     0,    "",      0,    1   },
                new object[]{"K", "MakeCurrent", "TimeInt",                                                            9, 14,    0,    "{YearsToCurrent}",      0,    0   },
                new object[]{"P", "MakeCurrent_01", "1",                                                               4, 9,     0,    "{YearsToCurrent}",      0,    0   },
                new object[]{"P", "MakeCurrent_02", "{YearsToCurrent}",                                                4, 0,     0,    "{YearsToCurrent}",      0,    1   },
                new object[]{"K", "NUMCYCLE", "NumCycle",                                                              9, 13,    0,    "",      0,    0   },
                new object[]{"P", "NUMCYCLE", "{NumCycleAdjusted}",                                                    4, 0,     0,    "",      0,    1   },
                new object[]{"K", "DataBase", "DataBase",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DSNOut", "DSNOut",                                                                  0, 0,     0,    "",      0,    1   },
                new object[]{"P", "DSNOut", "{DbOutName}",                                                             0, 0,     0,    "",      0,    1   },
                new object[]{"K", "Summary", "Summary",                                                                0, 15,    0,    "",      0,    0   },
                new object[]{"P", "Summary", "2",                                                                      0, 0,     0,    "",      0,    1   },
                new object[]{"K", "Compute", "Compute",                                                                0, 19,    0,    "",      0,    0   },
                new object[]{"P", "Compute_01", "0",                                                                   0, 10,    0,    "",      0,    0   },
                new object[]{"P", "Compute_02", "1",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "MisRpts", "MisRpts",                                                                0, 15,    0,    "",      0,    0   },
                new object[]{"P", "MisRpts", "2",                                                                      0, 0,     0,    "",      0,    1   },
                new object[]{"K", "End", "End",                                                                        0, 0,     0,    "",      0,    1   },
                new object[]{"K", "TreeList", "TreeList",                                                              0, 15,    0,    "",      0,    0   },
                new object[]{"P", "TreeList_01", "0",                                                                  0, 20,    0,    "",      0,    0   },
                new object[]{"P", "TreeList_02", "0",                                                                  0, 0,     0,    "",      0,    1   },
                new object[]{"K", "CutList", "CutList",                                                                0, 15,    0,    "",      0,    0   },
                new object[]{"P", "CutList_01", "0",                                                                   0, 20,    0,    "",      0,    0   },
                new object[]{"P", "CutList_02", "0",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DataBase", "DataBase",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"K", "TreeList", "TreeList",                                                              0, 15,    0,    "",      0,    0   },
                new object[]{"P", "TreeList_01", "2",                                                                  0, 0,     0,    "",      0,    1   },
                new object[]{"K", "CutList", "CutList",                                                                0, 15,    0,    "",      0,    0   },
                new object[]{"P", "CutList_01", "2",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "End", "End",                                                                        0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DelOTab", "DelOTab",                                                                0, 19,    0,    "",      0,    0   },
                new object[]{"P", "DelOTab_01", "1",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DelOTab", "DelOTab",                                                                0, 19,    0,    "",      0,    0   },
                new object[]{"P", "DelOTab_01", "2",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DelOTab", "DelOTab",                                                                0, 19,    0,    "",      0,    0   },
                new object[]{"P", "DelOTab_01", "4",                                                                   0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DataBase", "DataBase",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"K", "DSNIn", "DSNIn",                                                                    0, 0,     0,    "",      0,    1   },
                new object[]{"P", "DSNIn", "{DbInName}",                                                               0, 0,     0,    "",      0,    1   },
                new object[]{"K", "StandSQL", "StandSQL",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"P", "StandSQL_01", "SELECT * FROM LANDADEX_StandInit",                                        0, 0,     0,    "",      0,    1   },
                new object[]{"P", "StandSQL_02", "WHERE Stand_ID= '%StandID%'",                                        0, 0,     0,    "",      0,    1   },
                new object[]{"P", "StandSQL_03", "EndSQL",                                                             0, 0,     0,    "",      0,    1   },
                new object[]{"K", "TreeSQL", "TreeSQL",                                                                0, 0,     0,    "",      0,    1   },
                new object[]{"P", "TreeSQL_01", "SELECT * FROM LANDADEX_TreeInit",                                          0, 0,     0,    "",      0,    1   },
                new object[]{"P", "TreeSQL_02", "WHERE Stand_ID= '%StandID%'",                                         0, 0,     0,    "",      0,    1   },
                new object[]{"P", "TreeSQL_03", "EndSQL",                                                              0, 0,     0,    "",      0,    1   },
                new object[]{"K", "End", "End",                                                                        0, 0,     0,    "",      0,    1   },
                new object[]{"K", "NoTriple", "NoTriple",                                                              0, 16,    0,    "",      0,    0   },
                new object[]{"P", "NoTriple", "{StartYear}",                                                           0, 0,     0,    "",      0,    1   },
                new object[]{"K", "SPLabel", "SPLabel",                                                                0, 0,     0,    "",      0,    1   },
                new object[]{"P", "SPLabel", "  All_Stands",                                                           0, 0,     0,    "",      0,    1   },
                new object[]{"K", "Process", "Process",                                                               0, 0,     0,    "",      0,    1   },
            };
            return specs;
        }

        /// <summary>
        /// Supplemental list for sequence stratup KBDInput for a standard 'cruised' stand
        /// </summary>
        /// <returns>additional keywords to add before the SPLabel keyword</returns>
        internal static List<object[]> ListFromExcel_AdjustKbdInput()
        {
            // These rows go before SPLabel and must end with the new-line flag set so they do not
            // merge into the next line.
            var specs = new List<object[]> {
                //          record-rec  record-Field       fields spec                                       offset  ln-high? just? toAdd? nextLn? ifRow/id
                new object[]{"K", "NumTrip", "NumTrip",                                                                0, 19,    0,    "",      0,    0   },
                new object[]{"P", "NumTrip", "2",                                                                      0, 0,     0,    "",      0,    1   },
            };
            return specs;
        }
    }

    /// <summary>
    /// For DbContext usage with a Sqlite database
    /// </summary>
    [DbConfigurationType(typeof(DbDrivers.SqliteConfiguration))]
    public class SaToLandadexSqliteStub : SaToLandadex {

        /// <summary>
        /// Class Initialize constructor to avoid EF database check
        /// </summary>
        static SaToLandadexSqliteStub() {
            // This runs once, before the first stub is constructed. It sets a null initializer for
            // SaToLandadex and for this stub type so EF neither checks nor creates the database.
            Database.SetInitializer<SaToLandadex>(null);
            Database.SetInitializer<SaToLandadexSqliteStub>(null);
        }

        /// <summary>
        /// Explicit constructor with connection string and invoker
        /// </summary>
        /// <param name="cstr">the connection string</param>
        public SaToLandadexSqliteStub(string cstr) : base(cstr) { }
    }
}
