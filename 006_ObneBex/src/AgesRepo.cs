/*
 * Reads stand tree age rows from the SuperAceDb context, keeping those whose stand belongs to the
 * given data project, and returns them as a materialized list.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class AgesRepo : Repository<DataStandTreeAge>
    {
        public AgesRepo(One8Handler one8) : base(one8)
        {
        }

        public IEnumerable<DataStandTreeAge> GetLinks(int ProjectId)
        {
            return ((SuperAceDb)_context).DataStandTreeAges
                .Where(x => x.DataStandMain.DataProjectMainId == ProjectId)
                .ToList();
        }
    }
}
