/*
 * Binds the generic group-species importer to five grouping row types, and all their behaviour is
 * inherited. Each class name is "TwoOh" plus a table name, which lets the reflection lookup by
 * table name find it.
 */
using DbAcc = DbAccess;
using Common;
using Db_Two2;
using Db = Db_Two2;
using x = Db_Two2;

using static System.Linq.Expressions.Expression;

namespace XferImportSa22 {
  public class TwoOhGroupSpeciesSortGrade:TwoOhGroupSpeciesGrp<GroupSpeciesSortGrade> {
  }
  public class TwoOhGroupSpeciesASubO:TwoOhGroupSpeciesGrp<GroupSpeciesASubO> {
  }
  public class TwoOhGroupSpeciesBarkFactor:TwoOhGroupSpeciesGrp<GroupSpeciesBarkFactor> {
  }
  public class TwoOhGroupSpeciesFormFactor:TwoOhGroupSpeciesGrp<GroupSpeciesFormFactor> {
  }
  public class TwoOhGroupSpeciesYield:TwoOhGroupSpeciesGrp<GroupSpeciesYield> {
  }

}
