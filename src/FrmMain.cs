/*
 * Runs the main window that finds gateways on the LAN over UDP and manages their terminals,
 * channels, scenes and linkages. Button handlers encode commands through SendOrderData. Replies
 * arrive on the socket thread in UdpServer_DataReceived, are reassembled and decoded, then
 * dispatched by reply code to grid updates run on the UI thread. currentSendOrder ties a sent
 * command to its reply, _remote holds the chosen gateway's endpoint and _zdm the selected
 * terminal. A 500 ms timer ages gateway heartbeats, ends searches, runs deferred list refreshes
 * and counts down network opening. The usual order is: search, pick a gateway, fetch its
 * terminals, pick a terminal and channel, then set values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Linq;

namespace bravaTix
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Name read from the temp file at load; an empty name hides the account button, and any
        /// name other than "admin" disables the delete, clear, batch and withdrawal buttons.
        /// </summary>
        private string Gv_CurrentUser = "";
        /// <summary>
        /// Filled one entry per gateway reply while searching and emptied at each new search;
        /// GetSelectedGateway looks gateways up here by IP, so it must stay in step with the rows
        /// of Dgv_OnlineGwy.
        /// </summary>
        private List<GatewayMsg> _gateway = new List<GatewayMsg>();//建立当前扫描到在线网关IP列表返回参数副本
        /// <summary>
        /// Swapped whole for a new sorted list on the UI thread by UpdateDgvZigbeeList, never
        /// edited in place, so lookups on the UI thread see either the old list or the new one.
        /// </summary>
        private List<ZigbeeDeceiveMsg> _zigbeeDeceive = new List<ZigbeeDeceiveMsg>();//建立当前扫描到在线网关设备参数列表副本
        /// <summary>
        /// Set to null before the gateway parameter dialog opens and filled only through
        /// SetGatewayUpdateValue; Btn_GwyNetPara_Click sends nothing if it is still null after the
        /// dialog closes.
        /// </summary>
        private GatewayMsg _gm = null;//实际用到的 在线网关参数副本
        /// <summary>
        /// The terminal picked in Dgv_TerminalUnit; it is nulled whenever the list is requested
        /// again, and CheckGatewayOnlineState("o") blocks channel commands while it is null.
        /// </summary>
        private ZigbeeDeceiveMsg _zdm = null;//实际用到的 网关设备参数副本
        /// <summary>
        /// Rebuilt from a 256-byte copy on every A5 to A9 reply and handed out through
        /// GetSceneLinkMsg.
        /// </summary>
        private SceneLinkMsg _slm = null;//实际用到的 场景/联动参数副本

        private UdpPacketHandle _uph = new UdpPacketHandle();
        private GatewayProtocolHandle _gph = new GatewayProtocolHandle();
        private DataConvertAndVerify _dcv = new DataConvertAndVerify();

        /// <summary>
        /// Created and started in FrmMain_Load, stopped and disposed when the form closes; every
        /// send and receive in the window goes through this one socket.
        /// </summary>
        private UdpServer _server = null;//UDP服务器
        /// <summary>
        /// Local UDP port the server listens on; gateway replies must be addressed to it.
        /// </summary>
        private int _bindPort = 12001;
        /// <summary>
        /// Gateway command port, used for the broadcast endpoint, for _remote and for the endpoint
        /// built in Btn_GwyNetPara_Click.
        /// </summary>
        private int _remotePort = 10101;
        /// <summary>
        /// Endpoint of the current gateway. Null means no gateway can be commanded: the timer
        /// clears it when the current gateway goes offline or is missing after a search, and
        /// rebuilds it from Lbl_CurrentGwyIp once the gateway is seen online again.
        /// </summary>
        private EndPoint _remote = null;//当前网关参数   
        /// <summary>
        /// Built in FrmMain_Load from the BroadcastAddress setting and _remotePort; only the
        /// gateway search sends to it.
        /// </summary>
        private EndPoint _broadcast = null;//广播参数

        /// <summary>
        /// Public so the gateway parameter dialog owned by this form can report that new values
        /// were accepted; Btn_GwyNetPara_Click clears it before showing the dialog and sends only
        /// when it is true afterwards.
        /// </summary>
        public bool Flag_isUpdateSetGatewayNetPara
        {
            get;
            set;
        }//是否对网关参数进行修改

        /// <summary>
        /// Set to true by the receive handler whenever a scene or linkage reply has replaced _slm;
        /// FrmSceneLinkShow clears it before opening the dialog.
        /// </summary>
        public bool Flag_isUpdateSceneLinkReceiveData
        {
            get;
            set;
        }//是否更新缓存的场景/连动参数

        /// <summary>
        /// While true, UdpServer_DataReceived returns at once and leaves the packet unhandled, so
        /// no reply is decoded or dispatched here.
        /// </summary>
        public bool Flag_pauseReceivedData
        {
            get;
            set;
        }//是否暂停接收数据解析（目前用于透明传输，需要独占数据接收）

        /// <summary>
        /// Copied from the server's IsRunning right after Start; nothing else in the shown code
        /// reads it.
        /// </summary>
        private bool _serverIsRunning = false;//server是否建立

        /// <summary>
        /// Back colour given to every second row of the gateway and terminal grids.
        /// </summary>
        private Color clr_dgvRows = Color.AliceBlue;//隔行颜色

        /// <summary>
        /// Double-click counter for FrmMain_DoubleClick: the fifth click switches the test trace on
        /// and the sixth switches it off and returns the count to 0.
        /// </summary>
        private int gv_showAuthor = 0;
        /// <summary>
        /// Tick count of Tmr_state, one step per 500 ms; every interval below is reckoned in these
        /// ticks and the count wraps back to 1 at 6000.
        /// </summary>
        private int tmr_systemTime = 0;//主定时器时间记录
        /// <summary>
        /// Seconds between heartbeat checks; the tick test doubles it, so 4 gives a check every 8
        /// ticks.
        /// </summary>
        private int tmr_GatewayOnlineStateUpdateTime = 4;//网关在线状态定时更新时间（s）
        /// <summary>
        /// Tick at which the current search started; -1 until the first tick after a search begins,
        /// which records it.
        /// </summary>
        private int tmr_st_startSearchGateway = -1;//搜索网关起始记录
        /// <summary>
        /// Seconds a search waits for replies; doubled to 6 ticks before flag_gatewaySearching is
        /// cleared.
        /// </summary>
        private int tmr_stopSearchGatewayTime = 3;//搜索网关时，等待网关回传数据的时间
        /// <summary>
        /// Request for a terminal list refresh on the next tick divisible by 4, that is within 2 s;
        /// set by the A3 and A4 reply cases and cleared once the request is sent.
        /// </summary>
        private bool tmr_UpdateZigbeeList = false;//自动获取终端列表定时器
        /// <summary>
        /// Ticks since the gateway confirmed that network opening began; counted up only while
        /// tmr_flagOpenNetState is true.
        /// </summary>
        private int tmr_st_stopOpenNet = -1;//开启组网计时
        /// <summary>
        /// Length of the network-open countdown in ticks: 360 ticks are 180 s.
        /// </summary>
        private int tmr_stopOpenNetTime = 360;//开启组网持续时间
        /// <summary>
        /// True from the AB reply to an open command until the countdown ends or a close is
        /// confirmed.
        /// </summary>
        private bool tmr_flagOpenNetState = false;

        /// <summary>
        /// Main type whose subtype is added to its type text in the terminal grid and whose subtype
        /// picker is shown in the terminal panel.
        /// </summary>
        private string gv_zigbeeShowSubType = "智能终端";//界面设备子类型 需要显示的 设备主类型

        /// <summary>
        /// Code of the last command sent, read by the receive handler to tell what a reply answers:
        /// "B0" search, "A1" gateway parameters, "A2" list, "AE" add, delete or clear, "A3" name
        /// and subtype, "A4", "A4_IR" or "A4_EF" channel values, "AB1" or "AB2" network open or
        /// close.
        /// </summary>
        private string currentSendOrder = "";//当前设置的 UDP命令类型
        /// <summary>
        /// Row to reselect in Dgv_TerminalUnit after the next redraw; UpdateDgvZigbeeList puts it
        /// back to 0 once used.
        /// </summary>
        private int currentDgvZigbeeListIndex = 0;//Dgv_TerminalUnit 列表当前选择项
        /// <summary>
        /// One-based channel row to reselect in Dgv_TerminalPara when a terminal's channels are
        /// rebuilt; 0 means no reselection.
        /// </summary>
        private int currentDgvZigbeeParaIndex = 0;//Dgv_TerminalPara  列表当前选择项
        /// <summary>
        /// IP the gateway had before its network settings were changed; an A1 reply uses it to find
        /// and replace the old row, then clears it.
        /// </summary>
        private string SetGatewayNetBeforeIPAddress = "";//当前对网关进行设置的 网关IP地址

        /// <summary>
        /// Set to true by an AD reply; public so another window can poll it, since this form never
        /// reads it.
        /// </summary>
        public bool flag_transmitDataReceiveSuccess = false;
        /// <summary>
        /// While true, B0 replies are accepted and added as gateway rows; outside a search they are
        /// dropped.
        /// </summary>
        private bool flag_gatewaySearching = false;//是否正在搜索网关
        private bool flag_autoUpdateZigbeeList = false;//是否 串口自动透传
        /// <summary>
        /// Must be true for an A2 or AE reply to redraw the terminal grid; set just before each
        /// list, add, delete or clear command and reset once a redraw is queued.
        /// </summary>
        private bool flag_updataZigbeeList = false;//是否更新显示界面的设备列表标志
        /// <summary>
        /// Turned on by the fifth double-click; while on, the receive handler writes each packet's
        /// fourth byte and length to lbl_testMsg.
        /// </summary>
        private bool flag_showTestMsg = false;

        /// <summary>
        /// Set after the user agrees to change a gateway's upper computer IP; the next timer tick
        /// clicks Btn_GwyNetPara and clears it.
        /// </summary>
        private bool flag_showGwyNetParaDialog = false;
        /// <summary>
        /// Start index handed to the gateway parameter dialog; 5 when opened from the upper
        /// computer IP prompt, set back to 0 after that deferred click.
        /// </summary>
        private int gv_GnpDialogStartIndex = 0;

        /// <summary>
        /// Key types in the order the code relies on: index 0 and 1 take one value, index 2 takes
        /// two, and the same array fills cbx_cp_keyboardType.
        /// </summary>
        string[] gv_keyType = { "普通按键", "场景按键", "双场景按键"};

        /// <summary>
        /// Baud rate choices put into cbx_cp_keyboardType for the baud channel; each entry must
        /// match a text test in btn_cp_setChannel_Click, which turns it into the codes 26 to 31.
        /// </summary>
        string[] gv_baudrate = { "2400", "9600", "19200", "38400", "57600", "115200" };


        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the socket events before Start so no early reply is missed, enables broadcast for
        /// the gateway search, fills the local IP list, starts the 500 ms timer and clears the
        /// interface before applying the stored user's rights.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(0xe8, 0xe8, 0xe8);

            _server = new UdpServer(_bindPort);
            _server.DataReceived += new EventHandler<AsyncSocketUdpEventArgs>(UdpServer_DataReceived);
            _server.CompletedSend += new EventHandler<AsyncSocketUdpEventArgs>(UdpServer_CompletedSend);
            _server.OtherException += new EventHandler<AsyncSocketUdpEventArgs>(UdpServer_OtherException);
            _server.EnableSocketBroadcast(true);
            _server.Start();
            _serverIsRunning = _server.IsRunning;

            // The broadcast address comes from application settings, and the port is the gateway
            // command port, not the local bind port.
            _broadcast = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastAddress), _remotePort);

            RefreshLocalIPAddress();

            Tmr_state.Start();

            Flag_pauseReceivedData = false;

            InitialInterface("initial");//初始化界面

            // Only "admin" keeps the delete, clear, batch and withdrawal buttons; any other
            // non-empty name disables them, and an empty name hides the account button without
            // changing rights.
            Gv_CurrentUser = _dcv.GetUserNameFormTempFile();
            if (Gv_CurrentUser != "")
            {
                btn_userPwd.Text = Gv_CurrentUser;
                btn_userPwd.Visible = true;
                if(Gv_CurrentUser != "admin")
                {
                    Btn_DelDevice.Enabled = false;
                    Btn_ClearDevices.Enabled = false;
                    Btn_MultiAddDevice.Enabled = false;
                    Btn_WithdrawalNet.Enabled = false;
                }
            }
            else
            {
                btn_userPwd.Visible = false;
            }
        }

        //初始化界面
        private void InitialInterface(string v)
        {
            // Only "initial" is handled; it blanks the status labels and both device grids and
            // calls UpdateChannelPanelInterface("none") to disable the channel panel.
            if(v == "initial")
            {
                lbl_operState.Text = "";
                lbl_checkState.Text = "";
                lbl_addErrorMsg.Text = "";
                Lbl_CurrentGwyName.Text = "";
                Lbl_CurrentGwyIp.Text = "";
                Lbl_CurrentGwyState.Visible = false;
                Lbl_TerminalNu.Text = "0/0";
                lbl_testMsg.Text = "";
                lbl_chr_remarks.Text = "";

                Dgv_TerminalUnit.Rows.Clear();

                Dgv_TerminalPara.Rows.Clear();

                Tbx_tp_name.Enabled = false;
                Tbx_tp_name.Text = "";
                Lbl_tp_Type.Text = "";
                Lbl_tp_Nur.Text = "0";
                Cbx_tp_subType.Visible = false;
                Btn_tp_ChannelPara.Enabled = false;

                lbl_cp_channelType.Text = "";
                tbx_cp_channelValue1.Text = "";
                tbx_cp_channelValue2.Text = "";
                lbl_cp_channelNur.Text = "0";
                UpdateChannelPanelInterface("none", null);
            }

        }

        #region 刷新获取本机IP地址到窗体
        //刷新获取本机IP地址到窗体
        private void RefreshLocalIPAddress()
        {
            // Lists only IPv4 addresses of this host; Btn_GetTerminalList_Click compares a
            // gateway's upper computer IP with these entries.
            cbx_currentIpA.Items.Clear();
            string hostName = Dns.GetHostName();//获取主机名称  
            IPAddress[] addressList = Dns.GetHostAddresses(hostName);//解析主机IP地址  
            foreach (IPAddress address in addressList)//输出所有IP地址  
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                    cbx_currentIpA.Items.Add(address.ToString());
            }
            // The server binds every address, so replies sent to loopback reach it too; the host
            // name lookup leaves loopback out.
            if (!cbx_currentIpA.Items.Contains(IPAddress.Loopback.ToString()))
                cbx_currentIpA.Items.Add(IPAddress.Loopback.ToString());
            // Selects the first entry so the combo box is never left without a choice; loopback is
            // always added, so the list is never empty here.
            if (cbx_currentIpA.Items.Count > 0)
                cbx_currentIpA.SelectedIndex = 0;
        }
        #endregion

        //窗体关闭前
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 释放套接字并关闭所有连接
            _server.Stop();
            // Stopping before disposing the socket ends the receive loop before its resources are
            // freed.
            _server.Dispose();
        }

        //窗体关闭后
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole process, including threads still running for the socket or dialogs.
            System.Environment.Exit(0);
        }

        #region «通用自定义函数»

        //设置是否自动更新终端列表参数
        public void SetAutoUpateDgvZigbeeList(bool au)
        {
            // Public switch for the terminal redraw; turning it on also drops any pending channel
            // reselection, so the next redraw starts at the first row.
            flag_updataZigbeeList = au;
            if (au)
                currentDgvZigbeeParaIndex = 0;
        }

        //检测参数输入格式及范围
        public bool CheckStringFormat(string sv, string ft, int max)
        {
            // Returns true when the text passes the format check. For "pint" with max above 0 the
            // value must also lie in 0 to max: with max 64, "64" passes and "65" fails. A max of 0
            // or less skips the range test.
            bool result = _dcv.StringFormatVerify(ft, sv);
            if (result && ft == "pint")
            {
                if (max > 0)
                {
                    int tmpValue = System.Convert.ToInt32(sv);
                    if (tmpValue < 0 || tmpValue > max)
                        result = false;
                }
            }
            return result;
        }

        //发送命令至网关
        public bool SendOrderData(string order, string[] para, EndPoint ipep)
        {   //到发送至网关仅仅为打包到发送并返回数据
            // A null endpoint falls back to _remote. The result is false when the command encodes
            // to null or no endpoint is known; true only means the bytes were handed to the
            // socket, not that the gateway answered. Replies arrive later in
            // UdpServer_DataReceived.
            bool result = false;
            if (ipep == null && _remote != null)
                ipep = _remote;
            byte[] item = _gph.GetByteArrayFormOrder(order, para);
            if (item != null && ipep != null)
            {
                _server.Send(item, ipep);
                result = true;
                lbl_testMsg.Text = "";
            }
            return result;
        }

        //提取场景参数至上一窗体
        public SceneLinkMsg GetSceneLinkMsg()
        {
            // Returns the latest scene or linkage copy, or null before any A5 to A9 reply has
            // arrived.
            return _slm;
        }

        //提取本地IP列表
        public string[] GetLocalIpAddressList()
        {
            // Returns a copy of the local IPv4 list as strings, or null when it is empty.
            int ln = cbx_currentIpA.Items.Count;
            if (ln < 1) return null;
            string[] tmp = new string[ln];
            cbx_currentIpA.Items.CopyTo(tmp, 0);
            return tmp;
        }
        #endregion


        //修改网关参数：强制更新网关参数
        public void SetGatewayUpdateValue(GatewayMsg gm)
        {
            // A null argument is ignored, so _gm stays null and Btn_GwyNetPara_Click sends
            // nothing.
            if (gm != null)
                _gm = gm;
        }

        #region 检查网关状态  （选择中的网关在线、当前网关在线、有选中行并被选中）
        /// <summary>
        /// Returns true when the action must stop; the message explains why. "o" needs a current
        /// gateway and a selected terminal, "r" only a current gateway, "s" a selected gateway row,
        /// and "so" a selected row whose status cell reads "在线". Unknown codes never block. Both
        /// status labels are cleared on every call.
        /// </summary>
        private bool CheckGatewayOnlineState(string check)
        {
            lbl_operState.Text = "";
            lbl_checkState.Text = "";
            bool result = false;
            if (check == "o")//1：当前网页可操作
            {
                if (_remote == null || _zdm == null)
                {
                    lbl_checkState.Text = "注：先确认网关是否在线,或重新获取终端列表";
                    result = true;
                }
            }
            else if (check == "r")//2：当前网关只读可操作
            {
                if (_remote == null)
                {
                    lbl_checkState.Text = "注：先确认网关是否在线,或重新获取终端列表";
                    result = true;
                }
            }
            else if (check == "s") //操作选择的网关
            {
                if (Dgv_OnlineGwy.Rows.Count < 1 || Dgv_OnlineGwy.SelectedRows.Count < 1)
                {
                    lbl_checkState.Text = "注：先选择要操作的网关！";
                    result = true;
                }
            }
            else if (check == "so")
            {
                if (Dgv_OnlineGwy.Rows.Count < 1 || Dgv_OnlineGwy.SelectedRows.Count < 1)
                {
                    lbl_checkState.Text = "注：先选择要操作的网关！";
                    result = true;
                }
                else if (Dgv_OnlineGwy.SelectedRows[0].Cells[0].Value.ToString() != "在线")
                {
                    lbl_checkState.Text = "注：先选中的网关不在线！";
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region UDP服务共用函数组

        //UDP其他异常，不处理
        private void UdpServer_OtherException(object sender, AsyncSocketUdpEventArgs e)
        {
            // Socket errors are ignored; a lost reply only shows as an unchanged grid or status
            // text.
            return;
        }
        //UDP发送完成，不处理
        private void UdpServer_CompletedSend(object sender, AsyncSocketUdpEventArgs e)
        {
            return;
        }

        //网络服务端开启后接收网关端返回的数据同时返回数据接收信息
        private void UdpServer_DataReceived(object sender, AsyncSocketUdpEventArgs e)
        {
            //接收端的处理是先判断接收到的数量格式范围是否满足要求，满足要求，提取接收到的数据，
            //其中可能存在超过 512字节的包传输，此时根据所有已经收到的数据包进行拼包计算
            //拼包成功后，把数据转给 _gph 进行数据解析，并把解析结果返回
            if (e.IsHandled || Flag_pauseReceivedData)
                return;
            // Marking the event handled stops it being processed twice. Every UI change below goes
            // through Invoke or BeginInvoke because this runs on the socket thread.
            e.IsHandled = true;

            //接收到数据后的处理判断
            //1：接收缓存判读符合协议报文要求,之后进行有效性判断、转化、存储

            int rNu = e._state.BytesToRead;
            // A frame needs at least the four header bytes read below, including the command byte
            // at index 3.
            if (rNu < 4)
                return; //长度不足，无法构成报文
            byte[] tmpTr = new byte[rNu];
            System.Buffer.BlockCopy(e._state.Buffer, 0, tmpTr, 0, rNu);
            // The sender's endpoint text is split on ':' into IP and port; the multi-packet store
            // keys pending fragments by this pair.
            string[] strEpArray = e._state.Remote.ToString().Split(':');//获取发送网关的IP及端口号

            byte[] sendGatewayArrayData = null;
            string[] orderStrArray = null;
            // Short frames are checked whole here: first byte must be the start marker, last byte
            // the end marker, and byte 1 at least byte 2. Longer frames skip this check and go on
            // to the assembly or length tests.
            if (rNu < 16)
            {   //非UDP接收分包
                if (tmpTr[0] != _gph.RDPHand || tmpTr[rNu - 1] != _gph.RDPEnd || tmpTr[1] < tmpTr[2])
                {
                    return; //Range 长度错误   
                }
            }
            // The trace is added to, not replaced, so a run of packets shows as space-separated
            // "code/length" pairs; frames whose byte 3 is 0xA0 are left out. SendOrderData clears
            // it on the next send.
            if (flag_showTestMsg && tmpTr[3] != 0xA0)
            {
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    lbl_testMsg.Text += tmpTr[3].ToString("X") + "/" + tmpTr.Length.ToString() + " ";
                });
            }

            //用于多次UDP数据包组合一个数据包处理
            if (tmpTr[1] != 1)
            {   //接收到多个UDP数据包
                // Byte 1 other than 1 marks a frame that is part of a multi-packet message; it is
                // stored until AddPacket returns an index list, which CombinedReceivePackets then
                // joins into one body.
                int[] udpPacket = _uph.AddPacket(tmpTr, strEpArray[0], System.Convert.ToInt32(strEpArray[1]));
                if (udpPacket != null)
                {
                    sendGatewayArrayData = _uph.CombinedReceivePackets((IPEndPoint)e._state.Remote, udpPacket);
                    if (sendGatewayArrayData != null)
                    {   //解码接收的UDP报文
                        orderStrArray = _gph.ReceiveDataHandle(sendGatewayArrayData, strEpArray[0]);
                    }
                }
            }
            else
            { //单个UDP数据包在此处理，tmpTr 包含包头RDP-LEN-LEN4位，包里不包含
                // A single frame needs at least 9 bytes so the body has room for its own code byte
                // at index 3.
                if (rNu < 9)
                    return; //包体长度不足
                // The body drops the 4-byte header and the final end byte: a 20-byte frame gives a
                // 15-byte body copied from indexes 4 to 18.
                sendGatewayArrayData = new byte[rNu - 5];
                System.Buffer.BlockCopy(tmpTr, 4, sendGatewayArrayData, 0, sendGatewayArrayData.Length);
                //单个0xB0 包体是回复搜索网关UDP只在搜索时接收，其他时间屏蔽
                if (sendGatewayArrayData[3] == 0xB0 && flag_gatewaySearching == false)
                    return;

                //解码接收的UDP报文
                orderStrArray = _gph.ReceiveDataHandle(sendGatewayArrayData, strEpArray[0]);
            }

            int dataNu = 0;
            if (orderStrArray != null)
            {
                // The first decoded string is the reply code; the cases below handle the codes
                // used here, and any other code is ignored.
                switch (orderStrArray[0])
                {   //接收网关局域网在线IP返回值  B0：搜索网关返回值   A1：网关参数设置应答
                    case "B0":
                    case "A1":
                        // A second field above 0 means the decoder produced a gateway record in
                        // _gph._gateway; it is passed on as idn, and 1 means a changed gateway
                        // replaces its old row.
                        dataNu = System.Convert.ToInt32(orderStrArray[1]);
                        if (dataNu > 0)
                        {
                            // Invoke rather than BeginInvoke so the success text is written before
                            // the row update that follows.
                            this.Invoke((MethodInvoker)delegate ()
                            {
                                if (currentSendOrder == "A1")
                                {
                                    lbl_operState.Text = "提示：网关参数修改成功";
                                    currentSendOrder = "";
                                }
                            });
                            // Search replies that arrive after the wait has ended are dropped,
                            // while A1 replies always update the list.
                            if (orderStrArray[0] == "B0" && flag_gatewaySearching == false)
                            {
                                break;//搜索网关
                            }
                            else
                                UpdateDgvOnlineGateway(dataNu);
                        }
                        break;

                    // The heartbeat resets the matching row's hidden counter in column 6 to "1";
                    // the timer raises it every 4 s and marks the gateway offline once it passes
                    // 5.
                    case "A0"://网关在线心跳，刷新网关在线状态
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            if (Dgv_OnlineGwy.RowCount > 0)
                            {
                                for (int i = 0; i < Dgv_OnlineGwy.RowCount; i++)
                                {
                                    if (orderStrArray[1] == (string)Dgv_OnlineGwy.Rows[i].Cells[2].Value)
                                    {
                                        Dgv_OnlineGwy.Rows[i].Cells[6].Value = "1";
                                        break;
                                    }
                                }
                            }
                        });
                        break;

                    case "A2"://获取终端列表应答
                    case "AE":
                        // A count of 0 only reports an empty list. Otherwise the grid is redrawn
                        // only when a list, add, delete or clear command is awaiting it, so an
                        // unasked list reply does not disturb the grid.
                        dataNu = System.Convert.ToInt32(orderStrArray[1]);
                        if (dataNu == 0)
                        {
                            this.Invoke((MethodInvoker)delegate ()
                            {
                                lbl_operState.Text = "提示：接收到网关设备数： 0";
                            });
                        }
                        else if (dataNu > 0 && (flag_updataZigbeeList || flag_autoUpdateZigbeeList))
                        {
                            UpdateDgvZigbeeList();
                        }
                        // The pending command is cleared even when no redraw happens.
                        currentSendOrder = "";
                        break;

                    // Channel and name replies refresh the list only for the plain "A3" and "A4"
                    // codes; "A4_IR" and "A4_EF" sends have already patched _zdm and the grid
                    // locally, so they skip the refresh.
                    case "A3"://对终端设备进行通道修改后返回状态
                    case "A4":
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            lbl_operState.Text = "提示：频道参数修改成功";
                            if (currentSendOrder == "A3" || currentSendOrder == "A4")
                            {
                                tmr_UpdateZigbeeList = true;//开启更新终端列表
                            }
                            currentSendOrder = "";//结束命令参数
                        });
                        break;

                    case "AB":
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            // The same reply code answers both open and close; currentSendOrder
                            // tells which was sent. Open starts the countdown that Tmr_state_Tick
                            // shows on the button; close stops it.
                            if (currentSendOrder == "AB1")
                            {
                                lbl_operState.Text = "提示：已开启 设备入网功能";
                                Btn_OpenNetwork.ForeColor = Color.Red;
                                tmr_st_stopOpenNet = 0;
                                tmr_flagOpenNetState = true;
                                currentSendOrder = "";
                            }
                            else if (currentSendOrder == "AB2")
                            {
                                lbl_operState.Text = "提示：已关闭 设备入网功能";
                                Btn_OpenNetwork.Text = "开启组网";
                                Btn_OpenNetwork.ForeColor = Color.Black;
                                
                                tmr_st_stopOpenNet = 0;
                                tmr_flagOpenNetState = false;
                                currentSendOrder = "";
                            }
                        });
                        break;
                    case "A5"://联动参数（A5、A6），场景参数（A7、A8、A9）
                    case "A6":
                    case "A7":
                    case "A8":
                    case "A9":
                        // The 256 bytes are copied into a new buffer, so later writes to
                        // _gph.sceneLinkList do not change the copy already handed out by
                        // GetSceneLinkMsg.
                        _slm = new SceneLinkMsg();//建立新的场景连动参数副本
                        byte[] tmpBuffer = new byte[256];
                        //保持写定长数据
                        System.Buffer.BlockCopy(_gph.sceneLinkList, 0, tmpBuffer, 0, 256);

                        // A5 and A6 mark linkage data, A7 to A9 scene data.
                        if (orderStrArray[0] == "A5" || orderStrArray[0] == "A6")
                            _slm.isScene = false;
                        else
                            _slm.isScene = true;
                        _slm.buffer = tmpBuffer;
                        Flag_isUpdateSceneLinkReceiveData = true;
                        break;

                    case "AA":
                        this.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lbl_operState.Text = "提示：设备退网命令执行成功";
                        });
                        break;
                    case "AD":
                        // Only raises the public flag; this form does not update any control for
                        // an AD reply.
                        flag_transmitDataReceiveSuccess = true;
                        break;
                }
            }
        }


        //更新界面的 Dgv_Zigbee设备列表
        private void UpdateDgvZigbeeList()
        {
            // A new copy is filled and sorted on the socket thread; it takes the place of
            // _zigbeeDeceive on the UI thread, where the grid is rebuilt through BeginInvoke.
            List<ZigbeeDeceiveMsg> zigbeeDeceive = new List<ZigbeeDeceiveMsg>();
            // Copied element by element into a new list, so the list on the socket thread and the
            // one the grid reads are separate.
            foreach (ZigbeeDeceiveMsg li in _gph.zigbeeDeceiveList)
            {   //不能直接把获取设备列表添加到 _zigbeeDeceive.add（ _gph.zigbeeDeceiveList ）
                zigbeeDeceive.Add(li);
            }
            // Ordered by ZigbeeDeceiveMsg's own comparison, which sets the row order in the grid
            // and so the meaning of currentDgvZigbeeListIndex.
            zigbeeDeceive.Sort();

            int index = 0;
            int onlineCount = 0;
            string tmpStr = "";

            this.BeginInvoke((MethodInvoker)delegate ()
            {
                _zigbeeDeceive = zigbeeDeceive;
                Dgv_TerminalUnit.Rows.Clear();

                foreach (ZigbeeDeceiveMsg li in _zigbeeDeceive)
                {
                    // Type text comes from the main type; only for gv_zigbeeShowSubType is "-" and
                    // the subtype text added.
                    tmpStr = _gph.GetZigbeeMainOrSubType(li.MainType, 1);
                    if (tmpStr == gv_zigbeeShowSubType)
                        tmpStr += ("-" + _gph.GetZigbeeMainOrSubType(li.SubType, 2));

                    Dgv_TerminalUnit.Rows.Add(new object[] { li.Address.ToString(),
                                                               li.Name, tmpStr, li.ChannelNum.ToString() });
                    // Rows at even indexes 0, 2, 4 get the alternate colour.
                    if (index % 2 == 0)
                        Dgv_TerminalUnit.Rows[index].DefaultCellStyle.BackColor = clr_dgvRows;
                    index++;

                    //离线状态的设备不计入在线设备数
                    if (li.MainType > 0 && li.Name.Length > 0)
                    {
                        // A terminal counts as online only with a main type above 0, a non-empty
                        // name and a name other than "离线".
                        if (li.Name.Length == 2 && li.Name == "离线") { continue; }
                        onlineCount++;
                    }
                }
                Dgv_TerminalUnit.ClearSelection();

                // Reselecting a row fires Dgv_TerminalUnit_SelectionChanged, which rebuilds the
                // channel grid and can reselect currentDgvZigbeeParaIndex. The index is reset
                // after one use.
                if (currentDgvZigbeeListIndex < Dgv_TerminalUnit.RowCount)
                {
                    Dgv_TerminalUnit.Rows[currentDgvZigbeeListIndex].Selected = true;
                    currentDgvZigbeeListIndex = 0;
                }

                // Shown as online/total, e.g. "3/5" for five rows with two offline or unnamed.
                Lbl_TerminalNu.Text = onlineCount.ToString() + "/" + Dgv_TerminalUnit.RowCount.ToString();
                lbl_operState.Text = "提示：更新终端列表成功";
            });
            // Cleared as soon as the redraw is queued, so only the reply to the next command that
            // sets the flag again redraws the grid.
            flag_updataZigbeeList = false;
        }

        //更新界面的 Dgv_OnlineGwy在线网关列表
        private void UpdateDgvOnlineGateway(int idn)
        {
            //idn = 0：1个UDP数据包首次加入  ＝1：在首次加入的基础上1秒后再加入
            GatewayMsg tmpGm = null;
            // When idn is 1 the reply follows a parameter change: the entry stored under the old
            // IP is dropped from _gateway and its row removed, so the gateway shows once under its
            // new values. Any other idn only appends.
            string delRowIp = "";
            if (idn == 1)
            {
                // Without a remembered old IP or any rows, nothing is replaced and the reply is
                // not added.
                if (SetGatewayNetBeforeIPAddress == "" || Dgv_OnlineGwy.RowCount < 1)
                    return;
                tmpGm = GetSelectedGateway(SetGatewayNetBeforeIPAddress);//按以前的IP地址进行查找
                if (tmpGm != null)
                {
                    _gateway.Remove(tmpGm);
                    delRowIp = tmpGm.IP;
                }
                SetGatewayNetBeforeIPAddress = "";
            }
            // The decoder's latest gateway record is appended to _gateway on this socket thread
            // before the grid changes on the UI thread.
            tmpGm = _gph._gateway;
            if (tmpGm == null)
                return;

            _gateway.Add(tmpGm);
            this.Invoke((MethodInvoker)delegate ()
            {
                Lbl_CurrentGwyState.Visible = false;
                if (idn == 1 && delRowIp != "")
                {
                    foreach (DataGridViewRow r in Dgv_OnlineGwy.Rows)
                    {
                        if (r.Cells[2].Value.ToString() == delRowIp)
                        {
                            Dgv_OnlineGwy.Rows.Remove(r);
                            break;
                        }
                    }
                }
                // The hidden column 6 starts at "1", the same value a heartbeat sets, giving a new
                // row the full offline delay.
                Dgv_OnlineGwy.Rows.Add(new object[] { tmpGm.State, tmpGm.Name,tmpGm.IP,tmpGm.Mac, 
                                                                    tmpGm.UcIP,"","1"  });

                // Counting from 1, even rows take the alternate colour: adding a second row
                // colours it, adding a third does not.
                if (Dgv_OnlineGwy.RowCount % 2 == 0)
                    Dgv_OnlineGwy.Rows[Dgv_OnlineGwy.RowCount - 1].DefaultCellStyle.BackColor = clr_dgvRows;
                Dgv_OnlineGwy.ClearSelection();
                // After a replacement the new row, now last, is selected so the changed gateway
                // stays chosen.
                if (idn == 1 && delRowIp != "")
                    Dgv_OnlineGwy.Rows[Dgv_OnlineGwy.RowCount - 1].Selected = true;

                // Shows the row count; the next heartbeat check replaces it with the online count.
                Lbl_OnlineNu.Text = Dgv_OnlineGwy.RowCount.ToString();
            });
        }

        //根据IP从 _gateway副本列表中查找某个网关对象
        private GatewayMsg GetSelectedGateway(string ip)
        {
            // Returns the first gateway with this IP, or null when none matches.
            GatewayMsg gm = null;
            foreach (GatewayMsg li in _gateway)
            {
                if (li.IP == ip)
                {
                    gm = li;
                    break;
                }
            }
            return gm;
        }

        //根据address从 _zigbeeDeceive副本列表中查找某个设备对象
        private ZigbeeDeceiveMsg GetSelectedZigbeeDevice(int address)
        {
            // Returns the first terminal with this address from the last redraw, or null.
            ZigbeeDeceiveMsg tmp = null;
            foreach (ZigbeeDeceiveMsg li in _zigbeeDeceive)
            {
                if (li.Address == address)
                {
                    tmp = li;
                    break;
                }
            }
            return tmp;
        }
        #endregion

        #region 网关参数设置相关函数

        //根据  _gm 按钮修改网关参数打开弹窗（_gm为选择按钮时读取过来的值）
        private void Btn_GwyNetPara_Click(object sender, EventArgs e)
        {
            lbl_operState.Text = "";
            if (CheckGatewayOnlineState("s")) return;
            // The gateway is found by the IP in the selected row, so the row and _gateway must
            // agree; a missing entry ends the action silently.
            string bfIP = Dgv_OnlineGwy.SelectedRows[0].Cells[2].Value.ToString();
            GatewayMsg tmpGm = GetSelectedGateway(bfIP);
            if (tmpGm == null)
                return;

            // Editing the current gateway invalidates _remote and its terminal list, so the
            // interface is cleared after sending.
            bool isCurrentGwy = false;//用来标识是否为当前网关
            if (bfIP == Lbl_CurrentGwyIp.Text)
                isCurrentGwy = true;

            // Kept so the A1 reply can replace the old row, and so the command goes to the address
            // the gateway still has.
            SetGatewayNetBeforeIPAddress = bfIP;//存储当前要修改的网关IP地址          

            Flag_isUpdateSetGatewayNetPara = false;//建立标志位
            _gm = null;//清除参数副本
            // The dialog opens at gv_GnpDialogStartIndex; the flag and _gm are read only after it
            // closes.
            FrmGatewayNetPara dlg = new FrmGatewayNetPara(tmpGm, gv_GnpDialogStartIndex);
            dlg.Owner = this;
            dlg.ShowDialog(); //修改后 _gm获取修改后参数

            if (Flag_isUpdateSetGatewayNetPara)
            {
                if (_gm == null)
                    return;
                // Fields sent in this order: name, IP, mask, gateway, MAC, upper computer IP and
                // upper computer port.
                string[] SGPs = { _gm.Name, _gm.IP, _gm.Mask, _gm.Gateway, _gm.Mac, _gm.UcIP, _gm.UcPort };
                EndPoint tmpTp = new IPEndPoint(IPAddress.Parse(SetGatewayNetBeforeIPAddress), _remotePort);
                if (SendOrderData("gateway_setNetPara", SGPs, tmpTp))
                {
                    // "A1" lets the reply handler show success and replace the gateway row.
                    currentSendOrder = "A1";
                    lbl_operState.Text = "提示：修改网关网络参数";
                    if (isCurrentGwy)
                    {
                        InitialInterface("initial");
                        lbl_checkState.Text = "注：当前网关参数已经被修改，请重新 获取终端列表！";
                    }
                }
            }
        }

        #endregion

        #region 服务器定时器

        //服务器定时器 500mS循环一次，用来搜索网关更新时间判断
        private void Tmr_state_Tick(object sender, EventArgs e)
        {   //每4s判断一次网关在线状态
            // One call per 500 ms: 8 ticks make the 4 s heartbeat check.
            tmr_systemTime++;
            if (tmr_systemTime % (tmr_GatewayOnlineStateUpdateTime * 2) == 0)
            {
                string pmistr = "";
                int itmp = 0;
                int onlineCount = 0;//当前在线数
                string cip = "";
                int flag_State = 0;

                if (Dgv_OnlineGwy.RowCount > 0)
                {
                    cip = Lbl_CurrentGwyIp.Text;
                    for (int i = 0; i < Dgv_OnlineGwy.RowCount; i++)
                    {
                        // Column 6 counts heartbeat checks since the last heartbeat. After a
                        // heartbeat sets "1", four checks raise it to 5 and keep "在线"; the fifth
                        // gives 6, clamped to 5, and marks "离线", about 16 to 20 s without a
                        // heartbeat.
                        pmistr = (string)Dgv_OnlineGwy.Rows[i].Cells[6].Value;
                        itmp = System.Convert.ToInt32(pmistr) + 1;
                        Dgv_OnlineGwy.Rows[i].Cells[6].Value = itmp.ToString();
                        if (itmp > 5)
                        {
                            Dgv_OnlineGwy.Rows[i].Cells[6].Value = "5";
                            Dgv_OnlineGwy.Rows[i].Cells[0].Value = "离线";
                            flag_State = 0;
                        }
                        else
                        {
                            Dgv_OnlineGwy.Rows[i].Cells[0].Value = "在线";
                            onlineCount++;
                            flag_State = 1;
                        }
                        // For the current gateway, going offline shows the warning and clears
                        // _remote, blocking commands; coming back online rebuilds _remote only if
                        // it was null.
                        if (cip != "" && cip == Dgv_OnlineGwy.Rows[i].Cells[2].Value.ToString())
                        {
                            if (flag_State == 1)
                            {
                                Lbl_CurrentGwyState.Visible = false;
                                if (_remote == null)
                                    _remote = new IPEndPoint(IPAddress.Parse(cip), _remotePort);
                            }
                            else
                            {
                                Lbl_CurrentGwyState.Visible = true;
                                _remote = null;
                            }
                        }
                    }
                    Lbl_OnlineNu.Text = onlineCount.ToString();
                }
            }

            // Every 4 ticks, so a refresh requested by a channel reply is sent within about 2 s.
            if (tmr_systemTime % 4 == 0)
            {   //每四次实现被动自动获取终端列表数据1次
                if (tmr_UpdateZigbeeList == true)
                {
                    GetZigbeeListData();
                    tmr_UpdateZigbeeList = false;
                }
            }

            if (flag_gatewaySearching && tmr_st_startSearchGateway == -1)
            {   //开始计算搜索网关起始时间
                tmr_st_startSearchGateway = tmr_systemTime;
            }
            // Six ticks after the start (3 s) the search ends and later B0 replies are dropped.
            // The current gateway is reselected if it answered; otherwise it is marked offline and
            // _remote cleared.
            if ((tmr_systemTime - tmr_st_startSearchGateway) == tmr_stopSearchGatewayTime * 2)
            {   //搜索网关时间等待时间判断 搜索时间大于 设定时间后，搜索终止
                flag_gatewaySearching = false;
                bool isHaveEquaIp = false;
                foreach (DataGridViewRow r in Dgv_OnlineGwy.Rows)
                {
                    if (r.Cells[2].Value.ToString() == Lbl_CurrentGwyIp.Text){
                        Dgv_OnlineGwy.ClearSelection();
                        r.Selected = true;
                        isHaveEquaIp = true;
                        break;
                    }                   
                }
                if(Lbl_CurrentGwyIp.Text != ""&&!isHaveEquaIp){
                    Lbl_CurrentGwyState.Visible = true;
                    _remote = null;
                }           
            }

            // The dialog is opened here on the next tick rather than inside the terminal-list
            // handler, using start index 5, and the index goes back to 0 afterwards.
            if(flag_showGwyNetParaDialog)
            {
                flag_showGwyNetParaDialog = false;
                Btn_GwyNetPara.PerformClick();
                gv_GnpDialogStartIndex = 0;
            }
            //开启组网功能
            if (tmr_flagOpenNetState)
            {
                tmr_st_stopOpenNet++;
                // Remaining ticks halved give seconds: one tick after the confirmation, 360 - 1 =
                // 359 shows "179s"; at 0 the button returns to its plain text and black colour.
                int tmp = tmr_stopOpenNetTime - tmr_st_stopOpenNet;
                if(tmp > 0)
                {
                    Btn_OpenNetwork.Text = "开启组网 " + (tmp/2).ToString() +"s";
                }
                else
                {
                    tmr_flagOpenNetState = false;
                    tmr_st_stopOpenNet = 0;
                    Btn_OpenNetwork.Text = "开启组网";
                    Btn_OpenNetwork.ForeColor = Color.Black;
                }
                    
            }


            //2.防止systemTime循环一周进入异常
            if (tmr_systemTime == 6000)
                tmr_systemTime = 1;
        }
        #endregion

        #region 搜索 在线网关设备列表按钮 5 星（完成）

        //向局域网广播网关列表查询登入
        private void Btn_SearchGateway_Click(object sender, EventArgs e)
        {
            lbl_operState.Text = "";
            lbl_checkState.Text = "";
            // A second click during a search is ignored until the timer ends it.
            if (flag_gatewaySearching)
                return;


            // The search state is set before sending: the socket thread may read a reply before
            // this handler goes on.
            flag_gatewaySearching = true;
            tmr_st_startSearchGateway = -1;
            // Grid, count and _gateway are emptied together so replies rebuild them in step.
            Dgv_OnlineGwy.Rows.Clear();
            Lbl_OnlineNu.Text = "0";
            _gateway.Clear();
            if (SendOrderData("gateway_search", null, _broadcast))
                lbl_operState.Text = "提示：搜索在线网关";
            // Recorded even when sending fails, for example when the encoder returns null.
            currentSendOrder = "B0";
        }

        #endregion

        #region 获取网关终端设备列表按钮 3 星（完成）

        //获取Zigbee/继电器设备上传命令
        private void Btn_GetTerminalList_Click(object sender, EventArgs e)
        {
            // The selected gateway must be online, and its upper computer IP in column 4 must be
            // one of this machine's addresses; otherwise the user may open the parameter dialog
            // and the list is not fetched.
            if (CheckGatewayOnlineState("so")) return;
            
            //判断当前选中的网关的上位机IP和本机是否一致，不一致 提示是否修改其上位机IP
            string ip = Dgv_OnlineGwy.SelectedRows[0].Cells[4].Value.ToString();
            if (!cbx_currentIpA.Items.Contains(ip))
            {
                if (MessageBox.Show("选中的网关的上位机IP地址不是本机IP地址，是否要修改其上位机IP地址？","提示！",MessageBoxButtons.YesNo ) == DialogResult.Yes)
                {
                    // Start index 5 is only recorded here; Tmr_state_Tick opens the dialog on its
                    // next tick.
                    gv_GnpDialogStartIndex = 5;
                    flag_showGwyNetParaDialog = true;
                }
                return;
            }

            Lbl_CurrentGwyName.Text = Dgv_OnlineGwy.SelectedRows[0].Cells[1].Value.ToString();
            // Labels are placed one after another 20 pixels apart, each after the text before it
            // has been set.
            Lbl_CurrentGwyIp.Left = Lbl_CurrentGwyName.Left + Lbl_CurrentGwyName.Width + 20;
            Lbl_CurrentGwyIp.Text = Dgv_OnlineGwy.SelectedRows[0].Cells[2].Value.ToString();
            Lbl_CurrentGwyState.Left = Lbl_CurrentGwyIp.Left + Lbl_CurrentGwyIp.Width + 20;
            Lbl_CurrentGwyState.Visible = false;


            //当前选中网关修改，清空各部分参数
            UpdateChannelPanelInterface("noneAll",null);//清空通道设置面板还原
            // Replaces _remote with the new gateway's endpoint, so later commands go to it.
            _remote = new IPEndPoint(IPAddress.Parse(Lbl_CurrentGwyIp.Text), _remotePort);//存储当前选择的网关参数  
            


            GetZigbeeListData();

            // Written after GetZigbeeListData has sent the request; the reply handler does not
            // read this code.
            currentSendOrder = "A2";//设置数据解析标志

            currentDgvZigbeeParaIndex = 0;//当前选择的终端 参数设置面板index
        }

        //_remote 不为0 ，实际获取终端列表数据
        private void GetZigbeeListData()
        {
            // Does nothing when no current gateway is chosen or it is marked offline. It rebuilds
            // _remote if the timer had cleared it, then sends the list request; the grid, count
            // and _zdm are cleared only after a successful send.
            lbl_operState.Text = "";
            if (Lbl_CurrentGwyIp.Text == "" || Lbl_CurrentGwyState.Visible)
                return;
            if (_remote == null)
                _remote = new IPEndPoint(IPAddress.Parse(Lbl_CurrentGwyIp.Text), _remotePort);

            // Set before sending, as the reply is read on the socket thread.
            flag_updataZigbeeList = true;
            if (SendOrderData("getZigbeeList", null, _remote))
            {
                Dgv_TerminalUnit.Rows.Clear();
                Lbl_TerminalNu.Text = "0/0";
                // _zdm is dropped because the list being fetched replaces the objects it pointed
                // into.
                _zdm = null;//用发送的命令代表命令的参考标志，后续全部要用到，所以无论是什么情况下获取列表需要重新跟新这个参数
                lbl_operState.Text = "提示：获取设备列表";
            }
        }
        #endregion

        #region »Dgv_Zigbee设备参数列表函数群
        //将低字节在前的数据按倍数换算为显示数值（电量、电压、电流、功率）
        public string ConvertToVoltageCurrent(byte[] buf, int offset, int len, int multiple)
        {
            // Reads len bytes from offset as a little-endian integer and divides by multiple.
            // Bytes 0x10, 0x27 with multiple 100 give 16 + 39 × 256 = 10000, shown as "100.00".
            byte[] tmpBuf = new byte[len];
            System.Buffer.BlockCopy(buf, offset, tmpBuf, 0, len);
            int value = 0;
            int tmpIdx = 1;
            for (int i = 0; i < len; i++)
            {
                if (i != 0) tmpIdx *= 256;
                value += System.Convert.ToInt32(tmpBuf[i]) * tmpIdx;
            }
            // Divisors of 10 or less print whole numbers, rounded: 2281 with multiple 10 is 228.1,
            // shown as "228".
            string tmpStr = "##0.00";
            if (multiple <= 10)
                tmpStr = "##0";
            return ((float)value / multiple).ToString(tmpStr);
        }

        //选择当前 终端设备列表 产生变化
        private void Dgv_TerminalUnit_SelectionChanged(object sender, EventArgs e)
        {   //根据选中的终端，生成右侧的通道参数列表
            // Rebuilds the terminal panel and channel grid for the selected row, looking the
            // terminal up by the address in column 0.
            if (Dgv_TerminalUnit.SelectedRows.Count < 1)
                return;
            int address = System.Convert.ToInt32(Dgv_TerminalUnit.SelectedRows[0].Cells[0].Value);
            string tmpStr = "";
            string tmpStr2 = "";
            string chanType = "";
            byte[] tmpByteArry = new byte[4];

            _zdm = null;
            _zdm = GetSelectedZigbeeDevice(address);
            if (_zdm != null)
            {   //生成面板右侧显示列表
                //1：显示终端地址
                Lbl_tp_Nur.Text = _zdm.Address.ToString();

                //2：外部表头修改
                Tbx_tp_name.Text = _zdm.Name;
                Dgv_TerminalPara.Rows.Clear();
                lbl_chr_remarks.Text = "";

                // Offline terminals and terminals with main type 0 get an emptied, disabled panel
                // instead of channel rows.
                if (_zdm.Name != "离线" && _zdm.MainType > 0)
                {   //还需要计算当前的终端种类1：智能单品、2智能多品、3：风扇控制器、4：红外、、、、          
                    chanType = _gph.GetZigbeeMainOrSubType(_zdm.MainType, 1);//建立读取的主类型
                    Lbl_tp_Type.Text = chanType;
                    Btn_tp_ChannelPara.Enabled = true;
                    Tbx_tp_name.Enabled = true;
                    if (Lbl_tp_Type.Text == gv_zigbeeShowSubType)
                    {
                        tmpStr = _gph.GetZigbeeMainOrSubType(_zdm.SubType, 2);
                        Cbx_tp_subType.Visible = true;
                        // Picks the subtype text in the picker; a text not in the list gives index
                        // -1 and leaves nothing selected.
                        Cbx_tp_subType.SelectedIndex = Cbx_tp_subType.Items.IndexOf(tmpStr);
                    }
                    else
                        Cbx_tp_subType.Visible = false;

                    if (chanType == "按键面板")
                    {
                        // Button panels always list 8 channels, each with 4 value bytes, so
                        // channel i uses bytes i×4+1 to i×4+3.
                        for (int i = 0; i < 8; i++)
                        {
                            tmpStr = _gph.GetZigbeeMainOrSubType(System.Convert.ToInt32(_zdm.ChannelType[i]), 3);
                            if (tmpStr == "双场景按键" || tmpStr == "联动按键")
                            {
                                // Two-value types are shown as "[byte 3,byte 2] byte 1": for
                                // channel 2 with bytes 4 to 7 equal to x, 10, 20, 30 the text is
                                // "[30,20] 10". Dgv_TerminalPara_SelectionChanged splits this text
                                // back apart.
                                tmpStr2 = "[" + System.Convert.ToInt32(_zdm.ChannelValue[i * 4 + 3]).ToString();

                                tmpStr2 += "," + System.Convert.ToInt32(_zdm.ChannelValue[i * 4 + 2]).ToString();
                                tmpStr2 += "] " + System.Convert.ToInt32(_zdm.ChannelValue[i * 4 + 1]).ToString();
                            }
                            else
                            {
                                tmpStr2 = System.Convert.ToInt32(_zdm.ChannelValue[i * 4 + 3]).ToString();
                            }
                            // Channels 5 to 8 are shown as the lights of keys 1 to 4: i = 4 gives
                            // "按键 1 的灯".
                            if (i >= 4)
                                tmpStr = "按键 " + (i - 3).ToString() + " 的灯";
                            Dgv_TerminalPara.Rows.Add(new object[] { (i + 1).ToString(),
                                                                           tmpStr,tmpStr2 });
                        }

                    }
                    else if (chanType == "控制器")
                    {   //单路控制器
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  "开关控制",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                    }
                    else if (chanType == "智能终端")
                    {
                        // The row's type is the subtype picker text;
                        // Dgv_TerminalPara_SelectionChanged uses it to choose the channel panel
                        // layout.
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  Cbx_tp_subType.Text,
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                        // Subtypes below 3 also get a baud rate row from byte 7. Codes 0x1A to
                        // 0x1F map to 2400 to 115200, and any other value shows 9600.
                        // btn_cp_setChannel_Click sends the same codes as 26 to 31.
                        if (_zdm.SubType < 3)
                        {
                            string btl = "9600";
                            if (_zdm.ChannelValue[7] == 0x1A) btl = "2400";
                            else if (_zdm.ChannelValue[7] == 0x1B) btl = "9600";
                            else if (_zdm.ChannelValue[7] == 0x1C) btl = "19200";
                            else if (_zdm.ChannelValue[7] == 0x1D) btl = "38400";
                            else if (_zdm.ChannelValue[7] == 0x1E) btl = "57600";
                            else if (_zdm.ChannelValue[7] == 0x1F) btl = "115200";

                            Dgv_TerminalPara.Rows.Add(new object[] { "2",  "波特率", btl});

                            lbl_chr_remarks.Text = "注：设置完波特率           重新上电复位生效！"; ;
                        }
                    }
                    else if (chanType == "风扇控制器")
                    {
                        // Fan controllers show four channels from bytes 3, 7, 11 and 15;
                        // btn_cp_setChannel_Click sets the chosen one to 1 and the rest to 0.
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  "关闭",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                        Dgv_TerminalPara.Rows.Add(new object[] { "2",  "1 档",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                        Dgv_TerminalPara.Rows.Add(new object[] { "3",  "2 档",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[11]).ToString() });
                        Dgv_TerminalPara.Rows.Add(new object[] { "4",  "3 档",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[15]).ToString() });
                    }
                    else if (chanType == "红外控制器")
                    {
                        if (_zdm.ChannelNum == 6)
                        {
                            Dgv_TerminalPara.Rows.Add(new object[] { "1", "红外学习",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                            Dgv_TerminalPara.Rows.Add(new object[] { "2", "红外调用",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                            // Channels 3 to 6 all show byte 7, the same value as channel 2.
                            Dgv_TerminalPara.Rows.Add(new object[] { "3", "红外棒1",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                            Dgv_TerminalPara.Rows.Add(new object[] { "4", "红外棒2",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                            Dgv_TerminalPara.Rows.Add(new object[] { "5", "红外棒3",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                            Dgv_TerminalPara.Rows.Add(new object[] { "6", "红外棒4",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });

                        }
                        else
                        {
                            Dgv_TerminalPara.Rows.Add(new object[] { "1", "红外学习",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                            Dgv_TerminalPara.Rows.Add(new object[] { "2", "红外调用",
                                                         System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                            lbl_chr_remarks.Text = "注：调用红外棒发送时       参数为 原值 +128";
                        }

                    }
                    else if (chanType == "三相电表控制箱" || chanType == "断路控制器")
                    {
                        // A breaker controller with 2 channels shows only the switch and its
                        // state; other breaker and three-phase meter boxes add the energy,
                        // voltage, current and power rows below.
                        if(chanType == "断路控制器" && _zdm.ChannelNum == 2)
                        {
                            Dgv_TerminalPara.Rows.Add(new object[] { "1",  "拉闸控制",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                            //拉闸状态
                            Dgv_TerminalPara.Rows.Add(new object[] {"2",  "拉闸状态",
                                                        System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                        }
                        else {                                                       
                            Dgv_TerminalPara.Rows.Add(new object[] { "1",  "拉闸控制",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                            // Energy is 4 bytes from offset 4 in thousandths; voltages are 2 bytes
                            // in tenths, currents 2 bytes in hundredths, power 2 bytes whole, and
                            // the state is byte 24.
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 4, 4, 1000);
                            Dgv_TerminalPara.Rows.Add(new object[] { "2",  "用电量(Kwh)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 8, 2, 10);
                            Dgv_TerminalPara.Rows.Add(new object[] { "3",  "A 电压(V)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 10, 2, 10);
                            Dgv_TerminalPara.Rows.Add(new object[] { "4",  "B 电压(V)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 12, 2, 10);
                            Dgv_TerminalPara.Rows.Add(new object[] { "5",  "C 电压(V)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 14, 2, 100);
                            Dgv_TerminalPara.Rows.Add(new object[] { "6",  "A 电流(A)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 16, 2, 100);
                            Dgv_TerminalPara.Rows.Add(new object[] { "7",  "B 电流(A)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 18, 2, 100);
                            Dgv_TerminalPara.Rows.Add(new object[] { "8",  "C 电流(A)", tmpStr });
                            tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 20, 2, 1);
                            Dgv_TerminalPara.Rows.Add(new object[] { "9",  "总有功功率(W)", tmpStr });
                            //拉闸状态
                            Dgv_TerminalPara.Rows.Add(new object[] {"10",  "拉闸状态",
                                                        System.Convert.ToInt32(_zdm.ChannelValue[24]).ToString() });
                        }                    
                    }
                    else if(chanType == "单相电表控制箱")
                    {
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  "拉闸控制",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                        // The single-phase box reads energy in hundredths, not thousandths as
                        // above, and uses only the A-phase offsets 8 and 14.
                        tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 4, 4, 100);
                        Dgv_TerminalPara.Rows.Add(new object[] { "2",  "用电量(Kwh)", tmpStr });
                        tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 8, 2, 10);
                        Dgv_TerminalPara.Rows.Add(new object[] { "3",  "电压(V)", tmpStr });
                        tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 14, 2, 100);
                        Dgv_TerminalPara.Rows.Add(new object[] { "4",  "电流(A)", tmpStr });
                        tmpStr = ConvertToVoltageCurrent(_zdm.ChannelValue, 20, 2, 1);
                        Dgv_TerminalPara.Rows.Add(new object[] { "5",  "总有功功率(W)", tmpStr });
                    }
                    else if (chanType == "能耗控制器")
                    {
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  "开关控制",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                        // Values are 4-byte floats read with BitConverter, so the byte order is
                        // that of the machine running the program.
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 4).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "2",  "电压(V)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 8).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "3",  "电流(A)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 12).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "4",  "功率(W)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 16).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "5",  "用电量(Kwh)", tmpStr });
                    }
                    else if (chanType == "双控能耗控制器")
                    {
                        Dgv_TerminalPara.Rows.Add(new object[] { "1",  "开关 1",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[3]).ToString() });
                        Dgv_TerminalPara.Rows.Add(new object[] { "2",  "开关 2",
                                                     System.Convert.ToInt32(_zdm.ChannelValue[7]).ToString() });
                        // With two switches at bytes 3 and 7, the floats start at offset 8 instead
                        // of 4.
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 8).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "3",  "电压(V)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 12).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "4",  "电流(A)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 16).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "5",  "功率(W)", tmpStr });
                        tmpStr = System.BitConverter.ToSingle(_zdm.ChannelValue, 20).ToString();
                        Dgv_TerminalPara.Rows.Add(new object[] { "6",  "用电量(Kwh)", tmpStr });
                    }
                    // currentDgvZigbeeParaIndex is one-based: 3 selects row index 2, which fires
                    // Dgv_TerminalPara_SelectionChanged for that channel. Values above the row
                    // count are ignored.
                    if (currentDgvZigbeeParaIndex != 0
                        && currentDgvZigbeeParaIndex <= Dgv_TerminalPara.RowCount)
                    {   //非0，表示更新数据用选择通道
                        Dgv_TerminalPara.ClearSelection();
                        Dgv_TerminalPara.Rows[currentDgvZigbeeParaIndex - 1].Selected = true;
                    }
                }
                else
                {
                    //无设备或在灰色显示面板，重置界面
                    Lbl_tp_Type.Text = "";
                    Btn_tp_ChannelPara.Enabled = false;
                    Tbx_tp_name.Enabled = false;
                    Cbx_tp_subType.Visible = false;
                    UpdateChannelPanelInterface("none", null);
                }
            }
        }

        //更新通道面板显示界面
        private void UpdateChannelPanelInterface(string state,string[] para)
        {
            // Every call first returns the panel to its default layout, then copies para (number,
            // type, value 1, value 2) into the fields, then applies one layout for the state;
            // unknown states keep the default.
            lbl_cp_channelType.Visible = true;
            cbx_cp_keyboardType.Visible = false;
            tbx_cp_channelValue2.Visible = false;
            tbx_cp_channelValue1.Width = 124;
            tbx_cp_channelValue1.Visible = true;
            tbx_cp_channelValue1.Enabled = true;
            btn_cp_setChannel.Top = 128;
            btn_cp_setChannel.Text = "设置频道参数";
            btn_cp_setChannel.Enabled = true;
            btn_cp_setChannel.Visible = true;
            btn_cp_operate1.Visible = false;
            btn_cp_operate2.Visible = false;
            if(para != null)
            {
                lbl_cp_channelNur.Text = para[0];
                lbl_cp_channelType.Text = para[1];
                tbx_cp_channelValue1.Text = para[2];
                tbx_cp_channelValue2.Text = para[3];
            }
            // "none" clears and disables the value box and set button even when para was given.
            if (state == "none")
            {   //重置界面
                lbl_cp_channelNur.Text = "0";
                lbl_cp_channelType.Text = "";
                tbx_cp_channelValue1.Enabled = false;
                tbx_cp_channelValue1.Text = "";
                btn_cp_setChannel.Enabled = false;
            }
            else if(state == "noneAll")
            {
                Tbx_tp_name.Text = "";
                Lbl_tp_Type.Text = "";
                // "noneAll" also clears the terminal panel and channel grid, yet leaves the
                // subtype picker visible.
                Cbx_tp_subType.Visible = true;
                Lbl_tp_Nur.Text = "0";
                Dgv_TerminalPara.Rows.Clear();
                lbl_cp_channelNur.Text = "0";
                tbx_cp_channelValue1.Enabled = false;
                tbx_cp_channelValue1.Text = "";
                btn_cp_setChannel.Enabled = false;
            }
            else if (state == "dsKey")
            {   //普通：场景：双场景
                // Key layouts replace the type label with the key-type combo box, reloaded from
                // gv_keyType and selected by para[1]; "dsKey" also halves the first box to fit the
                // second value.
                lbl_cp_channelType.Visible = false;
                cbx_cp_keyboardType.Items.Clear();
                cbx_cp_keyboardType.Items.AddRange(gv_keyType);
                cbx_cp_keyboardType.Top = 64;
                cbx_cp_keyboardType.SelectedIndex = cbx_cp_keyboardType.Items.IndexOf(para[1]);
                cbx_cp_keyboardType.Visible = true;
                tbx_cp_channelValue1.Width = 60;
                tbx_cp_channelValue2.Visible = true;
            }
            else if(state == "ptKey")
            {
                //普通：场景 #1 双通道普通按键不能设置成双场景按键 2各从通道不能设置成双场景按键
                lbl_cp_channelType.Visible = false;
                cbx_cp_keyboardType.Items.Clear();
                cbx_cp_keyboardType.Items.AddRange(gv_keyType);
                cbx_cp_keyboardType.Top = 64;
                cbx_cp_keyboardType.SelectedIndex = cbx_cp_keyboardType.Items.IndexOf(para[1]);
                cbx_cp_keyboardType.Visible = true;
            }
            else if (state == "out")
            {   //开关
                btn_cp_operate1.Visible = true;
                btn_cp_operate2.Visible = true;
            }
            else if (state == "out1")
            {   //485 232 中继器
                // Serial channels hide the value box and move the set button up;
                // btn_cp_setChannel_Click then opens the transmission dialog instead of sending.
                tbx_cp_channelValue1.Visible = false;
                btn_cp_setChannel.Top = 97;
                btn_cp_operate1.Visible = false;
                btn_cp_operate2.Visible = false;
            }
            else if(state == "out2")
            {   //wifi 设置波特率
                tbx_cp_channelValue1.Visible = false;
                btn_cp_operate1.Visible = false;
                btn_cp_operate2.Visible = false;
                // The same combo box now holds baud rates selected by para[2];
                // btn_cp_setChannel_Click reads its text as a baud rate for smart terminals only.
                cbx_cp_keyboardType.Items.Clear();
                cbx_cp_keyboardType.Items.AddRange(gv_baudrate);
                cbx_cp_keyboardType.SelectedIndex = cbx_cp_keyboardType.Items.IndexOf(para[2]);
                cbx_cp_keyboardType.Top = 97;
                cbx_cp_keyboardType.Visible = true;
            }
            else if(state == "out_ir")
            {   //红外
                btn_cp_operate1.Visible = false;
                btn_cp_operate2.Visible = false;
            }
            else if(state == "eFan")
            {   //风扇 电子开关
                // Fan channels need no value: the button reads "按下", and btn_cp_setChannel_Click
                // sends 1 when it sees that text.
                tbx_cp_channelValue1.Visible = false;
                btn_cp_setChannel.Top = 97;
                btn_cp_setChannel.Text = "按下";
            }
            else if (state == "input")
            {
                // Read-only measurement channels disable the value box and hide the set button.
                tbx_cp_channelValue1.Enabled = false;
                btn_cp_setChannel.Visible = false;
            }
        }

        //鼠标单机 终端列表后，设置选择行参数指向全0
        private void Dgv_TerminalUnit_Click(object sender, EventArgs e)
        {
            // A manual click drops the saved channel row so the next redraw does not reselect it.
            currentDgvZigbeeParaIndex = 0;
            lbl_addErrorMsg.Text = "";
        }
        #endregion

        #region 终端通道面板 确认的函数组
        //终端通道选择后,显示右侧 chl通道简单列表； chp通道面板
        private void Dgv_TerminalPara_SelectionChanged(object sender, EventArgs e)
        {   //以及选择变化时，门禁通道参数面板
            // Maps the terminal type and channel number to a panel layout and hands the row's
            // number, type and value to UpdateChannelPanelInterface.
            if (Dgv_TerminalPara.SelectedRows.Count < 1)
                return;
            // Mono selects a row while adding it, before its values are set: it is handled again
            // once they are.
            if (Dgv_TerminalPara.SelectedRows[0].Cells[2].Value == null)
            {
                BeginInvoke(new EventHandler(Dgv_TerminalPara_SelectionChanged), sender, e);
                return;
            }
            string terminal = Lbl_tp_Type.Text;
            int nur = System.Convert.ToInt32(Dgv_TerminalPara.SelectedRows[0].Cells[0].Value);
            string naemStr = Dgv_TerminalPara.SelectedRows[0].Cells[1].Value.ToString();
            string valueStr = Dgv_TerminalPara.SelectedRows[0].Cells[2].Value.ToString();
            string state = "";
            string[] valueTwo = Dgv_TerminalPara.SelectedRows[0].Cells[2].Value.ToString().Split(',');
            int idx = 0;
            // para holds channel number, type text, first value and second value, the order
            // UpdateChannelPanelInterface reads.
            string[] para = new string[4];
            para[0] = nur.ToString();
            para[1] = naemStr;
            para[2] = Dgv_TerminalPara.SelectedRows[0].Cells[2].Value.ToString();
            para[3] = "";

            if (terminal == "按键面板")
            {                
                // Key channels 1 to 4 get a type selector; lights 5 to 8 get the on and off
                // buttons.
                if (nur < 5)
                {   //1，2，3，4           
                    if (naemStr == gv_keyType[0] || naemStr == gv_keyType[1] || naemStr == "联动按键")
                    {
                        state = "ptKey"; 
                    }                    
                    else if (naemStr == gv_keyType[2])
                    {
                        state = "dsKey";
                        valueTwo = Dgv_TerminalPara.SelectedRows[0].Cells[2].Value.ToString().Split(',');
                        // "[30,20] 10" splits on ',' into "[30" and "20] 10": the first loses its
                        // '[' to give "30", the second is cut at ']' to give "20". The last number
                        // is not put in the panel.
                        if (valueTwo.Length == 2)
                        {
                            para[2] = valueTwo[0].Substring(1);
                            idx = valueTwo[1].IndexOf(']');
                            para[3] = valueTwo[1].Substring(0, idx);
                        }
                    }
                }             
                else    //5，6，7，8
                {
                    state = "out";
                }
            }
            else if (terminal == "控制器")
            {
                state = "out";
            }
            else if(terminal == "智能终端")
            {
                // Row 1 of a smart terminal is named after its subtype, so a dry contact gets on
                // and off buttons, 485 and 232 get the transmission layout, and row 2, the baud
                // rate, gets the baud selector.
                if (naemStr == "干结点")
                    state = "out";
                else
                {
                    if (nur == 2)
                        state = "out2";
                    else
                        state = "out1";
                }
            }
            else if(terminal == "风扇控制器")
            {
                state = "eFan";
            }
            else if (terminal == "红外控制器")
            {
                state = "out_ir";
            }
            //其他均不需要输入参数
            else if (terminal == "三相电表控制箱" ||　terminal == "单相电表控制箱" ||　terminal == "断路控制器" 
                || terminal =="能耗控制器") {
                // Only channel 1 of meters and energy controllers, or channels 1 and 2 of the dual
                // controller, are switches; the rest are read-only.
                if (nur == 1)
                    state = "out";
                else 
                    state = "input";
            }
            else if (terminal == "双控能耗控制器")
            {
                if (nur <= 2)
                    state = "out";
                else
                    state = "input";
            }

                UpdateChannelPanelInterface(state, para);            
        }

        //通道参数 类型改变后，根据类型交换面板显示
        private void cbx_cp_keyboardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The key type picked sets how many value boxes show: one for normal and scene keys,
            // two for double scene and linkage keys. Baud rate texts match neither branch.
            if (cbx_cp_keyboardType.Text == gv_keyType[0] ||cbx_cp_keyboardType.Text == gv_keyType[1])
            {   //按键通道“普通/场景”
                tbx_cp_channelValue1.Width = 125;
                tbx_cp_channelValue2.Visible = false;
            }
            else if (cbx_cp_keyboardType.Text == gv_keyType[2]||cbx_cp_keyboardType.Text == "联动按键")
            {   //按键通道“双场景”
                tbx_cp_channelValue1.Width = 60;
                tbx_cp_channelValue2.Visible = true;
            }
        }
        #endregion

        #region 添加/删除 相关函数

        //添加终端设备
        private void Btn_AddDevice_Click(object sender, EventArgs e)
        {
            lbl_addErrorMsg.Text = "";
            lbl_checkState.Text = "";
            // Needs only a current gateway, not a selected terminal.
            if (CheckGatewayOnlineState("r")) return;
            // The address must pass the "pint" check and lie between 0 and 64.
            if (!CheckStringFormat(tbx_zu_add.Text, "pint", 64))
            {
                lbl_addErrorMsg.Text = " - 输入不正确！ - ";
                tbx_zu_add.Focus();
            }
            else
            {
                int inu = System.Convert.ToInt32(tbx_zu_add.Text);
                bool isFl = false;
                // An address already in column 0 is refused before anything is sent.
                for (int i = 0; i < Dgv_TerminalUnit.RowCount; i++)
                {
                    if (tbx_zu_add.Text == Dgv_TerminalUnit.Rows[i].Cells[0].Value.ToString())
                    {
                        isFl = true;
                        break;
                    }
                }
                if (isFl)
                {
                    lbl_checkState.Text = "提示: 添加的 " + tbx_zu_add.Text + " 终端以及存在,请重新输入！";
                    tbx_zu_add.Focus();
                }
                else
                {
                    string[] para = { tbx_zu_add.Text ,""};

                    // Set before sending so the AE reply, read on the socket thread, redraws the
                    // grid.
                    flag_updataZigbeeList = true;
                    if (SendOrderData("zbe_add", para, _remote))
                    {
                        lbl_operState.Text = "提示：添加 " + tbx_zu_add.Text + " 终端设备";
                        Dgv_TerminalUnit.Rows.Clear();
                        Lbl_TerminalNu.Text = "0/0";
                        _zdm = null;
                        // "AE" marks an add, delete or clear; its reply redraws the terminal list
                        // like a list reply.
                        currentSendOrder = "AE";
                        currentDgvZigbeeParaIndex = 0;
                    }
                }
            }
        }

        //删除终端设备
        private void Btn_DelDevice_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected terminal, so it uses the "o" check; the address is read
            // from column 0 of the selected row.
            if (CheckGatewayOnlineState("o")) return;
            if (Dgv_TerminalUnit.SelectedRows.Count < 1)
                return;
            string delStr = Dgv_TerminalUnit.SelectedRows[0].Cells[0].Value.ToString();
            if (MessageBox.Show("确定要删除 " + delStr + " 号设备吗？", "确认！", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                string[] para = { delStr, "" };

                flag_updataZigbeeList = true;
                if (SendOrderData("zbe_del", para, _remote))
                {
                    Dgv_TerminalUnit.Rows.Clear();
                    Lbl_TerminalNu.Text = "0/0";
                    _zdm = null;
                    lbl_operState.Text = "提示：删除 " + delStr + " 终端设备";
                    currentSendOrder = "AE";
                    currentDgvZigbeeParaIndex = 0;
                }
            }
        }

        //清空所有设备
        private void Btn_ClearDevices_Click(object sender, EventArgs e)
        {
            if (CheckGatewayOnlineState("r")) return;
            if (MessageBox.Show("当前操作将清空所有设备，是否清空？", "确认！", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The clear command takes the fixed parameter "255" in place of an address.
                string[] para = { "255", "" };
                flag_updataZigbeeList = true;
                if (SendOrderData("zbe_clear", para, _remote))
                {
                    Dgv_TerminalUnit.Rows.Clear();
                    Lbl_TerminalNu.Text = "0/0";
                    _zdm = null;
                    lbl_operState.Text = "提示：清空所有入网终端设备";
                    currentSendOrder = "AE";
                    currentDgvZigbeeParaIndex = 0;
                }
            }
        }


        //开始组网
        private void Btn_OpenNetwork_Click(object sender, EventArgs e)
        {
            if (CheckGatewayOnlineState("r")) return;
            if (SendOrderData("network_open", null, _remote))
            {
                // The countdown starts only when the AB reply confirms "AB1", not here.
                currentSendOrder = "AB1";
                lbl_operState.Text = "提示：开启组网功能";
            }
        }

        //关闭组网
        private void Btn_CloseNetwork_Click(object sender, EventArgs e)
        {
            if (CheckGatewayOnlineState("r")) return;
            if (SendOrderData("network_close", null, _remote))
            {
                // "AB2" makes the AB reply stop the countdown and restore the button.
                currentSendOrder = "AB2";
                lbl_operState.Text = "提示：关闭组网功能";
            }
        }

        //设置通道参数
        private void Btn_tp_ChannelPara_Click(object sender, EventArgs e)
        {
            if (CheckGatewayOnlineState("o")) return;
            // Sends address, edited name and subtype. When the picker is shown, its index plus 1
            // is sent: "485" gives 1, "232" gives 2, "干结点" gives 3.
            string[] para = { Lbl_tp_Nur.Text, Tbx_tp_name.Text,_zdm.SubType.ToString() };
            if(Cbx_tp_subType.Visible)
                para[2] = (Cbx_tp_subType.SelectedIndex + 1).ToString(); ;
            if (SendOrderData("device_set", para, _remote))
            {
                currentSendOrder = "A3";
                currentDgvZigbeeParaIndex = 0;
                // Saved so the A3 reply's list refresh reselects this terminal.
                currentDgvZigbeeListIndex = Dgv_TerminalUnit.SelectedRows[0].Index;
                lbl_operState.Text = "提示：设置终端设备名称及子类型";
            }
        }

        //设置终端设备频道参数
        private void btn_cp_setChannel_Click(object sender, EventArgs e)
        {
            // Builds and sends channel_set as terminal address, channel number, channel type,
            // value 1 and value 2. Type starts as the terminal's stored type for the channel and
            // may be replaced by a baud or key-type choice.
            if (CheckGatewayOnlineState("o")) return;
            if (btn_cp_setChannel.Text == "按下") tbx_cp_channelValue1.Text = "1";
            string nur = Lbl_tp_Nur.Text;
            string chlType = Lbl_tp_Type.Text;
            int chlNur = System.Convert.ToInt32(lbl_cp_channelNur.Text);
            // Channel numbers are one-based, so channel 1 reads ChannelType[0].
            int type = _zdm.ChannelType[chlNur - 1];
            string value1 = tbx_cp_channelValue1.Text;
            string value2 = "";
            string order = "channel_set";
            string[] para = new string[5];

            //智能终端 485/232 的频道设置
            if(Lbl_tp_Type.Text == "智能终端")
            {
                // Serial channels send nothing here; a modal transmission dialog gets the terminal
                // address and the method returns once it closes.
                if(lbl_cp_channelType.Text == "485" || lbl_cp_channelType.Text == "232")
                {   //设置透明传输    
                    FrmTransmit dlg = new FrmTransmit();
                    dlg.gv_smart_nur = Lbl_tp_Nur.Text;
                    dlg.Owner = this;
                    dlg.ShowDialog();
                    dlg.Dispose();
                    return;                         
                }
                else if(lbl_cp_channelType.Text == "波特率")
                {
                    // Baud text maps to codes 26 to 31, the decimal forms of 0x1A to 0x1F shown in
                    // the channel grid; unknown text sends 27 (9600) and the type is forced to 3.
                    if (cbx_cp_keyboardType.Text == "2400") value1 = "26";
                    else if (cbx_cp_keyboardType.Text == "9600") value1 = "27";
                    else if (cbx_cp_keyboardType.Text == "19200") value1 = "28";
                    else if (cbx_cp_keyboardType.Text == "38400") value1 = "29";
                    else if (cbx_cp_keyboardType.Text == "57600") value1 = "30";
                    else if (cbx_cp_keyboardType.Text == "115200") value1 = "31";
                    else value1 = "27";//默认9600

                    type = 3;
                }
            }

            // A visible first value must lie between 0 and 255; fan and baud layouts hide the box,
            // which skips the check.
            if (tbx_cp_channelValue1.Visible && !CheckStringFormat(tbx_cp_channelValue1.Text, "pint", 255))
            {
                lbl_addErrorMsg.Text = " - 输入不正确！ - ";
            }
            else
            {
                // For key panels the type comes from the key-type picker. For smart terminals the
                // picker holds baud rates and the type chosen above is kept.
                if (cbx_cp_keyboardType.Visible && Lbl_tp_Type.Text != "智能终端")
                {
                    type = _gph.GetChannelTypeIndex(cbx_cp_keyboardType.Text);
                    if (tbx_cp_channelValue2.Visible)
                    {
                        if (!CheckStringFormat(tbx_cp_channelValue2.Text, "pint", 255))
                        {
                            lbl_addErrorMsg.Text = " - 输入不正确！ - ";
                            return;
                        }
                        value2 = tbx_cp_channelValue2.Text;
                    }
                }
                //按键通道参数 redchan[1:0]：灯控通道号：bit[7]=0 开/关控制通道 ;bit[7]=1 场景面板上的按键控
                //灯号=redchan[6:0]+1；end
                //灯不同通道不应该设置成双场景按键

                string[] paraStr = { nur, chlNur.ToString(), type.ToString(), value1, value2 };
                // Five strings in this order: terminal, channel, type, value 1, value 2.
                if (SendOrderData(order, paraStr, _remote))
                {
                    currentSendOrder = "A4";
                    // Infrared and fan sends get their own codes so the reply does not refresh the
                    // list; the grid and _zdm are patched here instead.
                    if(chlType == "红外控制器")
                    {
                        currentSendOrder = "A4_IR";
                        // The new value goes in the channel's last value byte: channel 2 writes
                        // ChannelValue[7], within the channel count.
                        Dgv_TerminalPara.Rows[chlNur - 1].Cells[2].Value = value1;
                        //节省通信量 需要修改缓存器中通道参数
                        if (chlNur >= 1 && chlNur <= _zdm.ChannelNum)
                            _zdm.ChannelValue[chlNur * 4 - 1] = System.Convert.ToByte(value1);
                    }
                    else if (chlType == "风扇控制器")
                    {
                        currentSendOrder = "A4_EF";
                        // Fan speeds exclude each other: the chosen row shows 1 and the others 0,
                        // and bytes 3, 7, 11 and 15 are updated to match.
                        foreach (DataGridViewRow dr in Dgv_TerminalPara.Rows)
                        {
                            if (dr.Cells[0].Value.ToString() == lbl_cp_channelNur.Text)
                                dr.Cells[2].Value = "1";
                            else
                                dr.Cells[2].Value = "0";
                        }
                        //节省通信量 需要修改缓存器中通道参数
                        if (_zdm != null)
                        {
                            _zdm.ChannelValue[3] = 0;
                            _zdm.ChannelValue[7] = 0;
                            _zdm.ChannelValue[11] = 0;
                            _zdm.ChannelValue[15] = 0;
                            if (chlNur >= 1 && chlNur <= 4)
                                _zdm.ChannelValue[chlNur * 4 - 1] = 1;
                        }
                    }
                    else
                    {
                        // Other channels are reselected by number after the A4 reply's list
                        // refresh.
                        currentDgvZigbeeParaIndex = chlNur;
                    }
                    currentDgvZigbeeListIndex = Dgv_TerminalUnit.SelectedRows[0].Index;
                    lbl_operState.Text = "提示：设置终端设备频道参数";
                }
            }
        }

        //按下快捷按钮
        private void btn_cp_operate1_Click(object sender, EventArgs e)
        {
            // Sets the value and runs the set button's full handler, checks included.
            tbx_cp_channelValue1.Text = "1";
            btn_cp_setChannel.PerformClick();
        }

        //放开快捷按钮
        private void btn_cp_operate2_Click(object sender, EventArgs e)
        {
            tbx_cp_channelValue1.Text = "0";
            btn_cp_setChannel.PerformClick();
        }

        //场景/联动设置的调用与窗体控制
        private void FrmSceneLinkShow(string title)
        {
            // The scene or linkage dialog opens only with a current gateway; it gets the title
            // text and the current gateway IP, and the update flag is cleared first.
            if (CheckGatewayOnlineState("r")) return;
            Flag_isUpdateSceneLinkReceiveData = false;//建立标志位

            FrmSceneLink dlg = new FrmSceneLink();
            dlg.gv_sceneOrLink = title;
            dlg.gv_currentIpA = Lbl_CurrentGwyIp.Text;
            dlg.Owner = this;
            dlg.ShowDialog();
            dlg.Dispose();
        }

        //联动按钮触发
        private void Btn_Link_Click(object sender, EventArgs e)
        {
            FrmSceneLinkShow("联动");
        }
        //场景按钮触发
        private void Btn_Scene_Click(object sender, EventArgs e)
        {
            FrmSceneLinkShow("场景");
        }

        //批量添加与删除终端设备
        private void Btn_MultiAddDevice_Click(object sender, EventArgs e)
        {
            lbl_addErrorMsg.Text = "";
            if (CheckGatewayOnlineState("r")) return;

            // One slot per address 0 to 63; a 1 marks an address already listed. Other values in
            // column 0 are skipped.
            byte[] tmpArry = new byte[64];
            int itmp = 0;
            for(int i=0;i< Dgv_TerminalUnit.RowCount;i++)
            {
                itmp = System.Convert.ToInt32(Dgv_TerminalUnit.Rows[i].Cells[0].Value);
                if (itmp >= 0 && itmp < 64)
                    tmpArry[itmp] = 1;
            }

            currentDgvZigbeeParaIndex = 0;

            // The dialog gets the slot map; the saved channel row was cleared first so a later
            // redraw starts fresh.
            FrmMultipleAdd dlgChild = new FrmMultipleAdd(tmpArry);
            dlgChild.Owner = this;
            dlgChild.ShowDialog();
            dlgChild.Dispose();
        }
        #endregion

        #region 参数命令的处理 设备退网、调用场景、定时更新设备列表

        //退出所有已经入网的终端设备
        private void Btn_WithdrawalNet_Click(object sender, EventArgs e)
        {
            if (CheckGatewayOnlineState("r")) return;
            DialogResult dResult = MessageBox.Show("执行该命令将修改网关参数，退出所有已经入网终端设备！\n是否继续？", "重要提示！！", MessageBoxButtons.YesNo);
            if (dResult == DialogResult.Yes)
            {
                // Two separate confirmations are needed before the withdrawal command is sent.
                dResult = MessageBox.Show("请再次确认是否执行？", "重要提示！！", MessageBoxButtons.YesNo);
                if (dResult == DialogResult.Yes)
                {
                    string tmpOrder = "gateway_exitZigbee";
                    if (SendOrderData(tmpOrder, null, _remote))
                    {
                        lbl_operState.Text = "提示：退出所有入网终端设备";
                    }
                }
            }
        }

        private void ckb_isAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            gv_showAuthor++;
            // Five double-clicks add a marker to the title and turn on the receive trace; the
            // sixth cuts the title at the first '|', turns the trace off and restarts the count.
            if (gv_showAuthor == 5)
            {
                this.Text += " | ALDARIX";
                flag_showTestMsg = true;
            }
            else if (gv_showAuthor == 6)
            {
                string[] tmp = this.Text.Split('|');
                this.Text = tmp[0].Trim();
                gv_showAuthor = 0;
                flag_showTestMsg = false;

                lbl_testMsg.Text = "";

            }
        }

        //调用场景
        private void Btn_sceneCall_Click(object sender, EventArgs e)
        {
            lbl_addErrorMsg.Text = "";
            if (CheckGatewayOnlineState("r")) return;
            // The scene number must pass the "pint" check and lie between 0 and 64.
            if (!CheckStringFormat(tbx_sceneCall.Text, "pint", 64))
            {
                lbl_addErrorMsg.Text = " - 输入不正确！ - ";
                tbx_sceneCall.Focus();
            }
            else
            {
                string[] para = { tbx_sceneCall.Text,"" };

                if (SendOrderData("scene_call", para, _remote))
                {
                    lbl_operState.Text = "提示：调用 " + tbx_sceneCall.Text + " 号场景";
                }
            }
        }

        //刷新本机IP
        private void Btn_refreshLocalIP_Click(object sender, EventArgs e)
        {
            RefreshLocalIPAddress();
        }

        //修改账号密码的时候 检查 账号密码
        private void btn_userPwd_Click(object sender, EventArgs e)
        {
            // The account dialog gets the current user name; rights set at load do not change
            // afterwards.
            FrmUserPwd dlg = new FrmUserPwd(Gv_CurrentUser);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        #endregion

    }
}
