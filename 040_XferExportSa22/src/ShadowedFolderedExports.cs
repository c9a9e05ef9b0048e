using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Xfer;

namespace XferExportSa22
{
    public class TwoOhDataTreeSegment : BaseExportSa20<DataTreeSegment>
    {
        /// <summary>
        /// Same scoping as trees: whole project when no stand list is set, else only segments whose
        /// tree sits on a plot of a listed stand.
        /// </summary>
        protected override IEnumerable<DataTreeSegment> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            if (_standIds == null)
                return ohOne._One8Handler.Segments.ReadMany(x => x.DataTreeMain.DataPlotMain.DataStandMain.DataProjectMainId == _projectId);
            else
                return ohOne._One8Handler.Segments.ReadMany(x => _standIds.Contains(x.DataTreeMain.DataPlotMain.DataStandMainId));
        }
    }

    // This class defines rules for exports of shadowed rows, read through one or more shadows per project (or folder).
    public abstract class BaseRuleShadowed<TShadowed> : BaseExportSa20<TShadowed>
        where TShadowed : class, IShadow
    {
        protected int? _shadowId;       // Requested shadow id, iff projecting to a single shadow.
        protected List<int> _shadowIds; // Member ids in a common shadow from all sets.

        protected abstract IQueryable<Common.IdLink> getShadows(DbAccess.DbHandler ohOne);

        // Return the rows of the shadow or shadows found for this export.
        protected override IEnumerable<TShadowed> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            setShadow(ohOne);
            // With no shadow found, an empty list is returned rather than asking ReadShadowed for
            // nothing.
            if (!_shadowId.HasValue && (_shadowIds == null || _shadowIds.Count == 0))
                return new List<TShadowed>();

            return (_shadowId.HasValue)
                ? ohOne._One8Handler.ReadShadowed<TShadowed>(_shadowId)
                : ohOne._One8Handler.ReadShadowed<TShadowed>(_shadowIds);
        }

        // Determine the shadow id(s) for project _projectId, or of all shadows found.
        protected virtual void setShadow(DbAccess.DbHandler ohOne)
        {
            var shadows = getShadows(ohOne);
            // Without a project, every distinct shadow id from getShadows is used; with one, only
            // that project's unnumbered shadows.
            List<int> ss = (_projectId != null)
                ? getProjectShadows(ohOne, shadows)
                : shadows.Select(x => x.Id).Distinct().ToList();

            // Exactly one id goes to _shadowId and two or more to _shadowIds, so at most one of
            // them is set; an empty or null list leaves both unset.
            _shadowId = (ss?.Count == 1) ? (int?)ss[0] : (int?)null;
            _shadowIds = (ss?.Count > 1) ? ss : null;
        }

        // Return the distinct shadow ids whose parent is project _projectId and that have no number.
        protected virtual List<int> getProjectShadows(DbAccess.DbHandler ohOne, IEnumerable<Common.IdLink> shadows)
        {
            // The shadows are materialised before filtering, so the parent and number test runs in
            // memory over every link returned.
            return shadows.ToList().Where(x => x.Parent == _projectId && x.Number == null).Select(x => x.Id).Distinct().ToList();
        }
    }

    // This class defines rules for exports of shadowed rows, read through one or more shadows per project (or folder).
    public abstract class BaseDataShadowed<TShadowed> : BaseExportSa20<TShadowed>
        where TShadowed : class, IShadow
    {
        // Return the rows of the shadows referenced by project _projectId, or of all referenced shadows.
        protected override IEnumerable<TShadowed> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            // With a project set, ids come from the folder's shadow sets; without one, from every
            // shadow id referenced by a T row.
            List<int> ss = (_projectId != null)
                ? getProjectShadows(ohOne).ToList()
                : getShadowIds<TShadowed>(ohOne).ToList();

            // Split as in BaseRuleShadowed: one id reads a single shadow, several read the list,
            // none yields an empty list.
            int? shadowId = (ss?.Count == 1) ? (int?)ss[0] : (int?)null;
            var shadowIds = (ss?.Count > 1) ? ss : null;
            if (!shadowId.HasValue && (shadowIds == null || shadowIds.Count == 0))
                return new List<TShadowed>();

            return (shadowId.HasValue)
                ? ohOne._One8Handler.ReadShadowed<TShadowed>(shadowId)
                : ohOne._One8Handler.ReadShadowed<TShadowed>(shadowIds);
        }

        // Return the shadow sets of folder _folderId that hold an entry for T.
        protected virtual IEnumerable<ShadowSetForData> getShadowSets<T>(DbAccess.DbHandler ohOne) where T : class, IShadow
        {
            var ssForData = ohOne._One8Handler.ReadFoldered<ShadowSetForData>(_folderId);

            // Only return tall entries having a non-null shadow set entry.
            var sManager = new BllShadow.ShadowManager();
            foreach (var setDT in ssForData)
            {
                // Sets with no entry for T are skipped, so later lookups on the yielded sets see a
                // non-null entry for that T.
                var workHook = sManager.GetShadowSetEntry<T>(setDT);
                if (workHook != null)
                    yield return setDT;
            }
        }

        // Return (a filter on) the set of referenced shadows.
        protected virtual IEnumerable<int> getShadowIds<T>(DbAccess.DbHandler ohOne) where T : class, IShadow
        {
            // Reads every row of T to collect ids, so the cost grows with the whole table, not
            // with the folder.
            return ohOne._One8Handler.ReadAll<T>().Select(x => x.ShadowId).Distinct();
        }

        // Return the set of referenced project shadows.
        protected virtual IEnumerable<int> getProjectShadows(DbAccess.DbHandler ohOne)
        {
            var shadowManager = new BllShadow.ShadowManager();
            // A set matches on its project or, when stands are listed, on one of those stands.
            return getShadowSets<TShadowed>(ohOne)
                .Where(x => x.DataProjectMainId == _projectId
                    || (_standIds?.Count() > 0 && _standIds.Contains(x.DataStandMainId)))
                .Select(x => shadowManager.GetShadowSetEntry<TShadowed>(x) ?? 0);
        }
    }

    // This class defines rules for exports of rows held in folder _folderId.
    public abstract class BaseFoldered<TFoldered> : BaseExportSa20<TFoldered>
        where TFoldered : class, IFolder
    {
        // ROUTINE - Return an initialized enumerator for accessing the member entries associated with _folderId.
        protected override IEnumerable<TFoldered> getData(DbAccess.DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return ohOne._One8Handler.ReadFoldered<TFoldered>(_folderId);
        }
    }
}
