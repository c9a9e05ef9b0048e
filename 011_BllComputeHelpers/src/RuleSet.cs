/*
 * Holds the log price list and log pricing classes together and records whether both arrived with
 * content.
 */
using Db_Two2;
using System.Collections.Generic;

namespace BllComputeHelpers
{
    public class RuleSet
    {
        public List<PricesLog> _prices;
        public List<ClassesLogPricing> _specs;
        public bool _goodload;
        public RuleSet(List<PricesLog> prices, List<ClassesLogPricing> specs)
        {
            _prices = prices;
            _specs = specs;
            // False when either list is null or empty.
            _goodload = specs?.Count > 0 && prices?.Count > 0;
        }

    }
}
