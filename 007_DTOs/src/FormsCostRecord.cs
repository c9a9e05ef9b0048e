/*
 * Pairs a stored cost entry or hauling cost entry with the codes a cost form displays beside it:
 * species, cost type group and display code, combine code, description and unit type.
 */
using Db_Two2; 

namespace DTOs
{
    public class FormsCostRecord
    {
        public string StaticSpcsAbrv { get; set; }
        public string CostTypeGroup { get; set; }
        public string CostTypeDisplayCode { get; set; }
        public int? CostCombineDisplayCode { get; set; }
        public string LineItemDescription { get; set; }
        public string UnitTypeDisplayCode { get; set; }
        public ClassesCost cost { get; set; }
    }


    public class FormsHaulingCostRecord
    {
        public string UnitTypeDisplayCode { get; set; }
        public ClassesHaulingCost cost { get; set; }
    }
}
