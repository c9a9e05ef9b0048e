/*
 * Contract for objects that carry a settable abbreviation and name.
 */
using Common;

namespace Db_Two2
{
    
    public interface IGroup{ string Abbrev { get; set; } string Name { get; set; }}
}
