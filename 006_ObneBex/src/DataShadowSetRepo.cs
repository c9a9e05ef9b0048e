using System.Collections.Generic;
using System.Linq;
using Db_Two2;

namespace ObneBex
{
    public class DataShadowSetRepo : Repository<ShadowSetForData>
    {
        public DataShadowSetRepo(One8Handler one8) : base(one8)
        {
        }

        /// <summary>
        /// the project's own set and the override sets of its stands (those carry no project id); tracked, so their shadows load on use
        /// </summary>
        public List<ShadowSetForData> GetShadowSetForData(int projectId)
            => QueryGet().Where(x => x.DataProjectMainId == projectId
                || (x.DataProjectMainId == null && x.DataStandMain.DataProjectMainId == projectId)).ToList();
    }
}
