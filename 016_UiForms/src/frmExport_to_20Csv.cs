/*
 * Shows the file, folder, project and stand count as read-only rows, then in transfer passes the
 * stored settings to vmExport.ExportProjectAndLexicon, with the stand list reduced to its ids. The
 * returned tuple's first item decides success, and its second is reported in the status box as the
 * number of rows written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllExport;
using Common;
using DTOs;

namespace UiForms
{
    /// <summary>
    /// Exports a project with its lexicon to a 2020-format CSV file, limited to the given stands
    /// when a list is passed. Result is true once the export wrote the project.
    /// </summary>
    public class frmExport_to_20Csv : frmTransferBase
    {
        public bool Result { get; private set; }

        private readonly int _companyId;
        private readonly TransferOptions _options;
        private readonly string _destfilename, _foldername, _projectname;
        /// <summary>
        /// Null means no stand list was given. It is shown as "All" and passed on as null.
        /// </summary>
        private readonly List<IdName> _standIds;

        public frmExport_to_20Csv(int CompanyId, TransferOptions options, string destfilename, string foldername, string projectname, List<IdName> StandIds)
            : base("Export 2020 Project", "Export")
        {
            _companyId = CompanyId;
            _options = options;
            _destfilename = destfilename;
            _foldername = foldername;
            _projectname = projectname;
            _standIds = StandIds;
            addRow("File", new TextBox { Text = destfilename, ReadOnly = true });
            addRow("Folder", new TextBox { Text = foldername, ReadOnly = true });
            addRow("Project", new TextBox { Text = projectname, ReadOnly = true });
            // A null list shows "All", but an empty list shows "0".
            addRow("Stands", new TextBox { Text = StandIds == null ? "All" : StandIds.Count.ToString(), ReadOnly = true });
            finishLayout();
        }

        protected override async Task<bool> transfer()
        {
            // The null-conditional keeps a null stand list null instead of turning it into an
            // empty id list.
            var rtn = await new vmExport().ExportProjectAndLexicon(_destfilename, _options, _companyId, _foldername, _projectname,
                _standIds?.Select(x => x.Id).ToList(), rtbStatus);
            // A null tuple and a tuple with a null first item both count as a failed export.
            Result = rtn?.Item1 != null;
            // rtn.Item2 is only read when Result is true, and by then rtn is known to be non-null.
            rtbStatus.AppendText(Result ? $"\nExported {rtn.Item2} rows to {_destfilename}." : "\nExport failed.");
            return Result;
        }
    }
}
