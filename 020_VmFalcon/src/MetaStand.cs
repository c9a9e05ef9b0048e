namespace VmFalcon
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Common;

    using ObneBex;
    using DbAccess;
    using Db_Two2;

    using BllCompute;
    using BllCrud;

    using DTOs;

    /// <summary>
    /// maintains a meta dataset that extends the Stand basic View.  Allows two-way data manipulation
    /// that is linked back to a datasource so as to happen via CURD bindingsource operations
    /// from the controls.
    /// 
    /// The main extension is a Stand object from the Db directly, where edits happen
    /// for update back in the db.
    /// 
    /// This is managed with a binding source that will be used in displays and forms.
    /// 
    /// Create, Read, Update, Delete methods are assumed to process through this class
    /// in such a way that everything keeps synchronized and is also processed at the database
    /// level.
    /// </summary>
    public class MetaStand
    {
        private IMainform _mainform;

        private VmfRead _rdr;
        private VmfEdit _edtr;

        // this is in read mode, and if no changes are made, nothing will be committed
        // later may be a bm.AddOrUpdate(obj) for commit, but this class should
        // also manage  that entity object as it changes, so it uses reload and refresh
        // methods then instead of hitting the source data store
        private System.Windows.Forms.BindingSource _binding;

        private MetaProject _parent;

        // for post-commit regrow and recompute
        private ComputeStand _cpStand;
        private ComputeStandGrown _gStand;

        /// <summary>
        /// initial computation options always apply -- UX options require
        /// an explicit assignment or relinking of data
        /// </summary>
        private OptionsCompute _options;      

        private bool _editable;

        private Crudder _crudder = new Crudder();

        /// <summary>
        /// mostly just to get things set up at the beginning, usually
        /// will be parent is set after this, because parent will
        /// construct this
        /// </summary>
        public MetaStand(IMainform mainform, MetaProject project, VmfRead rdr, VmfEdit edtr, System.Windows.Forms.BindingSource standsBinding)
        {
            this._mainform = mainform;
            this._parent = project;
            this._rdr = rdr;
            this._edtr = edtr;
            this._binding = standsBinding;
        }

        /// <summary>
        /// not every case will be able to have compute options set in the constructor, so have a method for this
        /// </summary>
        /// <param name="opt_c"></param>
        public void SetMetaOptions(OptionsCompute opt_c = null, OptionsUi opt_ui = null)
        {
            // A null argument leaves the current options in place; the UI options are accepted but
            // not stored.
            if (opt_c != null) { _options = opt_c; }
        }

        /// <summary>
        /// leave this mainly in read-only style, but let it be writable for the needs of this class
        /// as of 29-Feb-24, many interface elements still look for this, so maintaining works for now
        /// </summary>
        public int? _Id { get; private set; }

        /// <summary>
        /// aggregate source table
        /// </summary>
        public MetaProject Parent { get { return _parent; } }



        /// <summary>
        /// break this apart from two-side records
        /// </summary>
        public ReadStandView _view { get; private set; }

        /// <summary>
        /// main underling stand data; should always be consistent with the View,
        /// this is the actual data being managed apart from database connections,
        /// except when adding a new Stand, it may masquerade as this type
        /// (so that it can self-manage in lieu of a database source
        /// </summary>
        public DataStandMain _data { get; private set; }

        /// <summary>
        /// this only exits if the constructor does not
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public ComputeStand GetCompute(DbHandler dbh)
        {
            // if already we have, don't do anything, if we want a different stand, there's another method below that should be used
            if (_cpStand != null) { return _cpStand; }

            // will request a new one
            _cpStand = _parent._compute?.GetComputed(dbh, _options, _Id.Value);

            // and in our system, that also means our stand no longer needs a recompute when a checkpoint has to be made
            NeedsRecompute = false;
            return _cpStand;
        }


        /// <summary>
        /// get a new grown stand, provided growth is enabled and another stand is generateable by the current growth method
        /// </summary>
        /// <param name="dbh"></param>
        /// <returns></returns>
        public ComputeStandGrown GetGrown(DbAccess.DbHandler dbh)
        {
            // Cached until a resync or Clear() nulls it; _Id must have a value and the parent
            // compute must exist, or the call throws.
            if(_gStand != null) { return _gStand; }

            _gStand = _parent._compute.GetGrown(dbh, _options, _Id.Value);
            return _gStand;
        }


        /// <summary>
        /// can be nothing if cruised stand is null;
        /// </summary>
        /// <returns></returns>
        public CoreMetrics GetAlreadyComputeMetrics()
        {
            // Returns null until GetCompute or SetStand has filled the computed stand, even if a
            // grown stand exists.
            if (_cpStand == null) { return null; }
            CoreMetrics cm;
            // if there was no cruise only -- if alreadygrown is also null, fine -- there are
            // currently no growth options for keyboard data -- explicit current stand metrics still
            // should be considered
            if (_cpStand.WasCruised == false)
            {
                // A stand that was not cruised falls back to keyboard-entered metrics; a grown
                // stand's metrics win in both branches when present.
                cm = _gStand?.StandMetrics ?? _cpStand.KeyboardMetrics;
            }
            else
            {
                cm = _gStand?.StandMetrics ?? _cpStand.StandMetrics;
            }
            return cm;
        }


        /// <summary>
        /// This is used on interactive user request each stand via its growth buttons
        /// but the MainForm also uses this at a higher level using injections, mostly stuff from VmfCruise
        /// </summary>
        public async Task<bool?> Regrow(DbHandler dbh)
        {
            return await regrow(dbh);
        }


        /// <summary>
        /// resync existing computed site and/or grown site from db contents
        /// this is called only externally and comes after a data save,
        /// we don't give out going options here.  Defaults will be
        /// reused if we can.
        /// </summary>
        /// <param name="dbh"></param>
        public void ResyncWithComputes(DbHandler dbh)
        {
            resyncWithComputeCruised(dbh);
            resyncWithComputeGrown(dbh);
        }

        /// <summary>
        /// things save match the dt directly as of 04-Mar-2024
        /// </summary>
        /// <param name="dbh"></param>
        /// <param name="dt"></param>
        public void GrewTo(DbHandler dbh, DateTime? dt)
        {
            // Both computed stands are rebuilt before the grown date is written, and the date is
            // only recorded when a stand and a date are present.
            resyncWithComputeCruised(dbh);
            resyncWithComputeGrown(dbh);
            if ((_data == null) || (!dt.HasValue)) { return; }
            _data.GrownDate = dt;
        }

        private void resyncWithComputeCruised(DbHandler dbh)
        {
            // Dropping the cache first is what forces GetCompute to fetch anew; with no Id the
            // stand simply stays without a computed stand.
            _cpStand = null;
            if (!_Id.HasValue) { return; }
            GetCompute(dbh);
        }

        private void resyncWithComputeGrown(DbHandler dbh)
        {
            _gStand = null;
            if (!_Id.HasValue) { return; }
            GetGrown(dbh);
        }

        private async Task<bool?> regrow(DbHandler dbh)
        {
            // undecided at call
            // at least we know the growth switch is on
            if (!_parent.IsGrowthEnabled) { return false; }
            if ((_data == null) || !_data.GrownDate.HasValue) { return false; }

            bool already_grown = await _mainform.growStand(_Id.Value, _data.GrownDate.Value);

            return already_grown;
        }

        /// <summary>
        /// Returns true once the stand has been set
        /// </summary>
        /// <param name="db"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        public bool SetStand(ReadStandView sv, DbHandler dbh, OptionsCompute options)
        {
            // keep track of this so that it can perhaps appear in logged errors downstream closer to
            // where data management happens to confuse them.
            ErrorHandler.CurrentStandId = sv.StandId;

            // save first or changes will be lost -- or raise a flag to be processed later
            if((sv.StandId != _Id) && NeedsSectionRefresh)
            {
                throw new ApplicationException("Stand edits relevant to Data sections being abandoned");
                // mainform mitigates this by not leaving a stand until its flags have been processed
                // this also means, that there can be delayed recompute of other branches and sections,
                // including band, doyle, scribner metrics, with narrow exceptions re stand metrics and
                // grown or regrown metrics -- but Data sections and others to not cause compute
                // relevant to stands on themselves
            }

            // our Id never changes, so this will range so far
            _Id = sv.StandId;
            _view = sv;

            // because we can grow on load immediately here, don't worry about false 
            // unless we did do some growth.
            AnyGrowth = false;

            // if view got reloaded, then together with Id, stand data changes
            // we never unload stands
            DbHandler db = dbh;

            // we get source data  from the db / repository, fresh as well
            // this is currently the only hook on that, and most data views definitely are cached ahead of time
            // as part of any Project definition, not at the stand level
            _data = _Id.HasValue ? _rdr.GetStand(db._One8Handler, _Id.Value) : null;

            // since we will have just changed this manually, nothing can be editable (yet)
            _editable = false;

            // When the parent has no compute object this stays null and GetCompute will try again
            // on its next call.
            _cpStand = _Id != null ? _parent._compute?.GetComputed(db, options, _Id.Value) : null;

            // better with a recompute flag, since we want to delay the message
            // and avoid forms re-rendering this
            _gStand = (_gStand != null && _Id.HasValue) ? _parent._compute.GetGrown(db, _options, _Id.Value) : null;

            // Must run after _data is loaded, because it writes GrownDate on _data.
            this.massageGrownDate(_Id);

            // if no stand Id is present, we use this to flag the least-cost mock stand
            // that wants compute  (self-clearing)
            NeedsRecompute = _Id == null;

            // hopefully now everything is properly matched up with these options
            _options = options;
            return true;
        }

        /// <summary>
        /// when an intake value is changed on the form, this cannot be part of the datasource
        /// in order to avoid zillions of recomputes down the line, so instead we accomodate
        /// changes in the displayed row independently.  However, the user can now poke an
        /// intake value for feedback on changes and then change back to the original stand, so
        /// this provides a hook for change the display on purpose.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public ReadStandView ReloadStandview(ObneBex.One8Handler db, OptionsCompute options)
        {
            // this will not mark us as editable and so we can quickly eevert to the underlying current datasource row
            List<ReadStandView> sds = _binding.DataSource as List<ReadStandView>;
            // Needs a list-backed binding and a current Id; otherwise nothing is reloaded and null
            // comes back, leaving _view as it was.
            if ((sds == null) || (!_Id.HasValue)) { return null; }
            _view = db.Stands.ReloadStandViewRow(sds, _Id.Value);
            this.massageGrownDate(_Id);
            return _view;
        }

        public void AssignBinding(List<ReadStandView> data)
        {
            _binding.DataSource = data;
        }

        /// <summary>
        /// This is used by a form that wishes to edit the stand or plot the stand, but basically
        /// doesn't need to do anything crazy based on a few observations.
        /// 
        /// Specifically, only the stand intake controls need to worry about editability in changing
        /// the Id; for time being this is done even with a fresh stand (in which case we know that it is
        /// not editing a change);  if we need a fresh clear begin-as-new stand, use Clear() first, then call this.
        /// Also note that this class cannot be responsible for what to do when relinking a new stand
        /// into the Db -- that is what intake is for, and that may have to explictly relink a grown report
        /// as an underlying datasource (but not with this class's binding source, it only gets one per class)
        /// Other 3rd-parties can then be linked explicitly to new underlying database rows.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public void GetEditableStand(ObneBex.One8Handler db, int id)
        {


            _data = db.Stands.GetOne(id);
            // Refreshing right after the fetch replaces any cached values with the stored row
            // before editing starts.
            db.RefreshEntity(_data);
            _view = db.Stands.LoadEditableStandView(id);
            this.massageGrownDate(id);

            _editable = true;
        }

        private void massageGrownDate(int? id)
        {
            if (id == null) { return; }

            // if there's no cruise ID, then this had to be hand-entered
            // and can't be grown, and always reset grown date to null
            if (!_parent._compute.IsGrown(id.Value))
            {
                _data.GrownDate = null;
            }
        }
        

        /// <summary>
        /// read again from the database, presumably because the view has been compromised
        /// the data object always matches the 'metadata' object
        /// </summary>
        /// <param name="id"></param>
        public void RefreshView(ObneBex.One8Handler db)
        {
            db.RefreshEntity(_data);
            _view = db.Stands.LoadEditableStandView(_data.Id);
            this.massageGrownDate(_data.Id);
        }

        /// <summary>
        /// this will replace what is in the binding with this view
        /// _view in this compact binding will be ignored -- and disappear later
        /// since what we want is simple control
        /// </summary>
        /// <param name="view"></param>
        public void ResetView(ReadStandView view)
        {
            _view = view;
        }

        /// <summary>
        /// make the binding interpret this as a morgue object to be repopulated
        /// with the next request for a stand.
        /// this should not be invoked while relevant changes are outstanding, use
        /// Save() first, or set NeedsSectionRefresh?
        /// </summary>
        public void Clear()
        {
            // Clearing with unsaved section edits would lose them, so this throws before any state
            // is reset.
            if (this.NeedsSectionRefresh)
            {
                throw new ApplicationException("Stand edits relevant to Data sections being abandoned");
            }
            _Id = null;
            _view = null;
            _data = null;
            _cpStand = null;
            _gStand = null;
            _editable = false;

            // Every pending flag is reset, so flags raised for the cleared stand never carry over
            // to the next one.
            AnyGrowth = false;
            AnyChanges = false;
            NeedsProjectCacheRefresh = false;
            NeedsRecompute = false;
            NeedsRowRefresh = false;
            NeedsSectionRefresh = false;
        }

        // These may differ; recompute might apply to data refreshes that don't require
        // recalculation, and vice wersa.  Furthermore sectional refreshes may also require
        // recomputation.  Each of these should be implemented as independent behaviors anyway,
        // and its the confluence of them that keys decision work.

        /// <summary>
        /// could also latch requests for iPlots, commited stands 3rd-party, metrics 
        /// but those things have their own specialized objects
        /// </summary>
        public bool NeedsProjectCacheRefresh { get; set; }

        /// <summary>
        /// recompute cruised and growth work on a changed stand.  Generally these are kind of expensive
        /// against the cache firmament
        /// </summary>
        public bool NeedsRecompute { get; set; }

        /// <summary>
        /// just refresh the current datasource row -- usually becauase we did recompute and we need to 
        /// reflect net effect changes in either section or stand data.  Section changes don't cause recompute,
        /// so they would be a RefreshSection() call, but intakes are in either category based on recompute on
        /// or off since they can side-affect intakes
        /// </summary>
        public bool NeedsRowRefresh { get; set; }

        /// <summary>
        /// means we have flagged a StandMain object change that is related to data sections
        /// and need to update 1-M relation when this stand is saved/
        /// </summary>
        public bool NeedsSectionRefresh { get; set; }

        /// <summary>
        /// any growth means the saved stand should have its grown date 
        /// updated
        /// </summary>
        public bool AnyGrowth { get; set; }

        /// <summary>
        /// if nothing about the stand changed, we don't save nothin', OnSave
        /// </summary>
        public bool AnyChanges { get; set; }


        public void MarkEdited(ObneBex.One8Handler db)
        {
            // The first edit reloads the stored row so that changes go onto a tracked entity;
            // later edits reuse it and only bump EditedDate.
            if (!_editable)
            {
                _data = db.Stands.GetOne(_Id.Value);

                // consistancy check, should have already happened in intake forms, but it
                // may not have if an edit to the Stand object occurrs first (e.g. data sections)
                if (!_parent._compute.IsGrown(_data.Id))
                {
                    _data.GrownDate = null;
                }
                _editable = true;
            }
            _data.EditedDate = System.DateTime.Now;
        }

        public void Save(ObneBex.One8Handler db)
        {
            // Nothing reaches the database unless Validate or a caller set AnyChanges, so
            // MarkEdited, the EditedDate update and the refresh are all skipped too.
            if (!AnyChanges) { return; }
            MarkEdited(db);
            db.Save();

            // get a new copy so data objects don't get out of sync
            db.RefreshEntity(_data);

            // in case we do another regrow later these stay synchronized
            _cpStand?.SetDbData(_data);

            AnyChanges = false;
        }


        // the only other valid situation for this now would be no next stand
        // the user should always have to intend to switch stands, so remain
        // in tract the default
        public int? GetIndexNextStandInTract(List<ReadStandView> ds, int StandId)
        {
            // true for practical purposes -- one stand
            if (ds.Count == 1) { return null; }

            ReadStandView me = ds.FirstOrDefault(x => x.StandId == StandId);
            if (me == null) { return null; }
            string tract = me.TractGroup;
            // Keeps the list order, so the local index below follows the same ordering as the
            // global index.
            List< ReadStandView> tractStands = ds.Where(x => x.TractGroup == tract).ToList();
            // another practical situation, this is the last stand in the tract and the next
            // stand is probably a different tract anyway.
            if (tractStands.Count() == 1) { return null; }
            int localIndex = tractStands.IndexOf(me);
            int globalIndex = ds.IndexOf(me);
            // Steps back one place when the stand is the last of its tract group, otherwise
            // returns its own position; a tract listed as [A1, A2, B1] gives 0 for A1 and 0 for A2
            // as well, since A2 is last in A.
            return localIndex == tractStands.Count() - 1 ? globalIndex - 1 : globalIndex;
        }

        /// <summary>
        /// Merely the prior or next relative to whatever the selected standid is
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="StandId"></param>
        /// <returns></returns>
        public int? GetIndexOfNeighbourInDataSource(List<ReadStandView> ds, int StandId)
        {
            // true for practical purposes -- one stand
            if (ds.Count == 1) { return null; }

            ReadStandView me = ds.FirstOrDefault(x => x.StandId == StandId);
            if (me == null) { return null; }
            
            int globalIndex = ds.IndexOf(me);
            // Same rule over the whole list without tract grouping: with three rows, the last
            // (index 2) yields 1 and any other row yields its own index, never the index after it.
            return globalIndex == ds.Count() - 1 ? globalIndex - 1 : globalIndex;
        }


        /// <summary>
        /// takes one field against the validator (which must be most specific to one data object, but not one sql table row)
        /// optional errors are also made available if the validator fails, this will be present
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="obj"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public (bool IsValidField, string StoreString)? Validate(string fieldname, object obj, bool isNullOk, Errors errors = null)
        {
            // Whitespace is trimmed before validation, so "  12 " is checked as "12"; a null
            // object passes null along, which isNullOk governs.
            string objstr = obj?.ToString()?.Trim();

            // Two stages: the field check first, then the parse; a null return means invalid,
            // while (false, value) means valid but assigned nothing, so AnyChanges stays
            // unchanged.
            if (_edtr.validStand.IsValidField(fieldname, objstr, isNullOk, errors) != true) { return null; }

            var validobj = _edtr.validStand.Validate(fieldname, objstr, errors);
            if (!validobj.b) { return null; }

            bool didAssign = _edtr.validStand.Assign(_data, fieldname, validobj.val);

            if (didAssign) { AnyChanges = true; }

            // The stored string is the parsed value's text, which the form can show in place of
            // what was typed.
            return (didAssign, validobj.val?.ToString());
        }

        public async Task<bool> ProcessFlags(DbHandler db)
        {
            if (this.NeedsSectionRefresh)
            {
                // Section links are rebuilt from the current _data, so any field edits should
                // already be assigned to _data before this runs.
                _crudder.RelinkDataSectionMain(db._One8Handler, _data);
            }
            // Cleared even when it was already false, so after this call a stand switch in
            // SetStand or Clear() no longer throws for section edits.
            this.NeedsSectionRefresh = false;

            if (this.NeedsProjectCacheRefresh)
            {
                _parent._compute.ResetCaches(db._One8Handler);
            }
            this.NeedsProjectCacheRefresh = false;

            // A row refresh is reported when either flag was set, read before the recompute below
            // (GetCompute clears NeedsRecompute); only NeedsRecompute is cleared here;
            // NeedsRowRefresh stays set for the caller to clear after refreshing the row.
            bool recomputeWanted = this.NeedsRecompute;
            bool rslt = recomputeWanted || this.NeedsRowRefresh;
            if (recomputeWanted) 
            {
                // Raw data must be reloaded before regrowing so the growth run and the later
                // resyncs see the saved values, not stale cached ones. _Id must have a value here,
                // or .Value throws.
                _parent._compute.ReloadRawData(db._One8Handler, _Id.Value);
                // Regrow only runs when growth is enabled and a grown date is set; in either other
                // case it returns false without a grow call, and the resyncs below still run.
                await regrow(db);
            
                this.resyncWithComputeCruised(db);
                this.resyncWithComputeGrown(db);
            }

            this.NeedsRecompute = false;
            return rslt;
        }

    }

}
