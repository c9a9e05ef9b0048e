using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DevExCommon
{
    /// <summary>
    /// A small topmost "please wait" window, shown modeless on the caller's UI thread and painted
    /// at once, so the program keeps one UI thread. Show again while visible changes the caption; Hide
    /// when nothing is shown does nothing; ForceHide may be called from any thread, and a window of
    /// another thread is closed through that thread's messages.
    /// </summary>
    public static class SplashScreenHandler
    {
        static Form _form;
        static Label _label;

        public static void Show(string caption)
        {
            // Only a thread that runs window messages gets the window; on any other no one would
            // paint or close it, and making it would give that thread a message context its
            // awaits then wait on.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext)) return;
            if (_form != null && _form.InvokeRequired) Hide();
            if (_form == null || _form.IsDisposed)
            {
                _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                _form = new Form { FormBorderStyle = FormBorderStyle.None, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 80) };
                _form.Controls.Add(_label);
                _form.Show();
            }
            _label.Text = caption;
            _form.Refresh();
        }

        public static void Hide()
        {
            var form = Interlocked.Exchange(ref _form, null);
            if (form == null) return;
            if (form.InvokeRequired) form.BeginInvoke((MethodInvoker)form.Close);
            else form.Close();
        }

        public static void ForceHide() => Hide();
    }
}
