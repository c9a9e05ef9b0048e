using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DevExCommon
{
    /// <summary>
    /// A small topmost "please wait" window run on its own UI thread, so it stays painted while the
    /// caller's thread works. Show again while visible changes the caption; Hide when nothing is shown
    /// does nothing; ForceHide may be called from any thread. Neither call waits for the window.
    /// </summary>
    public static class SplashScreenHandler
    {
        static readonly object _lock = new object();
        static Form _form;
        static Label _label;
        static string _caption;
        static bool _shown;

        public static void Show(string caption)
        {
            lock (_lock)
            {
                _caption = caption;
                if (_shown)
                {
                    if (_form != null && _form.IsHandleCreated) _form.BeginInvoke((MethodInvoker)(() => _label.Text = caption));
                    return;
                }
                _shown = true;
                var thread = new Thread(run) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        }

        static void run()
        {
            Form form;
            lock (_lock)
            {
                if (!_shown) return;
                _label = new Label { Text = _caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                form = _form = new Form { FormBorderStyle = FormBorderStyle.None, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 80) };
                form.Controls.Add(_label);
                // A Hide that came before the window was made closes it as soon as it shows.
                form.Shown += (s, e) => { lock (_lock) if (_form != form) form.Close(); };
            }
            Application.Run(form);
        }

        public static void Hide()
        {
            lock (_lock)
            {
                _shown = false;
                var form = _form;
                _form = null;
                if (form != null && form.IsHandleCreated) form.BeginInvoke((MethodInvoker)form.Close);
            }
        }

        public static void ForceHide() => Hide();
    }
}
