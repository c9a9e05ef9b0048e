using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Growth;
using Db_Two2;
using DbAccess;
using ObneBex;

namespace BllRead
{
    /// <summary>
    /// The read API over the data handlers that the view models, forms and reports share.
    /// </summary>
    public class BllReader
    {
        public DataProjectMain ReadProject(One8Handler db, int id)
        {
            return db.DataProjects.GetOne(id);
        }

        /// <summary>Every species by its statics id, named by its abbreviation, after the blank species (named "").</summary>
        public List<IdName> GetStaticSpeciesIdns(One8Handler db)
        {
            return db.StaticSpecies.SelectiveRead(x => new IdName { Id = x.Id, Name = x.SpcsAbrv }).Prepend(new IdName(0, "")).ToList();
        }

        /// <summary>The species of one species set, by their statics ids, named by their abbreviations.</summary>
        public List<IdName> GetCurrentStaticSpeciesIdns(One8Handler db, int speciesSetId)
        {
            return db.Species.ShadowReadSpcsAbrv(speciesSetId)
                .Where(x => x.StaticsSpeciesId != null)
                .Select(x => new IdName(x.StaticsSpeciesId.Value, x.SpcsAbrv))
                .ToList();
        }

        public DataStandMain GetStand(One8Handler db, int id)
        {
            return db.Stands.GetOne(id);
        }

        public List<DataTreeGrown> GetStandGrownTrees(int? id)
        {
            if (!id.HasValue)
                return null;

            var standId = id.Value;
            // Unlike ReadGrowthRange, this method has no null check on the handler, so a missing
            // growth handler surfaces when ReadTrees is called.
            using (var growth = new DbHandler(WhichDb.SuperAceGrowth)?._GrowthHandler)
            {
                // The cast fixes the element type so ToList builds a List<DataTreeGrown> whatever
                // type ReadTrees declares.
                return ((IEnumerable<DataTreeGrown>)growth.GrownTrees.ReadTrees(standId)).ToList();
            }
        }

        public List<DataTreeSegment> GetGrownTreeSegmentsForStand(int? id)
        {
            if (!id.HasValue)
                return null;

            var standId = id.Value;
            using (var growth = new DbHandler(WhichDb.SuperAceGrowth)?._GrowthHandler)
            {
                // ToList runs inside the using block so every segment is read before the growth
                // handler is disposed.
                return growth.GrownSegments.GetGrownSegmentsForStand(standId).ToList();
            }
        }
    }
}
