/*
 * Binds a fixed grid of text boxes to one stand's site index records and their species mappings.
 * Rows are registered one by one, Init_Finalize then attaches the validation handlers, and
 * LoadSiteIndices fills the boxes for a stand. Each row has one site index box and three species
 * boxes. A row matches a DataStandSiteIndex by 1-based Sequence, and each species box matches a
 * MapStandSpeciesSiteIndex by that index's Id and a 1-based column Sequence. Validated handlers
 * turn edits into add, update or delete steps on the db sets and the cached lists, and flag the
 * parent stand for recompute.
 */
using Db_Two2;
using ObneBex;
using Common;
using System;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using BllEdit;

namespace VmFalcon
{
    public class VmSiteIndices
    {
        private One8Handler _db;
        /// <summary>
        /// Id of the stand now shown. LoadSiteIndices skips a reload when the stand id matches it,
        /// and ResetCache clears it.
        /// </summary>
        private int? _standid;
        /// <summary>
        /// Shadow id passed to the species lookup in validateSpecies, taken from the project's
        /// shadow set.
        /// </summary>
        private int? _speciesShadowId;
        private MetaStand _parent;
        /// <summary>
        /// Rows in registration order, so index i holds the row whose site index Sequence is i + 1.
        /// </summary>
        private List<IndexRow> _indexRows = new List<IndexRow>();
        private List<DataStandSiteIndex> _indices;
        private List<MapStandSpeciesSiteIndex> _imaps;

        /// <summary>
        /// Pairs of id and species abbreviation, used to turn a typed code into the species id
        /// stored on a mapping.
        /// </summary>
        private List<Common.IdName> _staticspecies;
        private Editor _editor = new Editor();

        /// <summary>
        /// While either flag is set, getTag returns null, so the Validated handlers do nothing.
        /// </summary>
        private bool amLoading;
        private bool amProcessing;

        public void ResetCache()
        {
            // Makes the next LoadSiteIndices reload even when it gets the same stand.
            _standid = null;
        }
        //The execution pipeline: Init gather, Init_Finalize, Load
        public void Init_SiteIndexControls_AddRow(TextEdit tbSiteIndex, TextEdit spc1, TextEdit spc2, TextEdit spc3)
        {
            var row = new IndexRow();
            row.tbSpc = new TextEdit[3];
            row.tbSi = tbSiteIndex;
            row.tbSpc[0] = spc1;
            row.tbSpc[1] = spc2;
            row.tbSpc[2] = spc3;

            // Tag is row number times ten plus column. The second row added (Count is 1) gets tags
            // 21, 22 and 23, which getRow and getColumn decode.
            var i = (_indexRows.Count + 1) * 10;
            spc1.Tag = i + 1;
            spc2.Tag = i + 2;
            spc3.Tag = i + 3;

            _indexRows.Add(row);
        }
        public void Init_Finalize()
        {
            // Handlers are wired here, so rows added after this call get no validation.
            foreach (var indexrow in _indexRows)
            {
                foreach (var task in indexrow.tbSpc)
                {
                    task.Validating += tbSpc_Validating;
                    task.Validated += tbSpc_Validated;
                }
                indexrow.tbSi.Validated += tbSi_Validated;
            }
        }

        public void LoadSiteIndices(One8Handler db, VmfRead rdr, MetaStand Parent)
        {
            _db = db;
            var standid = Parent._Id;
            // Returning on the same stand keeps the boxes and cached lists as they are.
            if (_standid == standid) return;
            if (standid == null) return;

            _parent = Parent;
            _standid = standid;

            // Set so that the text written during the fill is not handled as a user edit.
            amLoading = true;

            clearIndices();

            _indices = rdr.GetSiteIndicesForStand(db, standid);
            _imaps = rdr.GetSiteIndexMapsForStand(db, standid);

            loadIndices(_indices, _imaps);

            loadSpecies(db);

            amLoading = false;
        }
        public void loadSpecies(One8Handler db)
        {
            // The shadow id becomes null when the parent chain or its compute is absent.
            var _rimpl = _parent?.Parent?._compute?.ProjectShadowSet;
            _speciesShadowId = _rimpl?.ClassesTreeSpeciesShadowId;

            // Load static species.
            _staticspecies = db.StaticSpecies.ReadAll().Select(x => new Common.IdName { Id = x.Id, Name = x.SpcsAbrv }).ToList();
        }
        private void clearIndices()
        {
            for (var i = 0; i < _indexRows.Count; i++)
            {
                _indexRows[i].Clear();
            }
        }
        private void loadIndices(IEnumerable<DataStandSiteIndex> ndxs, IEnumerable<MapStandSpeciesSiteIndex> maps)
        {
            // Species boxes are filled first, from each map's index Sequence (row) and its own
            // Sequence (column), both 1-based. Site index values follow.
            foreach (var map in maps)
            {
                var seq_site = map.Sequence;
                var seq_ndx = ndxs.Where(x => x.Id == map.DataStandSiteIndexId).FirstOrDefault().Sequence;
                var spc = map?.StaticsSpecy.SpcsAbrv;
                _indexRows[seq_ndx - 1].tbSpc[seq_site - 1].Text = spc;
            }
            foreach (var ndx in ndxs)
            {
                var seq = ndx.Sequence;
                _indexRows[seq - 1].tbSi.Text = ndx.SiteIndex.ToString();
            }
        }
        private int? getTag(object sender, EventArgs e)
        {
            // Until a stand's site indices are loaded the boxes have no stand to write to.
            if (amLoading || amProcessing || _parent == null) return null;

            var tbSpc = sender as TextEdit;
            if (sender == null) return null;

            var tmp = tbSpc.Tag;
            var ntag = tmp?.parse_i();
            if (ntag == null) return null;

            return ntag;
        }
        private int getRow(int ntag)
        {
            // For tag 23 the row is 23 / 10 - 1 = 1 and the column is 23 - 20 - 1 = 2, both
            // zero-based.
            return (ntag / 10) - 1;
        }
        private int getColumn(int ntag)
        {
            return ntag - ((ntag / 10) * 10) - 1;
        }
        private void tbSpc_Validating(object sender, CancelEventArgs e)
        {
            var tb = sender as TextEdit;
            if (tb == null) return;

            amProcessing = true;
            // Cancelling keeps focus in the box until the code is empty, known and not used in
            // another box.
            e.Cancel = !validateSelection(tb.Text);
            amProcessing = false;
        }
        private void tbSpc_Validated(object sender, EventArgs e)
        {
            int? i = getTag(sender, e);
            if (i == null) return;

            int ndx_r = getRow(i.Value);
            int ndx_c = getColumn(i.Value);

            var row = _indexRows[ndx_r];

            amProcessing = true;

            // Replaces the typed code with the abbreviation returned by the lookup, or with an
            // empty text when the box is empty.
            var str = validateSpecies(row.tbSpc[ndx_c].Text);
            row.tbSpc[ndx_c].Text = str ?? "";

            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;

            // The mapping is stored only if this row already has a site index record.
            processMapping(row, ndx_r, ndx_c);

            amProcessing = false;
        }
        private bool validateSelection(string sel)
        {
            // An empty box is always accepted, because clearing a species removes its mapping.
            if (string.IsNullOrEmpty(sel)) return true;
            string str = validateSpecies(sel);
            if (str == null) return false;
            return isNotDuplicate(str);
        }
        private string validateSpecies(string str)
        {
            if (string.IsNullOrEmpty(str)) return null;

            Errors errs = new Errors();
            // An unknown code shows the first lookup error, or a generic message, and yields null.
            var spp = _editor.getSpecies(_db, _speciesShadowId, str, errs, null);

            if (spp == null)
            {
                ErrorHandler.ShowErrorMessage(errs.Count > 0 ? errs.GetFirstMessage() : "ERROR: Unrecognized species code");
                return null;
            }
            return spp.SpcsAbrv;
        }
        private bool isNotDuplicate(string str)
        {
            var count = 0;
            // Counts boxes whose text exactly equals the code, the box being validated included. A
            // second match means another box already holds it.
            foreach (var row in _indexRows)
            {
                foreach (var tle in row.tbSpc)
                {
                    count += tle.Text.Equals(str) ? 1 : 0;
                }
            }
            return count < 2;
        }
        private void tbSi_Validated(object sender, EventArgs e)
        {
            int? i = getTag(sender, e);
            if (i == null) return;

            amProcessing = true;

            // The row and column come from the box's tag, decoded in the same way as for species
            // boxes.
            int ndx_r = getRow(i.Value);
            int ndx_c = getColumn(i.Value);
            var row = _indexRows[ndx_r];

            saveSi(row, ndx_r, ndx_c);

            // Species typed before the row had a site index record were not stored. They are
            // replayed here once the record may exist.
            for (int k = 0; k < row.tbSpc.Length; k++)
            {
                if (!string.IsNullOrEmpty(row.tbSpc[k].Text))
                {
                    processMapping(row, ndx_r, k);
                }
            }
            amProcessing = false;
        }

        private void saveSi(IndexRow row, int ndx_r, int ndx_c)
        {
            var si_slot = findSi(ndx_r);
            var val = row.tbSi.Text?.parse_i();

            // Four cases: no record and no number does nothing, a number without a record adds
            // one, a record with empty or unparsable text is deleted, and otherwise the value is
            // updated.
            if (si_slot == null && val == null) return;

            if (si_slot == null)
            {
                addNewSiteIndex(ndx_r + 1, val.Value);
                return;
            }

            if (val == null)
            {
                deleteSiteIndex(si_slot);
                return;
            }

            updateSiteIndex(si_slot, val.Value);
        }
        private DataStandSiteIndex findSi(int zbi)
        {
            // Converts a zero-based row into its 1-based Sequence. Returns null when that row has
            // no record.
            return _indices.Where(x => x.Sequence == (zbi + 1)).FirstOrDefault();
        }
        private void processMapping(IndexRow row, int ndx_r, int ndx_c)
        {
            var si_slot = findSi(ndx_r);
            if (si_slot == null) return;

            // Same four cases as saveSi, but for the mapping of this column under the row's site
            // index record.
            var map = _imaps.Where(x => x.Sequence == (ndx_c + 1) && x.DataStandSiteIndexId == si_slot?.Id).FirstOrDefault();
            var spc_code = row.tbSpc[ndx_c].Text;
            spc_code = spc_code == "" ? null : spc_code;

            if (map == null && spc_code == null)
            {
                return;
            }

            if (map == null)
            {
                addNewMapping(ndx_r + 1, ndx_c + 1, spc_code);
                return;
            }

            if (spc_code == null)
            {
                deleteMapping(map);
                return;
            }

            updateMapping(map, spc_code);
        }

        // db actions:
        private void addNewSiteIndex(int Sequence, int val)
        {
            // The record is added to the db set and to the cached list, so later findSi calls see
            // it.
            DataStandSiteIndex item = new DataStandSiteIndex();

            // save it
            _db.SiteIndexes.Add(item);
            _indices.Add(item);

            item.DataStandMainId = (int)_standid;
            item.Sequence = Sequence;
            item.SiteIndex = val;


            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
            // Of the site index steps, only adding saves the parent. Update and delete only set
            // its flags.
            _parent.Save(_db);
        }
        private void updateSiteIndex(DataStandSiteIndex item, int val)
        {
            item.SiteIndex = val;

            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
        }
        private void deleteSiteIndex(DataStandSiteIndex item)
        {
            _db.SiteIndexes.Remove(item);
            _indices.Remove(item);

            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
        }
        private void addNewMapping(int SiSequence, int Sequence, string spc_code)
        {
            // Returns with nothing added when the site index has no Id or the code is not among
            // the static species.
            var si_id = _indices.Where(x => x.Sequence == SiSequence).FirstOrDefault()?.Id;

            if (si_id == null) return;


            var spc_id = _staticspecies.Where(x => x.Name == spc_code).FirstOrDefault()?.Id;
            if (spc_id == null) return;

            var item = new MapStandSpeciesSiteIndex();

            // save it
            _db.SiteIndexMap.Add(item);
            _imaps.Add(item);

            item.DataStandMainId = _standid.Value;
            item.DataStandSiteIndexId = si_id;
            item.StaticsSpeciesId = spc_id;
            item.Sequence = Sequence;

            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
            // Mapping adds call TrySave on the handler, not the parent's Save.
            _db.TrySave();
        }

        private void updateMapping(MapStandSpeciesSiteIndex item, string spc_code)
        {
            var spc_id = _staticspecies.Where(x => x.Name == spc_code).FirstOrDefault()?.Id;
            // Leaves the mapping and the parent flags untouched when the species is unchanged.
            if (item.StaticsSpeciesId == spc_id) return; // No change.

            item.StaticsSpeciesId = spc_id.Value;

            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
        }
        private void deleteMapping(MapStandSpeciesSiteIndex item)
        {
            _db.SiteIndexMap.Remove(item);
            _imaps.Remove(item);

            // save parent
            _parent.NeedsProjectCacheRefresh = true;
            _parent.NeedsRecompute = true;
            _parent.AnyChanges = true;
        }

        /// <summary>
        /// One row of the grid: the site index box plus its three species boxes, ordered by column.
        /// </summary>
        private class IndexRow
        {
            public TextEdit[] tbSpc;
            public TextEdit tbSi;

            public void Clear()
            {
                tbSi.Text = "";
                ClearLookups();
            }
            public void ClearLookups()
            {
                foreach (var tle in tbSpc)
                {
                    tle.Text = "";
                }
            }
        }
    }
}
