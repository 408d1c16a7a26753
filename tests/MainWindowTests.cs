/*
 * Drives the shared main window App.Main against the GatewayStub held by the App fixture. It
 * checks that search, terminal lists, device and channel edits, pairing, pass-through data and
 * network settings appear in the window's grids and labels and reach the simulated gateways. Most
 * tests first restart the stub and open a gateway, so each one starts from the same device set.
 * The Text, Column, SetText, Shown and SelectChannel helpers read and set controls by name on the
 * UI thread. Replies come in asynchronously, so checks that depend on them wait with Ui.WaitFor
 * instead of reading once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace bravaTix.Tests
{
    /// <summary>
    /// xUnit passes the App instance through the constructor, because the class is in the app
    /// collection.
    /// </summary>
    [Collection("app")]
    public class MainWindowTests
    {
        private App app;
        /// <summary>
        /// The same static window is driven by every test, so state left by one test is seen by the
        /// next.
        /// </summary>
        private FrmMain main = App.Main;

        public MainWindowTests(App app)
        {
            this.app = app;
        }

        private string Text(string label)
        {
            // Ui.Get runs the read on the UI thread and hands the value back to the test thread.
            return Ui.Get(() => Ui.Field<Control>(main, label).Text);
        }

        private string[] Column(string grid, int column)
        {
            DataGridView dgv = Ui.Field<DataGridView>(main, grid);
            // Cells are compared as text, so numeric cells read as "20", "11" and so on.
            return Ui.Get(() => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray());
        }

        [Fact]
        public void SearchListsEveryGateway()
        {
            app.RestartStub();
            app.OpenGateway();
            app.Search();
            // Two gateways answer the search. Names are sorted because the order of replies is not
            // fixed.
            Ui.WaitFor(() => Ui.Field<DataGridView>(main, "Dgv_OnlineGwy").RowCount == 2);
            Assert.Equal(new[] { "网关一", "网关二" }, Column("Dgv_OnlineGwy", 1).OrderBy(n => n));
            Assert.Contains("02:00:00:00:00:01", Column("Dgv_OnlineGwy", 3));
            Assert.Contains("127.0.0.9", Column("Dgv_OnlineGwy", 4));
            Assert.Equal("2", Text("Lbl_OnlineNu"));
            // The end of the search selects the current gateway again, so the list is fetched.
            Ui.WaitFor(() => !Ui.Field<bool>(main, "flag_gatewaySearching"));
            Ui.Post(() => Ui.Field<Button>(main, "Btn_GetTerminalList").PerformClick());
            Ui.WaitFor(() => Text("lbl_operState") == "提示：更新终端列表成功");

            // With the stub disposed, a new search gets no replies and the online count falls to
            // 0.
            app.Stub.Dispose();
            app.Search();
            Ui.WaitFor(() => Text("Lbl_OnlineNu") == "0");
        }

        [Fact]
        public void TerminalListShowsDevicesAndChannels()
        {
            app.RestartStub();
            app.OpenGateway();
            // Twelve devices are listed and the eleventh row, index 10, shows offline.
            Assert.Equal("11/12", Text("Lbl_TerminalNu"));
            Assert.Equal("离线", Column("Dgv_TerminalUnit", 1)[10]);
            app.SelectDevice(2);
            Assert.Equal("按键面板", Text("Lbl_tp_Type"));
            Assert.Equal(new[] { "普通按键", "场景按键", "双场景按键", "联动按键", "按键 1 的灯" }, Column("Dgv_TerminalPara", 1).Take(5));
            // Channel 3's value text holds a pair and a single number. Selecting that channel
            // later splits the pair into two boxes, 5 and 6.
            Assert.Equal("[5,6] 7", Column("Dgv_TerminalPara", 2)[2]);

            // A list reply read on the socket thread leaves the list that the shown rows read as
            // it is until the rows are rebuilt.
            Ui.Do(() =>
            {
                // The enumerator is started before the refresh and moved on after it. If the
                // refresh changed the list being shown, MoveNext would throw, because List
                // enumerators reject a changed list.
                IEnumerator<ZigbeeDeceiveMsg> shown = Ui.Field<List<ZigbeeDeceiveMsg>>(main, "_zigbeeDeceive").GetEnumerator();
                shown.MoveNext();
                Ui.Field<Button>(main, "Btn_GetTerminalList").PerformClick();
                // Waits inside the same UI call for at most 50 × 100 ms = 5 seconds for
                // flag_updataZigbeeList to clear.
                for (int i = 0; i < 50 && Ui.Field<bool>(main, "flag_updataZigbeeList"); i++)
                    Thread.Sleep(100);
                shown.MoveNext();
            });
            Ui.WaitFor(() => Text("lbl_operState") == "提示：更新终端列表成功");
            Assert.Equal("11/12", Text("Lbl_TerminalNu"));
        }

        [Fact]
        public void AddDeleteAndClearDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            Ui.Do(() => Ui.Field<TextBox>(main, "tbx_zu_add").Text = "20");
            Ui.Click(main, "Btn_AddDevice");
            // Address 20 is not in use yet, so the add goes through and a new row appears.
            Ui.WaitFor(() => Column("Dgv_TerminalUnit", 0).Contains("20"));
            app.SelectDevice(20);
            // Posted because deleting shows a confirmation box, which Ui.Answer closes.
            Ui.Post(() => Ui.Field<Button>(main, "Btn_DelDevice").PerformClick());
            Ui.Answer(DialogResult.OK);
            Ui.WaitFor(() => Text("Lbl_TerminalNu") == "11/12");
            Assert.DoesNotContain("20", Column("Dgv_TerminalUnit", 0));
            // Clearing also empties the gateway's own device list, and the status reports 0
            // devices received.
            Ui.Post(() => Ui.Field<Button>(main, "Btn_ClearDevices").PerformClick());
            Ui.Answer(DialogResult.OK);
            Ui.WaitFor(() => Text("lbl_operState") == "提示：接收到网关设备数： 0");
            Assert.Empty(app.Stub.Gateways[0].Devices);
        }

        private void SelectChannel(int channel)
        {
            DataGridView dgv = Ui.Field<DataGridView>(main, "Dgv_TerminalPara");
            // channel is 1-based, so channel 1 selects row 0.
            Ui.Do(() => { dgv.ClearSelection(); dgv.Rows[channel - 1].Selected = true; });
        }

        private void SetText(string box, string text)
        {
            Ui.Do(() => Ui.Field<Control>(main, box).Text = text);
        }

        private bool Shown(string control)
        {
            return Ui.Get(() => Ui.Field<Control>(main, control).Visible);
        }

        [Fact]
        public void MissedHeartbeatsTurnRowsOfflineAndAHeartbeatBringsThemBack()
        {
            app.RestartStub();
            app.Search();
            Ui.WaitFor(() => Column("Dgv_OnlineGwy", 2).Contains("127.0.0.2"));
            // Six checks of 8 ticks each pass with no heartbeat handled in between.
            Ui.Do(() => { for (int i = 0; i < 48; i++) Ui.Call(main, "Tmr_state_Tick", null, System.EventArgs.Empty); });
            Assert.All(Column("Dgv_OnlineGwy", 0), state => Assert.Equal("离线", state));
            Assert.Equal("0", Text("Lbl_OnlineNu"));
            // The row is found by IP because rows have no fixed order.
            int row = System.Array.IndexOf(Column("Dgv_OnlineGwy", 2), "127.0.0.2");
            Ui.WaitFor(() => Column("Dgv_OnlineGwy", 0)[row] == "在线");
        }

        [Fact]
        public void NetworkSettingsOfANonLocalGatewayAreEditedAndItsRowReplaced()
        {
            app.RestartStub();
            app.SelectGateway("127.0.0.3");
            Ui.Post(() => Ui.Field<Button>(main, "Btn_GetTerminalList").PerformClick());
            Assert.Contains("不是本机IP", Ui.Answer(DialogResult.Yes));
            FrmGatewayNetPara dlg = Ui.WaitForm<FrmGatewayNetPara>();
            Assert.Equal("127.0.0.9", Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_upIp").Text));
            Ui.Do(() =>
            {
                // A three-part IP is refused with the format message, and the dialog stays open.
                Ui.Field<TextBox>(dlg, "tbx_ip").Text = "127.0.0";
                Ui.Field<Button>(dlg, "btn_ok").PerformClick();
            });
            Assert.Equal("IP地址 输入格式不正确！", Ui.Get(() => Ui.Field<Label>(dlg, "lbl_errorMsg").Text));
            // A random MAC is a unicast one: its first octet is even.
            for (int i = 0; i < 20; i++)
            {
                Ui.Click(dlg, "btn_randomMAC");
                // Twenty tries, 20 ms apart, each read the first two hex digits of the MAC as one
                // byte.
                Assert.Equal(0, System.Convert.ToByte(Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_mac").Text).Substring(0, 2), 16) % 2);
                Thread.Sleep(20);
            }
            Ui.Do(() =>
            {
                Ui.Field<TextBox>(dlg, "tbx_ip").Text = "127.0.0.4";
                Ui.Field<TextBox>(dlg, "tbx_name").Text = "二楼网关";
                Ui.Field<Button>(dlg, "btn_randomMAC").PerformClick();
                Ui.Field<Button>(dlg, "btn_setUcIpA").PerformClick();
            });
            string mac = Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_mac").Text);
            Assert.True(new DataConvertAndVerify().StringFormatVerify("mac", mac));
            // btn_setUcIpA has filled tbx_upIp with 127.0.0.1.
            Assert.Equal("127.0.0.1", Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_upIp").Text));
            Ui.Click(dlg, "btn_ok");
            Ui.Close(dlg);
            Ui.WaitFor(() => Text("lbl_operState") == "提示：网关参数修改成功");
            Ui.WaitFor(() => Column("Dgv_OnlineGwy", 2).Contains("127.0.0.4"));
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.4" }, Column("Dgv_OnlineGwy", 2).OrderBy(ip => ip));
            int row = System.Array.IndexOf(Column("Dgv_OnlineGwy", 2), "127.0.0.4");
            Assert.Equal(new[] { "二楼网关", mac, "127.0.0.1" }, new[] { Column("Dgv_OnlineGwy", 1)[row], Column("Dgv_OnlineGwy", 3)[row], Column("Dgv_OnlineGwy", 4)[row] });
            // The replaced row is the selected one.
            Ui.Post(() => Ui.Field<Button>(main, "Btn_GetTerminalList").PerformClick());
            Ui.WaitFor(() => Text("Lbl_CurrentGwyIp") == "127.0.0.4");
        }

        [Fact]
        public void ChannelPanelFollowsTheDeviceType()
        {
            app.RestartStub();
            app.OpenGateway();
            app.SelectDevice(3);
            SelectChannel(1);
            // Device 3's channel 1 shows an operate button and a single value box.
            Assert.True(Shown("btn_cp_operate1") && Shown("tbx_cp_channelValue1"));
            app.SelectDevice(1);
            Assert.Equal(new[] { "485", "波特率" }, Column("Dgv_TerminalPara", 1));
            SelectChannel(2);
            // Device 1 lists two channels. Its second, the baud rate, swaps the value box for a
            // combo box set to 9600.
            Assert.True(Shown("cbx_cp_keyboardType") && !Shown("tbx_cp_channelValue1"));
            Assert.Equal("9600", Text("cbx_cp_keyboardType"));
            app.SelectDevice(4);
            SelectChannel(2);
            // On device 4's channel 2, the set button is labelled as a press.
            Assert.Equal("按下", Text("btn_cp_setChannel"));
            app.SelectDevice(2);
            SelectChannel(3);
            Assert.True(Shown("tbx_cp_channelValue2"));
            Assert.Equal(new[] { "5", "6" }, new[] { Text("tbx_cp_channelValue1"), Text("tbx_cp_channelValue2") });
            app.SelectDevice(6);
            // Device 6 shows its first three values as 0, 10.00 and 220, so formatting differs per
            // channel. Its channel 2 hides the set button.
            Assert.Equal(new[] { "0", "10.00", "220" }, Column("Dgv_TerminalPara", 2).Take(3));
            SelectChannel(2);
            Assert.False(Shown("btn_cp_setChannel"));
            app.SelectDevice(9);
            Assert.Equal("220.5", Column("Dgv_TerminalPara", 2)[1]);
            app.SelectDevice(11);
            // Device 11, the offline row, has its parameter button disabled.
            Assert.False(Ui.Get(() => Ui.Field<Button>(main, "Btn_tp_ChannelPara").Enabled));
        }

        [Fact]
        public void BadInputIsRefusedBeforeSending()
        {
            app.RestartStub();
            app.OpenGateway();
            // An empty box, 65 and a1 are each refused before anything is sent.
            foreach (string address in new[] { "", "65", "a1" })
            {
                SetText("tbx_zu_add", address);
                Ui.Click(main, "Btn_AddDevice");
                Assert.Equal(" - 输入不正确！ - ", Text("lbl_addErrorMsg"));
            }
            SetText("tbx_zu_add", "3");
            Ui.Click(main, "Btn_AddDevice");
            // Address 3 is already in use, so the add is refused with a message in lbl_checkState.
            Assert.Contains("以及存在", Text("lbl_checkState"));
            SetText("tbx_sceneCall", "-1");
            Ui.Click(main, "btn_sceneCall");
            Assert.Equal(" - 输入不正确！ - ", Text("lbl_addErrorMsg"));
            app.SelectDevice(3);
            SelectChannel(1);
            SetText("tbx_cp_channelValue1", "256");
            // The error label is cleared first, so the check below passes only if setting the
            // channel writes the label again.
            SetText("lbl_addErrorMsg", "");
            Ui.Click(main, "btn_cp_setChannel");
            Assert.Equal(" - 输入不正确！ - ", Text("lbl_addErrorMsg"));
            // Nothing reached the gateway: it still has 12 devices, and device 3's value at index
            // 3 is still 0.
            Assert.Equal(12, app.Stub.Gateways[0].Devices.Count);
            Assert.Equal(0, app.Stub.Gateways[0].Devices[3].Values[3]);
        }

        [Fact]
        public void BatchAddsAndDeletesDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            Ui.Post(() => Ui.Field<Button>(main, "Btn_MultiAddDevice").PerformClick());
            FrmMultipleAdd dlg = Ui.WaitForm<FrmMultipleAdd>();
            Ui.Do(() =>
            {
                CheckedListBox list = Ui.Field<CheckedListBox>(dlg, "clb_address");
                // Address 3 starts checked because device 3 exists. Unchecking it and checking 30
                // and 31 deletes 3 and adds the two new ones.
                Assert.True(list.GetItemChecked(3));
                list.SetItemChecked(30, true);
                list.SetItemChecked(31, true);
                list.SetItemChecked(3, false);
                Ui.Field<Button>(dlg, "btn_ok").PerformClick();
            });
            Ui.WaitFor(() => Column("Dgv_TerminalUnit", 0).Contains("30"));
            Assert.Equal(new[] { "1", "2", "4", "5", "6", "7", "8", "9", "10", "11", "12", "30", "31" }, Column("Dgv_TerminalUnit", 0));
        }

        [Fact]
        public void PairingOpensWithACountdownAndCloses()
        {
            app.RestartStub();
            app.OpenGateway();
            Ui.Click(main, "Btn_OpenNetwork");
            // Once pairing opens, the button text gains a space and a countdown.
            Ui.WaitFor(() => Text("Btn_OpenNetwork").StartsWith("开启组网 "));
            Assert.Equal("提示：已开启 设备入网功能", Text("lbl_operState"));
            Assert.True(app.Stub.Gateways[0].Pairing);
            Ui.Click(main, "Btn_CloseNetwork");
            Ui.WaitFor(() => Text("lbl_operState") == "提示：已关闭 设备入网功能");
            // One timer tick after closing puts the button text back without a countdown.
            Ui.Do(() => Ui.Call(main, "Tmr_state_Tick", null, System.EventArgs.Empty));
            Assert.Equal("开启组网", Text("Btn_OpenNetwork"));
            Assert.False(app.Stub.Gateways[0].Pairing);
        }

        [Fact]
        public void WithdrawAskedTwiceRemovesAllDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            Ui.Post(() => Ui.Field<Button>(main, "Btn_WithdrawalNet").PerformClick());
            // Withdrawal asks twice, and both Yes answers are needed before the command goes out.
            Ui.Answer(DialogResult.Yes);
            Ui.Answer(DialogResult.Yes);
            Ui.WaitFor(() => Text("lbl_operState") == "提示：设备退网命令执行成功");
            Assert.Empty(app.Stub.Gateways[0].Devices);
        }

        [Fact]
        public void DeviceNameAndSubTypeAreSet()
        {
            app.RestartStub();
            app.OpenGateway();
            app.SelectDevice(1);
            Ui.Do(() =>
            {
                Ui.Field<TextBox>(main, "Tbx_tp_name").Text = "新终端";
                Ui.Field<ComboBox>(main, "Cbx_tp_subType").SelectedIndex = 1;
                Ui.Field<Button>(main, "Btn_tp_ChannelPara").PerformClick();
            });
            Ui.WaitFor(() => Column("Dgv_TerminalUnit", 1)[0] == "新终端");
            // Sub-type index 1 shows as 智能终端-232 in the device list.
            Assert.Equal("智能终端-232", Column("Dgv_TerminalUnit", 2)[0]);
        }

        [Fact]
        public void ChannelValuesReachTheDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            GatewayStub.SimGateway gateway = app.Stub.Gateways[0];
            app.SelectDevice(2);
            SelectChannel(4);
            // Channel 4 is switched to type index 1 and given the value 9.
            Ui.Do(() => Ui.Field<ComboBox>(main, "cbx_cp_keyboardType").SelectedIndex = 1);
            SetText("tbx_cp_channelValue1", "9");
            Ui.Click(main, "btn_cp_setChannel");
            Ui.WaitFor(() => Text("lbl_operState") == "提示：更新终端列表成功" && Column("Dgv_TerminalPara", 2)[3] == "9");
            Assert.Equal("场景按键", Column("Dgv_TerminalPara", 1)[3]);
            // The refresh selects the channel that was set again.
            Assert.Equal("4", Text("lbl_cp_channelNur"));

            app.SelectDevice(3);
            SelectChannel(1);
            Ui.Click(main, "btn_cp_operate1");
            // Operating channel 1 of device 3 sets that device's value at index 3 to 1 on the
            // gateway.
            Ui.WaitFor(() => gateway.Devices[3].Values[3] == 1);

            app.SelectDevice(4);
            SelectChannel(3);
            Ui.Click(main, "btn_cp_setChannel");
            // Setting device 4's channel 3 shows 1 on that channel and 0 on the others at once. On
            // the gateway, index 11 becomes 1 and index 3 becomes 0.
            Assert.Equal(new[] { "0", "0", "1", "0" }, Column("Dgv_TerminalPara", 2));
            Ui.WaitFor(() => gateway.Devices[4].Values[11] == 1 && gateway.Devices[4].Values[3] == 0);

            app.SelectDevice(5);
            SelectChannel(2);
            SetText("tbx_cp_channelValue1", "20");
            Ui.Click(main, "btn_cp_setChannel");
            Assert.Equal("20", Column("Dgv_TerminalPara", 2)[1]);
            // Device 5's channel 2 shows 20 at once, and the gateway stores it at index 7.
            Ui.WaitFor(() => gateway.Devices[5].Values[7] == 20);

            app.SelectDevice(1);
            SelectChannel(2);
            Ui.Do(() => Ui.Field<ComboBox>(main, "cbx_cp_keyboardType").SelectedItem = "115200");
            Ui.Click(main, "btn_cp_setChannel");
            // Choosing 115200 on device 1's baud channel makes the gateway store 31 at index 7.
            Ui.WaitFor(() => gateway.Devices[1].Values[7] == 31);
        }

        [Fact]
        public void PassThroughDataIsSentAndSaved()
        {
            app.RestartStub();
            app.OpenGateway();
            app.SelectDevice(1);
            SelectChannel(1);
            // On device 1, channel 1's button opens FrmTransmit instead of setting a value, so the
            // click is posted.
            Ui.Post(() => Ui.Field<Button>(main, "btn_cp_setChannel").PerformClick());
            FrmTransmit dlg = Ui.WaitForm<FrmTransmit>();
            Ui.Do(() =>
            {
                Ui.Field<TextBox>(dlg, "tbx_data").Text = "AB中";
                Ui.Field<Button>(dlg, "btn_send").PerformClick();
            });
            // lbl_tt_state becomes visible once the gateway answers the send.
            Ui.WaitFor(() => Ui.Field<Label>(dlg, "lbl_tt_state").Visible);
            Ui.Do(() =>
            {
                Ui.Field<CheckBox>(dlg, "ckx_hex").Checked = true;
                Ui.Field<CheckBox>(dlg, "ckx_save").Checked = true;
                Ui.Field<ComboBox>(dlg, "cbx_saveNur").SelectedIndex = 1;
            });
            // Checking hex shows the same text as GBK bytes: A is 41, B is 42 and 中 is D6 D0.
            Assert.Equal("41 42 D6 D0", Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_data").Text));
            Ui.Click(dlg, "btn_send");
            // The stand-in saves before it replies; its dictionary is not read while it writes.
            Ui.WaitFor(() => Ui.Field<Label>(dlg, "lbl_tt_state").Visible);
            // The gateway saved the GBK bytes, not the hex text, under the key "1/2".
            Assert.Equal(new byte[] { 0x41, 0x42, 0xD6, 0xD0 }, app.Stub.Gateways[0].Saved485["1/2"]);
            Ui.Do(() => Ui.Field<CheckBox>(dlg, "ckx_hex").Checked = false);
            // Unchecking hex turns the bytes back into text.
            Assert.Equal("AB中", Ui.Get(() => Ui.Field<TextBox>(dlg, "tbx_data").Text));
            Ui.Do(() => dlg.Close());
        }

        [Fact]
        public void SceneCalledFromTheMainWindowSetsItsDevices()
        {
            app.RestartStub();
            app.OpenGateway();
            SetText("tbx_sceneCall", "1");
            Ui.Click(main, "btn_sceneCall");
            Assert.Equal("提示：调用 1 号场景", Text("lbl_operState"));
            // Scene 1 sets device 3's value at index 3 and device 4's value at index 7 to 1.
            Ui.WaitFor(() => app.Stub.Gateways[0].Devices[3].Values[3] == 1 && app.Stub.Gateways[0].Devices[4].Values[7] == 1);
        }

        [Fact]
        public void LocalAddressesAreRefreshed()
        {
            ComboBox box = Ui.Field<ComboBox>(main, "cbx_currentIpA");
            // The list is cleared first, so the check depends on the refresh filling it again.
            Ui.Do(() => box.Items.Clear());
            Ui.Click(main, "btn_refreshLocalIP");
            Assert.Contains("127.0.0.1", Ui.Get(() => box.Items.Cast<string>().ToArray()));
            // After the refresh, the first address is selected.
            Assert.Equal(0, Ui.Get(() => box.SelectedIndex));
        }

        [Fact]
        public void FiveDoubleClicksTraceReceivedOrdersAndTheSixthHidesThem()
        {
            app.RestartStub();
            app.OpenGateway();
            string title = Ui.Get(() => main.Text);
            for (int i = 0; i < 5; i++)
                Ui.Do(() => Ui.Call(main, "FrmMain_DoubleClick", main, System.EventArgs.Empty));
            Assert.NotEqual(title, Ui.Get(() => main.Text));
            Ui.Click(main, "Btn_GetTerminalList");
            // While tracing is on, received orders appear in lbl_testMsg; a list request brings an
            // A2/ entry.
            Ui.WaitFor(() => Text("lbl_testMsg").Contains("A2/"));
            Ui.Do(() => Ui.Call(main, "FrmMain_DoubleClick", main, System.EventArgs.Empty));
            Assert.Equal(title, Ui.Get(() => main.Text));
            Assert.Equal("", Text("lbl_testMsg"));
        }
    }
}
