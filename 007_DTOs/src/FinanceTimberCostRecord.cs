/*
 * Carries one timber cost line for a parent: cost type name and id, description, print order,
 * optional combine id and the CoreFinances holding its amounts.
 */
namespace DTOs
{
    public class FinanceTimberCostRecord
    {
        public int ParentId { get; set; }

        public string CostTypeName { get; set; }
        public string LineItemDescription { get; set; }
        public int CostTypeId { get; set; }
        public int PrintOrder { get; set; }
        public int? CombineId { get; set; }

        public CoreFinances costs { get; set; }
    }
}
