/*
 * Looks up the cruiser groups stored under one company folder, either as full entities or as
 * lightweight id and name pairs for lists.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;

namespace ObneBex
{
    public class CruiserGroupsRepo : Repository<GroupCruiser>
    {
        public CruiserGroupsRepo(One8Handler one8) : base(one8)
        {
        }
        public IEnumerable<GroupCruiser> GetGroups(int FolderId)
        {
            return ((SuperAceDb)_context).GroupCruisers.Where(x => x.CompanyFolderId == FolderId).ToList();
        }
        /// <summary>
        /// Projects to IdName inside the query, so only Id and Name are read rather than whole
        /// GroupCruiser rows.
        /// </summary>
        public IEnumerable<IdName> GetNames(int FolderId)
        {
            return ((SuperAceDb)_context).GroupCruisers
                .Where(x => x.CompanyFolderId == FolderId)
                .Select(x => new IdName() { Id = x.Id, Name = x.Name }).ToList();

        }
    }
}
