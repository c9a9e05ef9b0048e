using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;

namespace ObneBex
{
    /// <summary>
    /// Named shadow tables (GENERAL, ACI-2018, ...) of a company folder, and which of them own rows of a shadowed table.
    /// </summary>
    public class ShadowRepo : Repository<Shadow>
    {
        public ShadowRepo(One8Handler one8) : base(one8)
        {
        }

        public int? GetId(int folderId, string name)
            => QueryRead().Where(x => x.CompanyFolderId == folderId && x.Name == name).Select(x => (int?)x.Id).FirstOrDefault();

        /// <summary>
        /// tracked, null when the folder has no shadow of that name
        /// </summary>
        public Shadow Get(int folderId, string name)
            => GetOne(x => x.CompanyFolderId == folderId && x.Name == name);

        public string GetName(int? shadowId)
            => shadowId == null ? null : QueryRead().Where(x => x.Id == shadowId).Select(x => x.Name).FirstOrDefault();

        public List<Shadow> Read(int folderId)
            => QueryRead().Where(x => x.CompanyFolderId == folderId).ToList();

        public IQueryable<Shadow> ReadFoldered(int? folderId)
            => ReadFoldered<Shadow>(folderId);

        /// <summary>
        /// distinct shadows of the folder that own rows of table T
        /// </summary>
        public List<IdName> ReadTableIdNamesForShadow<T>(int folderId) where T : class, IShadow
            => _one8.ReadAll<T>().Where(x => x.Shadow.CompanyFolderId == folderId)
                .Select(x => new IdName { Id = x.ShadowId, Name = x.Shadow.Name }).Distinct().ToList();

        public List<string> ReadTableNamesForShadow<T>(int folderId) where T : class, IShadow
            => _one8.ReadShadowTableNamesForClass<T>(folderId).ToList();

        /// <summary>
        /// the shadow a set names for table T; null for no shadow
        /// </summary>
        public IdName GetIdNameForShadow<T>(int? shadowId) where T : class, IShadow
            => shadowId == null ? null : QueryRead().Where(x => x.Id == shadowId).Select(x => new IdName { Id = x.Id, Name = x.Name }).FirstOrDefault();
    }
}
