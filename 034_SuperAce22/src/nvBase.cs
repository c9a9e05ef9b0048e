using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;

using DevExpress.XtraGrid.Views.Grid;

using Common;
using ObneBex;
using DbAccess;
using DTOs;
using VmFalcon;
using BllCrud;
using Db_Two2;
using Db_Import;

/*==============================================================================
 * Purpose: Centralize and handle commonly used actions e.g. ChangeProject, ChangeStand, ChangePlot
 *============================================================================*/

namespace SuperAce22
{
	/// <summary>
	/// Shared navigation base. Every view, manager and db handler is read through _parent on each
	/// access, so these always reflect the app's current instances and never hold cached copies.
	/// </summary>
	public class nvBase
	{
		protected IMainform _main;
		protected IApp _parent;
		protected ILoader _loader;

		// Props saingle nv controller's view, binding, and controller which use parent as single source.
		protected nvView _view { get { return _parent._saView.view; } }
		protected BindingSource _binding { get { return _parent._saView.binding; } }
		protected SaController _ctrl { get { return _parent._saCtrl; } }

		// Props for various RW data managers
		protected MetaProject _projectmanager { get { return _parent._saMgrs.project; } }
		protected MetaStand _standmanager { get { return _parent._saMgrs.stand; } }
		protected MetaPlot _plotmanager { get { return _parent._saMgrs.plot;} }
		protected MetaTree _treemanager { get { return _parent._saMgrs.tree; } }
		protected MetaSegment _segmentmanager { get { return _parent._saMgrs.seg; } }
		protected MetaStandInput _standinputmanager { get { return _parent._saMgrs.standinput; } }

		// Backing db handlers "dbh" cannot be made public to prevent abuse because we need "dbhBack" also for importing
		protected One8Handler _db { get { return _parent._saDb.dbh._One8Handler; } }
		protected GrowthHandler _dbGrowth { get { return _parent._saDb.dbhGrowth._GrowthHandler; } }
		protected DbHandler _dbh { get { return _parent._saDb.dbh; } }
		protected DbHandler _dbhBack { get { return _parent._saDb.dbhBack; } }
		protected DbHandler _dbhGrowth { get { return _parent._saDb.dbhGrowth; } }

		// Props for attribute based crud
		protected Crudder _crudder = new Crudder();

		// Lazily ensure Parent already setup Views, Model
		public nvBase( IMainform mainform, IApp app )
		{
			_main = mainform;
			_parent = app;
		}

		#region ====================[GetNavIds]===================
		/// <summary>
		/// Returns null when no stand is loaded or nothing is selected; callers must test for null
		/// rather than for an empty list.
		/// </summary>
		protected List<int> getSelectedStandIds()
		{
			var l = getSelectedStands();
			if( l == null ) return null;
			return ( from x in l
					 select x.Id ).ToList();
		}

		protected List<ReadStandView> getDataSource()
		{
			// Returns null if the grid source is not a BindingSource holding a
			// List<ReadStandView>, and throws if the grid has no BindingSource at all.
			return ( _view.MainGrid.DataSource as BindingSource ).DataSource as List<ReadStandView>;
		}

		protected BindingSource getBinding()
		{
			return ( _view.MainGrid.DataSource as BindingSource );
		}

		/// <summary>
		/// Get list of selected stands.
		/// Outside the HomePage this is the current stand; on the HomePage it is the grid's selection.
		/// </summary>
		/// <returns>Can be null</returns>
		protected List<IdName> getSelectedStands()
		{
			var root = _standmanager._data;
			if( root == null ) return null;

			if( !_view.AtHomePage() ) {
				// Away from the HomePage the current stand alone counts as the selection, so this
				// is always a one-element list.
				return new List<IdName>() { new Common.IdName() { Id = root.Id, Name = root.StandName } };
			}
			else {
				return getSelectedIdns( _view.MainGrid );
			}
		}

		protected List<IdName> getSelectedIdns( GridView gv )
		{
			if( _view.noneSelected( gv ) ) return null;

			var rowHandles = _view.getSelectedRows( gv );
			var list = new List<IdName>();
			for( int i = 0 ; i < rowHandles.Length ; i++ ) {
				// Negative handles mark group or special rows and are skipped.
				if( rowHandles[i] >= 0 ) {
					var x = gv.GetRow( rowHandles[i] ) as Common.Idned;
					var idName = new Common.IdName( x.Id, x.Name );
					// Rows with Id 0 are dropped, so the result can be empty but not null once
					// something is selected.
					if( idName.Id != 0 ) list.Add( idName );
				}
			}

			return list;
		}
		#endregion ====================[GetNavIds]===================

		#region ====================[Stand GetMultiple]===================
		/// <summary>
		/// Obtain ids from all stands currently visible in the StandView.
		/// Typically called from HomePage toolbar's "All" button.
		/// </summary>
		/// <returns>Possibly null</returns>
		protected List<int> getVisibleStandIds()
		{
			var gv = _view.MainGrid;
			// Both checks return null for a missing or empty source; callers see null, never an
			// empty list, in those cases.
			if( ( _binding.DataSource as List<ReadStandView> ) == null ) return null;
			if( ( _binding.DataSource as List<ReadStandView> )?.Count <= 0 ) return null;

			int[] Handles = _view.getVisibleRows( gv );
			List<int> ids = new List<int>();
			for( int i = 0 ; i < Handles.Length ; i++ ) {
				var x = gv.GetRow( Handles[i] ) as Common.Idned;
				// Rows that are not Idned, such as group rows, are skipped.
				if( x != null ) {
					int id = x.Id;
					ids.Add( x.Id );
				}
			}
			return ids;
		}

		/// <summary>
		/// Get all stands from the StandView DataSource, regardless of visibility.
		/// Typically called from HomePage toolbar's "All" button.
		/// Resultant set useful if actually "All" can be only a subset of the current list.
		/// </summary>
		/// <returns></returns>
		protected List<IdName> getAllStandIdns()
		{
			if( ( _binding.DataSource as List<ReadStandView> ) == null ) return null;
			if( ( _binding.DataSource as List<ReadStandView> )?.Count <= 0 ) return null;

			var list = ( from x in ( _binding.DataSource as List<ReadStandView> )
						 select new Common.IdName() {
							 Id = x.StandId,
							 Name = x.StandName
						 } ).ToList();

			return list;
		}

		/// <summary>
		/// Remove stands from the ViewPage by known Ids.
		/// Used by HomePage's toolbar's "DeleMarked" button.
		/// </summary>
		/// <param name="list"></param>
		protected void removeStandRows( List<IdName> list )
		{
			if( ( _binding.DataSource as List<ReadStandView> ) == null ) return;
			if( ( _binding.DataSource as List<ReadStandView> )?.Count <= 0 ) return;

			List<int> excludes = ( from x in list
								   select x.Id ).ToList();
			// An empty id list leaves the source unchanged. Assigning a new filtered list rebinds
			// the grid rather than removing rows in place.
			if( !( excludes?.Count > 0 ) ) return;     //don't bother with unmarked stands here.

			var match = ( from e in ( _binding.DataSource as List<ReadStandView> )
						  where !excludes.Contains( e.StandId )
						  select e ).ToList();

			_binding.DataSource = match;
		}

		#endregion ====================[Stand GetMultiple]===================

		#region ====================[Stand CRUD]===================
		protected int? getCurrentRow( GridView gv )
		{
			int iFocused = gv.FocusedRowHandle;
			// FocusedRowHandle is always returned, never null; -1 or other negative handles mean
			// no data row is focused.
			return iFocused;           // return -1 if not found
		}

		/// <summary>
		/// Switches to the given project, reloads the main page and reports the number of stands loaded.
		/// </summary>
		/// <param name="pid"></param>
		/// <param name="reload"></param>
		/// <param name="bPleaseWait"></param>
		/// <returns></returns>
		public async Task<int?> changeProject( int pid, bool reload=true, bool bPleaseWait=true )
		{
			// Stops with null before any state changes if the current project cannot be closed.
			var bProceed = _projectmanager.CanCloseProject( _db, _ctrl.uiOptions );
			if( !bProceed ) return null;

			if( bPleaseWait ) {
				DevExCommon.SplashScreenHandler.Show( "Loading, Please wait ..." );
			}

			// Lazy loading is off during the switch and turned back on at the end. An exception
			// before the end leaves it off and the splash screen showing.
			_db.ToggleLazyLoading( false );
			_dbGrowth.ToggleLazyLoading( false );

			_view.setStatusCaption( "" );
			Stopwatch timer = new Stopwatch();
			timer.Start();

			_projectmanager.SetProject( pid, _db, _ctrl.rptOptions, reload );
			_view.resetApplicationCaption();

			Common.ErrorHandler.CurrentProjectName = _projectmanager?._data?.ProjectName;

			// This sets the setting but does not save it.
			Properties.Settings.Default["LastProject"] = _projectmanager?._data?.ProjectName;

			// Either tunable in "Options" view or project driven
			bool show = _crudder.ShowZmzp( _projectmanager?._data );
			// Show tables from DBID yield models that are split as Growth and Zero-Growth
			_ctrl.cptOptions.ShowZmzpStands = show;

			// The filter is cleared before the managers and screens are reset, so the reload shows
			// every stand of the new project.
			_view.turnOffFilter();

			_standmanager.Clear();
			_plotmanager.Clear();
			_treemanager.Clear();

			_ctrl.loader.clearScreens();

			// Stands, plots and trees are cleared first, so the reload does not show rows from the
			// previous project.
			int? irecs = await _ctrl.loader.reloadMainPage();

			bool? bGrowth = _projectmanager?._compute?.AnyGrowth;
			// If the project has no growth, cruised volumes are forced on.
			if( !( bGrowth ?? false ) ) _ctrl.cptOptions.ShowCruisedVolumes = true;

			bool forceable = true;
			_view.SwitchToMainScreen( forceable );


			timer.Stop();         // Stop watch
			var duration = timer.ElapsedMilliseconds;

			// Whole seconds by integer division, e.g. 2500 ms shows as 2 secs. The message is
			// empty when the reload returns null.
			string s = irecs != null ? String.Format( "{0} Stands loaded. {1} secs.", irecs, duration / 1000 ) : "";
			_view.setStatusCaption( s );

			if( bPleaseWait ) {
				DevExCommon.SplashScreenHandler.Hide();
			}

			_db.ToggleLazyLoading( true );
			_dbGrowth.ToggleLazyLoading( true );
			return irecs;
		}

		/// <summary>
		/// - Selects the given stand's row in the main grid and syncs meta data to the current focus.
		/// - Optionally switches to the stand screen; the stand page left showing is reloaded, so it
		///   shows the selected stand.
		/// </summary>
		/// <param name="sid"></param>
		/// <param name="switchToMaster"></param>
		/// <returns></returns>
		public int changeStand( int? sid, bool switchToMaster = true )
		{
			// Find the index where the sid occurred
			int? where = findPos( sid );
			// If the stand is not in the grid, selection and meta sync are skipped, but the screen
			// may still switch.
			if( where != null ) {
				// Set the master grid selected item position
				_view.setSelected( ( int )where, null, null );

				_ctrl.sync.syncMetaAndSelectedToCurrentFocus();
			}

			// The page shown must show the stand now current. A page change loads the new page;
			// a page that stays (Stand Master when already there, or any stand page when not
			// switching) is reloaded, since no page change will.
			var screen = _view.getCurrentScreen();
			if( switchToMaster && screen != WhichScreen.StandMaster ) {
				_view.SwitchScreen( WhichScreen.StandMaster );
			}
			else if( screen != null && screen != WhichScreen.Main ) {
				_ctrl.loader.reloadSubPage( screen );
			}

			// Always returns 1.
			return 1;
		}

		/// <summary>
		/// - Sets meta data's points to new plot foci.
		/// - Clears out TREE and SEGMENT repos.
		/// - Optionally switches to or reloads the plot page.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="pid"></param>
		/// <param name="switchToPage"></param>
		/// <returns></returns>
		public int? changePlot( One8Handler db, int? pid, bool switchToPage = true )
		{
			// A null id clears the plot focus. Tree and segment are cleared in both cases, since
			// they belong to the old plot.
			if( pid == null ) {
				_plotmanager.Clear();
			}
			else {
				_plotmanager.SetPlot( pid, db );
			}
			// Both cleared
			_treemanager.Clear();
			_segmentmanager.Clear();

			if( switchToPage ) {
				var sc = _view.getCurrentScreen();
				// Already on the plot screen, it reloads instead of switching so the new plot
				// shows.
				if( sc != WhichScreen.PlotMaster ) {
					_view.SwitchScreen( WhichScreen.PlotMaster );
				}
				else {
					_ctrl.loader.reloadSubPage( WhichScreen.PlotMaster );
				}
			}
			return pid;
		}

		/// <summary>
		/// - Sets meta data's points to new tree foci.
		/// - Clears out SEGMENT repo.
		/// - Reloads the tree page if it is the current screen; the reload focuses the new tree.
		/// </summary>
		/// <param name="dbh"></param>
		/// <param name="pid"></param>
		/// <returns></returns>
		public int? changeTree( DbHandler dbh, int? pid )
		{
			if( pid == null ) {
				_treemanager.Clear();
			}
			else {
				_treemanager.SetTree( pid, dbh );
			}
			_segmentmanager.Clear();

			// If current page is a tree page, reload it
			var screen = _view.getCurrentScreen();
			if( screen == WhichScreen.TreeInput || screen == WhichScreen.TreeEdit || screen == WhichScreen.TreeGrown ) {
				_ctrl.loader.reloadSubPage( screen );
			}

			return pid;
		}
		#endregion ====================[Stand CRUD]===================

		#region ==========[Intermediate]==========

		/// <summary>
		/// Process one-time flags and call the model and data services they request.
		/// Each flag is reset after it is processed.
		/// </summary>
		/// <param name="f"></param>
		/// <returns></returns>
		public async Task<int?> processFlags( Flags f )
		{
			// Order matters: data reload, shadow sets, rules, caches, stand recompute, LANDADEX
			// recompute, then project recompute. Each flag is cleared even if its step did not
			// run, and the result is the last step that ran, or 0.
			int? b = 0;

			// Rule refresh and project recompute also need fresh db data first.
			if( f.RefreshDbData || f.RefreshRules || f.RecomputeProject ) {
				_projectmanager.ReloadDbData( _db, _ctrl.rptOptions );
			}
			f.RefreshDbData = false;

			if( f.ShadowChanged ) {
				_projectmanager._compute.RefreshShadowSets( _db );

				// Thence we need to display the new accoutrements derived during RefreshShadowSets
				_standmanager.ReloadStandview( _db, _ctrl.cptOptions );
			}
			f.ShadowChanged = false;

			if( f.RefreshRules ) {
				_projectmanager._compute.ReloadRules( _db );
			}
			f.RefreshRules = false;

			if( f.RefreshCaches ) {
				_projectmanager._compute.ResetCaches( _db, _ctrl.rptOptions );
			}
			f.RefreshCaches = false;

			if( f.RecomputeStand ) {
				b = await _ctrl.sync.forceRecomputeAndRefresh( f.StandId, true );
			}
			f.RecomputeStand = false;

			// This one depends on the next
			if( f.LandadexRecomputeProject ) {
				b = await _ctrl.grow.landadexRecomputeProject();
				// A positive LANDADEX result sets RecomputeProject, so the project recompute below runs
				// in the same call.
				if( b > 0 ) {
					f.RecomputeProject = true;
				}
			}
			// Captured before clearing, so the project recompute knows whether LANDADEX ran.
			bool regrow = f.LandadexRecomputeProject;
			f.LandadexRecomputeProject = false;

			if( f.RecomputeProject ) {
				b = await _ctrl.sync.forceRecomputeAndRefresh( null, regrow );
			}
			f.RecomputeProject = false;
			return b;

		}

		#endregion =========[Intermediate]============

		#region ==========[Private to do this]==========
		/// <summary>
		/// Return zero-based stand position in the HomeView, for the given id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private int? findPos( int? id )
		{
			int last;

			if( id == null ) return null;

			var rows = getDataSource();
			if( !( rows?.Count > 0 ) ) return null;

			for( last = 0 ; last < rows.Count ; last++ ) {
				int sid = rows[last].StandId;
				if( sid == id )
					break;
			}
			// Returns the first match's index, or null when the id is not found.
			if( last < rows.Count ) return last;

			return null;
		}
		#endregion ==========[Private to do this]==========

		#region ==========[See batch]==========

		protected IList<string> getProjectNames()
		{
			return _parent._saModel.reader.GetProjectNamesForCompany( _db );
		}

		protected IList<Common.IdName> getProjectIdns()
		{
			return _parent._saModel.reader.GetProjectIdNamesForCompany( _db );
		}

		protected IList<string> getFolderNames()
		{
			return _parent._saModel.reader.GetFolderNamesForCompany( _db );
		}

		protected TransferOptions getTransferOptions()
		{
			return new TransferOptions() {
				datashadows = _projectmanager?._data?.ShadowSetForData,
				ruleshadows = _projectmanager?._data?.ShadowSetForRule,
				suppleshadows = _projectmanager?._data?.ShadowSetForSupple,
			};
		}

		protected IdName getFolderIdn()
		{
			// When the project shadow id is null it means we don't associate it with ANY folder
			// This shouldn't happen but is allowed by the DB model and some client page may try to allow setting it to null
			if( _projectmanager?._data?.ShadowSetForDataId == null ) return null;

			// But it could be a dangling id not associated to a folder (it wouldn't be showable in any folder),
			//		in which case we would crash looking at its name
			var shadowSet = _db.DataShadows.ReadOne( ( int )_projectmanager._data.ShadowSetForDataId );
			// Throws if ReadOne returns null for a dangling data shadow id; only a missing folder
			// gives null here.
			var companyFolder = _db.Folders.ReadOne( shadowSet.CompanyFolderId );
			if( companyFolder == null ) return null;

			return new Common.IdName( companyFolder.Id, companyFolder.Name );
		}

		#endregion ==========[See batch]==========

	} //nvBase
}     // namespace
