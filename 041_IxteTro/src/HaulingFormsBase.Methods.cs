/*
 * Supplies hauling-cost records to the shared form logic, reading a shadow's rows and adding,
 * removing or copying the hauling-cost entities in the _dbforms context. Each form record wraps
 * its entity in its cost field. Adding and duplicating both create a new entity tagged with the
 * given ShadowId, register it in HaulingCosts, then attach it to the record.
 */
using BllCompute;
using DTOs;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace IxteTro
{
    public class HaulingFormsBase : FormsBase<FormsHaulingCostRecord, Db_Two2.ClassesHaulingCost>
        {

        public override string FORM_TYPE
        {
            get
            {
                return "Hauling Table";
            }
        }

        public HaulingFormsBase()
        {
        }

        public HaulingFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {

        }

        /// <summary>
        /// ToList runs the query now, so callers get a fixed list.
        /// </summary>
        public override IList<FormsHaulingCostRecord> shadowgetFiltered(int ShadowId)
        {
            return _dbforms
                .DataProjects
                .ShadowGetHaulingCostFormRecords(ShadowId)
                .ToList();
        }

        public override void additem(FormsHaulingCostRecord item, int ShadowId)
        {
            Db_Two2.ClassesHaulingCost c = new Db_Two2.ClassesHaulingCost();
            c.ShadowId = ShadowId;
            _dbforms.HaulingCosts.Add(c);
            // removeitem finds the entity only through this field.
            item.cost = c;
        }

        public override void removeitem(FormsHaulingCostRecord item)
        {
            _dbforms.HaulingCosts.Remove(item.cost);
        }

        public override bool? duplicateitem(FormsHaulingCostRecord old, FormsHaulingCostRecord noo, int ShadowId)
        {
            // Copies the old entity's fields, but ShadowId comes from the parameter, so the copy
            // can belong to another shadow.
            Db_Two2.ClassesHaulingCost c = new Db_Two2.ClassesHaulingCost();
            c.ShadowId = ShadowId;
            c.Destination = old.cost.Destination;
            c.AvgLoad = old.cost.AvgLoad;
            c.StaticsUnitTypeId = old.cost.StaticsUnitTypeId;
            c.RoundTripMiles = old.cost.RoundTripMiles;
            c.CostPerHour = old.cost.CostPerHour;
            c.Hours = old.cost.Hours;
            c.Minutes = old.cost.Minutes;
            c.LoadUnloadHours = old.cost.LoadUnloadHours;

            _dbforms.HaulingCosts.Add(c);
            noo.cost = c;
            // The display code lives on the record, not the entity, so it is copied separately.
            noo.UnitTypeDisplayCode = old.UnitTypeDisplayCode;
            return true;
        }
    }
}
