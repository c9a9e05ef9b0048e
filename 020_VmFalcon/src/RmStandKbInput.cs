/*
 * Handles the right-click Add Row and Delete Row actions for a grid bound to a list of species
 * summary rows, by filling in the hooks of RightMouseHandler. A delete goes in steps. prepDelete
 * finds the row whose Id matches the stand input manager's current id, then stores its index, a
 * count of one and the row to focus next. The marker hooks hand those values back, and doDelete
 * removes the data and runs validate, save and recalculate through the sync object. An add is
 * refused while a new row is still being entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using DbAccess;

namespace VmFalcon
{
    public class RmStandKbInput : RightMouseHandler
    {
        private MetaStandInput _msimanager;

        /// <summary>
        /// Delete markers set by prepDelete and read by the later delete hooks; they only hold
        /// meaningful values after prepDelete has returned true.
        /// </summary>
        private int? _delstart;
        private int _delcount;
        private int? _delnext;
        private DTOs.DataStandInput _delitem;
        private ISync _sync;
        private BaseVmRefresh _refresher;


        public RmStandKbInput(IDbHandler dbh, MetaStand standmanager, BindingSource binding,
            DevExpress.XtraGrid.Views.Grid.GridView gv, MetaStandInput msimanager, ISync sync) : base(dbh,
            standmanager, binding, gv)
        {
            _msimanager = msimanager;
            _sync = sync;
            _refresher = new BaseVmRefresh();
        }


        public void Init()
        {
            AddMenuItem("Add Row", RightMouseMenuAction.Add);
            AddMenuItem("Delete Row", RightMouseMenuAction.Delete);
        }

        protected override bool? prepDelete(string caption)
        {
            var ds = _binding.DataSource as List<DTOs.ComputesSpeciesSummary>;
            if (ds == null)
                return null;

            var id = _msimanager._Id;
            var target = ds.FirstOrDefault(x => x?.Id == id);
            if (target == null)
                return null;
            _delstart = ds.IndexOf(target);
            _delcount = 1;
            // Example: with five rows, deleting index 3 gives next 2 and deleting index 0 gives
            // next 1; a single-row list gives null because no row remains.
            _delnext = ds.Count == 1 ? null : (_delstart == 0 ? 1 : _delstart - 1);

            // The manager's data is captured at prep time, so doDelete works on the item that was
            // current when the delete was prepared.
            _delitem = _msimanager._data;
            return true;
        }

        protected override (int, int)? getDeleteMarkers(string caption)
        {
            return _delstart == null ? null : (_delstart.Value, _delcount);
        }


        protected override int? getDeleteNext(string caption)
        {
            return _delnext;
        }

        /// <summary>
        /// Being async void, this returns to its caller at the await, before validation, save and
        /// recalculation finish.
        /// </summary>
        protected override async void doDelete(string caption)
        {
            _msimanager.AnyChanges = true;
            _msimanager.DeleteTree(_db, _delitem?.treedbh);
           await _sync.ValidateSaveRecalc(true);

        }


        protected override bool prepAdd(string caption)
        {
            if (_msimanager.AddingNew)
            {
                MessageBox.Show("Finish partial edits before starting another row");
                return false;
            }
           
            return true;
        }
        
        protected override string doAdd(string caption)
        {
            // Clear runs first so the new row starts from a blank manager, and AddingNew then
            // makes prepAdd refuse further adds.
            _msimanager.Clear();
            _msimanager.AnyChanges = true;
            _msimanager.AddingNew = true;
            return "SpeciesCode";
        }


        protected override int? getRefreshStartIndex(string caption)
        {
            switch (caption)
            {
                case "Add Row":
                    return null;
                case "Delete Row":
                    return getRowStart();
                default:
                    return null;
            }
        }

        private int? getRowStart()
        {
            var ds = _binding.DataSource as List<DTOs.ComputesSpeciesSummary>;
            if (ds == null)
                return null;
            var id = _msimanager?._Id;
            // If no row has the current id, FirstOrDefault yields a default tuple, so this returns
            // 0 rather than null.
            var index =
                ds?.Select((x, index) => (x.Id, index))?.FirstOrDefault(y => y.Id == id).index;

            return index;
        }


        protected override int getRefreshCount(string caption)
        {
            if (caption == "Delete Row")
                return 1;
            return 0;
        }

        protected override void doSort(string caption)
        {
            //no sorting currently done
        }

        protected override void reframeView()
        {
            _refresher.ReframeView(_gv, true);
        }
    }
}
