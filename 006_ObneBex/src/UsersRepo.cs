/*
 * Reads a company's users, either as full CompanyUser entities or as Id and Code pairs; both reads
 * filter by CompanyMainId and return a materialized list.
 */
using Common;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;

namespace ObneBex
{
    public class UsersRepo : Repository<CompanyUser>
    {
        public UsersRepo(One8Handler one8) : base(one8) { }

        public IEnumerable<CompanyUser> GetUsers(int CompanyId)
        {
            return ((SuperAceDb)_context).CompanyUsers.Where(x => x.CompanyMainId == CompanyId).ToList();
        }
        public IEnumerable<IdName> GetCodes(int CompanyId)
        {
            return ((SuperAceDb)_context).CompanyUsers.Where(x => x.CompanyMainId == CompanyId).Select(x => new IdName { Id = x.Id, Name = x.Code }).ToList();
        }
    }
}
