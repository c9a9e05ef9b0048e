/*
 * Whole-table exporters for the static tables, each using TwoOhAll's unscoped ReadAll.
 * TwoOhStaticsSpecies binds the StaticsSpecy entity.
 */
using Common;
using DbAccess;
using ObneBex;
using Db_Two2;

namespace XferExportSa22
{
    public class TwoOhStaticsCostType : TwoOhAll<StaticsCostType>
    {
    }
    public class TwoOhStaticsUnitType : TwoOhAll<StaticsUnitType>
    {

    }
    public class TwoOhStaticsLineItem : TwoOhAll<StaticsLineItem>
    {

    }
    public class TwoOhStaticsSpecies : TwoOhAll<StaticsSpecy>
    {

    }
    public class TwoOhStaticsCostCombine : TwoOhAll<StaticsCostCombine>
    {

    }
}
