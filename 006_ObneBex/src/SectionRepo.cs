/*
 * Reads the sections of a project and the links from stands to sections, and pairs per-section
 * count rows from the Speedy SectionCounts query with their section entities.
 */
using Common;
using DTOs;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Db_Two2;
using System.Data.SqlClient;

namespace ObneBex
{
    public class SectionRepo : Repository<DataSectionMain>
    {
        public SectionRepo(One8Handler one8) : base(one8) { }

        public override IEnumerable<DataSectionMain> GetFromParent(int ProjectId)
        {
            return this.GetMany(x => x.DataProjectMainId == ProjectId);
        }

        public List<FormsOwnershipRecord> PullOwnershipForEdits(One8Handler db, int ProjectId)
        {
            var items = GetFromParent(ProjectId);
            var idParam = new SqlParameter("@ProjectId", SqlDbType.Int);
            idParam.Value = ProjectId;
            var sa = db.Speedy.SectionCounts;
            var result = sa.ReadSql(sa.DefaultSql, new SqlParameter[] { idParam });
            foreach (var row in result)
            {
                row.ownership = items.FirstOrDefault(x => x.Id == row.Id);
            }
            return result;
        }

        public List<IdLink> ReadSectionLinks(int ProjectId)
        {
            // Returns one link per stand of the project; a stand with no section gets Parent 0.
            return ((SuperAceDb)_context).DataStandMains.Where(x => x.DataProjectMainId == ProjectId).Select(
                x => new IdLink
                {
                    Id = x.Id,
                    Parent = x.DataSectionMainId ?? 0
                }
            ).ToList();
        }
    }
}
