/*
 * Backs up and restores the application's database as a pair of files: the main file, which is
 * SQLite or SQL CE as DbConfigure selects, and the growth file, both kept in the current
 * directory. Automatic backups go to numbered slots in the configured backups folder. A new
 * automatic backup is written only when the live main file's write time differs from that of the
 * newest backup, and the slot after the newest wraps at RotatingBackupsCount. Manual backups use a
 * name the user picks. A restore resets computes, disposes the database, copies the pair over the
 * live files and re-initialises; the public restore methods prompt again when this fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using DbAccess;
using SuperAce22.Properties;
using UiForms;
using VmFalcon;

namespace SuperAce22
{
    /// <summary> Handle db backup and restore operations. </summary>
    public class SaBackups
    {
        private const string BACKUP_EXT = ".bak";
        private const string BACKUP_LEAD = "SuperAce";
        private const char BACKUP_ID_SEPARATOR = '-';
        /// <summary>
        /// The main and growth names share the lead and differ after it, so the mask built from the
        /// main template matches no automatic growth file; a manual "-Growth" file that it does
        /// match is dropped by extractId.
        /// </summary>
        private const string BACKUP_MAIN_TEMPLATE = BACKUP_LEAD + "Main";
        private const string BACKUP_GROWTH_TEMPLATE = BACKUP_LEAD + "Growth";

        public bool AutoBackup()
        {
            var path = getPathForAutoBackups();
            var backupIdns = getBackupFileIdns(path);

            // When no numbered backup exists yet, because none was found or the matches carry no
            // id, the backup starts at slot 0.
            if (!(backupIdns?.Count > 0))
                return doBackup(path, 0);
            var lasttime = getLastBackupFileTime(path, backupIdns);
            // The live file's write time equals the newest backup's, so nothing is copied and the
            // call still reports success.
            if (!wasTouched(lasttime))
                return true;

            var lastid = getLastBackupId(path, backupIdns);
            // The newest slot by write time, not the highest number, decides the next slot, so
            // rotation carries on after wrapping to 0.
            var newid = rotateId(lastid);
            return doBackup(path, newid);
        }

        public bool ManualBackup()
        {
            var fname = getManualBackupFilename();
            if (string.IsNullOrEmpty(fname))
                return false;
            return doBackup(fname);
        }

        /// <summary>
        /// Lets the user pick an auto backup by its write time, then restores the main and growth
        /// files that share its slot id. If the restore fails, the method recurses to offer the
        /// list again. It returns the result of that retry.
        /// </summary>
        public bool AutoRestore(IMainform form, MetaProject projectmanager, SaDatabases sadb)
        {
            var path = getPathForAutoBackups();
            var backupIdns = getBackupFileIdns(path);

            if (!(backupIdns?.Count > 0))
            {
                ErrorHandler.ShowErrorMessage("Error. No auto backups to restore from.\n" + "Please contact NORLETEC support");
                return false;
            }

            // Each option keeps its slot id while its text becomes the file's write time, so the
            // chosen entry's Id maps back to a file.
            var opts = getBackupFileTimes(path, backupIdns);
            var restore = UiFormsMain.InvokeListSelectCancel("Restore from AutoBackup", "Select backup file to restore from", opts);
            if (restore == null)
                return false;

            // restore.Id is a slot id taken from backupIdns, so this lookup finds the chosen file.
            var file = backupIdns.FirstOrDefault(x => x.Id == restore.Id);
            // The growth name is built from the slot id rather than from the main name, e.g. slot
            // 2 gives "SuperAceGrowth-2.bak".
            var gro_name = getRestoreGrowthFilenameFromAuto(file.Name);
            if (!doRestore(form, projectmanager, sadb, path, file.Name, gro_name))
                return AutoRestore(form, projectmanager, sadb); // user chose wrong file - try again
            return true;
        }

        /// <summary>
        /// The growth file is expected beside the chosen main file, named "&lt;main
        /// base&gt;-Growth.bak". On failure the retry goes back to the file picker, and its result
        /// is returned.
        /// </summary>
        public bool ManualRestore(IMainform form, MetaProject projectmanager, SaDatabases sadb)
        {
            var vmain_name = getManualRestoreFilename();
            if (string.IsNullOrEmpty(vmain_name))
                return false;

            // getManualRestoreFilename has just stored the chosen folder here, and the growth name
            // carries no folder, so the growth file is looked for in that same folder.
            var vpath = Settings.Default.LastManualBackupFolder;
            var gro_name = getRestoreGrowthFilenameFromManual(vmain_name);
            if (!doRestore(form, projectmanager, sadb, vpath, vmain_name, gro_name))
                return ManualRestore(form, projectmanager, sadb); // user chose wrong file - try again
            return true;
        }

        private bool doBackup(string fullFilename)
        {
            // Example: "C:\bk\Mine.bak" gives folder "C:\bk\", main "Mine.bak" and growth
            // "Mine-Growth.bak".
            var vpath = fullFilename.Replace(Path.GetFileName(fullFilename), "");
            var vbasefilename = Path.GetFileNameWithoutExtension(fullFilename);
            var vgrowthfilename = vbasefilename + "-Growth";
            var vmain_name = vbasefilename + BACKUP_EXT;
            var vgro_name = vgrowthfilename + BACKUP_EXT;

            return backup(vpath, vmain_name, vgro_name);
        }

        private bool doBackup(string path, int v)
        {
            // Example: slot 2 gives "SuperAceMain-2.bak" and "SuperAceGrowth-2.bak".
            var vmain_name = $"{BACKUP_MAIN_TEMPLATE}{BACKUP_ID_SEPARATOR}{v}{BACKUP_EXT}";
            var gro_name = $"{BACKUP_GROWTH_TEMPLATE}{BACKUP_ID_SEPARATOR}{v}{BACKUP_EXT}";

            return backup(path, vmain_name, gro_name);
        }

        private bool backup(string path, string dstMainFile, string dstGroFile)
        {
            // With neither SQLite nor SQL CE configured there is no file to copy, so the backup
            // reports failure; exceptions from copying are not caught here and reach the caller.
            if (!DbConfigure.UseSqlite && !DbConfigure.UseSqlCe)
                return false;

            var curdir = Directory.GetCurrentDirectory();
            var srcMainFile = DbConfigure.UseSqlite ? DbConfigure.SqliteFilename : DbConfigure.SqlCeFilename;
            var srcGroFile = DbConfigure.GrowthFilename;

            // Both files come from the current directory, and the true flag deletes any existing
            // destination before the copy.
            copyOverwrite(curdir, srcMainFile, path, dstMainFile, true);
            copyOverwrite(curdir, srcGroFile, path, dstGroFile, true);

            return true;
        }

        private bool doRestore(IMainform form, MetaProject projectmanager, SaDatabases sadb, string path, string main_name, string gro_name)
        {
            // Computes are reset and the database is disposed before the live files are
            // overwritten; Init then reopens the database from the restored copies.
            projectmanager.ResetComputes();
            sadb.Dispose();
            try
            {
                restore(path, main_name, gro_name);
                // A false from Init and an exception both return false, and on false the public
                // restore methods prompt again.
                if (!sadb.Init(form))
                {
                    ErrorHandler.ShowErrorMessage("Invalid or corrupted backup database.\n" + "Please try different file");
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorHandler.ShowMessage(ErrorHandler.BuildErrorMessage(e, "Invalid or corrupted backup database.\n" + "Please try different file"));
                return false;
            }

            return true;
        }

        private bool restore(string path, string mainFile, string groFile)
        {
            if (!DbConfigure.UseSqlite && !DbConfigure.UseSqlCe)
                return false;

            var curpath = Directory.GetCurrentDirectory();
            var dstMainFile = DbConfigure.UseSqlite ? DbConfigure.SqliteFilename : DbConfigure.SqlCeFilename;
            var dstGroFile = DbConfigure.GrowthFilename;

            // The chosen pair is written over the live files under the names the configuration
            // uses, which are the files Init opens afterwards.
            copyOverwrite(path, mainFile, curpath, dstMainFile);
            copyOverwrite(path, groFile, curpath, dstGroFile);

            return true;
        }

        private string getRestoreGrowthFilenameFromAuto(string main_name)
        {
            // Returns null when the main name has no slot id, e.g. "SuperAceMain.bak".
            var id = extractId(main_name);
            if (!id.HasValue)
                return null;
            return $"{BACKUP_GROWTH_TEMPLATE}{BACKUP_ID_SEPARATOR}{id}{BACKUP_EXT}";
        }

        private string getRestoreGrowthFilenameFromManual(string main_name)
        {
            var basename = Path.GetFileNameWithoutExtension(main_name);
            // Example: "D:\bk\Mine.bak" gives "Mine-Growth.bak", a bare name that ManualRestore
            // joins to the stored folder.
            return basename + "-Growth" + BACKUP_EXT;
        }

        private string getManualBackupFilename()
        {
            var folder = Settings.Default.LastManualBackupFolder;
            var filename = BACKUP_MAIN_TEMPLATE + SorData.FILETYPE_BACKUP;
            // The folder is passed by ref to the selector, and the setting is updated only when a
            // name comes back, so a cancel keeps the last folder.
            filename = UiFormsMain.InvokeFileSelector(ConstantData.SuperAceBackup, "Specify backup name and location", filename, ref folder, true, "Bak files (*.bak)|*.bak", SorData.FILETYPE_BACKUP);
            if (filename == null)
                return null;
            Settings.Default.LastManualBackupFolder = folder;
            return filename;
        }

        private string getManualRestoreFilename()
        {
            var folder = Settings.Default.LastManualBackupFolder;
            var filename = BACKUP_MAIN_TEMPLATE + SorData.FILETYPE_BACKUP;
            // This uses the same default name and folder handling as the backup picker, under the
            // restore caption.
            filename = UiFormsMain.InvokeFileSelector(ConstantData.SuperAceRestore, "Specify restore name and location for main db file", filename, ref folder, true, "Bak files (*.bak)|*.bak", SorData.FILETYPE_BACKUP);
            if (filename == null)
                return null;
            Settings.Default.LastManualBackupFolder = folder;
            return filename;
        }

        // Copies a file to another location. If the file already exists it will be overwritten. 
        // The desitnation folder parameter could include the destination file name.
        private void copyOverwrite(string srcPath, string srcFile, string dstPath, string dstFile, bool doDelete = false)
        {
            // Compose the name of the source file to copy
            var fullname = !string.IsNullOrEmpty(srcPath) ? Path.Combine(srcPath, srcFile) : srcFile;

            // Compose the name of the folder where the file will be copied to
            var dstfile = !string.IsNullOrEmpty(dstPath) ? Path.Combine(dstPath, dstFile) : dstFile;

            // Only backup passes doDelete; restore relies on the overwrite flag of File.Copy
            // alone.
            if (doDelete && File.Exists(dstfile))
                File.Delete(dstfile);

            File.Copy(fullname, dstfile, true);
        }

        private int rotateId(int last)
        {
            var roll = Settings.Default.RotatingBackupsCount;
            var newlast = last + 1;

            // Example with RotatingBackupsCount 5: last 3 gives 4, and last 4 gives 0. A count of
            // 1 or less always yields 0.
            if (newlast < roll)
                return newlast;
            return 0;
        }

        private string getPathForAutoBackups()
        {
            // A full path: the backup names that GetFiles returns carry the folder, and joining a
            // relative folder onto them again would double it.
            var path = Path.GetFullPath(Settings.Default.DefaultBackupsFolder);
            // The folder is created on first use, so the file search that follows has a folder to
            // look in.
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        private int getLastBackupId(string path, List<IdName> names)
        {
            if (!(names?.Count > 0))
                return 0;

            var latest = DateTime.MinValue;
            var id = 0;
            foreach (var tf in names)
            {
                var date = Directory.GetLastWriteTime(Path.Combine(path, tf.Name));
                // Because the test is >=, a tie goes to the later file in the list.
                if (date >= latest)
                {
                    id = tf.Id;
                    latest = date;
                }
            }

            return id;
        }

        private DateTime getLastBackupFileTime(string path, List<IdName> names)
        {
            if (!(names?.Count > 0))
                return DateTime.MinValue;

            var latest = DateTime.MinValue;
            foreach (var name in names)
            {
                var date = Directory.GetLastWriteTime(Path.Combine(path, name.Name));
                // This gives the newest write time among the numbered main backups, which
                // AutoBackup compares against the live file.
                if (date >= latest)
                    latest = date;
            }

            return latest;
        }

        private bool wasTouched(DateTime lasttime)
        {
            if (!DbConfigure.UseSqlite && !DbConfigure.UseSqlCe)
                return false;

            var curpath = Directory.GetCurrentDirectory();
            var curname = DbConfigure.UseSqlite ? DbConfigure.SqliteFilename : DbConfigure.SqlCeFilename;
            var fullfilename = Path.Combine(curpath, curname);
            // Only exact equality with the newest backup's time counts as untouched; any other
            // value, earlier or later, triggers a backup.
            return Directory.GetLastWriteTime(fullfilename) != lasttime;
        }

        private List<IdName> getBackupFileIdns(string path)
        {
            // Example: the mask "SuperAceMain*.bak" matches "SuperAceMain-3.bak" and a manual
            // "SuperAceMain.bak", and only the first yields an id. The method returns null when
            // nothing matches, but an empty list when the matches carry no ids.
            var filemask = BACKUP_MAIN_TEMPLATE + "*" + BACKUP_EXT;
            var files = Directory.GetFiles(path, filemask);
            if (files == null || files.Length == 0)
                return null;

            var ids = new List<IdName>();
            foreach (var f in files)
            {
                var id = extractId(f);
                if (id.HasValue)
                    ids.Add(new IdName(id.Value, f));
            }

            return ids;
        }

        private int? extractId(string filename)
        {
            // "SuperAceMain-0.bak" - pattern = <name>-<id>.bak
            var parts = Path.GetFileName(filename).Split(new[] { BACKUP_ID_SEPARATOR, '.' });
            // Only a name of the "<name>-<id>.<ext>" shape with a whole number for its id has one:
            // a manual backup saved here, such as "SuperAceMain.bak" with its
            // "SuperAceMain-Growth.bak", has none and is left out.
            if (parts == null || parts.Length != 3)
                return null;

            // NumberStyles.None accepts digits only, so "SuperAceMain-3a.bak", or an id beyond the
            // int range, yields null and that file is left out.
            return int.TryParse(parts[1], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var id) ? id : (int?)null;
        }

        private List<IdName> getBackupFileTimes(string path, List<IdName> names)
        {
            if (!(names?.Count > 0))
                return null;

            var ids = new List<IdName>();
            foreach (var tf in names)
            {
                var fit = Directory.GetLastWriteTime(Path.Combine(path, tf.Name));
                // The slot id stays while the name becomes the write-time text that the picker
                // shows.
                ids.Add(new IdName(tf.Id, fit.ToString("MM/dd/yyyy HH:mm:ss")));
            }

            // Entries are ordered descending by that formatted text rather than by the DateTime
            // value.
            return ids.OrderByDescending(x => x.Name).ToList();
        }
    }
}
