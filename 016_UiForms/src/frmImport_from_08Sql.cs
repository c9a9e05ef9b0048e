using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using BllImport;
using Common;
using DbAccess;
using DbDrivers;
using DTOs;

namespace UiForms
{
    /// <summary>
    /// Imports an '08 lexicon and project from the databases on an SQL server: first the lexicon
    /// from the flips and defaults databases into the folder, then the project from its data
    /// database. Result is the project import session id.
    /// </summary>
    public class frmImport_from_08Sql : frmImportBase
    {
        private readonly string _server;
        private readonly TextBox tbData = new TextBox(), tbFlips = new TextBox(), tbDefaults = new TextBox();

        public frmImport_from_08Sql(int CompanyId, string ImportServer, IList<string> folders, TransferOptions options)
            : base("Import '08 Project from " + ImportServer, CompanyId, null, null, folders, null, options, null)
        {
            _server = ImportServer;
        }

        public override bool Init()
        {
            addRow("Data database", tbData).TextChanged += (s, e) => proposeProject(tbData.Text.Trim());
            addRow("Flips database", tbFlips);
            addRow("Defaults database", tbDefaults);
            return base.Init();
        }

        protected override async Task<bool> transfer()
        {
            var vmi = new vmImport();
            ConnectorFactory._connectors.Oh8Mechanism = DbMechanism.EF6_MSSQQL;
            DbHandler.SetDbConnection(WhichDb.Client, _server, tbData.Text.Trim());
            DbHandler.SetDbConnection(WhichDb.Flip, _server, tbFlips.Text.Trim());
            DbHandler.SetDbConnection(WhichDb.Default, _server, tbDefaults.Text.Trim());
            return await finishImport(async () =>
            {
                await vmi.ImportLexiconFromServer(_companyId, _options, FolderName, _server, tbFlips.Text.Trim(), tbDefaults.Text.Trim(), rtbStatus, ImportFrom.SA_2008);
                return await vmi.ImportProjectFromServer(_companyId, _options, FolderName, ProjectName, _server, tbData.Text.Trim(), rtbStatus, ImportFrom.SA_2008);
            });
        }
    }
}
