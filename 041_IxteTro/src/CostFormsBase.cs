/*
 * Supplies the cost-table variant of a generic forms base, mapping each FormsCostRecord onto a
 * ClassesCost entity held in _dbforms.Costs. Records are loaded per shadow id, new and duplicated
 * costs are stamped with the given shadow id, and removal drops the record's attached cost.
 * Duplication saves straight away, while adding and removing do not save here.
 */
#pragma warning disable CA1725
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using Common;
using DTOs;
using Db_Two2;
using ObneBex;
#pragma warning restore CA1725

namespace IxteTro
    {
    public class CostFormsBase : FormsBase<FormsCostRecord, ClassesCost>
        {
        public override string FORM_TYPE => "Costs Table";
        public CostFormsBase() { }
        public CostFormsBase(ComputeProject project, ComputeStand stand, Flags f) : base(project, stand, f) { }
        public override IList<FormsCostRecord> shadowgetFiltered(int ShadowId) =>
            _dbforms.DataProjects.ShadowGetCostFormRecords(ShadowId).ToList();
        public override void additem(FormsCostRecord item, int ShadowId)
            {
            // The new cost is added to the set and attached to the record, so item.cost and the
            // set entry are the same object.
            var cost = new ClassesCost { ShadowId = ShadowId };
            _dbforms.Costs.Add(cost);
            item.cost = cost;
            }
        public override void removeitem(FormsCostRecord item) => _dbforms.Costs.Remove(item.cost);
        public override bool? duplicateitem(FormsCostRecord old, FormsCostRecord noo, int ShadowId)
            {
            var item = new ClassesCost { ShadowId = ShadowId };
            dupClassesCost(item, old.cost);
            _dbforms.Costs.Add(item);
            // A save result of 0 counts as failure: null is returned and noo gets no cost or
            // display values, though the new item stays in Costs.
            if (_dbforms.SaveNoRethrow() == 0) { return (bool?)null; }
            noo.cost = item;
            noo.StaticSpcsAbrv = old.StaticSpcsAbrv;
            noo.CostTypeGroup = old.CostTypeGroup;
            noo.CostTypeDisplayCode = old.CostTypeDisplayCode;
            noo.CostCombineDisplayCode = old.CostCombineDisplayCode;
            noo.LineItemDescription = old.LineItemDescription;
            noo.UnitTypeDisplayCode = old.UnitTypeDisplayCode;
            return true;
            }
        /// <summary>
        /// Copies the cost values from old to noo but not ShadowId, so a duplicate keeps the shadow
        /// id it was created with.
        /// </summary>
        public static void dupClassesCost(ClassesCost noo, ClassesCost old)
            {
            noo.StaticsLineItemId = old.StaticsLineItemId;
            noo.StaticsCostTypeId = old.StaticsCostTypeId;
            noo.StaticsCostCombineId = old.StaticsCostCombineId;
            noo.StaticsUnitTypeId = old.StaticsUnitTypeId;
            noo.StaticsSpeciesId = old.StaticsSpeciesId;
            noo.CombinePercent = old.CombinePercent;
            noo.PrintOrder = old.PrintOrder;
            noo.AcresPerYear = old.AcresPerYear;
            noo.YearsApplied = old.YearsApplied;
            noo.CostCategory = old.CostCategory;
            noo.SpcsAbrv = old.SpcsAbrv;
            noo.CostAmount = old.CostAmount;
            }
        }
    }
