using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DevExCommon
{
    /// <summary>
    /// A small topmost "please wait" window run on its own UI thread, so it stays painted while the
    /// caller's thread works. Show again while visible changes the caption; Hide when nothing is shown
    /// does nothing; ForceHide may be called from any thread.
    /// </summary>
    public static class SplashScreenHandler
    {
        static readonly object _lock = new object();
        static Form _form;
        static Label _label;

        public static void Show(string caption)
        {
            lock (_lock)
            {
                if (_form != null)
                {
                    _form.BeginInvoke((MethodInvoker)(() => _label.Text = caption));
                    return;
                }
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    _label = new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
                    _form = new Form { FormBorderStyle = FormBorderStyle.None, TopMost = true, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, Size = new Size(320, 80) };
                    _form.Controls.Add(_label);
                    _form.Shown += (s, e) => ready.Set();
                    Application.Run(_form);
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
        }

        public static void Hide()
        {
            lock (_lock)
            {
                if (_form == null) return;
                var form = _form;
                _form = null;
                form.BeginInvoke((MethodInvoker)form.Close);
            }
        }

        public static void ForceHide() => Hide();
    }
}
