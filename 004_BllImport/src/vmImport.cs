/*
 * Drives imports and copies of lexicon folders and projects into the database, plus discovery of
 * import files on a connected device. Most public entry points funnel into one of three private
 * helpers, importLexicon, importProject or dupLexicon, each of which asks a Session for a session
 * id, picks an IDataTransfer driver and hands both to Transfer.Xfer; single tables go through
 * Transfer.XferTable instead. Results come back as a tuple of session id and count. The
 * TransferOptions object is mutated along the way, so session ids stored by a lexicon step are
 * still on it when a later project step runs with the same object.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using ObneBex;
using Db_Import;
using Common;
using DTOs;
using System.Collections.Generic;
using Xfer;
using XferImportSa22;
using System.Windows.Forms;

namespace BllImport
{
    public class vmImport
    {
        /// <summary>
        /// Guards against a second GetMobileFilesToImport call while one is in progress; every
        /// return after it is set to true clears it again.
        /// </summary>
        bool _isConnecting = false;
        MTP.AndroidMediaDevice _device = new MTP.AndroidMediaDevice();
        /// <summary>
        /// Builds the device search pattern, giving "*_ma.csv".
        /// </summary>
        const string EXTRA_SUFFIX = "_ma";
        /// <summary>
        /// Tests the device connection before listing files; on a busy flag, a failed connection or
        /// no matching files it returns ok false, a message and a null list.
        /// </summary>
        public (bool ok, string msg, List<string> files) GetMobileFilesToImport()
        {
            if (_isConnecting)
            {
                return (false, "Already attempting a connection", null);
            }
            _isConnecting = true;
            (bool ok, string msg) lcr = _device.TestConnection();
            if (!lcr.ok)
            {
                _isConnecting = false;
                return (lcr.ok, lcr.msg, null);
            }
            var extSpec = "*" + EXTRA_SUFFIX + ".csv";
            var files = _device.GetImportFiles(extSpec);
            // A null list makes the comparison false, so both null and an empty list take the "No
            // files to import" branch.
            if (files?.Count > 0)
            {
                _isConnecting = false;
                return (true, null, files);
            }
            else
            {
                _isConnecting = false;
                return (false, "No files to import", null);
            }
            
        }

        /// <summary>
        /// Import a LANDADEX project
        /// </summary>
        /// <param name="options">Options for the transfer.</param>
        public async Task<int?> ImportLandadexProject(TransferOptions options = null)
        {
            // The default options turn on UseGrowthDatabase; options passed in by the caller are
            // used unchanged.
            if (options == null)
            {
                options = new TransferOptions();
                options.UseGrowthDatabase = true;
            }

            // The driver session is opened with Start and closed with Finish around a single
            // import of the "DataTreeFv" table under session id 0.
            IDataTransfer idt = new XferImportLandadex.ImportLandadex_data();
            // start the session
            idt.Start(0, options);

            int? count = await ImportTable(idt, "DataTreeFv", options);

            idt.Finish(0, options);
            return count;
        }

        /// <summary>
        /// Imports a project into DestFolderName. When no folder of that name exists, the current
        /// folder is duplicated into it first, which needs CurrentFolderId; without it the status
        /// box gets an error and null is returned.
        /// </summary>
        public async Task<Tuple<int?, int?>> ImportProject(int CompanyId, int? CurrentFolderId, TransferOptions options, string DestFolderName, string ProjectName, string oh8_data_file, RichTextBox rtb_status = null, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            Tuple<int?, int?> l_rtn = null;
            // see if destination lexicon is already in use.
            if (ImportReader.FindFolder(CompanyId, DestFolderName) == null)
            {
                if (CurrentFolderId == null)
                {
                    if (rtb_status != null)
                    {
                        rtb_status.Text = "Application Error. Tried to create new folder from corrupt source folder";
                    }
                    return null;
                }
                //Copy the entire current into the new folder
                l_rtn = await dupLexicon(CompanyId, CurrentFolderId.Value, DestFolderName, options, rtb_status);
            }
            // import the project into the destination folder
            var l_rtn2 = await importProject(CompanyId, ProjectName, DestFolderName, null, oh8_data_file, rtb_status, fromwhere, options);
            if (l_rtn != null)
            {
                // Item1 stays the project session id, and the copy count is added to the project
                // count, so 30 project items plus 120 copied items gives 150; if either count is
                // null the sum is null.
                l_rtn2 = new Tuple<int?, int?>(l_rtn2.Item1, l_rtn2.Item2 + l_rtn.Item2);
            }
            return l_rtn2;
        }

        /// <summary>
        /// Imports the lexicon and then the project from the same data_file. Because options is
        /// shared, LexiconSessionId is already set on it when the project import runs.
        /// </summary>
        public async Task<Tuple<int?, int?>> ImportProjectAndLexicon(int CompanyId, TransferOptions options, string DestFolderName, string ProjectName, string data_file, string oh8_flips_file=null, string oh8_defaults_file=null, RichTextBox rtb_status = null, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            Tuple<int?, int?> l_rtn = null;
            l_rtn = await importLexicon(CompanyId, DestFolderName, data_file, oh8_flips_file, oh8_defaults_file, rtb_status, fromwhere, options);
            // import the project into the destination folder
            var l_rtn2 = await importProject(CompanyId, ProjectName, DestFolderName, null, data_file, rtb_status, fromwhere, options);
            if (l_rtn != null)
            {
                l_rtn2 = new Tuple<int?, int?>(l_rtn2.Item1, l_rtn2.Item2 + l_rtn.Item2);
            }
            return l_rtn2;
        }

        /// <summary>
        /// Import a lexicon folder from a Lex file.
        /// </summary>
        /// <param name="CompanyId">Company id</param>
        /// <param name="options">Options for the transfer</param>
        /// <param name="FolderName">Name for the new lexicon/folder</param>
        /// <param name="oh8_flips_file">Path for the SA flips file</param>
        /// <param name="oh8_defaults_file">Path for the SA defaults file</param>
        /// <param name="rtb_status">RichTextBox for status messages</param>
        /// <param name="fromwhere">From where should the lexicon be imported?</param>
        /// <returns></returns>
        public async Task<Tuple<int?, int?>> ImportLexiconFromFile(int CompanyId, TransferOptions options, string FolderName, string oh8_flips_file, string oh8_defaults_file = null, RichTextBox rtb_status = null, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            // Import a new folder
            return await importLexicon(CompanyId, FolderName, null, oh8_flips_file, oh8_defaults_file, rtb_status, fromwhere, options);

        }

        /// <summary>
        /// Import a  lexicon folder from a database.
        /// </summary>
        /// <param name="CompanyId">Company id</param>
        /// <param name="options">Options for the transfer</param>
        /// <param name="FolderName">Name for the new lexicon/folder</param>
        /// <param name="server">Import Data server</param>
        /// <param name="oh8_flips_db">Import SA flips database</param>
        /// <param name="oh8_defaults_db">Import SA defaults database</param>
        /// <param name="rtb_status">RichTextBox for status messages</param>
        /// <param name="fromwhere">From where should the lexicon be imported?</param>
        /// <returns></returns>
        public async Task<Tuple<int?, int?>> ImportLexiconFromServer(int CompanyId, TransferOptions options, string FolderName, string server, string oh8_flips_db, string oh8_defaults_db, RichTextBox rtb_status = null, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            // The server name goes in as importLexicon's serverOrPath, where the file variant
            // passes null.
            return await importLexicon(CompanyId, FolderName, server, oh8_flips_db, oh8_defaults_db, rtb_status, fromwhere, options);

        }

        /// <summary>
        /// Same as ImportProjectFromFile except that the server is passed as serverOrPath and
        /// oh8_data_db names the database.
        /// </summary>
        public async Task<Tuple<int?, int?>> ImportProjectFromServer(int CompanyId, TransferOptions options, string FolderName, string ProjectName, string server, string oh8_data_db, RichTextBox rtb_status, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            return await importProject(CompanyId, ProjectName, FolderName, server, oh8_data_db, rtb_status, fromwhere, options);
        }

        /// <summary>
        /// Passes null as serverOrPath, so src_data_file alone identifies the source.
        /// </summary>
        public async Task<Tuple<int?, int?>> ImportProjectFromFile(int CompanyId, TransferOptions options, string FolderName, string ProjectName, string src_data_file, RichTextBox rtb_status = null, ImportFrom fromwhere = ImportFrom.SA_2008)
        {
            return await importProject(CompanyId, ProjectName, FolderName, null, src_data_file, rtb_status, fromwhere, options);
        }

        /// <summary>
        /// The caller supplies the session id and the table's IdName; stage is passed through to
        /// XferTable unchanged.
        /// </summary>
        public async Task<int?> ImportTable(int SessionId, IDataTransfer idt, IdName idn, TransferOptions options, RichTextBox rtb_status = null, int? stage = null)
        {
            var xsfer = new Transfer();
            return await xsfer.XferTable(Transfer.transfer_type.import, idt, SessionId, idn, options, rtb_status, stage);
        }

        /// <summary>
        /// For callers without a session: the table is named by string and both the table id and
        /// the session id are 0.
        /// </summary>
        public async Task<int?> ImportTable(IDataTransfer idt, string tablename, TransferOptions options, RichTextBox rtb_status = null)
        {
            var xsfer = new Transfer();
            var idn = new Common.IdName { Id = 0, Name = tablename };
            return await xsfer.XferTable(Transfer.transfer_type.import, idt, 0, idn, options, rtb_status);
        }

        // ********************* Intra database copies ********************

        public async Task<Tuple<int?, int?>> CopyLexicon(int CompanyId, int CurrentFolderId, string DestFolderName, TransferOptions options, RichTextBox rtb_status = null)
        {
            // Returns the dupLexicon result, including null when no copy session could be set up.
            return await dupLexicon(CompanyId, CurrentFolderId, DestFolderName, options, rtb_status);
        }

        /// <summary>
        /// Looks up the table within the given session; an unknown table yields null with no
        /// transfer, otherwise its id becomes the IdName id.
        /// </summary>
        public async Task<int?> CopyTable(int SessionId, string tablename, TransferOptions options, RichTextBox rtb_status = null)
        {
            var iss = ImportReader.GetTableInfo(SessionId, tablename);
            if (iss == null)
            {
                return null;
            }
            var idn = new Common.IdName { Id = iss.Id, Name = tablename };

            // Copies always go through the PRIVIRA classes driver, whatever the source of the session
            // was.
            IDataTransfer xd = new ImportPrivira_classes();


            // Runs as a copy, not an import, under the caller's session.
            var xsfer = new Transfer();
            return await xsfer.XferTable(Transfer.transfer_type.copy, xd, SessionId, idn, options, rtb_status);
        }

        /// <summary>
        /// The session is set up before the driver is chosen, so an ImportFrom value with no case
        /// below still creates a session but then returns null without transferring anything.
        /// </summary>
        private async Task<Tuple<int?, int?>> importProject(int CompanyId, string ProjectName, string FolderName, string serverOrPath, string oh8_data, RichTextBox rtb_status, ImportFrom fromwhere, TransferOptions options)
        {
            var xsfer = new Session();
            int? sid = xsfer.SetupProjectImport(CompanyId, ProjectName, FolderName, serverOrPath, oh8_data);
            if (sid == null )
            {
                // A failed session setup is an exception here, whereas dupLexicon returns null
                // instead.
                throw new ApplicationException("Could not start a project import session");
            }
            // Stores the project session id on the shared options before the transfer runs.
            options.ProjectSessionId = sid;
            IDataTransfer xd = null;
             
            // SA_2008 maps to the PRIVIRA data driver, POCKETEASY to the PocketEasy driver and
            // SA_2020 to the Sa20 driver.
            switch (fromwhere)
            {
                case ImportFrom.SA_2008:
                    xd = new ImportPrivira_data();
                    break;
                case ImportFrom.POCKETEASY:
                    xd = new ImportPocketEasy_data();
                    break;
                 case ImportFrom.SA_2020:
                    // used for testing
                    xd = new ImportSa20_data();
                    break;
            }

            if (xd == null)
            {
                return null;
            }
            // Returns the new session id together with the count from Transfer.Xfer.
            int? l_count = await new Transfer().Xfer(Transfer.transfer_type.import, xd, sid.Value, options, rtb_status);
            return new Tuple<int?, int?>(sid, l_count);
        }

        /// <summary>
        /// Sets up a copy session from CurrentFolderId into DestFolderName and runs a full copy.
        /// Unlike the import helpers it returns null on a failed setup and stores no session id on
        /// options.
        /// </summary>
        private async Task<Tuple<int?,int?>> dupLexicon(int CompanyId, int CurrentFolderId, string DestFolderName, TransferOptions options, RichTextBox rtb_status)
        {
            // get/Make dest folder
            var xsfer = new Session();
            int? sid = xsfer.SetupLexiconCopy(CompanyId, CurrentFolderId, DestFolderName);

            if (sid == null)
            {
                return null;
            }
            IDataTransfer xd = new ImportPrivira_classes();
            // Runs a COPY, not an IMPORT, with the same classes driver used for PRIVIRA lexicon
            // imports.
            int? l_count = await new Transfer().Xfer(Transfer.transfer_type.copy, xd, sid.Value, options, rtb_status);
            return new Tuple<int?, int?>(sid, l_count);
        }
        /// <summary>
        /// Only SA_2008 and SA_2020 have lexicon drivers, so POCKETEASY or any other source returns
        /// null after the session has already been set up.
        /// </summary>
        private async Task<Tuple<int?, int?>> importLexicon(int CompanyId, string FolderName, string serverOrPath, string oh8_flips, string oh8_defaults, RichTextBox rtb_status, ImportFrom fromwhere, TransferOptions options)
        {
            var xsfer = new Session();
            // The defaults source is passed before the flips source, the reverse of this method's
            // own parameter order.
            int? sid = xsfer.SetupLexiconImport(CompanyId, FolderName, serverOrPath, oh8_defaults, oh8_flips);
            if (sid == null || !sid.HasValue)
            {
                throw new ApplicationException("Could not start a lexicon import session");
            }
            // Stores the lexicon session id on options so a following project import with the same
            // object can see it.
            options.LexiconSessionId = sid;
            IDataTransfer xd = null;

            switch (fromwhere)
            {
                case ImportFrom.SA_2008:
                    xd = new ImportPrivira_classes();
                    break;
                case ImportFrom.SA_2020:
                    // the xd is used to determine what transfer object to create
                    // this is used when importing an SA20 lexicon for test purposes only
                    xd = new ImportSa20_classes();
                    break;
            }

            if (xd == null)
            {
                return null;
            }
            // Returns the lexicon session id with the transfer count, which callers add into a
            // project's count.
            int? l_count = await new Transfer().Xfer(Transfer.transfer_type.import, xd, sid.Value, options, rtb_status);
            return new Tuple<int?, int?>(sid, l_count);
        }
    }
}
