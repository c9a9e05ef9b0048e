/*
 * Applies the minor-version steps of major version 2 to the local databases. upgrade takes a minor
 * number and runs the step method with that number. Each step opens a handler for one database,
 * probes for a marker table or index, and returns true early when the marker is already there.
 * Otherwise it runs SQL scripts in a fixed order and returns false at the first failure. Step 4
 * also registers two tables with the import database once its scripts succeed.
 */
using System.Data.SqlClient;

using Common;

using DbAccess;
using DbDrivers;

using ObneBex;

namespace JalteZa
{
  internal class V2_Upgrades : UpgradesBase
  {
    /// <summary>
    /// Highest minor number that upgrade handles. Raising it without adding a matching case makes
    /// upgrade return false for the new number.
    /// </summary>
    static public int MAX_MINOR_VERSION { get; } = 4;

    public V2_Upgrades(IMainform main, string path)
      : base(main, path)
    {
    }

    /// <summary>
    /// Any minor outside 1..4, including 0 or negative values, falls through to false, which a
    /// caller cannot tell apart from a failed step.
    /// </summary>
    public bool upgrade(int minor)
    {
      switch (minor)
      {
        case 1: return upgrade_001();
        case 2: return upgrade_002();
        case 3: return upgrade_003();
        case 4: return upgrade_004();
      }

      return false;
    }

    public bool upgrade_001()
    {
      // The using block disposes the handler on every exit, including the early false returns.
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // Runs with no existence check; the species upgrade must come before the LANDADEX abbreviation
        // setup.
        var successful = SqlScripts.Execute(hand, SqlScripts.UpgClassesTreeSpecies_V2d1);

        if (!successful)
          return false;

        // Runs only if the species script returned true. Nothing here undoes the first script if
        // this one fails.
        successful = SqlScripts.Execute(hand, SqlScripts.InitLandadexSpcsAbrv_V2d1);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_002()
    {
      using (GrowthHandler hand = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
      {
        // This table is the marker that step 2 has already been applied, so calling upgrade(2)
        // again does nothing and reports success.
        if (doesTableExist(hand, "StaticsSpeciesSiteIndex"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__01_18_2021_a_AddSiteIndexTables);

        if(!successful)
          return false;

        // Each populate script runs only after the previous script returned true, so the order of
        // these four calls is the order in which they take effect.
        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__01_18_2021_b_PopulateGroupSpeciesSiteIndex);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__01_18_2021_c_PopulateMapSpeciesSiteIndexGroup);

        if(!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__01_18_2021_d_PopulateStaticsSpeciesSiteIndex);

        if(!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_003()
    {
      using (GrowthHandler hand = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler)
      {
        // The index acts as the applied marker for this step. When it exists, the script is not
        // run again.
        if (doesIndexExist(hand, "DTS_IDX_DataStandMainId"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__02_10_2021_AddSomeIndexesToGrowthDb);

        if (!successful)
          return false;
      }

      return true;
    }

    public bool upgrade_004()
    {
      using (One8Handler hand = new DbHandler(WhichDb.SuperAce22)._One8Handler)
      {
        // If this table already exists, the step returns before the import registration at the
        // end, so that registration also happens only once.
        if (doesTableExist(hand, "GroupSpeciesSortGrade"))
        {
          return true;
        }

        var successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_AddSpeciesSortGradeGroupTables);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_PopulateSpeciesSortGradeGroupTables);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_AddColumnToClassesLogSort);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_AddColumnToClassesLogGrade);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_PopulateEntriesClassesLogSort);

        if (!successful)
          return false;

        successful = SqlScripts.Execute(hand, SqlScripts.Dbfixes__03_08_2021_PopulateEntriesClassesLogGrade);

        if (!successful)
          return false;
      }

      // Runs after the handler above is disposed, and only when all six scripts succeeded. Its
      // result becomes the result of the whole step.
      return addTablesToBeImported();
    }

    /// <summary>
    /// Registers two tables through the base-class addImportTable on the import database. The
    /// numbers 1 and 2 and the false flag are passed through unchanged.
    /// </summary>
    private bool addTablesToBeImported()
    {
      using (ImportHandler hand = new DbHandler(WhichDb.Import)._ImportHandler)
      {
        if (!addImportTable(hand, "GroupSpeciesSortGrade", 1, false))
        {
          return false;
        }

        if (!addImportTable(hand, "MapSpeciesSortGradeGroup", 2, false))
        {
          return false;
        }

        // Save is reached only when both registrations succeed. A failure on the second one
        // returns before anything is saved.
        hand.Save();
      }

      return true;
    }
  }
}
