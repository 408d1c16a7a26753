/*
 * Drives the login and account-settings windows on the application's UI thread through Ui, and
 * checks the account file that DataConvertAndVerify reads and writes. ShowLogin opens FrmLogin as
 * a modal dialog and keeps its DialogResult in result, so a test can tell whether login closed the
 * form. Enter, Operate and Users fill in and read the forms by control name. These tests share the
 * account file, the temp user-name file and App.Main with the rest of the app collection. The last
 * test puts admin back into the temp file and reruns the main window's load handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace bravaTix.Tests
{
    /// <summary>
    /// Being in the app collection means xUnit runs these tests one at a time together with
    /// MainWindowTests, never in parallel with them.
    /// </summary>
    [Collection("app")]
    public class LoginTests
    {
        private DataConvertAndVerify dcv = new DataConvertAndVerify();
        /// <summary>
        /// Stays null while the login dialog is open; it is set only once ShowDialog returns.
        /// </summary>
        private DialogResult? result;

        //在程序的 UI 线程上以模态方式显示登录窗体，等它装载完成
        private FrmLogin ShowLogin()
        {
            // Reset first, so a result left by an earlier dialog is not taken for this one's.
            result = null;
            // Posted rather than run and waited for, because ShowDialog blocks until the form
            // closes.
            Ui.Post(() => result = new FrmLogin().ShowDialog());
            FrmLogin login = Ui.WaitForm<FrmLogin>();
            Ui.WaitFor(() => Ui.Field<string[]>(login, "upList") != null);
            return login;
        }

        private void Enter(FrmLogin login, string user, string password)
        {
            Ui.Do(() =>
            {
                Ui.Field<TextBox>(login, "tbx_user").Text = user;
                Ui.Field<TextBox>(login, "tbx_password").Text = password;
                // Both boxes are filled and the click happens in one UI call, so the click sees
                // both values.
                Ui.Field<Button>(login, "btn_enter").PerformClick();
            });
        }

        private FrmUserPwd ShowUserPwd()
        {
            Ui.Post(() => Ui.Field<Button>(App.Main, "btn_userPwd").PerformClick());
            return Ui.WaitForm<FrmUserPwd>();
        }

        //在账号设置窗体中选中账号，执行操作按钮，填入参数并确认
        private void Operate(FrmUserPwd dlg, string user, string button, params string[] para)
        {
            Ui.Do(() =>
            {
                DataGridView list = Ui.Field<DataGridView>(dlg, "dgv_list");
                // A null user leaves the selection alone, for buttons such as auto-logon that need
                // no row.
                if (user != null)
                {
                    list.ClearSelection();
                    // First throws if the user is missing from the list, which fails the test at
                    // this point.
                    list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == user).Selected = true;
                }
                Ui.Field<Button>(dlg, button).PerformClick();
                // Parameters go into tbx_para1, tbx_para2 and so on, in the order given.
                for (int i = 0; i < para.Length; i++)
                    Ui.Field<TextBox>(dlg, "tbx_para" + (i + 1)).Text = para[i];
            });
            // The confirm click is posted because it may raise a message box, which the caller
            // then closes with Ui.Answer.
            Ui.Post(() => Ui.Field<Button>(dlg, "btn_modifyPara").PerformClick());
        }

        private string[] Users(FrmUserPwd dlg)
        {
            DataGridView list = Ui.Field<DataGridView>(dlg, "dgv_list");
            return Ui.Get(() => list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
        }

        [Fact]
        public void FirstRunWritesAdminAndOnlyTheRightPasswordLogsIn()
        {
            // With no account file, opening the login form creates one. It holds admin, the stored
            // form of InitialPassword, and a marker with auto-logon off.
            File.Delete(dcv.CipherFileName);
            FrmLogin login = ShowLogin();
            string[] accounts = dcv.GetUserAndPasswordList(dcv.CipherFileName);
            Assert.Equal(new[] { "admin", dcv.AnalysisPasswordToMw(dcv.InitialPassword), dcv.CreateAutoLogonMarkerString(false) }, accounts);

            // A wrong password shows the error label and keeps the dialog open, so result stays
            // null.
            Enter(login, "admin", "654321");
            Assert.True(Ui.Get(() => Ui.Field<Label>(login, "lbl_errorMsg").Visible));
            Assert.Null(result);
            Enter(login, "admin", dcv.InitialPassword);
            Ui.WaitFor(() => result == DialogResult.OK);
            // A successful login records the user name in the temp file.
            Assert.Equal("admin", dcv.GetUserNameFormTempFile());
        }

        [Fact]
        public void AccountsAreAddedChangedSwitchedAndDeleted()
        {
            // Starts from a file holding only admin, with the initial password and auto-logon off.
            dcv.SaveUserAndPasswordToFile(new[] { "admin", dcv.AnalysisPasswordToMw(dcv.InitialPassword), dcv.CreateAutoLogonMarkerString(false) });
            FrmUserPwd dlg = ShowUserPwd();
            Operate(dlg, null, "btn_add", "bob", "pw1", "pw1");
            Assert.Contains("bob", Ui.Answer(DialogResult.OK));
            Assert.Equal(new[] { "admin", "bob" }, Users(dlg));

            // A password change needs the right old password; the wrong one is refused with a
            // message and nothing changes.
            Operate(dlg, "bob", "btn_mod", "wrong", "pw2", "pw2");
            Assert.Contains("旧密码不准确", Ui.Answer(DialogResult.OK));
            Operate(dlg, "bob", "btn_mod", "pw1", "pw2", "pw2");
            Ui.Answer(DialogResult.OK);
            FrmLogin login = ShowLogin();
            Enter(login, "bob", "pw2");
            Ui.WaitFor(() => result == DialogResult.OK);

            // Once admin's password is changed, the new one is asked for and the old one refused.
            Operate(dlg, "admin", "btn_mod", dcv.InitialPassword, "pw9", "pw9");
            Ui.Answer(DialogResult.OK);
            // Turning auto-logon on asks for admin's current password, so after the change the
            // initial one is refused.
            Operate(dlg, null, "btn_autoLogin", dcv.InitialPassword);
            Assert.Contains("admin 的密码不正确", Ui.Answer(DialogResult.OK));
            Operate(dlg, null, "btn_autoLogin", "pw9");
            Ui.Answer(DialogResult.OK);
            Assert.Equal("账号自动登录 已开启", Ui.Get(() => Ui.Field<Button>(dlg, "btn_autoLogin").Text));
            result = null;
            // ShowLogin is not used here. With auto-logon on, the form closes with OK on its own,
            // so waiting for it to finish loading could miss it.
            Ui.Post(() => result = new FrmLogin().ShowDialog());
            Ui.WaitFor(() => result == DialogResult.OK);
            Operate(dlg, null, "btn_autoLogin", "pw9");
            Ui.Answer(DialogResult.OK);
            Assert.Equal("账号自动登录 已关闭", Ui.Get(() => Ui.Field<Button>(dlg, "btn_autoLogin").Text));

            // admin cannot be deleted. Deleting bob first asks for confirmation (Yes) and then
            // reports the result (OK).
            Operate(dlg, "admin", "btn_del", "pw9");
            Assert.Contains("不可以被删除", Ui.Answer(DialogResult.OK));
            Operate(dlg, "bob", "btn_del", "pw2");
            Ui.Answer(DialogResult.Yes);
            Ui.Answer(DialogResult.OK);
            Assert.Equal(new[] { "admin" }, Users(dlg));

            // An account file that cannot be read is reported, not written over.
            Ui.Do(() => dlg.Close());
            File.Delete(dcv.CipherFileName);
            dlg = ShowUserPwd();
            Operate(dlg, null, "btn_add", "carol", "pw3", "pw3");
            Assert.Contains("读取账号文件失败", Ui.Answer(DialogResult.OK));
            Assert.False(File.Exists(dcv.CipherFileName));
            Ui.Do(() => dlg.Close());
        }

        [Fact]
        public void UsersOtherThanAdminLoseAdminButtons()
        {
            FrmUserPwd dlg = null;
            // A FrmUserPwd opened for a user other than admin leaves only the password-change
            // button enabled.
            Ui.Do(() => { dlg = new FrmUserPwd("bob"); dlg.Show(); });
            Assert.False(Ui.Get(() => Ui.Field<Button>(dlg, "btn_add").Enabled || Ui.Field<Button>(dlg, "btn_del").Enabled || Ui.Field<Button>(dlg, "btn_autoLogin").Enabled));
            Assert.True(Ui.Get(() => Ui.Field<Button>(dlg, "btn_mod").Enabled));
            Ui.Do(() => dlg.Close());

            // A second main window needs the UDP port: the first one lends it for the check.
            Ui.Do(() => Ui.Field<UdpServer>(App.Main, "_server").Stop());
            // The new FrmMain reads the logged-in name from the temp file, so bob is written there
            // first.
            dcv.SaveUserNameToTempFile("bob");
            FrmMain other = null;
            Ui.Do(() => { other = new FrmMain(); other.Show(); });
            string[] buttons = { "Btn_DelDevice", "Btn_ClearDevices", "Btn_MultiAddDevice", "Btn_WithdrawalNet" };
            Assert.False(Ui.Get(() => buttons.Any(b => Ui.Field<Button>(other, b).Enabled)));
            Assert.Equal("bob", Ui.Get(() => Ui.Field<Button>(other, "btn_userPwd").Text));
            // Stopping the second window's server gives the port back. admin then goes back into
            // the temp file and App.Main's load handler runs again, so later tests find the main
            // window as admin.
            Ui.Do(() => { Ui.Field<UdpServer>(other, "_server").Stop(); other.Hide(); });
            dcv.SaveUserNameToTempFile("admin");
            Ui.Do(() => Ui.Call(App.Main, "FrmMain_Load", null, EventArgs.Empty));
        }
    }
}
