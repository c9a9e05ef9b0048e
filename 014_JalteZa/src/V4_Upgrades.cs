/*
 * Applies the nine minor-version steps of major version 4, all against the SuperAce22 database.
 * upgrade takes a minor number and runs the step method with that number. Each step uses a count
 * query to decide whether its scripts are needed. Step 3 runs several patches, each depending on
 * its own check, and always runs the last two. Steps 4, 7 and 8 also run short inline SQL updates
 * on every call, and step 1 ends by updating cost tables.
 */
using System.Data.SqlClient;

using Common;

using DbAccess;
using DbDrivers;

using ObneBex;

namespace JalteZa
{
  internal class V4_Upgrades : UpgradesBase
  {
    /// <summary>
    /// Matches the highest case in upgrade.
    /// </summary>
    static public int MAX_MINOR_VERSION { get; } = 9;

    public V4_Upgrades(IMainform main, string path)
      : base(main, path)
    {
    }

    /// <summary>
    /// A minor outside 1..9 returns false.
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
      }

      return false;
    }

    public bool upgrade_001()
    {
      // Same One8Handler type as the other steps, inferred through var.
      using (var hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT COUNT(*) from ClassesLogGrade clg
INNER JOIN Shadow s ON s.Id = clg.ShadowId
where s.Name IN ('ACI SORTS', 'NW SORTS', 'ACI SORTS-SPECIES')
") <= 0)
        {
          // When none of the three named shadows has ClassesLogGrade rows, the step returns true
          // without running the scripts or the cost-table update at the end.
          return true;
        }

        // These add Ids to the table names for ClassesLogGrade & GroupSpeciesSortGrade. Also adds patches for ClassesLogSort & ClassesLogGrade.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__01_29_2023_ChangeGradeTableNames);

        if (!successful)
          return false;

        // These add the ACI Sorts, NW Sorts, and ACI Sorts by Species classes sort tables to GroupSpeciesSortGrade group tables.
        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__02_11_2023_AddToSpeciesSortGradeGroupTables);

        if (!successful)
          return false;
      }

      // The cost-table update runs after the handler is disposed, and only when both scripts
      // succeeded. Its result decides the step's result.
      return new V4_UpdateCostTables().process();
    }

    public bool upgrade_002()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // An existing shadow named 'NW Scale Grades' marks the step as already applied.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>("SELECT COUNT(*) FROM Shadow WHERE Name='NW Scale Grades'") > 0)
        {
          return true;
        }

        // Points Woodtype entries that are still null in the SupplementaryData table.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__02_18_2023_PointEmptyWoodtypePointers);

        if (!successful)
          return false;

        // Populates the ClassesLogGrade entries for the `NW Scale Grades`.
        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__02_20_2023_PopulateEntriesClassesLogGrade_NWScalesGrades);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_003()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Runs the build script when three or fewer rows have a null DataStandMainId. Unlike
        // earlier steps there is no early return, so the checks that follow still run.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>("SELECT COUNT(*) FROM DataStandPlotFactor WHERE DataStandMainId is null") <= 3)
        {
          var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__07_29_2023_a_BuildSystemRowsForStaticPFs);

          if (!successful)
            return false;
        }

        // Checked separately from the first condition, so tree rows are patched even when the
        // build script was skipped.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>("SELECT COUNT(*) FROM DataTreeMain WHERE DataStandPlotFactorId is null") > 0)
        {
          var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__07_29_2023_b_PatchAnyMissingLinksToStaticPFs);

          if (!successful)
            return false;
        }

        // No guard: dangling pricing is removed on every call.
        var successful2 = SqlScripts.Execute(hand, SqlScripts.Dbfixes__07_29_2023_c_RemoveDanglingPricing);

        if (!successful2)
          return false;

        // The shadow name is passed as @ShadowName through connector conversion. This call uses
        // Execute with parameters, not ExecuteTransactional.
        SqlParameter[] parameters =
        {
          new SqlParameter("@ShadowName", "ACI-2023")
        };
        var p = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(parameters);

        successful2 = SqlScripts.Execute(hand, SqlScripts.Dbfixes__07_29_2023_d_ConsolidateLthsAndDias, p );

        if (!successful2)
          return false;
      }

      return true;
    }

    public bool upgrade_004()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Inline update with no guard. Running it again leaves Stage at 4.
        var successful = SqlScripts.Execute(hand, @"
UPDATE ImportStages
    SET Stage = 4
    WHERE TableName = 'ShadowSetForData';
");

        if (!successful)
          return false;
      }

      return true;
    }

    //2024-03-10.
    public bool upgrade_005()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Counts rows whose Id is not the smallest in their group of identical ShadowId,
        // ClassName, SortOrder, Lower and Upper. Three identical rows with Ids 5, 8 and 9 give a
        // count of 2, so the dedup script runs.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT COUNT(Id) FROM ClassesReforestGrade
WHERE ID NOT IN (
    SELECT MIN(id)
    FROM ClassesReforestGrade
    GROUP BY ShadowId, ClassName, SortOrder, Lower, Upper
);
") > 0)
        {
          var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__2024_03_10_a_DedupReforest);
          if (!successful)
          {
            return false;
          }
        }
      }

      return true;
    }

    //2024-04-28.
    public bool upgrade_006()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // The script runs only when no 'OTHER - Road' line item exists.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT COUNT(Id) FROM StaticsLineItem
WHERE Description = 'OTHER - Road';
") == 0)
        {
          var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__2024_04_28_AddTwoStaticsLineItems);
          if (!successful)
          {
            return false;
          }
        }
      }

      return true;
    }

    //2024-07-21.
    public bool upgrade_007()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Counts DataStandMainId values that have more than one ShadowSetForData row. Any such
        // value triggers the fix.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT COUNT(*)
FROM (
    SELECT Min(Id) FROM ShadowSetForData
    WHERE DataStandMainId NOT NULL
    GROUP BY DataStandMainId
    HAVING count(Id) > 1
    ORDER BY Id
)
") > 0)
        {
          var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__2024_07_21_Fix_ShadowSetForData_StandOverrideDups);
          if (!successful)
          {
            return false;
          }
        }

        // ExecuteTransactional requires a parameter array, so an empty one is passed. This update
        // runs on every call, whether or not the fix above ran.
        var parameters = new SqlParameter[0];
        if (!SqlScripts.ExecuteTransactional(hand, "UPDATE DataTreeAdditional SET SiteTree = 1 WHERE SiteTree = 'True';", parameters))
          return false;
      }

      return true;
    }

    //2024-07-28.
    public bool upgrade_008()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Unguarded, so the script runs each time the step is invoked.
        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__2024_07_28_RemoveYardingSystemDuplicates);
        if (!successful)
        {
          return false;
        }

        // The description update also runs unconditionally, after the script succeeds.
        var parameters = new SqlParameter[0];
        if (!SqlScripts.ExecuteTransactional(hand, "UPDATE ClassesTreeSpecies SET Description = 'MADRONE' WHERE SpcsAbrv = 'MA';", parameters))
          return false;
      }

      return true;
    }

    //2024-09-12.
    public bool upgrade_009()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Takes the largest group size among rows with the same ShadowId, TitleId, Order, Code and
        // Category. A value of 1 or less means no duplicates. A group of two identical rows gives
        // 2, so the dedup script runs.
        if (hand.ExecuteSqlQueryScalarNonTransactional<int>(@"
SELECT MAX(Ids) FROM (
  SELECT COUNT(Id) AS Ids FROM SupplementaryData
  GROUP BY ShadowId, TitleId, [Order], Code, Category
  -- HAVING COUNT(Id) > 1
);
                ") <= 1)
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__2024_09_12_DedupMultipleTables);

        if (!successful)
        {
          return false;
        }
      }

      return true;
    }
  }
}
