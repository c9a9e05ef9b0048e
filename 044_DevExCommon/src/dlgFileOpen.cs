using System.Windows.Forms;

namespace DevExCommon
{
    public static class dlgFileOpen
    {
        /// <summary>Asks for a file to open; null when the user cancels.</summary>
        public static string GetFileName(string initialPath, string filter)
        {
            using (var dlg = new OpenFileDialog { InitialDirectory = initialPath, Filter = filter, FilterIndex = 1, RestoreDirectory = true })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }
    }
}
