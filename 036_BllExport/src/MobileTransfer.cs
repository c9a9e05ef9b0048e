/*
 * Exports a project to an Android device over a media-transfer connection. After a connection
 * test, vmExport writes the lexicon and project data into a CSV named after the project in the
 * application's base directory, and the device object then copies that file across. A per-instance
 * flag turns away a second export while one is running, and the success message carries the summed
 * result value from the CSV build.
 */
using Common;
using DTOs;
using MTP;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace BllExport
{
    public class MobileTransfer
    {
        AndroidMediaDevice _device = new AndroidMediaDevice();
        bool _isConnecting = false;

        public async Task<(bool, string)> ExportProject(
            int CompanyId, 
            TransferOptions options,
            string FolderName,
            string ProjectName,
            List<int> StandIds = null)
        {
            // This flag is cleared on success and on a failed connection test or CSV build,
            // so a later call on this instance may run again.
            if (_isConnecting)
            {
                return (false, "Already attempting a connection");
            }
            _isConnecting = true;

            var (status, message) = _device.TestConnection();
            if (status == false)
            {
                _isConnecting = false;
                return (status, message);
            }

            // The CSV path depends only on the base directory and the project name, so a file left
            // by an earlier export of the same project is deleted first; ExportFile below uses the
            // same directory and name.
            var tgtfilename = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, $"{ProjectName}.csv");
            if (File.Exists(tgtfilename)) { File.Delete(tgtfilename); }

            var tuple_rtn = await buildExportData(tgtfilename, CompanyId, options, FolderName, ProjectName, StandIds);
            // A null tuple means the lexicon session could not be set up or buildExportData caught
            // an exception; a failed project session alone still gives a tuple, with null items.
            if (tuple_rtn == null)
            {
                _isConnecting = false;
                return (false, "Failure generating csv file");
            }

            _device.ExportFile(System.AppDomain.CurrentDomain.BaseDirectory, $"{ProjectName}.csv");

            _isConnecting = false;

            // Item2 is the lexicon and project results added together; when it is null the message
            // is null, but success is still reported.
            return (true, tuple_rtn.Item2?.ToString());
        }

        private async Task<System.Tuple<int?, int?>> buildExportData(
            string destfilename,
            int CompanyId,
            TransferOptions options,
            string foldername,
            string projectname,
            List<int> standIds = null)
        {
            // Stays null unless ExportProjectAndLexicon returns; any exception is passed to
            // ErrorHandler.BuildErrorMessage and ends as a null return, which ExportProject
            // reports as a CSV failure.
            System.Tuple<int?, int?> rtn = null;

            try
            {
                var exporter = new vmExport();
                rtn = await exporter.ExportProjectAndLexicon(destfilename, options, CompanyId, foldername, projectname, standIds);
            }
            catch (System.Exception ex)
            {
                ErrorHandler.BuildErrorMessage(ex, "Failed transfer.");
            }
            return rtn;
        }
    }
}
