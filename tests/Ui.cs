/*
 * Starts the real program once for the "app" collection and drives it from the test thread. App
 * deletes the saved cipher file, points the broadcast address at loopback and starts the stub. It
 * then runs Program.Main by reflection on an STA background thread, logs in as admin and stores
 * the main form in App.Main. Ui reads private fields by reflection and runs work on the UI thread
 * through App.Main, so Get, Do, Post and Click need App.Main set. WaitFor polls a condition until
 * it holds or times out.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bravaTix;
using Xunit;

namespace bravaTix.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does (login, then the main window, on its own UI thread)
    /// against the gateway stand-in, and drives its forms from the test thread.
    /// </summary>
    public class App : IDisposable
    {
        /// <summary>
        /// Static so the static Ui helpers can reach the UI thread through it; it is set only after
        /// login.
        /// </summary>
        public static FrmMain Main;
        public GatewayStub.GatewayStub Stub = new GatewayStub.GatewayStub();

        public App()
        {
            DataConvertAndVerify dcv = new DataConvertAndVerify();
            // Removed so that login starts without the saved file and the InitialPassword typed
            // below is accepted.
            if (System.IO.File.Exists(dcv.CipherFileName))
                System.IO.File.Delete(dcv.CipherFileName);
            Properties.Settings.Default["BroadcastAddress"] = "127.0.0.1";
            Stub.Start();
            // Main is non-public and parameterless. The thread is STA for Windows Forms, and it
            // runs in the background so it cannot keep the test process alive.
            Thread program = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.IsBackground = true;
            program.Start();
            FrmLogin login = Ui.WaitForm<FrmLogin>();
            // Waits until the login form has loaded upList before typing.
            Ui.WaitFor(() => Ui.Field<string[]>(login, "upList") != null);
            Ui.On(login, () =>
            {
                Ui.Field<TextBox>(login, "tbx_user").Text = "admin";
                Ui.Field<TextBox>(login, "tbx_password").Text = dcv.InitialPassword;
                Ui.Field<Button>(login, "btn_enter").PerformClick();
            });
            Main = Ui.WaitForm<FrmMain>();
            // The user button showing "admin" marks a finished login.
            Ui.WaitFor(() => Ui.Field<Button>(Main, "btn_userPwd").Text == "admin");
        }

        //重启替身网关，恢复其初始的设备、场景和联动
        public void RestartStub()
        {
            Stub.Dispose();
            // Replaces the Stub field, so tests must read app.Stub after a restart instead of
            // keeping the old instance.
            Stub = new GatewayStub.GatewayStub();
            Stub.Start();
        }

        //搜索网关（等上一次搜索结束，否则按钮不响应）
        public void Search()
        {
            Ui.WaitFor(() => !Ui.Field<bool>(Main, "flag_gatewaySearching"));
            Ui.Click(Main, "Btn_SearchGateway");
        }

        //搜索网关并选中 ip 的网关
        public void SelectGateway(string ip)
        {
            DataGridView gw = Ui.Field<DataGridView>(Main, "Dgv_OnlineGwy");
            // Looks the row up again on each call, matching the IP in column 2.
            Func<DataGridViewRow> row = () => gw.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[2].Value == ip);
            Search();
            // A later reply clears the selection: every gateway answers first.
            Ui.WaitFor(() => gw.RowCount == Stub.Gateways.Count && row() != null);
            Ui.Do(() => { gw.ClearSelection(); row().Selected = true; });
        }

        //获取 网关一 的终端列表
        public void OpenGateway()
        {
            SelectGateway("127.0.0.2");
            Ui.Click(Main, "Btn_GetTerminalList");
            Ui.WaitFor(() => Ui.Field<Label>(Main, "lbl_operState").Text == "提示：更新终端列表成功");
        }

        //选中地址为 address 的终端
        public void SelectDevice(int address)
        {
            DataGridView dgv = Ui.Field<DataGridView>(Main, "Dgv_TerminalUnit");
            Ui.Do(() =>
            {
                dgv.ClearSelection();
                // First throws if no row's column 0 holds that address.
                dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == address.ToString()).Selected = true;
            });
        }

        public void Dispose()
        {
            Stub.Dispose();
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App>
    {
    }

    public static class Ui
    {
        public static T Field<T>(object o, string name)
        {
            // Walks the base types because GetField does not return private fields declared in a
            // base class; MissingFieldException follows if no type has the field.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void SetField(object o, string name, object value)
        {
            // Unlike Field, this searches only the object's own type and only non-public fields.
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        //在控件所在的 UI 线程上执行
        public static void On(Control c, Action a)
        {
            c.Invoke(a);
        }

        public static T Get<T>(Func<T> f)
        {
            // Marshals through App.Main for any form, so it relies on that form sharing the main
            // window's UI thread.
            return (T)App.Main.Invoke(f);
        }

        public static void Do(Action a)
        {
            App.Main.Invoke(a);
        }

        //不等待执行结束（用于打开模态对话框的操作）
        public static void Post(Action a)
        {
            App.Main.BeginInvoke(a);
        }

        public static void Click(object form, string button)
        {
            // Waits for the click handler to return, so a button that opens a modal form goes
            // through Post instead.
            Do(() => Field<Button>(form, button).PerformClick());
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // Before App.Main exists the condition runs on the test thread, and afterwards on
                // the UI thread. It is polled every 100 ms, then asserted once more so a timeout
                // fails the test.
                if (App.Main == null ? condition() : Get(condition))
                    return;
                Thread.Sleep(100);
            }
            Assert.True(App.Main == null ? condition() : Get(condition), "condition not met in time");
        }

        public static T WaitForm<T>() where T : Form
        {
            T form = null;
            // Only a visible form with a created handle counts.
            WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null);
            return form;
        }

        //等模态窗体关闭后释放它：Mono 不释放的窗体在进程退出时终结会出错
        public static void Close(Form form)
        {
            // Waits for the modal form to hide before disposing it on the UI thread.
            WaitFor(() => !form.Visible);
            Do(() => form.Dispose());
        }

        //回答消息框：点击结果为 result 的按钮，返回消息框的文字
        public static string Answer(DialogResult result)
        {
            Form box = null;
            // The box is found by type name, and its text is gathered from every private string
            // field of the box.
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible)) != null);
            string text = null;
            Do(() =>
            {
                text = string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                // Setting DialogResult closes a modal form.
                box.DialogResult = result;
            });
            Close(box);
            return text;
        }
    }
}
