/*
 * Moves table and data files between this PC and a handheld over a remote device connection. An
 * export first writes tree species, log sort and log grade tables for a project to a local
 * outgoing file; inside the device delegate it reads a location file from the handheld to learn
 * its data directory and copies the file there. An import reads the same location file, copies the
 * handheld's data file to a local incoming file and then deletes the remote one. Both delegates
 * finish through shutdown, which clears the busy flag and reports through _onDone, read back by
 * the synchronous overloads or passed to the caller's callback.
 */
using Common;
using DbAccess;
using System;
using System.Devices;
using System.IO;
using System.Windows.Forms;
using Xfer;
using XferExportPocketEasy;

namespace BllExport
{
	/*
	 * Pocket Transfer is composed of two data files taht are juggled between the plot-computer/GPS and the pocket pc.
	 * 
	 * Both are comma-delimited text files
	 * The data-layout file is of the form <field#>,<field_name>
	 * The data file begins with a single <field#>,... header record, followed by the data records, also of the form <field#>,<field#+1>,...
	 * Note that however a field is delimited(or not), it is terminated by the carriage return ('\n');
	 * 
	 * 
     * Roaming between prerequisites: Look for next available available storage device that has the path NORLETEC\PocketEasy
	 * 
	 */

	public class PocketTransfer
	{
		#region Event Fields

		/// <summary>
		/// Remote table-file path set by exportDelegate; the callback export overload clears it
		/// before connecting.
		/// </summary>
		public string PushFileName { get; set; }
		/// <summary>
		/// Local outgoing file that buildExportData writes and exportDelegate copies to the
		/// handheld.
		/// </summary>
		public string LocalDataFileName { get; set; }
		/// <summary>
		/// Remote data-file path set by importDelegate; the callback import overload clears it
		/// before connecting.
		/// </summary>
		public string PullFileName { get; set; }

		/// <summary>
		/// event handling for post-activity
		/// </summary>
		Action<(bool, string)> _onDone;

		#endregion

		#region Constructor

		public PocketTransfer() {; }

		#endregion

		/// <summary>
		/// Relative folder holding the location file on the handheld; connectToPocketPc can replace
		/// it, which also changes where getRemotePath looks.
		/// </summary>
		string PEX_HOME_DIR = "NORLETEC\\PocketEasy\\";
		string PEX_DATA_LOCATION_FILE = "dbdir.norletec";
		string PEX_PULL_DATA_FILE = "engmet.dat";
		string PEX_PUSH_TABLE_FILE = "hhtable.dat";

		/// <summary>
		/// Scratch names in the application's base directory for the copied location file, the
		/// outgoing table file and the incoming data file.
		/// </summary>
		string PEX_TEMP_LOCATION_FILE = "PocketLocation.dat";
		string PEX_TEMP_OUTGOING_FILE = "PocketOutgoing.dat";
		string PEX_TEMP_INCOMING_FILE = "PocketIncoming.dat";

		RapiDevice _device = new RapiDevice();
		/// <summary>
		/// _isConnecting turns away overlapping operations and is cleared by shutdown;
		/// _mustDisconnect tells shutdown whether to disconnect the device itself.
		/// </summary>
		bool _isConnecting = false;
		bool _mustDisconnect = true;

		public void Disconnect()
        {
			// this is a server disconnect; should be used in the case of an aborted import
            if (_isConnecting) // test incase GPS vnt2k accidentally shortcited it
            {
				// Runs only while an operation is marked as connecting, and leaves _isConnecting
				// set.
				_device.Disconnect();
            }
        }

        #region Asynchronous* Plotcruiser, Spectrum or Pro200 import from pocket pc/vnt2k
        /// <summary>
        /// Runs the import through SendReceive with importDelegate; _onDone points at localOnDone
        /// so the delegate's outcome lands in _status and _message, and _mustDisconnect is false so
        /// shutdown does not disconnect.
        /// </summary>
        public (bool, string) RetrieveHandheldData()
		{
			if (_isConnecting)
			{
				return (false, "Already attempting a connection");
			}
			_isConnecting = true;

			_onDone = localOnDone;
			_mustDisconnect = false;
			var (success, message) = _device.SendReceive(importDelegate);
			_isConnecting = false;

			// When SendReceive succeeds, the outcome stored by localOnDone is returned instead; on
			// a good import its message is the local incoming file path.
			if (success) return (_status, _message);
			return (success, message);
		}

        /// <summary>
        /// Last outcome reported through localOnDone, read by both synchronous overloads.
        /// </summary>
        bool _status;
        string _message;
        private void localOnDone((bool, string) result)
        {
            _status = result.Item1;
            _message = result.Item2;
        }

        /// <summary>
        /// This is the really final database insertion that updates the local database from the data structure found on the pda
        /// </summary>
        /// <param name="onDone"></param>
        public (bool, string) RetrieveHandheldData(Action<(bool, string)> onDone)
		{
			if (_isConnecting)
			{
				return (false, "Already attempting a connection");
			}
			_isConnecting = true;

			PullFileName = null;
			_onDone = onDone;
			// The import outcome reaches onDone through shutdown, which is also where
			// _isConnecting is cleared on this path.
			return _device.Connect(importDelegate);
		}


		#endregion

		#region Asynchronous* Pocket Easy export
		public (bool, string) ExportHandheldTables(int ProjectId)
		{
			if (this._isConnecting)
			{
				return (false, "Already attempting a connection");
			}

			// Start generating push file data
			LocalDataFileName = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PEX_TEMP_OUTGOING_FILE);
            // The outgoing file is built before the busy flag is set, so a failed build has
            // nothing to reset; the callback overload below sets the flag first and clears it by
            // hand on failure.
            var (ok, msg) = buildExportData(ProjectId, LocalDataFileName);
			if (!ok)
			{
				return (ok, msg);
			}

			_isConnecting = true;

			this._onDone = localOnDone;
			this._mustDisconnect = false;
			var (success, message) = _device.SendReceive(exportDelegate);
			_isConnecting = false;

			// Same rule as the import: a successful SendReceive returns the copy result reported
			// by shutdown.
			if (success) return (_status, _message);
			return (success, message);
		}

        public (bool, string) ExportHandheldTables(int ProjectId, Action<(bool, string)> onDone)
		{
			if (this._isConnecting)
			{
				return (false, "Already attempting a connection");
			}
			_isConnecting = true;

			// Start generating push file data
			LocalDataFileName = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PEX_TEMP_OUTGOING_FILE);
			var (ok, msg) = buildExportData(ProjectId, LocalDataFileName);
			if (!ok)
			{
				_isConnecting = false;
				return (ok, msg);
			}

			this.PushFileName = null;
			this._onDone = onDone;

			// The copy outcome reaches onDone through shutdown rather than through this return
			// value.
			return this._device.Connect(exportDelegate);
		}
		#endregion

		#region Activity Delegates
		private void exportDelegate(RemoteDevice device)
		{
			// A null device means no connection; each return path calls shutdown, so the flag is
			// cleared and _onDone runs once per attempt.
			if (device == null)
			{
				this.shutdown(false, "Could not establish connection");
				return;
			}

			var (gs_1, gs_2) = this.getRemotePath();
			if (!gs_1)
			{
				this.shutdown(gs_1, gs_2);
				return;
			}
		
			// Path.Combine joins the directory read from the handheld's location file with the
			// table file name.
			this.PushFileName = Path.Combine(gs_2, PEX_PUSH_TABLE_FILE);
			var (cf_1, cf_2) = _device.CopyToDevice(this.LocalDataFileName, this.PushFileName);

			this.shutdown(cf_1, cf_2);
		}


		private void shutdown(bool success, string result)
		{
			// False on the synchronous paths; on the callback paths it keeps whatever value it
			// last had.
			if (this._mustDisconnect)
			{
				this._device.Disconnect();
			}

			this._isConnecting = false;

			if (this._onDone != null)
			{
				// _onDone is null until one of the four public transfer methods has set it.
				this._onDone((success,result));
			}
		}

		private void importDelegate(RemoteDevice device)
		{
			if (device == null)
			{
				this.shutdown(false,"Could not establish connection");
				return;
			}

			var getStatus = this.getRemotePath();
			if(!getStatus.Item1)
			{
				this.shutdown(getStatus.Item1, getStatus.Item2);
				return;
			}
			var remotepath = getStatus.Item2;

			this.PullFileName = Path.Combine(remotepath, PEX_PULL_DATA_FILE);
			var _localdatafilename = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PEX_TEMP_INCOMING_FILE);

			// The remote data file is deleted only after the local copy succeeds; if the copy
			// fails the remote file stays in place.
			var stat1 = _device.CopyFromDevice(_localdatafilename, this.PullFileName);
			if (!stat1.Item1)
			{
				this.shutdown(stat1.Item1, stat1.Item2);
				return;
			}

			stat1 = _device.DeleteFromDevice(this.PullFileName);
			if (!stat1.Item1)
			{
				this.shutdown(stat1.Item1, stat1.Item2);
				return;
			}
			
			// On success the message carries the local incoming file path rather than status text.
			this.shutdown(true, _localdatafilename);
		}
		#endregion

		#region Operating System callables
		private (bool, string) buildExportData(int ProjectId, string tempfilename)
		{
			using (var sh = new DbAccess.DbHandler())
			{
				var project = sh._One8Handler.DataProjects.ReadOne(ProjectId);
				// Needs the project and all three class shadow ids from its data shadow set; a
				// missing one stops the export before any file is written.
				if (project == null) { return (false, "Invalid project id."); }

				var treespeciesshadowid = project.ShadowSetForData.ClassesTreeSpeciesShadowId;
				var logsortshadowid = project.ShadowSetForData.ClassesLogSortShadowId;
                var loggradeshadowid = project.ShadowSetForData.ClassesLogGradeShadowId;

				if (!treespeciesshadowid.HasValue || !logsortshadowid.HasValue || !loggradeshadowid.HasValue)
				{
					return (false, "Malformed table specifications for project");
				}
				// StreamWriter recreates the file, and the three tables are appended in order:
				// tree species, log sort, log grade.
				using (StreamWriter stream = new StreamWriter(tempfilename))
				{
					((IPocketExport)new PocketClassesTreeSpecies()).append(stream, sh, treespeciesshadowid.Value);
					((IPocketExport)new PocketClassesLogSort()).append(stream, sh, logsortshadowid.Value);
					((IPocketExport)new PocketClassesLogGrade()).append(stream, sh, loggradeshadowid.Value);
				}
			}
			return (true, null);
		}
		private (bool, string) getRemotePath()
		{
			// The location file sits under the home directory on the handheld and is copied to a
			// local scratch file first.
			var path = Path.Combine(PEX_HOME_DIR, PEX_DATA_LOCATION_FILE);
			var _localdatafilename = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PEX_TEMP_LOCATION_FILE);
			var stat = _device.CopyFromDevice(_localdatafilename, path);
			if (!stat.Item1)
			{
				return stat;
			}
			// The first line of the copied file is taken as the handheld's data directory.
			var remotepath = deriveDataDirectory(_localdatafilename);
			return (true, remotepath);
		}

		public string deriveDataDirectory(string localdirfilename)
		{
			using (StreamReader sr = System.IO.File.OpenText(localdirfilename))
			{
				// Only the first line is read; an empty file gives null.
				string datadir = sr.ReadLine();
				sr.Close();
				return datadir;
			}
		}

		/// <summary>
		/// Look for the connection device
		/// </summary>
		/// <returns>path to root of connected file-server</returns>
		public string connectToPocketPc(string home_dir = null)
		{
			// update the container if passed a non-default option.
			PEX_HOME_DIR = (string.IsNullOrEmpty(home_dir) ? PEX_HOME_DIR : home_dir);

			// The home directory counts as connected when it exists as a folder; otherwise the
			// user may browse for a location file, and that file's folder is returned without
			// updating PEX_HOME_DIR.
			if (this.isPocketPcConnected(PEX_HOME_DIR))
			{
				return PEX_HOME_DIR;
			}
			else if (DialogResult.Yes != MessageBox.Show("Did not find Pocket PC. Browse for folder?", "Not connected", MessageBoxButtons.YesNo))
			{
				return null;
			}
			string filter = "norletec files (*.norletec)|*.norletec|All files (*.*)|*.*";
			string filename = browseForFile(@"C:\", filter);
			if (filename == null)
			{
				return null;
			}
			return (Path.GetDirectoryName(filename));
		}

		public string browseForFile(string path, string filter = null)
		{
			OpenFileDialog relopen = new OpenFileDialog();
			relopen.InitialDirectory = path;
			// Falls back to a .dat filter when none is given; a cancelled dialog returns null.
			relopen.Filter = (string.IsNullOrEmpty(filter) ? "Dat files (*.dat)|*.dat|All files (*.*)|*.*" : filter);
			relopen.FilterIndex = 1;
			relopen.RestoreDirectory = true;
			if (relopen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return relopen.FileName;
			}
			return null;
		}

		public bool isPocketPcConnected(string home_dir)
		{
			// Only checks that the folder exists, so any reachable path passes.
			return System.IO.Directory.Exists(home_dir);
		}

		public bool pullPocketEasyDataFile(string remotepath)
		{
			// Names are joined by plain concatenation, so remotepath must end with its own
			// separator, as in D:\data\ plus engmet.dat.
			var localfile = System.AppDomain.CurrentDomain.BaseDirectory + PEX_PULL_DATA_FILE;
			var remotefile = remotepath + PEX_PULL_DATA_FILE;

			var (success, message) = this.copyfile(remotefile, localfile);

			if (!success)
			{
				MessageBox.Show("Problems retrieving data from handheld" + message, "ERROR", MessageBoxButtons.OK);
			}
			return success;
		}

		public bool pushPocketEasyTableFile(string remotepath)
		{
			// Same rule as the pull: remotepath needs a trailing separator, and a failure shows an
			// error box before returning false.
			var localfile = System.AppDomain.CurrentDomain.BaseDirectory + PEX_PUSH_TABLE_FILE;
			var remotefile = remotepath + PEX_PUSH_TABLE_FILE;

			var (success, message) = this.copyfile(localfile, remotefile);

			if (!success)
			{
				MessageBox.Show("Problems pushing tables to handheld" + message, "ERROR", MessageBoxButtons.OK);
			}
			return success;
		}

		/// <summary>
		/// copy from mapped netwrok drive source to mapped dest
		/// </summary>
		/// <param name="source"></param>
		/// <param name="dest"></param>
		/// <returns></returns>
		public (bool, string) copyfile(string source, string dest)
		{
			try
			{
				// An existing destination is deleted first because File.Copy without overwrite
				// throws when dest exists; any exception becomes a false result carrying its
				// message.
				if (File.Exists(dest))
				{
					File.Delete(dest);
				}
				File.Copy(source, dest);
				return (true, null);
			}
			catch (Exception ex)
			{
				return (false, ex.Message);
			}
		}
		#endregion
	}
	
}
