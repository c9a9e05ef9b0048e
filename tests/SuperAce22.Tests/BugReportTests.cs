/*
 * Tests of packaging and mailing a bug report. Each test starts a fresh SMTP sink on a free port,
 * writing into its own temp folder, and puts that port in the settings before sending. send runs
 * PackageAndSendBugReport while a timer closes any message boxes it shows, and returns the call's
 * result. The tests check the mail's subject and zipped attachment, a failure when no server
 * listens, and that nothing is mailed when packaging fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// Send a bug report: the shipped script packages the log and database through the command shell's
    /// stand-in, and the mail goes to the mail server's stand-in that the settings name.
    /// </summary>
    public class BugReportTests : IDisposable
    {
        readonly string _mail = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly SmtpSink.Sink _sink;

        public BugReportTests()
        {
            // Relative paths such as SuperAce22.db resolve against the current directory, so it is
            // set to the test assembly's folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(BugReportTests).Assembly.Location));
            File.WriteAllText("SuperAce22.db", "main database");
            // Port 0 lets the system pick a free port, which is read back through Port.
            _sink = new SmtpSink.Sink(_mail, 0);
            Properties.Settings.Default.BugReportSmtpPort = _sink.Port;
        }

        public void Dispose() => _sink.Dispose();

        static bool send()
        {
            // A Windows Forms timer ticks only while a message loop runs, such as a message box's
            // modal loop, so it can close boxes shown during the send.
            using (var closer = new Timer { Interval = 100 })
            {
                // The open forms are copied with ToList before closing, because closing a form
                // changes Application.OpenForms.
                closer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
                closer.Start();
                return new SaBugReport().PackageAndSendBugReport("test-id");
            }
        }

        [Fact]
        public void TheReportIsZippedAndMailedWithTheZipAttached()
        {
            Assert.True(send());
            var eml = File.ReadAllText(Directory.GetFiles(_mail, "*.eml").Single());
            Assert.Contains("Subject: Bug Report from Id: test-id", eml);
            var part = eml.Substring(eml.IndexOf("filename=bugreport.zip"));
            // The base64 body follows the blank line after the part's headers and ends at the next
            // blank line, since the sink writes lines ending in CRLF.
            var base64 = part.Split(new[] { "\r\n\r\n" }, StringSplitOptions.None)[1];
            // A zip archive names its entries in plain text.
            var zip = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(base64));
            // A zip archive begins with the bytes PK.
            Assert.StartsWith("PK", zip);
            Assert.Contains("SuperAce22ErrorLog.txt", zip);
            Assert.Contains("SuperAce22.db", zip);
        }

        [Fact]
        public void NoMailServerMeansFailure()
        {
            // With the listener stopped, the connection is refused.
            _sink.Dispose();
            Assert.False(send());
        }

        [Fact]
        public void AFailedPackagingSendsNothing()
        {
            // Without the database the packaging fails, and the empty mail folder shows that
            // nothing was sent.
            File.Delete("SuperAce22.db");
            Assert.False(send());
            Assert.Empty(Directory.GetFiles(_mail));
        }
    }
}
