/*
 * Packages diagnostic files by running batch scripts, emails them as attachments, and sets up and
 * deletes the program's database data. SaBugReport runs a packaging script through cmd.exe, treats
 * any line the script writes to standard error as a failure, then mails the resulting zip over
 * SMTP. SaDatabases holds three static database handlers that Init creates only after the upgrade
 * check succeeds, and InitGlobals needs them to exist. nvCrud confirms deletions with the user,
 * removes stands, projects, plots, trees or growth data, and refreshes the screens. Before
 * deleting a stand, plot or tree, it picks the row that should take focus afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DbAccess;
using DevExCommon;
using ObneBex;
using Db_Two2;
using DevExpress.XtraGrid.Views.BandedGrid;
using DTOs;
using BllCrud;
using JalteZa;
using VmFalcon;
using VmMainScreens;
using static UiForms.UiFormsMain;

namespace SuperAce22;

/// <summary>
/// Keeps the running packaging process in a field so that Kill or Dispose can stop the script while
/// another method is waiting for it to finish.
/// </summary>
public class SaBugReport : IDisposable
{
	private Process _pcs;
	private bool _wasError;
	private string _errorMessage;

	/// <summary>
	/// Kills the script if one is running and clears the field, so a second call does nothing.
	/// </summary>
	public void Dispose() { 	if (_pcs != null) { _pcs.Kill(); _pcs.Dispose(); _pcs = null; }	}
	public void Kill() { if (_pcs != null) Dispose(); }

	const string BUG_REPORT_EMAIL_ADDRESS = "bugreports@support.example" ;
	const string BUG_REPORT_EMAIL_PASSWORD = "<smtp-app-password>";
	
	const string PACKAGE_BUGS = "packageBugs.bat";
	const string PACKAGE_GROWTH_DB = "packageGrowthDb.bat";

	const string BUG_REPORT_FILE = "bugreport.zip";
	const string GROWTH_ZIP_FILE = "growthdb.zip";

	/// <summary>
	/// 31457280 is 30 × 1024 × 1024 bytes. A growth zip larger than this is not emailed.
	/// </summary>
	const long MAX_ACCEPTABLE_SIZE = 31457280; // 30MB after compression, 28/2/2023

	/// <summary>
	/// Runs two steps in order, package and then email, and stops at the first step that returns a
	/// message. It shows that message and returns false; it returns true only when both steps
	/// succeed.
	/// </summary>
	public bool PackageAndSendBugReport(string computerId) {
		SplashScreenHandler.Show("Packaging ...");
		var ret_msg = packageBugReport(PACKAGE_BUGS, BUG_REPORT_FILE);
		SplashScreenHandler.Hide();
		if (ret_msg != null) {
			ErrorHandler.ShowMessage(ret_msg);
			return false;
		}

		SplashScreenHandler.Show("emailing to NORLETEC ...");
		ret_msg = sendBugReportEmail(computerId, BUG_REPORT_FILE);
		SplashScreenHandler.Hide();
		if (ret_msg != null)
		{
			ErrorHandler.ShowMessage(ret_msg);
			return false;
		}
		return true;
	}

	/// <summary>
	/// The bug report is emailed before the growth zip's size is checked. So if the growth file is
	/// too large, the bug report has already gone out while the method still returns false. On
	/// every failure path the splash screen is hidden before the message is shown.
	/// </summary>
	public bool PackageAndSendBugReportWithGrowth(string computerId) {
		SplashScreenHandler.Show("Packaging bug report with growth ...");

		var packageMsg = packageBugReport(PACKAGE_BUGS, BUG_REPORT_FILE);
		if (packageMsg != null) {
			SplashScreenHandler.Hide();
			ErrorHandler.ShowMessage(packageMsg);
			return false;
		}

		packageMsg = packageBugReport(PACKAGE_GROWTH_DB, GROWTH_ZIP_FILE);
		if (packageMsg != null) {
			SplashScreenHandler.Hide();
			ErrorHandler.ShowMessage(packageMsg);
			return false;
		}

		SplashScreenHandler.Show("emailing to NORLETEC ...");
		var emailMsg = sendBugReportEmail(computerId, BUG_REPORT_FILE);
		if (emailMsg != null) {
			SplashScreenHandler.Hide();
			ErrorHandler.ShowMessage(emailMsg);
			return false;
		}

		packageMsg = checkGrowthFileSize(GROWTH_ZIP_FILE);
		if (packageMsg != null) {
			SplashScreenHandler.Hide();
			ErrorHandler.ShowMessage(packageMsg);
			return false;
		}

		emailMsg = sendBugReportEmail(computerId, GROWTH_ZIP_FILE);
		SplashScreenHandler.Hide();
		if (emailMsg != null) {
			ErrorHandler.ShowMessage(emailMsg);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns null on success, or a user-facing error message. The attachment is read from the
	/// fixed folder where the packaging scripts write their zips. Sender and recipient are the same
	/// mailbox, and the subject carries the computer id and the attachment name so reports can be
	/// told apart.
	/// </summary>
	private string sendBugReportEmail(string computerId, string attachName) {
		try {
			using (var attachment = new System.Net.Mail.Attachment("C:/NORLETEC/" + attachName)) {
				using (var message = new MailMessage()) {
					using (var smtpClient = new SmtpClient()) {
						message.From = new System.Net.Mail.MailAddress(BUG_REPORT_EMAIL_ADDRESS);
						message.To.Add(new MailAddress(BUG_REPORT_EMAIL_ADDRESS));
						message.Subject = $"Bug Report from Id: {computerId}. Attachment: {attachName}";
						message.Body = "bug report attached";
						message.Attachments.Add(attachment);

						// The mail server comes from the settings (GMAIL: smtp.gmail.com, 587, SSL).
						smtpClient.Port = Properties.Settings.Default.BugReportSmtpPort;
						smtpClient.Host = Properties.Settings.Default.BugReportSmtpHost;
						smtpClient.EnableSsl = Properties.Settings.Default.BugReportSmtpSsl;
						// Default credentials are turned off so that the explicit mailbox login on
						// the next line is used.
						smtpClient.UseDefaultCredentials = false;
						smtpClient.Credentials = new NetworkCredential(BUG_REPORT_EMAIL_ADDRESS, BUG_REPORT_EMAIL_PASSWORD);
						smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
						smtpClient.Send(message);
						return null;
					}
				}
			}
		}
		catch (Exception e)
		{
			var msg = "Packaged bug-report, but failed to email.\n" +
			          "Please contact NORLETEC Customer Support for further instructions.\n";
			return ErrorHandler.BuildErrorMessageUnlogged(e, msg);
		}
	}
	/// <summary>
	/// Returns null when the script wrote nothing to standard error, otherwise the message that the
	/// error handler built. The exit code is not checked.
	/// </summary>
	private string packageBugReport(string scriptName, string filename)
	{
		//last chance to add to bugreport
		Common.ErrorHandler.LogList(Logger.dump());

		// remove any old package before effecting new one. Otherwise if error in packaging, will use the old one and not notice
		var infile = "C:/NORLETEC/" + filename;
		if (System.IO.File.Exists(infile)) System.IO.File.Delete(infile);

		// Reset before each run, because the same instance packages the bug report and then the
		// growth database.
		_wasError = false;
		var startInfo = new ProcessStartInfo();
		using (var pcs = this._pcs = new Process()) {
			startInfo.CreateNoWindow = true;
			// Shell execution must be off, because standard error can only be redirected without
			// it.
			startInfo.UseShellExecute = false;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.FileName = "cmd.exe";
			startInfo.Arguments = "/C " + scriptName;

			startInfo.RedirectStandardError = true;

			_pcs.StartInfo = startInfo;
			_pcs.EnableRaisingEvents = true;
			_pcs.ErrorDataReceived += _pcs_ErrorDataReceived;

			_pcs.Start();
			// Asynchronous reading must start after Start. Each error line then arrives in
			// _pcs_ErrorDataReceived on a background thread while WaitForExit blocks.
			_pcs.BeginErrorReadLine();

			_pcs.WaitForExit();
		}

		if (_wasError)
			return _errorMessage;

		// The process has already been disposed by the using block, so the field is cleared to
		// keep Kill and Dispose from touching it again.
		_pcs = null;
		return null;
	}

	private void _pcs_ErrorDataReceived(object sender, DataReceivedEventArgs e) {
		if (e.Data == null) return; // the end of the stream, not a line
		// Each non-null line overwrites the message, so only the last error line the script wrote
		// is reported.
		_wasError = true;
		_errorMessage =
			"Could not package bug-report.\n" +
			"Please report issue to NORLETEC Customer Support for further instructions.\n" +
			e.Data;
	}

	/// <summary>
	/// Returns null when the zip is within the size limit, or a message telling the user to shrink
	/// the file or upload it another way.
	/// </summary>
	private string checkGrowthFileSize(string filename)
	{
		string root = System.IO.Directory.GetParent(System.IO.Directory.GetCurrentDirectory()).FullName;
		string fullPath = System.IO.Path.Combine(root, filename);
		var infile = "C:/NORLETEC/" + filename;
		var file = new System.IO.FileInfo(infile);
		if (file.Length > MAX_ACCEPTABLE_SIZE)
			return "Growth database file is too large to email.\n" +
					"Contact NORLETEC Customer Support to upload the file to google drive folder\n" +
					"File can be minimized by reverting other projects back to cruised";
		return null;
	}
}

/// <summary>
/// The handlers are static, so every SaDatabases instance shares the same three connections, and
/// Dispose on any instance closes them for all.
/// </summary>
public class SaDatabases : ISaDatabase
{
	private static DbHandler _dbhMainFront;
	private static DbHandler _dbhMainBack;
	private static DbHandler _dbhMainGrowth;

	/// <summary>
	/// Returns this instance, typed as the concrete class.
	/// </summary>
	public SaDatabases db => this;
	public DbHandler dbh => _dbhMainFront;
	public DbHandler dbhBack => _dbhMainBack;
	public DbHandler dbhGrowth => _dbhMainGrowth;
	public DbHandler getDb() => dbh;

	public void ConfigureAndBackup()
	{
		DbConfigure.InitDbConfiguration("");
		new SaBackups().AutoBackup();
	}

	/// <summary>
	/// If the upgrade check fails, it returns false before any handler is created, so dbh and the
	/// other handlers stay null.
	/// </summary>
	public bool Init(IMainform form)
	{
		var app_cfg_path = "";
		if (!upgrade(form, app_cfg_path)) return false;
		allocate();
		return true;
	}

	public void InitGlobals(AppGlobals globals)
	{
		// When no company id can be read or created, 1 is used.
		globals.ActiveCompanyId = getCompanyId() ?? 1;
		var speedy = _dbhMainFront._One8Handler.Speedy;
		globals.states   = speedy.States.Read();
		var all_counties = speedy.Counties.Read();
		// The county lists are built from the full county table together with the states that were
		// just read, so the states must be loaded first.
		globals.counties = speedy.Counties.BuildCountyLists(globals.states, all_counties);
		var raw          = speedy.StatsSdCl.ReadSql(speedy.StatsSdCl.DefaultSql);
		globals.statistics = speedy.StatsSdCl.BuildStats(raw);
	}
	/// <summary>
	/// Only the front and back contexts are renewed; the growth handler keeps its context.
	/// </summary>
	public void RenewDatabases()
	{
		_dbhMainFront.RenewContext();
		_dbhMainBack.RenewContext();
	}

	public void Dispose() {
		if (_dbhMainFront  != null)  _dbhMainFront.Dispose();
		if (_dbhMainBack   != null)  _dbhMainBack.Dispose();
		if (_dbhMainGrowth != null)  _dbhMainGrowth.Dispose();
		_dbhMainFront	= null;
		_dbhMainBack	= null;
		_dbhMainGrowth	= null;
	}

	private static bool upgrade(IMainform form, string local = "")
	{
		SplashScreenHandler.Show("Checking for database upgrades");
		var upgrader = new SaUpgrades(form, local);
		var ret = upgrader.UpgradeDatabasesAndFiles();
		SplashScreenHandler.Hide();
		return ret;
	}
	private static void allocate() {
		_dbhMainFront  = new DbHandler(WhichDb.SuperAce22);
		_dbhMainBack   = new DbHandler(WhichDb.SuperAce22);
		_dbhMainGrowth = new DbHandler(WhichDb.SuperAceGrowth);
	}
	/// <summary>
	/// Takes the first stored company. If there is none, it adds one named "Default Company" and
	/// uses its id. If either step throws, the error message is built and null is returned, which
	/// InitGlobals turns into 1.
	/// </summary>
	private int? getCompanyId()
	{
		try
		{
			// Opens a separate, short-lived handler instead of the shared ones, so the read can
			// run before allocate has been called.
			using (var one8Handler = new DbHandler(WhichDb.SuperAce22)._One8Handler)
			{
				var com = one8Handler.Companies.ReadAll()?.FirstOrDefault();
				var id = com?.Id;
				if (id != null) return id;
				id = new Crudder().FindOrAddCompany("Default Company");
				return id;
			}
		}
		catch (Exception e)
		{
			ErrorHandler.BuildErrorMessage(e, "Error with attempting to read company id");
		}
		return null;
	}
}

public class nvCrud : nvBase
{
	public nvCrud(IMainform Parent, IApp app, ILoader loader) : base(Parent, app)
	{
		_loader = loader;
	}

	/// <summary>
	/// The focus index is computed before the delete, against the old grid. After the recompute, it
	/// is looked up in the rebuilt data source. For example, deleting 2 of 5 stands gives index 0,
	/// so the first stand that remains takes focus.
	/// </summary>
	public async Task<bool> DeleteStands()
	{
		var idns = getSelectedStands();
		var count = idns.Count;
		if (count <= 0) return true;
		if (!InvokeListOkCancel("Delete Stands", "Confirm Delete Stands", idns))
			return true;
		var index = getIndexOfNextStand(idns);
		SplashScreenHandler.Show("Deleting ...");
		deleteStands(_db, _dbGrowth, idns);
		removeStandRows(idns);
		_standmanager.Clear();
		// Contexts are renewed after the delete so that the recompute does not read cached,
		// deleted entities.
		_parent._saDb.db.RenewDatabases(); 
		await _ctrl.sync.forceRecomputeAndRefresh(/*msg = */null, /* dif_recompute = */true);
		var ds = getDataSource();
		var sid = index == null ? null : ds?.ElementAt(index.Value)?.StandId;
		changeStand(sid, false);
		SplashScreenHandler.Hide();
		return true;
	}

	/// <summary>
	/// Reverts every stand in the current project to cruised. It deletes the stands' rows in the
	/// growth database, deletes their grown keyboard rows, and clears their growth dates in the
	/// main database.
	/// </summary>
	public async void DeleteProjectGrowth()
	{
		if (!InvokeBasicOkCancel("Delete Project Growth", "Confirm delete growth for project and Revert to Cruised"))
			return;

		var origin = _projectmanager._Id;
		if (origin == null)
			return;

		SplashScreenHandler.Show("Deleting ...");
		int[] standIds = _db.Stands.ReadIdsFromParent(_projectmanager._Id.Value).ToArray();
		_crudder.DeleteStandGrowthAll(_dbGrowth, standIds.ToArray());
		_crudder.DeleteStandGrownKeyboard(_db, standIds.ToArray());
		_crudder.ClearStandGrowthDates(_db, standIds.ToArray());
		_standmanager.Clear();
		_parent._saDb.db.RenewDatabases();
		await _ctrl.sync.forceRecomputeAndRefresh(null, true);
		SplashScreenHandler.Hide();
	}

	/// <summary>
	/// Runs the same three deletions as DeleteProjectGrowth for every other project in the company,
	/// skipping projects that have no stands.
	/// </summary>
	public void DeleteGrowthAllButCurrentProject()
	{
		if (!InvokeBasicOkCancel("Delete Project Growth", "Confirm delete growth for other projects. They will revert to cruised"))
			return;

		if (!_projectmanager._Id.HasValue) return;
		var ids = _parent._saModel.reader.GetProjectIdsForCompany(null);
		ids.Remove(_projectmanager._Id.Value);
		SplashScreenHandler.Show("Deleting growth ...");
		foreach (var p_id in ids)
		{
			var standIds = _db.Stands.ReadIdsFromParent(p_id).ToArray();
			if (standIds.Count() <= 0) continue;
			_crudder.DeleteStandGrowthAll(_dbGrowth, standIds.ToArray());
			_crudder.DeleteStandGrownKeyboard(_db, standIds.ToArray());
			_crudder.ClearStandGrowthDates(_db, standIds.ToArray());
		}
		SplashScreenHandler.Hide();
	}

	/// <summary>
	/// If the current project was among those deleted, it switches to the first project that
	/// remains. getProjectsToDelete never allows every project to be selected, so list[0] exists.
	/// </summary>
	public async Task<bool> DeleteProjects()
	{
		var idns = getProjectsToDelete(_db);
		if (!(idns?.Count > 0)) return true;
		SplashScreenHandler.Show("Deleting ...");
		deleteProjects(_db, _dbGrowth, idns);
		var list = _parent._saModel.reader.GetProjectIdNamesForCompany(_db);
		var still =list.Any(x => x.Id == _projectmanager._Id);
		if (!still)
			await changeProject(list[0].Id, true, false);
		SplashScreenHandler.Hide();
		return true;
	}

	public async Task<bool> DeletePlots(One8Handler db, AdvBandedGridView gvPlots, BindingSource binding)
	{
		var idns = getSelectedIdns(gvPlots);
		var count = idns.Count;
		if (count <= 0) return true;
		if (!InvokeListOkCancel("Delete Plots", "Confirm Delete Plots", idns))
			return true;
		var index = getIndexOfNextPlot(binding, idns);
		// The neighbour's index is one of the list without the deleted plots, so it is read among
		// the plots that stay, before the delete.
		var list = binding.DataSource as List<ComboPlot>;
		// Example: with plots A, B, C and D, deleting B and C gives a count above the deleted
		// count and more than one deletion, so the index is 0, and the remaining list A, D yields
		// plot A.
		var pid = index == null ? null : list?.Where(x => !idns.Any(d => d.Id == x.Id)).ElementAt(index.Value)?.dbplot?.Id;
		SplashScreenHandler.Show("Deleting ...");
		deletePlots(db, idns);
		_plotmanager.AnyChanges = true;
		var saved = await _ctrl.sync.ValidateSaveRecalc(false);
		// The save reloads no page, so changePlot reloads the plot page: the deleted plots leave
		// the grid, and the neighbour is the focused row and the current plot.
		changePlot(db, pid);
		SplashScreenHandler.Hide();
		return saved;
	}

	public async Task<bool> DeleteTree(DbHandler dbh, AdvBandedGridView gvTrees, BindingSource binding)
	{
		var row = getCurrentRow(gvTrees);

		var combo = binding.Current as ComboTree12Seg;
		if (row == null || combo == null)
		{
			MessageBox.Show("No valid tree to delete", "Error", MessageBoxButtons.OK);
			return false;
		}
		// The confirmation dialog lists the tree by its tree number, not its database id.
		var idns = new[] { combo.tree?.TreeNumber?.ToString() };
		if (!InvokeListOkCancel("Delete Tree", "Confirm Delete Tree", idns.ToList()))
			return true;

		// The neighbour is read from the list before the delete, while it still holds the deleted
		// tree's row.
		var ds = binding.DataSource as List<ComboTree12Seg>;
		var id = getIndexOfNextTree(binding, combo.tree.TreeId);
		var tid = id == null ? null : ds?.ElementAt(id.Value)?.tree?.TreeId;
		SplashScreenHandler.Show("Deleting ...");
		deleteTree(dbh._One8Handler, combo.tree.TreeId);
		_treemanager.AnyChanges = true;
		var ret = await _ctrl.sync.ValidateSaveRecalc(false);

		// The save reloads no page, so changeTree reloads the tree page: the deleted tree leaves
		// the grid, and the neighbour is the focused row and the current tree.
		changeTree(dbh, tid);

		SplashScreenHandler.Hide();
		return ret;
	}

	/// <summary>
	/// Returns false, and adds nothing, unless the tree input screen is showing. The row is added
	/// to the field input grid or the data entry grid, depending on the loader's mode.
	/// </summary>
	public bool AddTree()
	{
		var cs = _view.getCurrentScreen();
		if (cs != WhichScreen.TreeInput)
			return false;
		if (_ctrl.loader.IsFieldDataEntry)
			_loader._mnFieldInput.addRow();
		else
			_loader._mnDataEntry.addRow();
		return true;
	}

	private List<IdName> getProjectsToDelete(One8Handler db)
	{
		var idNames = _parent._saModel.reader.GetProjectIdNamesForCompany(db);
		// Shows the selection dialog again each time every project is selected. It returns null on
		// cancel or an empty selection.
		while (true)
		{
			var msg = "Select Project(s) to Delete";
			var list = InvokeListMultiSelect("Delete Project(s)", msg, idNames, "DELETE SELECTED", "CANCEL");
			if (!(list?.Count > 0)) return null;
			if (list?.Count != idNames.Count) return list;
			MessageBox.Show("Must retain at least one project.", "Error", MessageBoxButtons.OK);
		}
	}
	private void deleteProjects(One8Handler db, GrowthHandler gdb, List<IdName> project_idns)
	{
		foreach (var idn in project_idns)
		{
			// The stand ids are read before the project is deleted, so that the project's growth
			// rows can still be found and removed.
			var standIds	= db.Stands.ReadIdsFromParent(idn.Id);
			_crudder.DeleteStandGrowthAll(gdb, standIds.ToArray());
			_crudder.DeleteProject(db, idn.Id);
		}
	}

	private void deleteStands(One8Handler db, GrowthHandler gdb, List<IdName> stands)
	{
		foreach (var idns in stands)
			_crudder.DeleteStand(db, idns.Id);
		// Growth rows for all the stands are removed in one call, after the stands have been
		// deleted one by one in the main database.
		_crudder.DeleteStandGrowthAll(gdb, stands.Select(x => x.Id).ToArray());
	}

	private void deletePlots(One8Handler db, List<IdName> plots)
	{
		foreach (var idns in plots)
		{
			var plot = db.Plots.GetOne(idns.Id);
			_crudder.DeletePlot(db, plot, true);
		}
	}

	private void deleteTree(One8Handler db, int id)
	{
		var tree = db.Trees.GetOne(id);
		_crudder.DeleteTree(db, tree, true);
	}

	private int? getIndexOfNextStand(List<IdName> stands)
	{
		var ds    = getDataSource();
		// The index is null when the stands being deleted are all the rows there are, and 0
		// otherwise. With a single stand selected, it becomes the next stand in the same tract, or
		// else a neighbour of the current stand.
		int? index = ds.Count <= stands.Count ? null : (int?)0;

		if (stands.Count == 1)
		{
			index = _standmanager.GetIndexNextStandInTract(ds, _standmanager._Id!.Value);
			if (index == null)
				index = _standmanager.GetIndexOfNeighbourInDataSource(ds, _standmanager._Id!.Value);
		}
		return index;
	}
	private int? getIndexOfNextPlot(BindingSource binding, List<IdName> list)
	{
		var ds = binding.DataSource as List<ComboPlot>;
		// The index is null when every row is being deleted. With more than one plot selected it
		// is 0; with exactly one, it is that plot's neighbour.
		if (ds.Count <= list.Count)
			return null;
		int? index = 0;
		if (list.Count == 1)
			index = _plotmanager.GetIndexOfNeighbourInDataSource(ds, list[0].Id);
		return index;
	}
	/// <summary>
	/// The index refers to the list before the delete, so the caller must read the row before
	/// calling deleteTree.
	/// </summary>
	private int? getIndexOfNextTree(BindingSource binding, int id)
	{
		var ds = binding.DataSource as List<ComboTree12Seg>;
		return _treemanager.GetIndexOfNeighbourInDataSource(ds, id);
	}
}
