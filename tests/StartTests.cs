/*
 * Checks that the App fixture's login leaves the main window visible with Btn_DelDevice enabled.
 */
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
    }
}
