/*
 * Tests the project maintenance and Add Project dialogs opened from the main window's menu, on a
 * window from TheWindow.Open. Two TheWindow.Answer scopes are nested: the outer one collects the
 * text of each message and closes it, and the inner one works the dialog under test once, marking
 * it through its Tag. Results are read back from the database or from the name editor's error
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>Project maintenance from the main window's menu.</summary>
    [Collection("Connectors")]
    public class ProjectTests
    {
        [Fact]
        public async Task AProjectIsCopiedUnderANewNameOnly()
        {
            using (var form = await TheWindow.Open())
            {
                var said = new List<string>();
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (TheWindow.Answer(f =>
                {
                    // Tag marks the dialog as handled, so a later call for the same form does
                    // nothing and the copies run only once.
                    if (!(f is IxteTro.ProjectMaintainForm m) || m.Tag != null) return;
                    m.Tag = "done";
                    var name = TheWindow.All(m).OfType<TextEdit>().Single();
                    var copy = TheWindow.All(m).OfType<SimpleButton>().Single(b => b.Text == "Copy");
                    // The copy under p1 draws the refusal asserted below; the copy under P2 goes
                    // through.
                    name.Text = "p1";
                    copy.PerformClick();
                    name.Text = "P2";
                    copy.PerformClick();
                }))
                    TheWindow.Click(form, "barBtnProjectMaintain");
                Assert.Equal(new[] { "Already have project with name: p1" }, said);
                using (var dbh = new DbHandler(WhichDb.SuperAce22))
                {
                    var db = dbh._One8Handler;
                    var p2 = db.DataProjects.GetAll().Single(p => p.ProjectName == "P2");
                    // The copy brings the stands S1 and S2 over to P2.
                    Assert.Equal(new[] { "S1", "S2" }, db.Stands.GetAll().Where(s => s.DataProjectMainId == p2.Id).Select(s => s.StandName).OrderBy(x => x));
                }
            }
        }

        [Fact]
        public async Task ANewProjectsEmptyNameIsRefusedAtItsBox()
        {
            using (var form = await TheWindow.Open())
            {
                var said = new List<string>();
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                using (TheWindow.Answer(f =>
                {
                    if (!(f is IxteTro.ProjectAddEditForm a) || a.Tag != null) return;
                    a.Tag = "done";
                    var name = TheWindow.Find<TextEdit>(a, "ProjectName");
                    // Focusing the name's inner editor and then the number's makes the name box
                    // lose focus. That runs its validation and leaves Invalid Value in ErrorText
                    // for the empty name.
                    name.Controls[0].Focus();
                    TheWindow.Find<TextEdit>(a, "ProjectNumber").Controls[0].Focus();
                    said.Add(name.ErrorText);
                    name.Text = "P2";
                    a.Close();
                }))
                    TheWindow.Click(form, "barBtnAddProject");
                Assert.Equal(new[] { "Invalid Value" }, said);
            }
        }
    }
}
