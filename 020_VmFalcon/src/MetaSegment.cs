/*
 * Tracks which segment of the current tree is being edited. Cruised segments are looked up in the
 * parent MetaTree's segment list. Grown segments are looked up the same way, but their log sort
 * and grade classes are also loaded. Every selection path sets _Id, _tree and _data together, and
 * creates and saves a segment when a requested number has none. ValidatedEdits records changes,
 * which the AnyChanges setter passes up to the tree; Save then flags the stand for recompute,
 * saves the context and updates growth storage. A new segment that was never edited is deleted as
 * a ghost by Save and RemoveGhostSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using BllCompute;
using ObneBex;
using Db_Two2;
using Db_Growth;
using BllCrud;
using DbAccess;
using DTOs;
using BllComputeHelpers;

namespace VmFalcon {
    public class MetaSegment : IMeta {
        VmfRead _rdr;
        VmfEdit _edtr;
        VmRefreshTreeEdit _refresher;
        public OptionsUi _opt_ui;
        /// <summary>
        /// Backing field for AnyChanges. The setter passes only true up to the tree, so clearing it
        /// here never clears the tree's flag.
        /// </summary>
        bool _anychanges;
        public void SetMeta(int? id, DbHandler dbh) { SetSegment(id, dbh._One8Handler); }
        public void SetMetaOptions(OptionsCompute opt_c = null, OptionsUi opt_ui = null, List<UserColumnSpecs> opt_columns = null) {
            if (opt_ui != null) {
                _opt_ui = opt_ui;
            }
        }
        /// <summary>
        /// Reads _opt_ui, so SetMetaOptions must have supplied options first. It returns the sort
        /// code column only when the cursor starts at log grade, and null otherwise.
        /// </summary>
        public string getFocusColumn() {
            var st = _opt_ui.CursorStart;
            if (st == TreeInputStartColumn.LogGrade) {
                return "seg.SortCode";
            }
            return null;
        }
        public MetaTree _mtree { get; private set; }
        public MetaProject _project { get { return _mtree._stand.Parent; } }
        public DataTreeMain _tree { get; private set; }
        public int? _Id { get; private set; }
        public DataTreeSegment _data { get; private set; }
        public bool IsGrown { get; private set; }
        private Crudder _crudder = new Crudder();

        public MetaSegment(MetaTree treemanager, VmfRead rdr, VmRefreshTreeEdit refresher) {
            _mtree = treemanager;
            _rdr = rdr;
            _refresher = refresher;
            _edtr = new VmfEdit();
        }
        public bool AddedNewSegment { get; set; }
        public bool AddingNewSegment { get; set; }
        public bool AddedDbSegment { get; set; }

        public DataTreeSegment _wipNewSegment { get; set; }
        public bool AnyChanges {
            get { return _anychanges; }
            set { _anychanges = value; if (value && _mtree != null) { _mtree.AnyChanges = true; } }
        }
        public bool SetSegment(int? SegmentId, One8Handler db) {
            Logger.add($"SET SEGMENT. T:{_mtree._data.Id} S:{SegmentId}");
            // The same id is skipped only when the current selection is already cruised.
            // Reselecting a grown segment by the same id reloads it as cruised.
            if (SegmentId == _Id && !IsGrown) {
                return false;
            }
            _Id = SegmentId;
            _tree = _mtree._data;
            _data = getSegment(SegmentId, db);
            IsGrown = false;
            return true;
        }
        private DataTreeSegment getSegment(int? SegmentId, One8Handler db) {
            // A null id clears the selection, but an id missing from the tree's segment list
            // throws instead of returning null.
            if (SegmentId == null) { return null; }
            var seg = _mtree._segments?.FirstOrDefault(x => x.Id == SegmentId);
            if (seg == null) { throw new ApplicationException("Unexpected missing segment."); }
            return seg;
        }
        public bool SetGrownSegment(int? SegmentId, One8Handler db, GrowthHandler gdb) {
            if (SegmentId == _Id && IsGrown) {
                return false;
            }
            _Id = SegmentId;
            _tree = _mtree._data;
            _data = getGrownSegment(SegmentId, db, gdb);
            IsGrown = true;
            return true;
        }
        private DataTreeSegment getGrownSegment(int? SegmentId, One8Handler db, GrowthHandler gdb) {
            if (SegmentId == null) { return null; }
            var seg = _mtree._segments?.FirstOrDefault(x => x.Id == SegmentId);
            if (seg == null) { throw new ApplicationException("Unexpected missing segment."); }
            // Species falls back to 0 when the tree has no compute data or no species.
            var species = _mtree?._compute?.Species?.StaticsSpeciesId ?? 0;
            var classes = ComputeSegment.LoadClasses(_project._compute, seg, species);
            // The loaded classes are written onto the segment object shared with _mtree._segments,
            // so other holders of that list see them too.
            seg.ClassesLogSort = classes.Item1;
            seg.ClassesLogGrade = classes.Item2;
            return seg;
        }

        /// <summary>
        /// A null dbseg is accepted and leaves _Id null. Marking the segment as added but unedited
        /// lets a later Save delete it as a ghost unless an edit clears the flag.
        /// </summary>
        public bool SetNewSegment(DataTreeSegment dbseg) {
            Logger.add($"SETTING NEW SEGMENT. T:{_mtree._data.Id} S:{dbseg?.Id}");
            _Id = dbseg?.Id;
            _tree = _mtree._data;
            _data = dbseg;
            AddingNewSegment = false;
            AddedNewSegment = true;
            AnyChanges = true;
            return true;
        }
        /// <summary>
        /// Runs only when nothing is selected. It creates the segment with the given number, or the
        /// next free one, and saves it so _data.Id is populated before _Id is copied.
        /// </summary>
        public void PrepSegmentData(DbHandler dbh, int? SegmentNumber) {
            if (_data != null) {
                return;
            }
            _tree = _mtree._data;
            _data = MakeNewDbSegment(_tree, _mtree._segments, _edtr, SegmentNumber);
            SaveSegment(_data, dbh);
            _Id = _data.Id;
            AddedDbSegment = true;
        }
        public void SwitchSegment(DbHandler dbh, int snum) {
            Logger.add($"SWITCHING SEGMENT {snum}.");
            var db_one8 = dbh._One8Handler;
            // Pending edits of the outgoing segment are saved before _data is replaced, otherwise
            // they would be left unsaved when the selection moves.
            if (AnyChanges) {
                Save(db_one8,  null, false);
            }
            switchSegment(dbh, snum);
        }
        private void switchSegment(DbHandler dbh, int SegmentNumber) {
            if (_tree == null) { _tree = _mtree._data; }
            // Matches by segment number, not by Id. A number with no segment gets a newly created
            // and saved one.
            var seg = _mtree._segments?.Where(x => x.SegmentNumber == SegmentNumber).FirstOrDefault();
            if (seg != null) {
                _data = seg;
            } else {
                _data = MakeNewDbSegment(_tree, _mtree._segments, _edtr, SegmentNumber);
                SaveSegment(_data, dbh);
                AddedDbSegment = true;
            }
            _Id = _data.Id;
        }
        public void ClearSegmentDbData() { _data = null; }
        public void RemoveGhostSegment(One8Handler db) {
            Logger.add($"REMOVING GHOST SEGMENT.");
            // A ghost tree takes precedence, and deleting it skips the separate segment removal.
            if (_mtree.AddedNewTree) {
                removeGhostTree(db);
            } else if (AddedNewSegment) {
                removeGhostSegment(db);
            }
            // Both removal paths clear AddedNewSegment first, so this Save does not call back into
            // RemoveGhostSegment.
            Save(db, null, false);
        }
        private void removeGhostSegment(One8Handler db) {
            AddedNewSegment = false;
            _mtree.AddedNewTree = false;
            if (_Id == null) {
                return;
            }
            // Grown segments are deleted through a growth handler opened and disposed here, while
            // cruised ones go through the supplied One8 handler.
            if (IsGrown) {
                using (var gdb = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler) {
                    _crudder.DeleteGrownSegment(gdb, (int)_Id);
                }
            } else {
                _crudder.DeleteSegment(db, _data, true);
            }
            _refresher.RemoveGhostSegment((int)_Id, IsGrown);
        }
        private void removeGhostTree(One8Handler db) {
            AddedNewSegment = false;
            _mtree.AddedNewTree = false;
            if (_mtree._Id == null) {
                return;
            }
            _crudder.DeleteTree(db, _mtree._data, true);
            _refresher.RemoveGhostTree((int)_mtree._Id);
        }
        public void Clear() {
            Logger.add($"CLEAR SEG. T:{_mtree._data?.Id} S:{_Id}");
            _Id = null; _data = null; _tree = null;
            AnyChanges = false;
            AddedNewSegment = false; AddingNewSegment = false; AddedDbSegment = false;
        }
        /// <summary>
        /// The branch follows the tree's IsGrown flag rather than this selection's own IsGrown.
        /// </summary>
        public int? SaveSegment(DataTreeSegment seg, DbHandler dbh, GrowthHandler gdb = null) {
            if (!_mtree.IsGrown) {
                return insertCruised(seg, dbh);
            } else {
                return insertGrown(seg, gdb);
            }
        }
        private int? insertCruised(DataTreeSegment seg, DbHandler dbh) {
            _mtree.AddCruisedSegment(seg, dbh);
            var db_one8 = dbh._One8Handler;
            db_one8.Segments.Add(seg);
            // Adding a real segment means the tree is no longer treated as a count tree.
            _tree.IsCountTree = false;
            AnyChanges = true;
            return Save(db_one8, null, false);
        }
        private int? insertGrown(DataTreeSegment seg, GrowthHandler gdb = null) {
            // Returns null without adding anything when the current selection is not grown.
            if (!IsGrown) { return null; }
            _mtree._segments.Add(seg);
            // Guards against adding the same segment to the compute list twice.
            if (_mtree._compute != null && !_mtree._compute.DbSegments.Contains(seg)) {
                _mtree._compute.DbSegments.Add(seg);
            }
            // Uses the caller's growth handler when given, otherwise opens one just for this
            // insert and disposes it.
            if (gdb != null) {
                return gdb.GrownSegments.Insert(seg, (int)_mtree._stand._Id);
            } else {
                using (var gdb_new = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler) {
                    return gdb_new.GrownSegments.Insert(seg, (int)_mtree._stand._Id);
                }
            }
        }
        public int? Save(One8Handler db, GrowthHandler gdb = null, bool afterSave = false) {
            // An unedited new segment is removed rather than saved. AnyChanges is then cleared, so
            // the edit block below is skipped.
            if (AddedNewSegment) {
                RemoveGhostSegment(db);
                db.TrySaveDiscardErrors();
                AnyChanges = false;
            }
            if (AnyChanges) {
                _mtree?._stand?.MarkEdited(db);
                // Flags the stand for recompute, saves the context, then pushes grown segment
                // values, which updateGrown does only when the selection is grown.
                if (_mtree != null) { _mtree._stand.NeedsRecompute = true; }
                db.TrySaveDiscardErrors();
                updateGrown(gdb);
                _mtree._stand.MarkEdited(db);
                AnyChanges = false;
            }
            if (afterSave) {
                AfterSave(db);
            }
            // Returns the current segment's Id, or null when nothing is selected.
            return _data?.Id;
        }
        private int updateGrown(GrowthHandler gdb = null) {
            // Cruised selections return 0 without touching growth storage.
            if (!IsGrown) { return 0; }
            if (gdb != null) {
                return gdb.GrownSegments.Update(_data, (int)_mtree._stand._Id);
            } else {
                using (var gdb_new = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler) {
                    return gdb_new.GrownSegments.Update(_data, (int)_mtree._stand._Id);
                }
            }
        }
        public void AfterSave(One8Handler db) {
            AddingNewSegment = false; AddedNewSegment = false; AddedDbSegment = false;
            AnyChanges = false;
        }
        public static DataTreeSegment MakeNewDbSegment(DataTreeMain tree, List<DataTreeSegment> segments, VmfEdit edtr, int? snum = null) {
            Logger.add($"ADD SEG. T:{tree.Id}");
            // An explicit snum is used as given, so snum 3 yields segment number 3. Otherwise the
            // editor picks the next number from the list. Both are cast to byte.
            var sn_new = (snum == null) ? (byte)edtr.edit.getNextSegmentNumber(segments) : (byte)snum;
            return new DataTreeSegment { SegmentNumber = sn_new, DataTreeMain = tree, DataTreeMainId = tree.Id };
        }
        public static ReadSegDetails MakeNewSegmentDetails(int id, byte SegmentNumber) {
            return new ReadSegDetails { Id = id, SegmentNumber = SegmentNumber };
        }
        /// <summary>
        /// The column name is reduced to its field, so "seg2.Length" becomes "Length". The pole and
        /// piling adjustment runs even when validation fails, and a false or null result returns
        /// before any change is recorded.
        /// </summary>
        public bool? ValidatedEdits(One8Handler db, string fieldname, object val, Errors errors, EditMode editMode, bool SkipErrors = false) {
            string field = parseSegmentFieldname(fieldname);
            bool? success = _edtr.validSeg.ValidateEdits(_data, _mtree._stand._data, db, field, val, editMode, errors, false);
            validatePnP(field, _data);
            if (success != true) { return success; }
            AnyChanges = true;
            // A successful edit means the new segment and tree are no longer ghosts, so Save will
            // keep them.
            AddedNewSegment = false;
            _mtree.AddedNewTree = false;
            return true;
        }
        private void validatePnP(string field, DataTreeSegment seg) {
            // Length changes on pole or piling log sorts may be adjusted against the previous
            // segment.
            if (field == "Length") {
                var logsort = getLogSort(seg);
                if (ComputeSegment.IsPoleOrPiling(logsort)) {
                    var segnum = seg.SegmentNumber;
                    // The previous segment is found by position, which assumes the list is ordered
                    // by segment number starting at 1. For example, segment 3 reads index 1.
                    DataTreeSegment psec = (segnum > 1 ? _mtree._segments.ElementAt(((int)segnum) - 2) : null);
                    int? newlen = ParseTreeToSegment.AdjustShortPnPs(seg, logsort, psec);
                    // A null or negative result leaves the entered length unchanged.
                    if (newlen >= 0) {
                        seg.Length = (short)newlen.Value;
                    }
                }
            }
        }
        private ClassesLogSort getLogSort(DataTreeSegment seg) {
            var comproj = _project._compute;
            // Species id is 0 when the tree's abbreviation is empty or not in the dictionary.
            var specs = string.IsNullOrEmpty(_tree?.SpcsAbrv) ? 0 : comproj.StaticSpeciesDictionary.TryGetValue(_tree.SpcsAbrv, out int specs_id) ? specs_id : 0;
            return comproj.GetLogSort(specs, seg.SortCode);
        }
        public bool IsEmptySegment() {
            return _edtr.validSeg.isEmptySegment(_data);
        }
        public bool NeedSwitch(int snum, Errors errors = null) {
            var sn = _data?.SegmentNumber;
            // Also returns true when nothing is selected, because a null number never equals snum.
            return ((int?)sn == snum) ? false : true;
        }
        public static byte? parseSegNum(string columname) {
            // Returns null unless the name starts with "seg" and has a dot at index 4 or later, so
            // there is at least one character between them.
            if (columname == null || columname.Length < 4) { return null; }
            if (!columname.StartsWith("seg")) { return null; }
            var match_num = columname.IndexOf('.');
            if (match_num < 4) { return null; }
            // For "seg12.Length", the dot is at 5, len is 2, and the substring "12" is parsed.
            var len = (match_num - 3);
            return columname.Substring(3, len).parse_b();
        }
        public static string parseSegmentFieldname(string fullname) {
            // Returns the text after the first dot. With no dot, IndexOf gives -1 and the whole
            // string comes back; for example, "seg2.Length" yields "Length".
            var match_num = fullname.IndexOf('.');
            var len = (fullname.Length - (match_num + 1));
            return fullname.Substring(match_num + 1, len);
        }
    }
}
