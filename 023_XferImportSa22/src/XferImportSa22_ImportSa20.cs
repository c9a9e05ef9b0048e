/*
 * Two transfer drivers tie this import to the base transfer driver for the system defaults and app
 * data groups. A reader for shadowed cost rows rebuilds each row with local ids.
 * ImportSa20_classes clears the classes and data copy ids in the import database before the base
 * start runs. ImportSa20_data only delegates. TwoOhClassesCost reads cost rows from the CSV
 * handler and keeps those whose shadow is in the difference list. It then remaps each foreign key
 * through the mapped statics lists.
 */
using ObneBex;
using Xfer;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using Db_Import;
using Common;
using DbAccess;
using DTOs;
using System.Runtime.CompilerServices;

namespace XferImportSa22
{
    public class ImportSa20_classes : TransferDriverBase
    {

        public ImportSa20_classes() : base(ImportGroup.system_defaults) { }

        public override IXfer GetTransferObject(string tablename)
        {
            // A new TransferObject is built on every call, and the table name selects which
            // transfer object it returns.
            return new TransferObject().GetTransferObject(tablename);
        }


        public override (bool, string) Start(int SessionId, TransferOptions options)
        {
            // The handler is disposed before base.Start runs, so the clearing finishes before the
            // transfer begins.
            using (var oh = new DbHandler(WhichDb.Import)._One8Handler)
            {
                HouseKeeping.ClearClassesCopyIds(oh);
                HouseKeeping.ClearDataCopyIds(oh);
            }
            return base.Start(SessionId, options);
        }

        public override (bool, string) Finish(int SessionId, TransferOptions options)
        {

            return base.Finish(SessionId, options);
        }
    }

    public class ImportSa20_data : TransferDriverBase
    {

        public ImportSa20_data() : base(ImportGroup.app_data) { }

        public override IXfer GetTransferObject(string tablename)
        {
            return new TransferObject().GetTransferObject(tablename);
        }


        public override (bool, string) Start(int SessionId, TransferOptions options)
        {
            return base.Start(SessionId, options);
        }

        public override (bool, string) Finish(int SessionId, TransferOptions options)
        {

            return base.Finish(SessionId, options);
        }
    }


    public class TwoOhClassesCost : BaseDataShadowed<ClassesCost>
    {
        protected override List<ClassesCost> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // A failed prep returns null, while no differences returns an empty list, so callers
            // can tell the two cases apart.
            if (!prep(ohOne, id_ImporterStatus)) return null;

            var dif = getDifferences(ohOne, id_ImporterStatus);
            // For a null difference list, dif?.Count > 0 is false, so null and zero counts both
            // give an empty list.
            if (!(dif?.Count > 0)) return new List<ClassesCost>();

            var shadows = ohOne._One8Handler.ReadFoldered<Shadow>(_folderId);

            // Unit type, line item, cost type and shadow name are inner joins, so a row that lacks
            // any one of them is dropped. Cost combine and species are left joins, so a missing
            // match keeps the row with a null id.
            var classesCosts =
                from cc in ohOne._One8CsvHandler.Get<ClassesCost>()
                join d in dif on cc.ShadowId equals d.Id
                join s in shadows on d.Name equals s.Name
                join sut in getMappedStaticsUnitType(ohOne) on cc.StaticsUnitTypeId equals sut.Parent
                join sli in getMappedStaticsLineItem(ohOne) on cc.StaticsLineItemId equals sli.Parent
                join sct in getMappedStaticsCostType(ohOne) on cc.StaticsCostTypeId equals sct.Parent
                join lj_scc in getMappedStaticsCostCombine(ohOne) on cc.StaticsCostCombineId equals lj_scc.Parent into gj_scc
                from scc in gj_scc.DefaultIfEmpty()
                join lj_spc in getMappedStaticsSpecies(ohOne) on cc.StaticsSpeciesId equals lj_spc.Parent into gj_spc
                from spc in gj_spc.DefaultIfEmpty()

                select new ClassesCost()
                {
                    // The shadow is matched by name, and its Id replaces the source ShadowId.
                    // InternalCopyId keeps the source row id.
                    ShadowId = s.Id,
                    StaticsUnitTypeId = sut.Id,

                    StaticsCostCombineId = scc?.Id,
                    StaticsCostTypeId = sct.Id,
                    StaticsLineItemId = sli.Id,
                    StaticsSpeciesId = spc?.Id,

                    AcresPerYear = cc.AcresPerYear,
                    CombinePercent = cc.CombinePercent,
                    CostAmount = cc.CostAmount,
                    CostCategory = cc.CostCategory,
                    CostDate = cc.CostDate,
                    PrintOrder = cc.PrintOrder,
                    SpcsAbrv = cc.SpcsAbrv,
                    YearsApplied = cc.YearsApplied,
                    InternalCopyId = cc.Id
                };

            return classesCosts.ToList();
        }


    }

}
