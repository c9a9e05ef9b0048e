/*
 * Groups pole pricing entries for one length by length id and lower length, with a unit type code.
 */
using System.Collections.Generic;

using Db_Two2;

namespace DTOs
{
    public class FormsPolePriceTableRecord
    {
        public string UnitTypeDisplayCode { get; set; }

        public int? LengthId { get; set; }
        public int? LowerLength { get; set; }
        public ICollection<ClassesPolePricing> pricings { get; set; }
    }
}
