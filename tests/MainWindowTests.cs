using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace bravaTix.Tests
{
    [Collection("app")]
    public class MainWindowTests
    {
        private App app;
        private FrmMain main = App.Main;

        public MainWindowTests(App app)
        {
            this.app = app;
        }

        private string Text(string label)
        {
            return Ui.Get(() => Ui.Field<Control>(main, label).Text);
        }

        private string[] Column(string grid, int column)
        {
            DataGridView dgv = Ui.Field<DataGridView>(main, grid);
            return Ui.Get(() => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray());
        }

        [Fact]
        public void SearchListsEveryGateway()
        {
            app.RestartStub();
            Ui.Click(main, "Btn_SearchGateway");
            Ui.WaitFor(() => Ui.Field<DataGridView>(main, "Dgv_OnlineGwy").RowCount == 2);
            Assert.Equal(new[] { "网关一", "网关二" }, Column("Dgv_OnlineGwy", 1).OrderBy(n => n));
            Assert.Contains("02:00:00:00:00:01", Column("Dgv_OnlineGwy", 3));
            Assert.Contains("127.0.0.9", Column("Dgv_OnlineGwy", 4));
            Assert.Equal("2", Text("Lbl_OnlineNu"));
        }

        [Fact]
        public void TerminalListShowsDevicesAndChannels()
        {
            app.RestartStub();
            app.OpenGateway();
            Assert.Equal("11/12", Text("Lbl_TerminalNu"));
            Assert.Equal("离线", Column("Dgv_TerminalUnit", 1)[10]);
            app.SelectDevice(2);
            Assert.Equal("按键面板", Text("Lbl_tp_Type"));
            Assert.Equal(new[] { "普通按键", "场景按键", "双场景按键", "联动按键", "按键 1 的灯" }, Column("Dgv_TerminalPara", 1).Take(5));
            Assert.Equal("[5,6] 7", Column("Dgv_TerminalPara", 2)[2]);
        }

        [Fact]
        public void AddDeleteAndClearDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            Ui.Do(() => Ui.Field<TextBox>(main, "tbx_zu_add").Text = "20");
            Ui.Click(main, "Btn_AddDevice");
            Ui.WaitFor(() => Column("Dgv_TerminalUnit", 0).Contains("20"));
            app.SelectDevice(20);
            Ui.Post(() => Ui.Field<Button>(main, "Btn_DelDevice").PerformClick());
            Ui.Answer(DialogResult.OK);
            Ui.WaitFor(() => Text("Lbl_TerminalNu") == "11/12");
            Assert.DoesNotContain("20", Column("Dgv_TerminalUnit", 0));
            Ui.Post(() => Ui.Field<Button>(main, "Btn_ClearDevices").PerformClick());
            Ui.Answer(DialogResult.OK);
            Ui.WaitFor(() => Text("lbl_operState") == "提示：接收到网关设备数： 0");
            Assert.Empty(app.Stub.Gateways[0].Devices);
        }
    }
}
