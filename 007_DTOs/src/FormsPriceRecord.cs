/*
 * Bundles a log pricing rule with its collection of log prices and a unit type display code.
 */
using System.Collections.Generic;

using Db_Two2;

namespace DTOs
{
    public class FormsPriceRecord
    {
        public ClassesLogPricing rule { get; set; }
        public ICollection<PricesLog> prices { get; set; }
        public string UnitTypeDisplayCode { get; set; }
    }
}
