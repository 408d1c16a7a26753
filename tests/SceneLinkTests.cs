using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace bravaTix.Tests
{
    /// <summary>
    /// Shares the single App fixture with the other "app" tests, and xUnit runs tests in one
    /// collection one at a time.
    /// </summary>
    [Collection("app")]
    public class SceneLinkTests
    {
        private App app;
        private FrmSceneLink dlg;

        public SceneLinkTests(App app)
        {
            this.app = app;
        }

        private void Open(string button)
        {
            app.RestartStub();
            app.OpenGateway();
            // Posted, not invoked, because the button opens the dialog modally and Invoke would
            // wait until it closed.
            Ui.Post(() => Ui.Field<Button>(App.Main, button).PerformClick());
            dlg = Ui.WaitForm<FrmSceneLink>();
        }

        private string[][] Rows(string grid)
        {
            DataGridView dgv = Ui.Field<DataGridView>(dlg, grid);
            // Reads the first three cells of each row on the UI thread, giving an empty string for
            // a null cell.
            return Ui.Get(() => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value == null ? "" : c.Value.ToString()).ToArray()).ToArray());
        }

        private string[] List()
        {
            return Rows("dgv_list").Select(r => r[0]).ToArray();
        }

        private void Click(string button)
        {
            Ui.Click(dlg, button);
        }

        private void ClickAndConfirm(string button)
        {
            // Posted for the same reason as in Open, since the confirmation message box is modal;
            // Answer then clicks Yes.
            Ui.Post(() => Ui.Field<Button>(dlg, button).PerformClick());
            Ui.Answer(DialogResult.Yes);
        }

        private void Select(string grid, int row)
        {
            DataGridView dgv = Ui.Field<DataGridView>(dlg, grid);
            // Clears first so that only this row is selected when the next button acts.
            Ui.Do(() => { dgv.ClearSelection(); dgv.Rows[row].Selected = true; });
        }

        private void Type(string box, string text)
        {
            Ui.Do(() => Ui.Field<TextBox>(dlg, box).Text = text);
        }

        [Fact]
        public void ScenesAreListedEditedCalledAndCleared()
        {
            Open("Btn_Scene");
            Click("btn_getSceneLink");
            // The stub starts with scenes 1 and 2.
            Ui.WaitFor(() => List().SequenceEqual(new[] { "1", "2" }));
            Type("tbx_scenelink", "5");
            Click("btn_addSceneLink");
            Ui.WaitFor(() => List().SequenceEqual(new[] { "1", "2", "5" }));
            // The added scene is the selected one.
            Click("btn_getContent");
            Assert.Equal("5", Ui.Get(() => Ui.Field<Label>(dlg, "lbl_currentNur").Text));

            Select("dgv_list", 0);
            Click("btn_getContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 2);
            // Scene 1 holds two entries; the second is device 4, channel 2, value 1.
            Assert.Equal(new[] { "4", "2", "1" }, Rows("dgv_SceneLink")[1]);
            Type("tbx_device", "5");
            Type("tbx_channel", "1");
            Type("tbx_channelValue", "7");
            Click("btn_addContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 3);
            Select("dgv_SceneLink", 0);
            ClickAndConfirm("btn_delContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 2);
            // Once the first entry is deleted, the added entry is the last row.
            Assert.Equal(new[] { "5", "1", "7" }, Rows("dgv_SceneLink")[1]);

            Click("btn_callScene");
            Ui.WaitFor(() => Ui.Field<Label>(dlg, "lbl_check").Text == "- 调用场景成功 -");
            // Calling the scene reaches the stub, whose device 5 now holds 7 in Values[3].
            Assert.Equal(7, app.Stub.Gateways[0].Devices[5].Values[3]);

            ClickAndConfirm("btn_clearContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 0);
            Select("dgv_list", 0);
            ClickAndConfirm("btn_delSceneLink");
            Ui.WaitFor(() => List().SequenceEqual(new[] { "2", "5" }));
            ClickAndConfirm("btn_clearSceneLink");
            Ui.WaitFor(() => List().Length == 0);
            Ui.Do(() => dlg.Close());
        }

        [Fact]
        public void LinksAreListedAndEdited()
        {
            Open("Btn_Link");
            // In link mode the call button is hidden.
            Assert.False(Ui.Get(() => Ui.Field<Button>(dlg, "btn_callScene").Visible));
            Click("btn_getSceneLink");
            Ui.WaitFor(() => List().SequenceEqual(new[] { "1" }));
            Type("tbx_scenelink", "3");
            Click("btn_addSceneLink");
            Ui.WaitFor(() => List().SequenceEqual(new[] { "1", "3" }));

            Select("dgv_list", 0);
            Click("btn_getContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 1);
            // A link entry shows "-" where a scene entry shows a value, so no value is typed when
            // one is added.
            Assert.Equal(new[] { "2", "1", "-" }, Rows("dgv_SceneLink")[0]);
            Type("tbx_device", "6");
            Type("tbx_channel", "1");
            Click("btn_addContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 2);
            Select("dgv_SceneLink", 0);
            ClickAndConfirm("btn_delContent");
            Ui.WaitFor(() => Rows("dgv_SceneLink").Length == 1);
            Assert.Equal(new[] { "6", "1", "-" }, Rows("dgv_SceneLink")[0]);

            Select("dgv_list", 1);
            Click("btn_getContent");
            // Waits for the label to show link 3 before deleting, so the delete acts on that link.
            Ui.WaitFor(() => Ui.Field<Label>(dlg, "lbl_currentNur").Text == "3");
            ClickAndConfirm("btn_delSceneLink");
            Ui.WaitFor(() => List().SequenceEqual(new[] { "1" }));
            Ui.Do(() => dlg.Close());
        }
    }
}
