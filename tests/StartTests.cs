using System.Windows.Forms;
using Xunit;

namespace bravaTix.Tests
{
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void LoginOpensTheLoadedMainWindow()
        {
            Assert.True(Ui.Get(() => App.Main.Visible));
            Assert.True(Ui.Get(() => Ui.Field<Button>(App.Main, "Btn_DelDevice").Enabled));
        }

        [Fact]
        public void SearchListsEveryGateway()
        {
            Ui.Click(App.Main, "Btn_SearchGateway");
            DataGridView grid = Ui.Field<DataGridView>(App.Main, "Dgv_OnlineGwy");
            Ui.WaitFor(() => grid.RowCount == 2);
        }
    }
}
