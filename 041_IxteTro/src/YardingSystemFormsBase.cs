/*
 * Links the generic forms base to yarding system rows and maps its list operations onto the
 * YardingSystems set of _dbforms. Rows are loaded by shadow id. Adding, duplicating and removing a
 * row create or delete a ClassesYardingSystem entity and keep it on the row's yarding field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using System.Windows.Forms;
using BllCompute;
using Db_Two2;
using DTOs;

namespace IxteTro
{
    public class YardingSystemFormsBase : FormsBase<DTOs.FormsYardingSystemRecord, Db_Two2.ClassesYardingSystem>
    {
        public override string FORM_TYPE
        {
            get
            {
                return "Yarding System Table";
            }
        }

        public YardingSystemFormsBase()
        {
           
        }


        public YardingSystemFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {

        }

        public override IList<FormsYardingSystemRecord> shadowgetFiltered(int ShadowId)
        {
            return _dbforms.DataProjects.ShadowGetYardingSystemFormRecords(ShadowId).ToList();
        }

        /// <summary>
        /// The new entity gets only the shadow id; its other fields keep their defaults. Linking it
        /// to the row lets later edits reach it.
        /// </summary>
        public override void additem(FormsYardingSystemRecord item, int ShadowId)
        {
            ClassesYardingSystem record = new ClassesYardingSystem();
            record.ShadowId = ShadowId; 
            
            _dbforms.YardingSystems.Add(record);
            item.yarding = record;
        }

        /// <summary>
        /// This relies on item.yarding being set, which additem and duplicateitem do.
        /// </summary>
        public override void removeitem(FormsYardingSystemRecord item)
        {
            _dbforms.YardingSystems.Remove(item.yarding);
        }
        /// <summary>
        /// Copies the field values rather than the entity, so the duplicate is filed under the
        /// ShadowId passed in. This method always returns true.
        /// </summary>
        public override bool? duplicateitem(FormsYardingSystemRecord old, FormsYardingSystemRecord noo, int ShadowId)
        {
            ClassesYardingSystem record = new ClassesYardingSystem();
            record.ShadowId = ShadowId;
            record.StaticsUnitTypeId = old.yarding.StaticsUnitTypeId;

            record.Order = old.yarding.Order;
            record.Code = old.yarding.Code;
            record.Category = old.yarding.Category;
            record.Description = old.yarding.Description;
            record.CostAmount = old.yarding.CostAmount;

            _dbforms.YardingSystems.Add(record);
            noo.yarding = record;

            // The display code is set on the row, not on the entity, so it is copied separately.
            noo.UnitTypeDisplayCode = old.UnitTypeDisplayCode;
            return true;

        }
    }
}
