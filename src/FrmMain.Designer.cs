using System.Drawing;
using System.Windows.Forms;
namespace bravaTix
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Columns are read by index: 0 state, 1 name, 2 IP, 3 MAC, 4 upper-computer IP, 6 miss
        /// counter. Reordering them breaks the lookups in FrmMain.
        /// </summary>
        private System.Windows.Forms.DataGridView Dgv_OnlineGwy;
        /// <summary>
        /// Column 0 holds the device address that is parsed on selection. MultiSelect is off, so
        /// SelectedRows[0] is the only selection.
        /// </summary>
        private System.Windows.Forms.DataGridView Dgv_TerminalUnit;
        private System.Windows.Forms.Button Btn_GetTerminalList;
        private System.Windows.Forms.Button Btn_GwyNetPara;
        private System.Windows.Forms.Button Btn_OpenNetwork;
        private System.Windows.Forms.Button Btn_CloseNetwork;
        private System.Windows.Forms.Button Btn_WithdrawalNet;//退网
        private System.Windows.Forms.Button Btn_DelDevice;
        private System.Windows.Forms.Button Btn_MultiAddDevice;
        private System.Windows.Forms.Button Btn_AddDevice;
        private System.Windows.Forms.Button Btn_ClearDevices;//清空
        private System.Windows.Forms.Label Lbl_OnlineNuTitle;
        private System.Windows.Forms.Label Lbl_OnlineNu;
        private System.Windows.Forms.Label Lbl_CurrentGwyTitle;
        private System.Windows.Forms.Label Lbl_CurrentGwyName;
        private System.Windows.Forms.Label Lbl_TerminalNuTitle;
        private System.Windows.Forms.Label Lbl_TerminalNu;
        private System.Windows.Forms.Label Lbl_CurrentGwyIp;
        private System.Windows.Forms.Button Btn_Link;
        private System.Windows.Forms.Button Btn_Scene;

        private System.Windows.Forms.Label Lbl_tp_Nur;
        private System.Windows.Forms.Label Lbl_tp_Type;

        private System.Windows.Forms.Panel Pnl_tp_Title;
        /// <summary>
        /// Column 0 is the 1-based channel, 1 the type name and 2 the value text parsed by the
        /// channel panel.
        /// </summary>
        private System.Windows.Forms.DataGridView Dgv_TerminalPara;
        private System.Windows.Forms.Panel Pnl_Title;
        /// <summary>
        /// Interval 500 ms is the tick unit all timer counts in FrmMain assume.
        /// </summary>
        private System.Windows.Forms.Timer Tmr_state;
        private System.Windows.Forms.Button Btn_SearchGateway;
        /// <summary>
        /// Item order gives the sub type sent as index + 1, so new items must keep that order.
        /// </summary>
        private System.Windows.Forms.ComboBox Cbx_tp_subType;
        private System.Windows.Forms.TextBox Tbx_tp_name;
        private System.Windows.Forms.Button Btn_tp_ChannelPara;
        private System.Windows.Forms.Panel pnl_channelPara;
        private System.Windows.Forms.Label lbl_cp_channelNur;
        private System.Windows.Forms.Button btn_cp_operate1;
        private System.Windows.Forms.Button btn_cp_operate2;
        private System.Windows.Forms.TextBox tbx_cp_channelValue2;
        private System.Windows.Forms.TextBox tbx_cp_channelValue1;
        /// <summary>
        /// Items are replaced at run time with key types or baud rates, depending on the panel
        /// state.
        /// </summary>
        private System.Windows.Forms.ComboBox cbx_cp_keyboardType;
        private System.Windows.Forms.Label lbl_cp_channelType;
        private System.Windows.Forms.Button btn_cp_setChannel;
        private System.Windows.Forms.TextBox tbx_zu_add;
        private System.Windows.Forms.Label lbl_operState;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_GatewayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_Mac;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_UpperComputerIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_None;
        /// <summary>
        /// Holds the hidden heartbeat miss counter as text, which the timer parses as an integer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_od_OnlineState;
        private System.Windows.Forms.Panel pnl_zigbeePara;
        private System.Windows.Forms.Label lbl_addErrorMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tp_ChannelNur;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tp_ChannelType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tp_ChannelValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tp_None;
        private System.Windows.Forms.Label Lbl_CurrentGwyState;
        private System.Windows.Forms.ComboBox cbx_currentIpA;
        private System.Windows.Forms.Label lbl_currentIpA;
        private System.Windows.Forms.Label lbl_checkState;
        private System.Windows.Forms.Label lbl_currentChannel;
        private System.Windows.Forms.Label lbl_currentTerminal;
        private System.Windows.Forms.Label lbl_chr_remarks;
        private System.Windows.Forms.TextBox tbx_sceneCall;
        private System.Windows.Forms.Button btn_sceneCall;
        private System.Windows.Forms.Button btn_refreshLocalIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tu_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tu_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tu_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tu_ChannelNur;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cln_tu_None;
        private Label lbl_testMsg;
        private Button btn_userPwd;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Layout is generated by the Windows Forms designer. Changes made here by hand may be
        /// overwritten.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.Dgv_OnlineGwy = new System.Windows.Forms.DataGridView();
            this.Cln_od_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_GatewayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_Mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_UpperComputerIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_None = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_od_OnlineState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dgv_TerminalUnit = new System.Windows.Forms.DataGridView();
            this.Cln_tu_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tu_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tu_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tu_ChannelNur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tu_None = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_GetTerminalList = new System.Windows.Forms.Button();
            this.Btn_GwyNetPara = new System.Windows.Forms.Button();
            this.Btn_OpenNetwork = new System.Windows.Forms.Button();
            this.Btn_CloseNetwork = new System.Windows.Forms.Button();
            this.Btn_WithdrawalNet = new System.Windows.Forms.Button();
            this.Btn_DelDevice = new System.Windows.Forms.Button();
            this.Btn_MultiAddDevice = new System.Windows.Forms.Button();
            this.Btn_AddDevice = new System.Windows.Forms.Button();
            this.Btn_ClearDevices = new System.Windows.Forms.Button();
            this.Lbl_OnlineNuTitle = new System.Windows.Forms.Label();
            this.Lbl_OnlineNu = new System.Windows.Forms.Label();
            this.Lbl_CurrentGwyTitle = new System.Windows.Forms.Label();
            this.Lbl_CurrentGwyName = new System.Windows.Forms.Label();
            this.Lbl_TerminalNuTitle = new System.Windows.Forms.Label();
            this.Lbl_TerminalNu = new System.Windows.Forms.Label();
            this.Lbl_CurrentGwyIp = new System.Windows.Forms.Label();
            this.Btn_Link = new System.Windows.Forms.Button();
            this.Btn_Scene = new System.Windows.Forms.Button();
            this.Lbl_tp_Type = new System.Windows.Forms.Label();
            this.Lbl_tp_Nur = new System.Windows.Forms.Label();
            this.Pnl_tp_Title = new System.Windows.Forms.Panel();
            this.lbl_currentTerminal = new System.Windows.Forms.Label();
            this.Btn_tp_ChannelPara = new System.Windows.Forms.Button();
            this.Cbx_tp_subType = new System.Windows.Forms.ComboBox();
            this.Tbx_tp_name = new System.Windows.Forms.TextBox();
            this.Dgv_TerminalPara = new System.Windows.Forms.DataGridView();
            this.Cln_tp_ChannelNur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tp_ChannelType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tp_ChannelValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cln_tp_None = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pnl_Title = new System.Windows.Forms.Panel();
            this.Lbl_CurrentGwyState = new System.Windows.Forms.Label();
            this.Tmr_state = new System.Windows.Forms.Timer(this.components);
            this.Btn_SearchGateway = new System.Windows.Forms.Button();
            this.pnl_channelPara = new System.Windows.Forms.Panel();
            this.lbl_chr_remarks = new System.Windows.Forms.Label();
            this.lbl_currentChannel = new System.Windows.Forms.Label();
            this.btn_cp_setChannel = new System.Windows.Forms.Button();
            this.btn_cp_operate1 = new System.Windows.Forms.Button();
            this.btn_cp_operate2 = new System.Windows.Forms.Button();
            this.tbx_cp_channelValue2 = new System.Windows.Forms.TextBox();
            this.tbx_cp_channelValue1 = new System.Windows.Forms.TextBox();
            this.cbx_cp_keyboardType = new System.Windows.Forms.ComboBox();
            this.lbl_cp_channelType = new System.Windows.Forms.Label();
            this.lbl_cp_channelNur = new System.Windows.Forms.Label();
            this.tbx_zu_add = new System.Windows.Forms.TextBox();
            this.lbl_operState = new System.Windows.Forms.Label();
            this.pnl_zigbeePara = new System.Windows.Forms.Panel();
            this.lbl_addErrorMsg = new System.Windows.Forms.Label();
            this.cbx_currentIpA = new System.Windows.Forms.ComboBox();
            this.lbl_currentIpA = new System.Windows.Forms.Label();
            this.lbl_checkState = new System.Windows.Forms.Label();
            this.tbx_sceneCall = new System.Windows.Forms.TextBox();
            this.btn_sceneCall = new System.Windows.Forms.Button();
            this.btn_refreshLocalIP = new System.Windows.Forms.Button();
            this.lbl_testMsg = new System.Windows.Forms.Label();
            this.btn_userPwd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_OnlineGwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_TerminalUnit)).BeginInit();
            this.Pnl_tp_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_TerminalPara)).BeginInit();
            this.Pnl_Title.SuspendLayout();
            this.pnl_channelPara.SuspendLayout();
            this.pnl_zigbeePara.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv_OnlineGwy
            // 
            this.Dgv_OnlineGwy.AllowUserToAddRows = false;
            this.Dgv_OnlineGwy.AllowUserToDeleteRows = false;
            this.Dgv_OnlineGwy.AllowUserToOrderColumns = true;
            this.Dgv_OnlineGwy.AllowUserToResizeColumns = false;
            this.Dgv_OnlineGwy.AllowUserToResizeRows = false;
            this.Dgv_OnlineGwy.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.Dgv_OnlineGwy.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_OnlineGwy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_OnlineGwy.ColumnHeadersHeight = 25;
            this.Dgv_OnlineGwy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_OnlineGwy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cln_od_Status,
            this.Cln_od_GatewayName,
            this.Cln_od_IPAddress,
            this.Cln_od_Mac,
            this.Cln_od_UpperComputerIP,
            this.Cln_od_None,
            this.Cln_od_OnlineState});
            this.Dgv_OnlineGwy.Location = new System.Drawing.Point(15, 50);
            this.Dgv_OnlineGwy.MultiSelect = false;
            this.Dgv_OnlineGwy.Name = "Dgv_OnlineGwy";
            this.Dgv_OnlineGwy.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_OnlineGwy.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_OnlineGwy.RowHeadersVisible = false;
            this.Dgv_OnlineGwy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Dgv_OnlineGwy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_OnlineGwy.ShowCellErrors = false;
            this.Dgv_OnlineGwy.ShowCellToolTips = false;
            this.Dgv_OnlineGwy.ShowEditingIcon = false;
            this.Dgv_OnlineGwy.ShowRowErrors = false;
            this.Dgv_OnlineGwy.Size = new System.Drawing.Size(555, 150);
            this.Dgv_OnlineGwy.StandardTab = true;
            this.Dgv_OnlineGwy.TabIndex = 1;
            // 
            // Cln_od_Status
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_od_Status.DefaultCellStyle = dataGridViewCellStyle3;
            this.Cln_od_Status.HeaderText = "状态";
            this.Cln_od_Status.Name = "Cln_od_Status";
            this.Cln_od_Status.ReadOnly = true;
            this.Cln_od_Status.Width = 55;
            // 
            // Cln_od_GatewayName
            // 
            this.Cln_od_GatewayName.HeaderText = "网关名称";
            this.Cln_od_GatewayName.Name = "Cln_od_GatewayName";
            this.Cln_od_GatewayName.ReadOnly = true;
            this.Cln_od_GatewayName.Width = 145;
            // 
            // Cln_od_IPAddress
            // 
            this.Cln_od_IPAddress.HeaderText = "网关IP";
            this.Cln_od_IPAddress.Name = "Cln_od_IPAddress";
            this.Cln_od_IPAddress.ReadOnly = true;
            this.Cln_od_IPAddress.Width = 105;
            // 
            // Cln_od_Mac
            // 
            this.Cln_od_Mac.HeaderText = "Mac地址";
            this.Cln_od_Mac.Name = "Cln_od_Mac";
            this.Cln_od_Mac.ReadOnly = true;
            this.Cln_od_Mac.Width = 125;
            // 
            // Cln_od_UpperComputerIP
            // 
            this.Cln_od_UpperComputerIP.HeaderText = "上位机IP";
            this.Cln_od_UpperComputerIP.Name = "Cln_od_UpperComputerIP";
            this.Cln_od_UpperComputerIP.ReadOnly = true;
            this.Cln_od_UpperComputerIP.Width = 105;
            // 
            // Cln_od_None
            // 
            this.Cln_od_None.HeaderText = "";
            this.Cln_od_None.Name = "Cln_od_None";
            this.Cln_od_None.ReadOnly = true;
            this.Cln_od_None.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cln_od_OnlineState
            // 
            this.Cln_od_OnlineState.HeaderText = "隐藏在线状态";
            this.Cln_od_OnlineState.Name = "Cln_od_OnlineState";
            this.Cln_od_OnlineState.ReadOnly = true;
            // 
            // Dgv_TerminalUnit
            // 
            this.Dgv_TerminalUnit.AllowUserToAddRows = false;
            this.Dgv_TerminalUnit.AllowUserToDeleteRows = false;
            this.Dgv_TerminalUnit.AllowUserToResizeColumns = false;
            this.Dgv_TerminalUnit.AllowUserToResizeRows = false;
            this.Dgv_TerminalUnit.BackgroundColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_TerminalUnit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Dgv_TerminalUnit.ColumnHeadersHeight = 25;
            this.Dgv_TerminalUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_TerminalUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cln_tu_Address,
            this.Cln_tu_Name,
            this.Cln_tu_Type,
            this.Cln_tu_ChannelNur,
            this.Cln_tu_None});
            this.Dgv_TerminalUnit.Location = new System.Drawing.Point(585, 51);
            this.Dgv_TerminalUnit.MultiSelect = false;
            this.Dgv_TerminalUnit.Name = "Dgv_TerminalUnit";
            this.Dgv_TerminalUnit.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_TerminalUnit.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.Dgv_TerminalUnit.RowHeadersVisible = false;
            this.Dgv_TerminalUnit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Dgv_TerminalUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_TerminalUnit.ShowCellErrors = false;
            this.Dgv_TerminalUnit.ShowCellToolTips = false;
            this.Dgv_TerminalUnit.ShowRowErrors = false;
            this.Dgv_TerminalUnit.Size = new System.Drawing.Size(385, 566);
            this.Dgv_TerminalUnit.StandardTab = true;
            this.Dgv_TerminalUnit.TabIndex = 2;
            this.Dgv_TerminalUnit.SelectionChanged += new System.EventHandler(this.Dgv_TerminalUnit_SelectionChanged);
            this.Dgv_TerminalUnit.Click += new System.EventHandler(this.Dgv_TerminalUnit_Click);
            // 
            // Cln_tu_Address
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_tu_Address.DefaultCellStyle = dataGridViewCellStyle6;
            this.Cln_tu_Address.HeaderText = "地址";
            this.Cln_tu_Address.Name = "Cln_tu_Address";
            this.Cln_tu_Address.ReadOnly = true;
            this.Cln_tu_Address.Width = 55;
            // 
            // Cln_tu_Name
            // 
            this.Cln_tu_Name.HeaderText = "终端名称";
            this.Cln_tu_Name.Name = "Cln_tu_Name";
            this.Cln_tu_Name.ReadOnly = true;
            this.Cln_tu_Name.Width = 150;
            // 
            // Cln_tu_Type
            // 
            this.Cln_tu_Type.HeaderText = "终端类型";
            this.Cln_tu_Type.Name = "Cln_tu_Type";
            this.Cln_tu_Type.ReadOnly = true;
            this.Cln_tu_Type.Width = 110;
            // 
            // Cln_tu_ChannelNur
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_tu_ChannelNur.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cln_tu_ChannelNur.HeaderText = "通道数";
            this.Cln_tu_ChannelNur.Name = "Cln_tu_ChannelNur";
            this.Cln_tu_ChannelNur.ReadOnly = true;
            this.Cln_tu_ChannelNur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cln_tu_ChannelNur.Width = 50;
            // 
            // Cln_tu_None
            // 
            this.Cln_tu_None.HeaderText = "";
            this.Cln_tu_None.Name = "Cln_tu_None";
            this.Cln_tu_None.ReadOnly = true;
            this.Cln_tu_None.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Btn_GetTerminalList
            // 
            this.Btn_GetTerminalList.Location = new System.Drawing.Point(252, 214);
            this.Btn_GetTerminalList.Name = "Btn_GetTerminalList";
            this.Btn_GetTerminalList.Size = new System.Drawing.Size(188, 36);
            this.Btn_GetTerminalList.TabIndex = 6;
            this.Btn_GetTerminalList.Text = "获取终端列表 >>>";
            this.Btn_GetTerminalList.UseVisualStyleBackColor = true;
            this.Btn_GetTerminalList.Click += new System.EventHandler(this.Btn_GetTerminalList_Click);
            // 
            // Btn_GwyNetPara
            // 
            this.Btn_GwyNetPara.Location = new System.Drawing.Point(125, 214);
            this.Btn_GwyNetPara.Name = "Btn_GwyNetPara";
            this.Btn_GwyNetPara.Size = new System.Drawing.Size(110, 36);
            this.Btn_GwyNetPara.TabIndex = 5;
            this.Btn_GwyNetPara.Text = "修改网关参数";
            this.Btn_GwyNetPara.UseVisualStyleBackColor = true;
            this.Btn_GwyNetPara.Click += new System.EventHandler(this.Btn_GwyNetPara_Click);
            // 
            // Btn_OpenNetwork
            // 
            this.Btn_OpenNetwork.Location = new System.Drawing.Point(456, 358);
            this.Btn_OpenNetwork.Name = "Btn_OpenNetwork";
            this.Btn_OpenNetwork.Size = new System.Drawing.Size(115, 28);
            this.Btn_OpenNetwork.TabIndex = 11;
            this.Btn_OpenNetwork.Text = "开启组网";
            this.Btn_OpenNetwork.UseVisualStyleBackColor = true;
            this.Btn_OpenNetwork.Click += new System.EventHandler(this.Btn_OpenNetwork_Click);
            // 
            // Btn_CloseNetwork
            // 
            this.Btn_CloseNetwork.Location = new System.Drawing.Point(456, 387);
            this.Btn_CloseNetwork.Name = "Btn_CloseNetwork";
            this.Btn_CloseNetwork.Size = new System.Drawing.Size(115, 28);
            this.Btn_CloseNetwork.TabIndex = 12;
            this.Btn_CloseNetwork.Text = "关闭组网";
            this.Btn_CloseNetwork.UseVisualStyleBackColor = true;
            this.Btn_CloseNetwork.Click += new System.EventHandler(this.Btn_CloseNetwork_Click);
            // 
            // Btn_WithdrawalNet
            // 
            this.Btn_WithdrawalNet.Location = new System.Drawing.Point(456, 416);
            this.Btn_WithdrawalNet.Name = "Btn_WithdrawalNet";
            this.Btn_WithdrawalNet.Size = new System.Drawing.Size(115, 28);
            this.Btn_WithdrawalNet.TabIndex = 13;
            this.Btn_WithdrawalNet.Text = "设备退网";
            this.Btn_WithdrawalNet.UseVisualStyleBackColor = true;
            this.Btn_WithdrawalNet.Click += new System.EventHandler(this.Btn_WithdrawalNet_Click);
            // 
            // Btn_DelDevice
            // 
            this.Btn_DelDevice.Location = new System.Drawing.Point(455, 532);
            this.Btn_DelDevice.Name = "Btn_DelDevice";
            this.Btn_DelDevice.Size = new System.Drawing.Size(115, 28);
            this.Btn_DelDevice.TabIndex = 17;
            this.Btn_DelDevice.Text = "删除设备";
            this.Btn_DelDevice.UseVisualStyleBackColor = true;
            this.Btn_DelDevice.Click += new System.EventHandler(this.Btn_DelDevice_Click);
            // 
            // Btn_MultiAddDevice
            // 
            this.Btn_MultiAddDevice.Location = new System.Drawing.Point(455, 561);
            this.Btn_MultiAddDevice.Name = "Btn_MultiAddDevice";
            this.Btn_MultiAddDevice.Size = new System.Drawing.Size(115, 28);
            this.Btn_MultiAddDevice.TabIndex = 18;
            this.Btn_MultiAddDevice.Text = "批量 添加/删除";
            this.Btn_MultiAddDevice.UseVisualStyleBackColor = true;
            this.Btn_MultiAddDevice.Click += new System.EventHandler(this.Btn_MultiAddDevice_Click);
            // 
            // Btn_AddDevice
            // 
            this.Btn_AddDevice.Location = new System.Drawing.Point(455, 503);
            this.Btn_AddDevice.Name = "Btn_AddDevice";
            this.Btn_AddDevice.Size = new System.Drawing.Size(115, 28);
            this.Btn_AddDevice.TabIndex = 15;
            this.Btn_AddDevice.Text = "添加设备";
            this.Btn_AddDevice.UseVisualStyleBackColor = true;
            this.Btn_AddDevice.Click += new System.EventHandler(this.Btn_AddDevice_Click);
            // 
            // Btn_ClearDevices
            // 
            this.Btn_ClearDevices.Location = new System.Drawing.Point(455, 590);
            this.Btn_ClearDevices.Name = "Btn_ClearDevices";
            this.Btn_ClearDevices.Size = new System.Drawing.Size(115, 28);
            this.Btn_ClearDevices.TabIndex = 19;
            this.Btn_ClearDevices.Text = "清空设备";
            this.Btn_ClearDevices.UseVisualStyleBackColor = true;
            this.Btn_ClearDevices.Click += new System.EventHandler(this.Btn_ClearDevices_Click);
            // 
            // Lbl_OnlineNuTitle
            // 
            this.Lbl_OnlineNuTitle.AutoSize = true;
            this.Lbl_OnlineNuTitle.Location = new System.Drawing.Point(11, 19);
            this.Lbl_OnlineNuTitle.Name = "Lbl_OnlineNuTitle";
            this.Lbl_OnlineNuTitle.Size = new System.Drawing.Size(65, 12);
            this.Lbl_OnlineNuTitle.TabIndex = 13;
            this.Lbl_OnlineNuTitle.Text = "在线网关：";
            // 
            // Lbl_OnlineNu
            // 
            this.Lbl_OnlineNu.AutoSize = true;
            this.Lbl_OnlineNu.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_OnlineNu.ForeColor = System.Drawing.Color.Gold;
            this.Lbl_OnlineNu.Location = new System.Drawing.Point(76, 6);
            this.Lbl_OnlineNu.Name = "Lbl_OnlineNu";
            this.Lbl_OnlineNu.Size = new System.Drawing.Size(27, 27);
            this.Lbl_OnlineNu.TabIndex = 14;
            this.Lbl_OnlineNu.Text = "0";
            // 
            // Lbl_CurrentGwyTitle
            // 
            this.Lbl_CurrentGwyTitle.AutoSize = true;
            this.Lbl_CurrentGwyTitle.Location = new System.Drawing.Point(129, 19);
            this.Lbl_CurrentGwyTitle.Name = "Lbl_CurrentGwyTitle";
            this.Lbl_CurrentGwyTitle.Size = new System.Drawing.Size(65, 12);
            this.Lbl_CurrentGwyTitle.TabIndex = 15;
            this.Lbl_CurrentGwyTitle.Text = "当前网关：";
            // 
            // Lbl_CurrentGwyName
            // 
            this.Lbl_CurrentGwyName.AutoSize = true;
            this.Lbl_CurrentGwyName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_CurrentGwyName.ForeColor = System.Drawing.Color.Gold;
            this.Lbl_CurrentGwyName.Location = new System.Drawing.Point(200, 9);
            this.Lbl_CurrentGwyName.Name = "Lbl_CurrentGwyName";
            this.Lbl_CurrentGwyName.Size = new System.Drawing.Size(94, 22);
            this.Lbl_CurrentGwyName.TabIndex = 16;
            this.Lbl_CurrentGwyName.Text = " sfdsga";
            // 
            // Lbl_TerminalNuTitle
            // 
            this.Lbl_TerminalNuTitle.AutoSize = true;
            this.Lbl_TerminalNuTitle.Location = new System.Drawing.Point(734, 19);
            this.Lbl_TerminalNuTitle.Name = "Lbl_TerminalNuTitle";
            this.Lbl_TerminalNuTitle.Size = new System.Drawing.Size(131, 12);
            this.Lbl_TerminalNuTitle.TabIndex = 17;
            this.Lbl_TerminalNuTitle.Text = "终端在线数量/总数量：";
            // 
            // Lbl_TerminalNu
            // 
            this.Lbl_TerminalNu.AutoSize = true;
            this.Lbl_TerminalNu.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_TerminalNu.ForeColor = System.Drawing.Color.Gold;
            this.Lbl_TerminalNu.Location = new System.Drawing.Point(864, 6);
            this.Lbl_TerminalNu.Name = "Lbl_TerminalNu";
            this.Lbl_TerminalNu.Size = new System.Drawing.Size(57, 27);
            this.Lbl_TerminalNu.TabIndex = 18;
            this.Lbl_TerminalNu.Text = "0/0";
            // 
            // Lbl_CurrentGwyIp
            // 
            this.Lbl_CurrentGwyIp.AutoSize = true;
            this.Lbl_CurrentGwyIp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_CurrentGwyIp.ForeColor = System.Drawing.Color.Gold;
            this.Lbl_CurrentGwyIp.Location = new System.Drawing.Point(320, 15);
            this.Lbl_CurrentGwyIp.Name = "Lbl_CurrentGwyIp";
            this.Lbl_CurrentGwyIp.Size = new System.Drawing.Size(53, 16);
            this.Lbl_CurrentGwyIp.TabIndex = 19;
            this.Lbl_CurrentGwyIp.Text = " 3535";
            // 
            // Btn_Link
            // 
            this.Btn_Link.Location = new System.Drawing.Point(455, 214);
            this.Btn_Link.Name = "Btn_Link";
            this.Btn_Link.Size = new System.Drawing.Size(115, 36);
            this.Btn_Link.TabIndex = 7;
            this.Btn_Link.Text = "联动设置";
            this.Btn_Link.UseVisualStyleBackColor = true;
            this.Btn_Link.Click += new System.EventHandler(this.Btn_Link_Click);
            // 
            // Btn_Scene
            // 
            this.Btn_Scene.Location = new System.Drawing.Point(455, 253);
            this.Btn_Scene.Name = "Btn_Scene";
            this.Btn_Scene.Size = new System.Drawing.Size(115, 36);
            this.Btn_Scene.TabIndex = 8;
            this.Btn_Scene.Text = "场景设置";
            this.Btn_Scene.UseVisualStyleBackColor = true;
            this.Btn_Scene.Click += new System.EventHandler(this.Btn_Scene_Click);
            // 
            // Lbl_tp_Type
            // 
            this.Lbl_tp_Type.BackColor = System.Drawing.Color.Gainsboro;
            this.Lbl_tp_Type.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_tp_Type.Location = new System.Drawing.Point(15, 44);
            this.Lbl_tp_Type.Name = "Lbl_tp_Type";
            this.Lbl_tp_Type.Size = new System.Drawing.Size(100, 20);
            this.Lbl_tp_Type.TabIndex = 2;
            this.Lbl_tp_Type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_tp_Nur
            // 
            this.Lbl_tp_Nur.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_tp_Nur.ForeColor = System.Drawing.Color.Gold;
            this.Lbl_tp_Nur.Location = new System.Drawing.Point(332, 32);
            this.Lbl_tp_Nur.Name = "Lbl_tp_Nur";
            this.Lbl_tp_Nur.Size = new System.Drawing.Size(51, 34);
            this.Lbl_tp_Nur.TabIndex = 3;
            this.Lbl_tp_Nur.Text = "0";
            this.Lbl_tp_Nur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pnl_tp_Title
            // 
            this.Pnl_tp_Title.BackColor = System.Drawing.Color.SteelBlue;
            this.Pnl_tp_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_tp_Title.Controls.Add(this.lbl_currentTerminal);
            this.Pnl_tp_Title.Controls.Add(this.Btn_tp_ChannelPara);
            this.Pnl_tp_Title.Controls.Add(this.Cbx_tp_subType);
            this.Pnl_tp_Title.Controls.Add(this.Tbx_tp_name);
            this.Pnl_tp_Title.Controls.Add(this.Lbl_tp_Nur);
            this.Pnl_tp_Title.Controls.Add(this.Lbl_tp_Type);
            this.Pnl_tp_Title.Location = new System.Drawing.Point(10, 7);
            this.Pnl_tp_Title.Name = "Pnl_tp_Title";
            this.Pnl_tp_Title.Size = new System.Drawing.Size(400, 75);
            this.Pnl_tp_Title.TabIndex = 4;
            // 
            // lbl_currentTerminal
            // 
            this.lbl_currentTerminal.AutoSize = true;
            this.lbl_currentTerminal.Location = new System.Drawing.Point(318, 11);
            this.lbl_currentTerminal.Name = "lbl_currentTerminal";
            this.lbl_currentTerminal.Size = new System.Drawing.Size(65, 12);
            this.lbl_currentTerminal.TabIndex = 16;
            this.lbl_currentTerminal.Text = "当前终端：";
            // 
            // Btn_tp_ChannelPara
            // 
            this.Btn_tp_ChannelPara.Enabled = false;
            this.Btn_tp_ChannelPara.Location = new System.Drawing.Point(192, 39);
            this.Btn_tp_ChannelPara.Name = "Btn_tp_ChannelPara";
            this.Btn_tp_ChannelPara.Size = new System.Drawing.Size(120, 28);
            this.Btn_tp_ChannelPara.TabIndex = 22;
            this.Btn_tp_ChannelPara.Text = "修改通道参数";
            this.Btn_tp_ChannelPara.UseVisualStyleBackColor = true;
            this.Btn_tp_ChannelPara.Click += new System.EventHandler(this.Btn_tp_ChannelPara_Click);
            // 
            // Cbx_tp_subType
            // 
            this.Cbx_tp_subType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbx_tp_subType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cbx_tp_subType.FormattingEnabled = true;
            this.Cbx_tp_subType.Items.AddRange(new object[] {
            "485",
            "232",
            "干结点"});
            this.Cbx_tp_subType.Location = new System.Drawing.Point(122, 44);
            this.Cbx_tp_subType.Name = "Cbx_tp_subType";
            this.Cbx_tp_subType.Size = new System.Drawing.Size(66, 21);
            this.Cbx_tp_subType.TabIndex = 21;
            this.Cbx_tp_subType.Visible = false;
            // 
            // Tbx_tp_name
            // 
            this.Tbx_tp_name.Enabled = false;
            this.Tbx_tp_name.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Tbx_tp_name.Location = new System.Drawing.Point(15, 11);
            this.Tbx_tp_name.Name = "Tbx_tp_name";
            this.Tbx_tp_name.Size = new System.Drawing.Size(296, 23);
            this.Tbx_tp_name.TabIndex = 20;
            // 
            // Dgv_TerminalPara
            // 
            this.Dgv_TerminalPara.AllowUserToAddRows = false;
            this.Dgv_TerminalPara.AllowUserToDeleteRows = false;
            this.Dgv_TerminalPara.AllowUserToResizeColumns = false;
            this.Dgv_TerminalPara.AllowUserToResizeRows = false;
            this.Dgv_TerminalPara.BackgroundColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_TerminalPara.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.Dgv_TerminalPara.ColumnHeadersHeight = 25;
            this.Dgv_TerminalPara.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_TerminalPara.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cln_tp_ChannelNur,
            this.Cln_tp_ChannelType,
            this.Cln_tp_ChannelValue,
            this.Cln_tp_None});
            this.Dgv_TerminalPara.Location = new System.Drawing.Point(10, 88);
            this.Dgv_TerminalPara.MultiSelect = false;
            this.Dgv_TerminalPara.Name = "Dgv_TerminalPara";
            this.Dgv_TerminalPara.ReadOnly = true;
            this.Dgv_TerminalPara.RowHeadersVisible = false;
            this.Dgv_TerminalPara.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Dgv_TerminalPara.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_TerminalPara.ShowCellErrors = false;
            this.Dgv_TerminalPara.ShowCellToolTips = false;
            this.Dgv_TerminalPara.ShowRowErrors = false;
            this.Dgv_TerminalPara.Size = new System.Drawing.Size(250, 260);
            this.Dgv_TerminalPara.StandardTab = true;
            this.Dgv_TerminalPara.TabIndex = 3;
            this.Dgv_TerminalPara.SelectionChanged += new System.EventHandler(this.Dgv_TerminalPara_SelectionChanged);
            // 
            // Cln_tp_ChannelNur
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_tp_ChannelNur.DefaultCellStyle = dataGridViewCellStyle9;
            this.Cln_tp_ChannelNur.HeaderText = "通道";
            this.Cln_tp_ChannelNur.Name = "Cln_tp_ChannelNur";
            this.Cln_tp_ChannelNur.ReadOnly = true;
            this.Cln_tp_ChannelNur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cln_tp_ChannelNur.Width = 50;
            // 
            // Cln_tp_ChannelType
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_tp_ChannelType.DefaultCellStyle = dataGridViewCellStyle10;
            this.Cln_tp_ChannelType.HeaderText = "通道类型";
            this.Cln_tp_ChannelType.Name = "Cln_tp_ChannelType";
            this.Cln_tp_ChannelType.ReadOnly = true;
            this.Cln_tp_ChannelType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cln_tp_ChannelType.Width = 110;
            // 
            // Cln_tp_ChannelValue
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cln_tp_ChannelValue.DefaultCellStyle = dataGridViewCellStyle11;
            this.Cln_tp_ChannelValue.HeaderText = "数值";
            this.Cln_tp_ChannelValue.Name = "Cln_tp_ChannelValue";
            this.Cln_tp_ChannelValue.ReadOnly = true;
            this.Cln_tp_ChannelValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cln_tp_ChannelValue.Width = 80;
            // 
            // Cln_tp_None
            // 
            this.Cln_tp_None.HeaderText = "";
            this.Cln_tp_None.Name = "Cln_tp_None";
            this.Cln_tp_None.ReadOnly = true;
            this.Cln_tp_None.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pnl_Title
            // 
            this.Pnl_Title.BackColor = System.Drawing.Color.SteelBlue;
            this.Pnl_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Title.Controls.Add(this.Lbl_CurrentGwyState);
            this.Pnl_Title.Controls.Add(this.Lbl_TerminalNuTitle);
            this.Pnl_Title.Controls.Add(this.Lbl_OnlineNuTitle);
            this.Pnl_Title.Controls.Add(this.Lbl_OnlineNu);
            this.Pnl_Title.Controls.Add(this.Lbl_CurrentGwyTitle);
            this.Pnl_Title.Controls.Add(this.Lbl_CurrentGwyIp);
            this.Pnl_Title.Controls.Add(this.Lbl_CurrentGwyName);
            this.Pnl_Title.Controls.Add(this.Lbl_TerminalNu);
            this.Pnl_Title.Location = new System.Drawing.Point(15, 5);
            this.Pnl_Title.Name = "Pnl_Title";
            this.Pnl_Title.Size = new System.Drawing.Size(955, 40);
            this.Pnl_Title.TabIndex = 23;
            // 
            // Lbl_CurrentGwyState
            // 
            this.Lbl_CurrentGwyState.AutoSize = true;
            this.Lbl_CurrentGwyState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_CurrentGwyState.ForeColor = System.Drawing.Color.Red;
            this.Lbl_CurrentGwyState.Location = new System.Drawing.Point(393, 15);
            this.Lbl_CurrentGwyState.Name = "Lbl_CurrentGwyState";
            this.Lbl_CurrentGwyState.Size = new System.Drawing.Size(56, 16);
            this.Lbl_CurrentGwyState.TabIndex = 20;
            this.Lbl_CurrentGwyState.Text = "[离线]";
            // 
            // Tmr_state
            // 
            this.Tmr_state.Interval = 500;
            this.Tmr_state.Tick += new System.EventHandler(this.Tmr_state_Tick);
            // 
            // Btn_SearchGateway
            // 
            this.Btn_SearchGateway.Location = new System.Drawing.Point(15, 214);
            this.Btn_SearchGateway.Name = "Btn_SearchGateway";
            this.Btn_SearchGateway.Size = new System.Drawing.Size(110, 36);
            this.Btn_SearchGateway.TabIndex = 4;
            this.Btn_SearchGateway.Text = "搜索网关设备";
            this.Btn_SearchGateway.UseVisualStyleBackColor = true;
            this.Btn_SearchGateway.Click += new System.EventHandler(this.Btn_SearchGateway_Click);
            // 
            // pnl_channelPara
            // 
            this.pnl_channelPara.BackColor = System.Drawing.Color.SteelBlue;
            this.pnl_channelPara.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_channelPara.Controls.Add(this.lbl_chr_remarks);
            this.pnl_channelPara.Controls.Add(this.lbl_currentChannel);
            this.pnl_channelPara.Controls.Add(this.btn_cp_setChannel);
            this.pnl_channelPara.Controls.Add(this.btn_cp_operate1);
            this.pnl_channelPara.Controls.Add(this.btn_cp_operate2);
            this.pnl_channelPara.Controls.Add(this.tbx_cp_channelValue2);
            this.pnl_channelPara.Controls.Add(this.tbx_cp_channelValue1);
            this.pnl_channelPara.Controls.Add(this.cbx_cp_keyboardType);
            this.pnl_channelPara.Controls.Add(this.lbl_cp_channelType);
            this.pnl_channelPara.Controls.Add(this.lbl_cp_channelNur);
            this.pnl_channelPara.Location = new System.Drawing.Point(266, 88);
            this.pnl_channelPara.Name = "pnl_channelPara";
            this.pnl_channelPara.Size = new System.Drawing.Size(145, 260);
            this.pnl_channelPara.TabIndex = 25;
            // 
            // lbl_chr_remarks
            // 
            this.lbl_chr_remarks.Location = new System.Drawing.Point(10, 226);
            this.lbl_chr_remarks.Name = "lbl_chr_remarks";
            this.lbl_chr_remarks.Size = new System.Drawing.Size(141, 31);
            this.lbl_chr_remarks.TabIndex = 16;
            this.lbl_chr_remarks.Text = "注：调用红外棒发送时       参数为 原值 +128";
            // 
            // lbl_currentChannel
            // 
            this.lbl_currentChannel.AutoSize = true;
            this.lbl_currentChannel.Location = new System.Drawing.Point(12, 12);
            this.lbl_currentChannel.Name = "lbl_currentChannel";
            this.lbl_currentChannel.Size = new System.Drawing.Size(65, 12);
            this.lbl_currentChannel.TabIndex = 15;
            this.lbl_currentChannel.Text = "当前通道：";
            // 
            // btn_cp_setChannel
            // 
            this.btn_cp_setChannel.Location = new System.Drawing.Point(9, 128);
            this.btn_cp_setChannel.Name = "btn_cp_setChannel";
            this.btn_cp_setChannel.Size = new System.Drawing.Size(128, 28);
            this.btn_cp_setChannel.TabIndex = 26;
            this.btn_cp_setChannel.Text = "设置频道参数";
            this.btn_cp_setChannel.UseVisualStyleBackColor = true;
            this.btn_cp_setChannel.Click += new System.EventHandler(this.btn_cp_setChannel_Click);
            // 
            // btn_cp_operate1
            // 
            this.btn_cp_operate1.Location = new System.Drawing.Point(9, 162);
            this.btn_cp_operate1.Name = "btn_cp_operate1";
            this.btn_cp_operate1.Size = new System.Drawing.Size(65, 28);
            this.btn_cp_operate1.TabIndex = 27;
            this.btn_cp_operate1.Text = "置 1";
            this.btn_cp_operate1.UseVisualStyleBackColor = true;
            this.btn_cp_operate1.Visible = false;
            this.btn_cp_operate1.Click += new System.EventHandler(this.btn_cp_operate1_Click);
            // 
            // btn_cp_operate2
            // 
            this.btn_cp_operate2.Location = new System.Drawing.Point(71, 162);
            this.btn_cp_operate2.Name = "btn_cp_operate2";
            this.btn_cp_operate2.Size = new System.Drawing.Size(65, 28);
            this.btn_cp_operate2.TabIndex = 28;
            this.btn_cp_operate2.Text = "置 0";
            this.btn_cp_operate2.UseVisualStyleBackColor = true;
            this.btn_cp_operate2.Visible = false;
            this.btn_cp_operate2.Click += new System.EventHandler(this.btn_cp_operate2_Click);
            // 
            // tbx_cp_channelValue2
            // 
            this.tbx_cp_channelValue2.Location = new System.Drawing.Point(75, 97);
            this.tbx_cp_channelValue2.Name = "tbx_cp_channelValue2";
            this.tbx_cp_channelValue2.Size = new System.Drawing.Size(60, 21);
            this.tbx_cp_channelValue2.TabIndex = 25;
            // 
            // tbx_cp_channelValue1
            // 
            this.tbx_cp_channelValue1.Location = new System.Drawing.Point(11, 97);
            this.tbx_cp_channelValue1.Name = "tbx_cp_channelValue1";
            this.tbx_cp_channelValue1.Size = new System.Drawing.Size(60, 21);
            this.tbx_cp_channelValue1.TabIndex = 24;
            // 
            // cbx_cp_keyboardType
            // 
            this.cbx_cp_keyboardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_cp_keyboardType.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbx_cp_keyboardType.FormattingEnabled = true;
            this.cbx_cp_keyboardType.Items.AddRange(new object[] {
            "普通按键",
            "场景按键",
            "双场景按键"});
            this.cbx_cp_keyboardType.Location = new System.Drawing.Point(10, 196);
            this.cbx_cp_keyboardType.Name = "cbx_cp_keyboardType";
            this.cbx_cp_keyboardType.Size = new System.Drawing.Size(125, 23);
            this.cbx_cp_keyboardType.TabIndex = 23;
            this.cbx_cp_keyboardType.SelectedIndexChanged += new System.EventHandler(this.cbx_cp_keyboardType_SelectedIndexChanged);
            // 
            // lbl_cp_channelType
            // 
            this.lbl_cp_channelType.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_cp_channelType.Location = new System.Drawing.Point(10, 64);
            this.lbl_cp_channelType.Name = "lbl_cp_channelType";
            this.lbl_cp_channelType.Size = new System.Drawing.Size(125, 23);
            this.lbl_cp_channelType.TabIndex = 8;
            this.lbl_cp_channelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_cp_channelNur
            // 
            this.lbl_cp_channelNur.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_cp_channelNur.ForeColor = System.Drawing.Color.Gold;
            this.lbl_cp_channelNur.Location = new System.Drawing.Point(77, 17);
            this.lbl_cp_channelNur.Name = "lbl_cp_channelNur";
            this.lbl_cp_channelNur.Size = new System.Drawing.Size(49, 33);
            this.lbl_cp_channelNur.TabIndex = 7;
            this.lbl_cp_channelNur.Text = "0";
            this.lbl_cp_channelNur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbx_zu_add
            // 
            this.tbx_zu_add.Location = new System.Drawing.Point(455, 479);
            this.tbx_zu_add.Name = "tbx_zu_add";
            this.tbx_zu_add.Size = new System.Drawing.Size(115, 21);
            this.tbx_zu_add.TabIndex = 14;
            // 
            // lbl_operState
            // 
            this.lbl_operState.AutoSize = true;
            this.lbl_operState.Location = new System.Drawing.Point(290, 631);
            this.lbl_operState.Name = "lbl_operState";
            this.lbl_operState.Size = new System.Drawing.Size(41, 12);
            this.lbl_operState.TabIndex = 27;
            this.lbl_operState.Text = " 32424";
            // 
            // pnl_zigbeePara
            // 
            this.pnl_zigbeePara.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_zigbeePara.Controls.Add(this.Pnl_tp_Title);
            this.pnl_zigbeePara.Controls.Add(this.Dgv_TerminalPara);
            this.pnl_zigbeePara.Controls.Add(this.pnl_channelPara);
            this.pnl_zigbeePara.Location = new System.Drawing.Point(15, 257);
            this.pnl_zigbeePara.Name = "pnl_zigbeePara";
            this.pnl_zigbeePara.Size = new System.Drawing.Size(425, 360);
            this.pnl_zigbeePara.TabIndex = 28;
            // 
            // lbl_addErrorMsg
            // 
            this.lbl_addErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_addErrorMsg.Location = new System.Drawing.Point(446, 452);
            this.lbl_addErrorMsg.Name = "lbl_addErrorMsg";
            this.lbl_addErrorMsg.Size = new System.Drawing.Size(133, 25);
            this.lbl_addErrorMsg.TabIndex = 30;
            this.lbl_addErrorMsg.Text = "3435";
            this.lbl_addErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbx_currentIpA
            // 
            this.cbx_currentIpA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_currentIpA.FormattingEnabled = true;
            this.cbx_currentIpA.Location = new System.Drawing.Point(95, 626);
            this.cbx_currentIpA.Name = "cbx_currentIpA";
            this.cbx_currentIpA.Size = new System.Drawing.Size(115, 20);
            this.cbx_currentIpA.TabIndex = 30;
            // 
            // lbl_currentIpA
            // 
            this.lbl_currentIpA.AutoSize = true;
            this.lbl_currentIpA.Location = new System.Drawing.Point(20, 632);
            this.lbl_currentIpA.Name = "lbl_currentIpA";
            this.lbl_currentIpA.Size = new System.Drawing.Size(77, 12);
            this.lbl_currentIpA.TabIndex = 33;
            this.lbl_currentIpA.Text = "选择本机IP：";
            // 
            // lbl_checkState
            // 
            this.lbl_checkState.AutoSize = true;
            this.lbl_checkState.ForeColor = System.Drawing.Color.Red;
            this.lbl_checkState.Location = new System.Drawing.Point(580, 631);
            this.lbl_checkState.Name = "lbl_checkState";
            this.lbl_checkState.Size = new System.Drawing.Size(299, 12);
            this.lbl_checkState.TabIndex = 34;
            this.lbl_checkState.Text = "注：当前网关参数已经被修改，请重新 获取终端列表！";
            // 
            // tbx_sceneCall
            // 
            this.tbx_sceneCall.Location = new System.Drawing.Point(456, 292);
            this.tbx_sceneCall.Name = "tbx_sceneCall";
            this.tbx_sceneCall.Size = new System.Drawing.Size(114, 21);
            this.tbx_sceneCall.TabIndex = 9;
            // 
            // btn_sceneCall
            // 
            this.btn_sceneCall.Location = new System.Drawing.Point(456, 315);
            this.btn_sceneCall.Name = "btn_sceneCall";
            this.btn_sceneCall.Size = new System.Drawing.Size(114, 28);
            this.btn_sceneCall.TabIndex = 10;
            this.btn_sceneCall.Text = "调用场景";
            this.btn_sceneCall.UseVisualStyleBackColor = true;
            this.btn_sceneCall.Click += new System.EventHandler(this.Btn_sceneCall_Click);
            // 
            // btn_refreshLocalIP
            // 
            this.btn_refreshLocalIP.Location = new System.Drawing.Point(214, 624);
            this.btn_refreshLocalIP.Name = "btn_refreshLocalIP";
            this.btn_refreshLocalIP.Size = new System.Drawing.Size(40, 23);
            this.btn_refreshLocalIP.TabIndex = 31;
            this.btn_refreshLocalIP.Text = "刷新";
            this.btn_refreshLocalIP.UseVisualStyleBackColor = true;
            this.btn_refreshLocalIP.Click += new System.EventHandler(this.Btn_refreshLocalIP_Click);
            // 
            // lbl_testMsg
            // 
            this.lbl_testMsg.AutoSize = true;
            this.lbl_testMsg.Location = new System.Drawing.Point(454, 631);
            this.lbl_testMsg.Name = "lbl_testMsg";
            this.lbl_testMsg.Size = new System.Drawing.Size(47, 12);
            this.lbl_testMsg.TabIndex = 35;
            this.lbl_testMsg.Text = "testMsg";
            // 
            // btn_userPwd
            // 
            this.btn_userPwd.Location = new System.Drawing.Point(885, 623);
            this.btn_userPwd.Name = "btn_userPwd";
            this.btn_userPwd.Size = new System.Drawing.Size(85, 23);
            this.btn_userPwd.TabIndex = 36;
            this.btn_userPwd.Text = "账号设置";
            this.btn_userPwd.UseVisualStyleBackColor = true;
            this.btn_userPwd.Click += new System.EventHandler(this.btn_userPwd_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(984, 652);
            this.Controls.Add(this.btn_userPwd);
            this.Controls.Add(this.lbl_testMsg);
            this.Controls.Add(this.btn_refreshLocalIP);
            this.Controls.Add(this.tbx_sceneCall);
            this.Controls.Add(this.btn_sceneCall);
            this.Controls.Add(this.lbl_checkState);
            this.Controls.Add(this.cbx_currentIpA);
            this.Controls.Add(this.lbl_currentIpA);
            this.Controls.Add(this.lbl_addErrorMsg);
            this.Controls.Add(this.pnl_zigbeePara);
            this.Controls.Add(this.lbl_operState);
            this.Controls.Add(this.tbx_zu_add);
            this.Controls.Add(this.Btn_SearchGateway);
            this.Controls.Add(this.Dgv_OnlineGwy);
            this.Controls.Add(this.Pnl_Title);
            this.Controls.Add(this.Btn_Scene);
            this.Controls.Add(this.Btn_Link);
            this.Controls.Add(this.Btn_ClearDevices);
            this.Controls.Add(this.Btn_DelDevice);
            this.Controls.Add(this.Btn_MultiAddDevice);
            this.Controls.Add(this.Btn_AddDevice);
            this.Controls.Add(this.Btn_WithdrawalNet);
            this.Controls.Add(this.Btn_CloseNetwork);
            this.Controls.Add(this.Btn_OpenNetwork);
            this.Controls.Add(this.Btn_GwyNetPara);
            this.Controls.Add(this.Btn_GetTerminalList);
            this.Controls.Add(this.Dgv_TerminalUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能网关设备参数配置 (v1.0.3x230206)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.DoubleClick += new System.EventHandler(this.FrmMain_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_OnlineGwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_TerminalUnit)).EndInit();
            this.Pnl_tp_Title.ResumeLayout(false);
            this.Pnl_tp_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_TerminalPara)).EndInit();
            this.Pnl_Title.ResumeLayout(false);
            this.Pnl_Title.PerformLayout();
            this.pnl_channelPara.ResumeLayout(false);
            this.pnl_channelPara.PerformLayout();
            this.pnl_zigbeePara.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
