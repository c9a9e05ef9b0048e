/*
 * Applies the thirteen minor-version steps of major version 3. upgrade takes a minor number and
 * runs the step method with that number. Most steps open a handler for the SuperAce22 or
 * SuperAceGrowth database, check a marker column or table or a row count, and then run SQL scripts
 * in order, stopping with false at the first failure. Steps 5, 8, 9 and 10 have no guard and
 * repeat their scripts on each call. Other steps delete a layout, reset a setting or relink
 * pricing tables instead of running scripts. Step 11 passes looked-up ids to its scripts as
 * parameters converted by the database connector.
 */
using System.Data.SqlClient;

using Common;

using DbAccess;
using DbDrivers;

using ObneBex;

namespace JalteZa
{
  internal class V3_Upgrades : UpgradesBase
  {
    /// <summary>
    /// Matches the highest case in upgrade. A new step needs both a new case and a larger value
    /// here.
    /// </summary>
    static public int MAX_MINOR_VERSION { get; } = 13;

    public V3_Upgrades(IMainform main, string path)
      : base(main, path)
    {
    }

    /// <summary>
    /// Unknown minor numbers return false, the same result as a failed step.
    /// </summary>
    public bool upgrade(int minor)
    {
      switch (minor)
      {
        case 1: return upgrade_001();
        case 2: return upgrade_002();
        case 3: return upgrade_003();
        case 4: return upgrade_004();
        case 5: return upgrade_005();
        case 6: return upgrade_006();
        case 7: return upgrade_007();
        case 8: return upgrade_008();
        case 9: return upgrade_009();
        case 10: return upgrade_010();
        case 11: return upgrade_011();
        case 12: return upgrade_012();
        case 13: return upgrade_013();
      }

      return false;
    }

    public bool upgrade_001()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // When RulesNormality already exists, the step returns true and also skips the import
        // registration below.
        if (doesTableExist(hand, "RulesNormality"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__08_01_2021_a_AddTableRulesNormality);

        if (!successful)
          return false;

        // The clear script runs only after the table script succeeded, and through the same
        // SuperAce22 handler.
        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__08_01_2021_b_Clear08Growth);

        if (!successful)
          return false;
      }

      // Import registration runs after the handler is disposed, and only when both scripts
      // succeeded.
      return addTablesToBeImported();
    }

    public bool upgrade_002()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // The added column serves as the marker that this step is done.
        if (doesColumnExist(hand, "DataStandMain", "ZZv2d2_StandSourceCode"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__09_01_2021_AddColumnToDataStandMain);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_003()
    {
      // Nothing from this call is checked, so the step always reports success.
      deleteLayout(Layouts.Home);

      return true;
    }

    public bool upgrade_004()
    {
      // Passes false as the new value. The step reports success no matter what the call did.
      resetExistingSetting("MaximizeGrownLogLens", false);

      return true;
    }

    public bool upgrade_005()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // No guard: the patch runs on every call.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__10_06_2021_a_PatchRulesYield);

        if (!successful)
          return false;
      }

      // A second handler, for the growth database, is opened only after the first has been
      // disposed. If the patch above fails, the growth script never runs.
      using (GrowthHandler hand = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
      {
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__10_06_2021_b_ClearGrowth);
        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_006()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Looks to see if WESTSIDE or EASTSIDE are already present in your DataSpplementary table.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT COUNT(d.Id) FROM SupplementaryData d
INNER JOIN SupplementaryTitle t ON t.Id = d.TitleId
INNER JOIN Shadow s ON s.Id = d.ShadowId
WHERE t.Name = 'WOODTYPE' AND s.Name IN ('WESTSIDE', 'EASTSIDE');
") > 0)
        {
          // If any WOODTYPE data row is already tied to either named shadow, both rebuild scripts
          // are skipped.
          return true;
        }

        // Rebuild first, then patch. The patch runs only if the rebuild returned true.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__10_23_2021_a_RebuildWoodtypeEntries);
        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__10_23_2021_b_PatchSpeciesAndShadowDataForWoodType);
        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_007()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Looks to see if any entries need to be patched.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>("SELECT COUNT(*) from RulesYield where CubicGross > 0 AND  CubicGross < CubicNet") <= 0)
        {
          // A count of zero means no row has a positive gross below its net, so there is nothing
          // to patch. For example, a row with gross 10 and net 12 is counted, but a row with gross
          // 0 is not.
          return true;
        }

        // Adds new idices and updates the relevant values.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__11_27_2021_AddIndicesPatchValuesOfRulesYield);
        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_008()
    {
      // Unguarded: both scripts run on every call. These are the same script constants used by
      // steps 5 and 1, but here the second one runs against the growth database instead of
      // SuperAce22.
      using (GrowthHandler hand = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
      {
        // Clears the whole DB.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__10_06_2021_b_ClearGrowth);
        if (!successful)
          return false;

        // Deletes growth for 08SO.
        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__08_01_2021_b_Clear08Growth);
        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_009()
    {
      // No existence check, so the script runs each time this step is invoked.
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        //Fixes entries in ShadowSetForData, which refer to ShadowSetForDataShadowForLogSortsPVAandLVS, that don't have the assigned Shadow have
        // a 'True' PVAsAndLVS_FC relation flag.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__04_03_2022_FixShadowsForLogStocks);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_010()
    {
      // Also unconditional, so repeated calls apply the script again.
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        //Sets the correct precision for Rx Plot Factors, static Plot Factors whereby the assigned value is 37.7358.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__05_15_2022_UpdatePrecisionRxPlotFactors);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_011()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Runs only when there is more than one CompanyFolder row. For example, 3 rows triggers
        // the fix, while a single row skips to the next check.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"select count(*) FROM CompanyFolder") > 1)
        {
          //Fixes duplicate assignments to the same, empty '' CompanyFolder group. There is only to be one for all CompanyFolder assignments.
          var fixedId = hand.ExecuteSqlQueryScalarNonTransactional<int>(@"SELECT Id FROM CompanyFolder WHERE Name = ''");

          // The looked-up id is bound as @FixedId and converted by the SuperAce22 connector into
          // the parameter form that ExecuteTransactional takes.
          SqlParameter[] parameters =
          {
            new SqlParameter("@FixedId", fixedId)
          };
          var p = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(parameters);

          // If the transactional fix fails, the step returns false before the shadow-set check
          // runs.
          if (!SqlScripts.ExecuteTransactional(hand, SqlScripts.Dbfixes__06_07_2022_a_FixExtraFolder, p))
            return false;
        }

        // This check runs whether or not the folder fix ran, so the two patches are independent.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>("SELECT COUNT(*) FROM ShadowSetForData WHERE ClassesReforestGradeShadowId IS NULL") > 0)
        {
          // LIMIT 1 takes a single matching Shadow row, whose Id becomes @ACI2018Id for the patch
          // script.
          var aci2018Id = hand.ExecuteSqlQueryScalarNonTransactional<int>(@"SELECT Id FROM Shadow WHERE NAME = 'ACI-2018' LIMIT 1");
          SqlParameter[] parameters =
          {
            new SqlParameter("@ACI2018Id", aci2018Id)
          };
          var p = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(parameters);

          if (!SqlScripts.ExecuteTransactional(hand, SqlScripts.Dbfixes__06_07_2022_b_PatchReforestNullsInShadowSet, p))
            return false;
        }
      }

      return true;
    }

    public bool upgrade_012()
    {
      // No handler is opened here. The result of relink is returned directly as the step's result.
      return new V3_RelinkPricingTables().relink();
    }

    public bool upgrade_013()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // The column's presence marks this step as already applied.
        if (doesColumnExist(hand, "ClassesAdjustment", "ZZv3d13_SpcsAbrv"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__11_26_2022_AddColumnToClassesAdjustment);

        if (!successful)
          return false;
      }

      return true;
    }

    /// <summary>
    /// Registers the single RulesNormality table. Save happens only when the registration succeeds.
    /// </summary>
    private bool addTablesToBeImported()
    {
      using (ImportHandler hand = new DbHandler(WhichDb.Import)._ImportHandler)
      {
        if (!addImportTable(hand, "RulesNormality", 5, false))
        {
          return false;
        }

        hand.Save();
      }

      return true;
    }
  }
}
