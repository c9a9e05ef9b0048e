/*
 * Static helpers that each open one modal Windows Forms dialog and turn what the user did into a
 * plain return value. Every method builds its form inside a using block, so the form is disposed
 * once its results are read. Each one sets CenterParent and calls ShowDialog. Forms that have an
 * Init step run it before showing, and a false from Init ends the call with null or false without
 * ever displaying the dialog. Methods with ref parameters write the form's chosen paths back to
 * the caller only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using BllCompute;
using DTOs;

namespace UiForms
{
    public class UiFormsMain
    {
        /// <summary>
        /// Returns the form's Result whatever the dialog result was, so a cancelled dialog can
        /// still yield a value. It returns null only when Init fails.
        /// </summary>
        public static int? InvokeImportFromSql08(int CompanyId, string ImportServer, IList<string> folders, TransferOptions options)
        {
            using (var frm = new frmImport_from_08Sql(CompanyId, ImportServer, folders, options))
            {
                if (!frm.Init()) return null;

                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.Result;
            }
        }

        /// <summary>
        /// The three ref paths seed the form and are overwritten only after OK. On an Init failure
        /// or a non-OK close they keep the caller's values and the method returns null.
        /// </summary>
        public static int? InvokeImportFromMdb(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, ref string projectpath, ref string flipsfile, ref string defaultsfile)
        {
            using (var frm = new frmImport_from_08Mdb(CompanyId, CurrentFolderId, CurrentFolderName, folders, projects, options, projectpath, flipsfile, defaultsfile))
            {
                if (!frm.Init()) return null;

                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() != DialogResult.OK) return null;

                // Result is read here before the paths are copied out. Reading them still works
                // because the form is not disposed until the using block ends.
                var rez = frm.Result;

                projectpath = frm._ProjectPath;

                flipsfile = frm._Flips_filename;
                defaultsfile = frm._Defaults_filename;

                return rez;
            }
        }

        /// <summary>
        /// Works like the Mdb import but round-trips only projectpath. projectpath changes only
        /// when the dialog closes with OK.
        /// </summary>
        public static int? InvokeImportFromCsv(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> folders, IList<string> projects, TransferOptions options, ref string projectpath)
        {
            using (var frm = new frmImport_from_20Csv(CompanyId, CurrentFolderId, CurrentFolderName, folders, projects, options, projectpath))
            {
                if (!frm.Init()) return null;

                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() != DialogResult.OK) return null;

                var rez = frm.Result;

                projectpath = frm._ProjectPath;

                return rez;
            }
        }

        /// <summary>
        /// Passes null as the form's folder list, so this import gets projects and the current
        /// folder but no folder choices.
        /// </summary>
        public static int? InvokeImportFromMobileAce(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> projects, TransferOptions options, ref string projectpath)
        {
            using (var frm = new frmImport_from_MobileAce(CompanyId, CurrentFolderId, CurrentFolderName, null, projects, options, projectpath))
            {
                if (!frm.Init()) return null;

                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() != DialogResult.OK) return null;

                var rez = frm.Result;

                projectpath = frm._ProjectPath;

                return rez;
            }
        }

        /// <summary>
        /// The filter and suffix default to CSV, so callers pass other values for other file types.
        /// It returns null on any non-OK close, and filepath is left untouched in that case. Unlike
        /// the import helpers, no Init check is made first.
        /// </summary>
        public static string InvokeFileSelector(string title, string message, string initialFilename, ref string filepath, bool askOverwrite, string filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*", string suffix = ".csv")
        {
            using (var frm = new frmBasicFileSelector(title, message, filepath, askOverwrite, initialFilename, filter, suffix))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                if ((frm.ShowDialog() != DialogResult.OK)) return null;

                filepath = frm._Path;
                return frm.Result;
            }
        }

        /// <summary>
        /// StandIds is handed to the form as given, including null when omitted.
        /// </summary>
        public static bool InvokeExporter(int CompanyId, TransferOptions options, string destfilename, string foldername, string projectname, List<IdName> StandIds=null)
        {
            using (var frm = new frmExport_to_20Csv(CompanyId, options, destfilename, foldername, projectname, StandIds))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                // The form's Result counts only when the dialog closes with OK; any other close
                // gives false.
                return frm.ShowDialog() == DialogResult.OK ? frm.Result : false;
            }
        }

        /// <summary>
        /// Returns ResultId without checking DialogResult, so what a cancel returns depends on the
        /// form. The string overload below does filter on OK.
        /// </summary>
        public static int? InvokeBasicSelector(string title, string message, IList<IdName> choices)
        {
            using (var frm = new frmBasicSelector(title,message,choices) )
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultId;
            }
        }

        /// <summary>
        /// Closing with anything but OK gives null, even if a name was highlighted.
        /// </summary>
        public static string InvokeBasicSelector(string title, string message, IList<string> choices)
        {
            using (var frm = new frmBasicSelector(title, message, choices))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK ? frm.ResultName : null;
            }
        }

        /// <summary>
        /// Yields null for a cancelled or closed dialog, so callers cannot tell a cancel apart from
        /// a missing value through this method.
        /// </summary>
        public static string InvokeBasicInput(string title, string message)
        {
            using (var frm = new frmBasicInput(title, message))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK ? frm.Result : null;
            }
        }

        /// <summary>
        /// Only reports whether OK was pressed. The list is shown for confirmation, and no
        /// selection is returned.
        /// </summary>
        public static bool InvokeListOkCancel(string title, string message, IList<IdName> choices)
        {
            using (var frm = new frmListOkCancel(title, message, choices))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        public static bool InvokeListOkCancel(string title, string message, IList<string> choices)
        {
            using (var frm = new frmListOkCancel(title, message, choices))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns ResultIdn without checking DialogResult. What a cancel yields comes from the
        /// form itself.
        /// </summary>
        public static IdName InvokeListSelectCancel(string title, string message, IList<IdName> choices)
        {
            using (var frm = new frmListSelectCancel(title, message, choices))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultIdn;
            }
        }

        /// <summary>
        /// Like the IdName overload, the name is returned without checking DialogResult.
        /// </summary>
        public static string InvokeListSelectCancel(string title, string message, IList<string> choices)
        {
            using (var frm = new frmListSelectCancel(title, message, choices))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultName;
            }
        }

        /// <summary>
        /// Button captions default to "OK" and "CANCEL". The returned list comes straight from the
        /// form, with no DialogResult check here.
        /// </summary>
        public static List<string> InvokeListMultiSelect(string title, string message, IList<string> choices, string btnOkText = "OK", string btnCancelText = "CANCEL")
        {
            using (var frm = new frmListMultiSelector(title, message, choices, btnOkText, btnCancelText))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultNames;
            }
        }

        public static List<IdName> InvokeListMultiSelect(string title, string message, IList<IdName> choices, string btnOkText = "OK", string btnCancelText = "CANCEL")
        {
            // The cast makes the null bind to the constructor's chosen-ids parameter. This is the
            // same constructor the overload below calls, here with no chosen ids.
            using (var frm = new frmListMultiSelector(title, message, choices, (IList<int>)null, btnOkText, btnCancelText))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultIdns;
            }
        }

        /// <summary>
        /// chosenIds is passed through to the form unchanged alongside the choices.
        /// </summary>
        public static List<IdName> InvokeListMultiSelect(string title, string message, IList<IdName> choices, IList<int> chosenIds, string btnOkText = "OK", string btnCancelText = "CANCEL")
        {
            using (var frm = new frmListMultiSelector(title, message, choices, chosenIds, btnOkText, btnCancelText))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.ResultIdns;
            }
        }

        /// <summary>
        /// A null init becomes 0 before it reaches the form. For example, min 1, max 10 and no init
        /// call the form with 1, 10, 0.
        /// </summary>
        public static (List<IdName> list, DateTime growth_to) InvokeGrowthMultiSelect(IList<IdName> choices, IList<int> chosenIds, int min, int max, int? init=null)
        {
            using (var frm = new frmGrowthMultiSelector(choices, min, max, init ?? 0, chosenIds))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                // The list part is null unless OK was pressed. growth_to is ResultGrowTo whatever
                // the dialog result, so callers should test the list before trusting the date.
                return (frm.DialogResult == DialogResult.OK ? frm.ResultIdns : null, frm.ResultGrowTo);
            }
        }

        /// <summary>
        /// Uses the same init ?? 0 default as the multi-select version, but the date itself becomes
        /// null on any non-OK close.
        /// </summary>
        public static DateTime? InvokeGrowth(int min, int max, int? init=null)
        {
            using (var frm = new frmGrowth( min, max, init ?? 0))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return (frm.DialogResult != DialogResult.OK) ? (DateTime?)null : frm.ResultGrowTo;
            }
        }


        /// <summary>
        /// True only for OK; closing the window by other means counts as cancel.
        /// </summary>
        public static bool InvokeBasicOkCancel(string title, string message)
        {
            using (var frm = new frmBasicOkCancel (title, message))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Same result rule as the two-argument overload, with custom captions for the two buttons.
        /// </summary>
        public static bool InvokeBasicOkCancel(string title, string message, string okBtnText, string cancelBtnText)
        {
            using (var frm = new frmBasicOkCancel(title, message, okBtnText, cancelBtnText))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }


        /// <summary>
        /// The options object goes to the form as is, so any edits it makes there reach the caller.
        /// The returned bool only says whether OK closed the dialog. An Init failure returns false
        /// without showing anything.
        /// </summary>
        public static bool InvokeComputeOptions(OptionsCompute options)
        {
            using (var frm = new frmComputeOptions(options))
            { 
                if (!frm.Init()) return false;

                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Same Init-then-show pattern as the compute options dialog, applied to the UI options
        /// object.
        /// </summary>
        public static bool InvokeDataEntryOptions(OptionsUi options)
        {
            using (var frm = new frmDataEntryOptions(options))
            {
                if (!frm.Init()) return false;

                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// The project is given to the form together with the options. If Init fails, false comes
        /// back without the dialog opening.
        /// </summary>
        public static bool InvokeReportOptions(OptionsReport options, ComputeProject project)
        {
            using (var frm = new frmReportOptions(options, project))
            {
                if (!frm.Init()) return false;

                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.DialogResult == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns the form's integer Result without looking at DialogResult. Three captions are
        /// passed, and which value means which button is decided by the form.
        /// </summary>
        public static int InvokeListThreeButton(string title, string message, IList<string> list, string option_0, string option_1, string option_2)
        {
            using (var frm = new frmListThreeButtons(title, message, list, option_0, option_1, option_2))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                return frm.Result;
            }
        }
    }
}
