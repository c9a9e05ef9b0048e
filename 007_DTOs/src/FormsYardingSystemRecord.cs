/*
 * Pairs a yarding system entry with its unit type display code.
 */
using Db_Two2; 

namespace DTOs
{
    public class FormsYardingSystemRecord
    {
        public string UnitTypeDisplayCode { get; set; }
        public ClassesYardingSystem yarding { get; set; }
    }
}
