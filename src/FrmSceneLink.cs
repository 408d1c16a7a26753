/*
 * Edits the scene or linkage lists held by a gateway, through the owner FrmMain: the mode string
 * picks "scene_…" or "link_…" order names and hides the scene-only controls. Each button handler
 * checks its input, sends an order with fmn.SendOrderData and, if the send succeeds, records the
 * order as pending and resets its tick count. A 500 ms timer ends the wait with a red "no data"
 * label after five ticks, and every second tick polls FrmMain's receive flag. When the flag is
 * set, it pulls the parsed message and redraws the number list or the content grid. lbl_currentNur
 * holds the number whose content is shown, and the content handlers read it as their target.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace bravaTix
{
    public partial class FrmSceneLink : Form
    {
        /// <summary>
        /// Set in Load from Owner, so the form must be shown with a FrmMain owner before any button
        /// or tick uses it.
        /// </summary>
        private FrmMain fmn;
        private GatewayProtocolHandle gph = new GatewayProtocolHandle();
        /// <summary>
        /// Starts as an empty message so the redraw has an object before the first reply; each
        /// reply replaces it with FrmMain's copy.
        /// </summary>
        private SceneLinkMsg slm = new SceneLinkMsg();

        /*
         * --gv_sceneOrLink 区分是场景("场景")还是联动("联动") --
         * 
         */
        public string gv_sceneOrLink = "";
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown.
        /// </summary>
        public string gv_currentIpA = "";
        /// <summary>
        /// Number from the first cell of the selected list row; empty means nothing is selected and
        /// blocks get-content and call.
        /// </summary>
        private string gv_selected = "";

        /// <summary>
        /// Tick counter whose parity gates the receive poll.
        /// </summary>
        private int tmr_system = 0;

        //为检测是否接收到数据的变量(命令发送次数）
        private int tmr_orderTimes = 0;

        //为记录最近的命令值
        private string gv_currentOrder = "";

        public FrmSceneLink()
        {
            InitializeComponent();
        }

        private void FrmSceneLink_Load(object sender, EventArgs e)
        {
            // The cast throws if the owner is not a FrmMain.
            fmn = (FrmMain)this.Owner;
            if (gv_sceneOrLink != "")
            {
                this.Text = gv_sceneOrLink + "设置";
                gbx_list.Text = " " + gv_sceneOrLink + "列表 ";
                gbx_content.Text = " " + gv_sceneOrLink + "内容 ";
                btn_getSceneLink.Text = "<< 获取" + gv_sceneOrLink + "列表";
                btn_getContent.Text = "获取" + gv_sceneOrLink + "内容 >>";
            }
            // Appended after the mode-specific title so the gateway address shows in every mode.
            this.Text = this.Text + " - " + gv_currentIpA;
            if (gv_sceneOrLink == "联动")
            {
                // Linkage mode has no call or clear orders and no content value, so these controls
                // are hidden and the value box disabled.
                btn_callScene.Visible = false;
                btn_clearContent.Visible = false;
                btn_clearSceneLink.Visible = false;
                tbx_channelValue.Enabled = false;
            }

            // Clears the placeholder texts the designer leaves in these labels.
            lbl_currentNur.Text = "";
            lbl_check.Text = "";
            lbl_ac_check.Text = "";

            tmr_receiveData.Start();
        }

        private void btn_getSL_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            string order = "scene_get";
            if (gv_sceneOrLink == "联动")
                order = "link_get";
            if (fmn.SendOrderData(order, null, null))
            {
                gv_currentOrder = order;
                tmr_orderTimes = 0;
                // Drops the old selection because the list is rebuilt when the reply arrives.
                gv_selected = "";
            }
        }

        private void FrmSceneLink_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping and disposing here keeps a tick from touching fmn or the controls after the
            // form closes.
            tmr_receiveData.Stop();
            tmr_receiveData.Dispose();
        }

        private void UpdateInterfaceForSceneLink()
        {
            // Guards against GetSceneLinkMsg handing back null.
            if (slm == null)
                return;
            // Byte 0 is a flag choosing how the rest is read; byte 1 is the count of numbers or
            // records that follow.
            int madeFlag = slm.buffer[0];
            int dataNumber = slm.buffer[1];
            int l = 1;
            int sceneChannelNur = 0;
            int sceneLinkValue = 0;
            string itemValue = "";

            // A scene reply with flag 0xff only confirms a call; neither grid changes.
            if (slm.isScene && madeFlag == 0xff)
            {
                lbl_check.ForeColor = Color.LimeGreen;
                lbl_check.Text = "- 调用场景成功 -";
            }
            else
            {
                // Flags 0x01 and 0x0b carry content records four bytes apart; any other flag is
                // read as a list of numbers, one byte each.
                if (madeFlag == 0x01 || madeFlag == 0x0b) l = 4;
                if (l == 1)
                {
                    sceneLinkValue = 0;
                    dgv_list.Rows.Clear();
                    // Example: buffer {f, 3, 5, 7, 9} after "scene_add" with "7" in the box gives
                    // rows 5, 7, 9 and selects row 1; after any other order row 0 is selected.
                    for (int i = 0; i < dataNumber; i++)
                    {
                        itemValue = slm.buffer[2 + i].ToString();
                        dgv_list.Rows.Add(new object[] { itemValue });

                        if (((gv_currentOrder == "scene_add") || (gv_currentOrder == "link_add")) && itemValue == tbx_scenelink.Text)
                            sceneLinkValue = i;
                    }

                    dgv_list.ClearSelection();
                    // Skips selection when the list is empty.
                    if (dgv_list.RowCount > sceneLinkValue)
                        dgv_list.Rows[sceneLinkValue].Selected = true;
                }
                if (l == 4)
                {
                    sceneLinkValue = 0;
                    dgv_SceneLink.Rows.Clear();
                    sceneChannelNur = slm.buffer[2];
                        // Record i starts at 4*i+3: device there, channel at 4*i+4, value at
                        // 4*i+5; with a count of 2, the records use indices 3–5 and 7–9. For flag
                        // 0x01 the value column shows "-".
                        for (int i = 0; i < dataNumber; i++)
                        {
                            sceneLinkValue++;
                            if (madeFlag == 0x01)
                                dgv_SceneLink.Rows.Add(new object[] { slm.buffer[i * l + 3].ToString(), slm.buffer[i * l + 4].ToString(), "-" });
                            else
                                dgv_SceneLink.Rows.Add(new object[] { slm.buffer[i * l + 3].ToString(), slm.buffer[i * l + 4].ToString(), slm.buffer[i * l + 5].ToString() });
                        }
                    // Leaves no row selected, so delete-content needs an explicit pick.
                    dgv_SceneLink.ClearSelection();
                }
            }
        }

        private void tmr_receiveData_Tick(object sender, EventArgs e)
        {
            tmr_system++;

            if (gv_currentOrder != "")
            {
                tmr_orderTimes++;
                // Five 500 ms ticks without a reply end the wait; clearing gv_currentOrder stops
                // the count.
                if (tmr_orderTimes % 5 == 0)
                {
                    lbl_check.ForeColor = Color.Red;
                    lbl_check.Text = " - 未接受到数据 -";
                    gv_currentOrder = "";
                    tmr_orderTimes = 0;
                }
            }
            // Every second tick checks FrmMain's flag; a reply clears the pending order and resets
            // the flag so the same data is not drawn twice.
            if (tmr_system % 2 == 0)
            {
                if (fmn != null)
                {
                    if (fmn.Flag_isUpdateSceneLinkReceiveData)
                    {
                        slm = fmn.GetSceneLinkMsg();
                        UpdateInterfaceForSceneLink();
                        gv_currentOrder = "";
                        fmn.Flag_isUpdateSceneLinkReceiveData = false;
                    }
                }
            }

            // The wrap keeps parity: 60000 is even and is handled before the reset, then counting
            // resumes at 1.
            if (tmr_system == 60000)
                tmr_system = 0;
        }

        private void dgv_list_SelectionChanged(object sender, EventArgs e)
        {
            // Mono selects a row while adding it, before its value is set: it is handled again
            // once it is.
            if (dgv_list.SelectedRows.Count >= 1 && dgv_list.SelectedRows[0].Cells[0].Value == null)
                BeginInvoke(new EventHandler(dgv_list_SelectionChanged), sender, e);
            else if (dgv_list.SelectedRows.Count >= 1)
            {
                // Runs once the row has a value, so gv_selected never takes the null from a
                // half-added row.
                gv_selected = dgv_list.SelectedRows[0].Cells[0].Value.ToString();
            }
        }

        private void btn_getContent_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            if (gv_selected == "") return;
            // Sets the target of the content handlers before sending, so the label names this
            // number even if no reply comes.
            lbl_currentNur.Text = gv_selected;

            // Cleared before sending so rows from another number cannot show under this one.
            dgv_SceneLink.Rows.Clear();
            string order = "scene_getContent";
            if (gv_sceneOrLink == "联动")
                order = "link_getContent";
            string[] param = new string[] { gv_selected, "" };
            if (fmn.SendOrderData(order, param, null))
            {
                gv_currentOrder = order;
                tmr_orderTimes = 0;
            }
        }

        private void btn_callScene_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            if (gv_selected == "") return;
            string[] param = new string[] { gv_selected, "" };
            if (fmn.SendOrderData("scene_call", param, null))
            {
                gv_currentOrder = "scene_call";
                tmr_orderTimes = 0;
            }
        }

        private void btn_addSceneLink_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            // The number must pass FrmMain's "pint" check with limit 64 before any order is sent.
            if (!fmn.CheckStringFormat(tbx_scenelink.Text, "pint", 64))
            {
                lbl_check.ForeColor = Color.Red;
                lbl_check.Text = "- 输入格式不正确 -";
                return;
            }
            string order = "scene_add";
            if (gv_sceneOrLink == "联动")
                order = "link_add";
            string[] param = new string[] { tbx_scenelink.Text, "" };
            if (fmn.SendOrderData(order, param, null))
            {
                gv_currentOrder = order;
                tmr_orderTimes = 0;
            }
        }

        private void btn_delSceneLink_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            if (dgv_list.SelectedRows.Count < 1) return;
            string order = "scene_del";
            if (gv_sceneOrLink == "联动")
                order = "link_del";
            // Reads the row value directly, not gv_selected.
            string[] param = new string[] { dgv_list.SelectedRows[0].Cells[0].Value.ToString(), "" };

            //判断当前的是否为空
            /*
             * 1. param[0] != lbl_currentNur.Text 表明选中的行为未显示内容行，内容未知
             * 2. (param[0] == lbl_currentNur.Text && dgv_SceneLink.Rows.Count != 0) 表明选中的行号为有显示内容，但是内容不为空的
             */
            if (param[0] != lbl_currentNur.Text || ((param[0] == lbl_currentNur.Text && dgv_SceneLink.Rows.Count != 0)))
            {
                // Deletion goes ahead only when this number's content has been loaded (it matches
                // lbl_currentNur) and the content grid is empty.
                MessageBox.Show("请先确保该 "+param[0]+" 号" + gv_sceneOrLink + "下内容为空。", "提示！", MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show("确定要删除 " + param[0] + " 号" + gv_sceneOrLink + "吗？", "确认！", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The send result is not kept as a pending order, so no timeout message follows
                // this order.
                fmn.SendOrderData(order, param, null);
            }
        }

        private void btn_addContent_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            // Content orders need a loaded number from get-content.
            if (lbl_currentNur.Text == "") return;
            string order = "scene_addContent";
            string channelvalue = tbx_channelValue.Text;
            //检测格式
            if (!fmn.CheckStringFormat(tbx_device.Text, "pint", 64) || !fmn.CheckStringFormat(tbx_channel.Text, "pint", 64))
            {
                lbl_ac_check.Text = "- 输入格式不正确 -";
                return;
            }
            // Only scene mode checks the value box; linkage mode always sends "0" as the value.
            if (gv_sceneOrLink == "场景")
            {
                if (!fmn.CheckStringFormat(tbx_channelValue.Text, "pint", 64))
                {
                    lbl_ac_check.Text = "- 输入格式不正确 -";
                    return;
                }
            }
            if (gv_sceneOrLink == "联动")
            {
                order = "link_addContent";
                channelvalue = "0";
            }
            // Order of parameters: number, device, channel, value.
            string[] param = new string[] { lbl_currentNur.Text, tbx_device.Text, tbx_channel.Text, channelvalue };
            if (fmn.SendOrderData(order, param, null))
            {
                gv_currentOrder = order;
                tmr_orderTimes = 0;
            }
        }

        private void btn_delContent_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            if (lbl_currentNur.Text == "" || dgv_SceneLink.SelectedRows.Count < 1) return;
            string order = "scene_delContent";
            // The value is taken as the cell shows it, so a linkage row drawn with "-" sends "-".
            string channelvalue = dgv_SceneLink.SelectedRows[0].Cells[2].Value.ToString();
            if (gv_sceneOrLink == "联动")
                order = "link_delContent";
            string[] param = new string[] { lbl_currentNur.Text, dgv_SceneLink.SelectedRows[0].Cells[0].Value.ToString(), dgv_SceneLink.SelectedRows[0].Cells[1].Value.ToString(), channelvalue };
            if (MessageBox.Show("确定要删除该项内容吗？", "确认！", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (fmn.SendOrderData(order, param, null))
                {
                    gv_currentOrder = order;
                    tmr_orderTimes = 0;
                }
            }
        }

        private void btn_clearSceneLink_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            // Skipped when the list has no rows; the button is hidden in linkage mode, so the
            // order is always "scene_clear".
            if (dgv_list.Rows.Count < 1) return;
            string order = "scene_clear";
            string[] param = new string[] { "0", "" };
            if (MessageBox.Show("该命令将清空所有的"+gv_sceneOrLink+"及其下的内容，是否要清空？", "确认！", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (fmn.SendOrderData(order, param, null))
                {
                    gv_currentOrder = order;
                    tmr_orderTimes = 0;
                }
            }
        }

        private void btn_clearContent_Click(object sender, EventArgs e)
        {
            lbl_check.Text = "";
            lbl_ac_check.Text = "";
            if (lbl_currentNur.Text == "") return;
            string order = "scene_clearContent";
            // Sends the current number with zero device, channel and value; the button is hidden
            // in linkage mode.
            string[] param = new string[] { lbl_currentNur.Text, "0", "0", "0" };
            if (MessageBox.Show("该命令将清空 该" + gv_sceneOrLink + "下的内容，是否要清空？", "确认！", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (fmn.SendOrderData(order, param, null))
                {
                    gv_currentOrder = order;
                    tmr_orderTimes = 0;
                }
            }
        }
    }
}
