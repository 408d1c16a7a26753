/*
 * Dialog for editing one gateway's network settings, which it hands back to its owner, a FrmMain.
 * On load it copies an existing GatewayMsg into the text boxes, or starts from a new one, and asks
 * the owner for the local IP list. The OK button checks every field into a fresh GatewayMsg,
 * passes it to the owner through SetGatewayUpdateValue, sets the owner's update flag and closes.
 * Helper buttons fill the host IP with a local address whose first three octets match the gateway
 * IP, or create a random MAC. The name box shows its length in GBK bytes. The form must be shown
 * with its Owner set, because Load reads fm from Owner.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace bravaTix
{
    /// <summary>
    /// 网关网络参数设置窗口
    /// </summary> 
    public class FrmGatewayNetPara : Form
    {

        DataConvertAndVerify dcv = new DataConvertAndVerify();
        /// <summary>
        /// Stays null unless the two-argument constructor supplies a gateway; Load then creates an
        /// empty one.
        /// </summary>
        GatewayMsg _gwy = null;
        /// <summary>
        /// Set only in Load, so any handler that uses it relies on Load having run first.
        /// </summary>
        FrmMain fm;
        string[] IPList;
        /// <summary>
        /// Picks which box gets focus on activation; only 5 has an effect, focusing the host IP
        /// box.
        /// </summary>
        int Gv_startIndex = 0;
        /// <summary>
        /// Kept between clicks of the local-IP button, so repeated clicks can step through IPList.
        /// </summary>
        int IPListIndex = 0;


        #region 构造函数...
        public FrmGatewayNetPara(){
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the gateway and
        /// start index are stored.
        /// </summary>
        public FrmGatewayNetPara(GatewayMsg gateway, int startIndex):this(){
            _gwy = gateway;
            Gv_startIndex = startIndex;
        }

        //程序初始化时处理：装载
        private void GatewayNetPara_Load(object sender, EventArgs e)
        {
            // An Owner of another type makes this cast throw, and a null Owner leaves fm null for
            // later calls.
            fm = (FrmMain)this.Owner;
            lbl_errorMsg.Text="";
            if(_gwy!=null){
                tbx_name.Text=_gwy.Name;
                tbx_ip.Text=_gwy.IP;
                tbx_mask.Text=_gwy.Mask;
                tbx_gateway.Text=_gwy.Gateway;
                tbx_mac.Text=_gwy.Mac;
                tbx_upIp.Text=_gwy.UcIP;
                tbx_upPort.Text=_gwy.UcPort;
            }else{
                _gwy=new GatewayMsg();
            }

            //获取本机IP地址列表：
            IPList = fm.GetLocalIpAddressList();
        }
        #endregion

        #region 按键处理事件...
        /// <summary>
        /// 取消 按键事件处理
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 应答 按键事件处理
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Returns null after writing the first failing field's message to lbl_errorMsg, so the
            // dialog stays open for correction.
            GatewayMsg gwymsg = CheckValidityForInputValue();
            if(gwymsg==null) return;

            //修改网关信息，并刷新界面网关参数状态：
            fm.SetGatewayUpdateValue(gwymsg);
            fm.Flag_isUpdateSetGatewayNetPara = true;
            this.Close();
        }

        //输入内容的有效性确认：
        private GatewayMsg CheckValidityForInputValue()
        {
            // Fields are checked in screen order: name, IP, mask, gateway, MAC, host IP, port.
            // Only the first failure is reported. The name is checked only for being non-empty,
            // not against the 20-byte limit shown by its counter.
            GatewayMsg gwy = new GatewayMsg();
            lbl_errorMsg.Text="";
            if(tbx_name.Text!="")
                gwy.Name = tbx_name.Text;
            else{
                lbl_errorMsg.Text ="名称 输入格式不正确！";
                return null;
            }
            if(tbx_ip.Text!="" && dcv.StringFormatVerify("ip",tbx_ip.Text))
                gwy.IP = tbx_ip.Text;
            else{
                lbl_errorMsg.Text ="IP地址 输入格式不正确！";
                return null;
            }
            if(tbx_mask.Text!="" && dcv.StringFormatVerify("ip",tbx_mask.Text))
                gwy.Mask = tbx_mask.Text;
            else{
                lbl_errorMsg.Text ="子网掩码 输入格式不正确！";
                return null;
            }
            if(tbx_gateway.Text!="" && dcv.StringFormatVerify("ip",tbx_gateway.Text))
                gwy.Gateway = tbx_gateway.Text;
            else{
                lbl_errorMsg.Text ="网关地址 输入格式不正确！";
                return null;
            }
            if(tbx_mac.Text!="" && dcv.StringFormatVerify("mac",tbx_mac.Text))
                gwy.Mac = tbx_mac.Text;
            else{
                lbl_errorMsg.Text ="MAC地址 输入格式不正确！";
                return null;
            }
            if(tbx_upIp.Text!="" && dcv.StringFormatVerify("ip",tbx_upIp.Text))
                gwy.UcIP = tbx_upIp.Text;
            else{
                lbl_errorMsg.Text ="上位机IP 输入格式不正确！";
                return null;
            }
            if(tbx_upPort.Text!="" && dcv.StringFormatVerify("pint",tbx_upPort.Text)){
                // Example: "12001" passes, while "0" or "65000" fall outside 1..60000 and get the
                // same message as a bad format.
                int port= Convert.ToInt32(tbx_upPort.Text);
                if(port<1 || port>60000){
                    lbl_errorMsg.Text ="上位机端口 输入格式不正确！";
                    return null;
                }
                gwy.UcPort = tbx_upPort.Text;
            }else{
                lbl_errorMsg.Text ="上位机端口 输入格式不正确！";
                return null;
            }
            return gwy;
        }

        /// <summary>
        /// 设定上位机IP地址 按键处理事件
        /// </summary>
        private void btn_setUcIpA_Click(object sender, EventArgs e)
        {
            // IPList comes from the owner during Load.
            if(IPList==null) return;

            //确定同网段的本机IP：
            string addr_o = GetIPAddressSubBlock(tbx_ip.Text,3);
            // If no local address shares the first three octets, IPListIndex keeps its last value.
            // Each click then moves on to the next list entry.
            for (int i = 0; i < IPList.Length; i++){
                if(addr_o==GetIPAddressSubBlock(IPList[i],3)){
                    IPListIndex=i;
                    break;
                }
            }
            
            //应用设定的本机IP地址：
            tbx_upIp.Text = IPList[IPListIndex];
            // Advance and wrap. Example: with two entries and a match at index 1, the index
            // becomes 2 and wraps to 0, although the next click searches again and finds index 1.
            IPListIndex++;
            if(IPListIndex>=IPList.Length)IPListIndex=0;
        }

        //获取IP地址块字符串：
        private string GetIPAddressSubBlock(string ip, int v)
        {
            string[] adr = ip.Split(new char[]{'.'});
            if(adr.Length!=4) return "";
            else if(v==1)  return adr[0]; 
            else if(v==2)  return adr[0]+"."+adr[1];  
            else return adr[0]+"."+adr[1]+"."+adr[2];
            
        }


        #endregion

        //界面是激活显示的事件
        private void GatewayNetPara_Activated(object sender, EventArgs e)
        {
            // Activated fires on every activation, so with start index 5 the focus returns to the
            // host IP box each time the dialog is reactivated.
            switch (Gv_startIndex){
                case 5:
                    this.tbx_upIp.Focus();
                    break;
            }
        }

        //生成一个随机MAC地址 按键事件处理
        private void Btn_randomMAC_Click(object sender, EventArgs e)
        {
            string BlockStr;
            int BlockInt = 0;

            Random rand = new Random();

            //MAC地址为12个16进制数据组成：
            BlockStr = "";
            for (int i = 1; i < 6 + 1; i++) 
            {
                // Random.Next's upper bound is exclusive, so each octet falls in 1..253: 0xFE and
                // 0xFF never appear, nor 0x00 except as the first octet, whose lowest bit (the
                // multicast bit) is cleared. Example: 5 becomes "05" and 200 becomes "C8".
                BlockInt = rand.Next(1, 254);
                if (i == 1) BlockInt &= 0xFE;

                // Pads to two hex digits. Example: 5 gives "05" and 171 gives "AB".
                if (BlockInt < 16) BlockStr = BlockStr + "0" + BlockInt.ToString("X");
                else BlockStr += BlockInt.ToString("X");
                // A colon follows the first five octets only, giving the form XX:XX:XX:XX:XX:XX.
                if (i < 6) BlockStr += ":";
            }
            tbx_mac.Text = BlockStr;
        }

        //网关名称内容验证：
        private void Tbx_name_TextChanged(object sender, EventArgs e)
        {
            // Under GBK, ASCII characters take one byte and Chinese characters two. Example: "网关A"
            // counts 5.
            byte[] B_tbx_ucName = Encoding.GetEncoding("GBK").GetBytes(tbx_name.Text);
            int byteLength = B_tbx_ucName.Length;
            lbl_nameLength.Text = byteLength.ToString();

            // Over 20 bytes the counter only turns red. The text is not cut short.
            if(byteLength > 20){
                lbl_nameLength.ForeColor=Color.Red;
            }else{
                lbl_nameLength.ForeColor=Color.Black;
            }
        }

        #region 组件生成代码...
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbx_netPara;
        private Label lbl_errorMsg;
        private TextBox tbx_upPort;
        private Label lbl_upPort;
        private TextBox tbx_upIp;
        private Label lbl_upIp;
        private TextBox tbx_mac;
        private Label lbl_mac;
        private TextBox tbx_gateway;
        private Label lbl_gateway;
        private TextBox tbx_mask;
        private Label lbl_mask;
        private TextBox tbx_ip;
        private Label lbl_ip;
        private TextBox tbx_name;
        private Label lbl_name;
        private Button btn_ok;
        private Button btn_cancel;
        private Label lbl_ucPortNote;
        private Button btn_setUcIpA;
        private Button btn_randomMAC;
        private Label lbl_nameLength;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbx_netPara = new System.Windows.Forms.GroupBox();
            this.lbl_nameLength = new System.Windows.Forms.Label();
            this.btn_randomMAC = new System.Windows.Forms.Button();
            this.lbl_errorMsg = new System.Windows.Forms.Label();
            this.btn_setUcIpA = new System.Windows.Forms.Button();
            this.lbl_ucPortNote = new System.Windows.Forms.Label();
            this.tbx_upPort = new System.Windows.Forms.TextBox();
            this.lbl_upPort = new System.Windows.Forms.Label();
            this.tbx_upIp = new System.Windows.Forms.TextBox();
            this.lbl_upIp = new System.Windows.Forms.Label();
            this.tbx_mac = new System.Windows.Forms.TextBox();
            this.lbl_mac = new System.Windows.Forms.Label();
            this.tbx_gateway = new System.Windows.Forms.TextBox();
            this.lbl_gateway = new System.Windows.Forms.Label();
            this.tbx_mask = new System.Windows.Forms.TextBox();
            this.lbl_mask = new System.Windows.Forms.Label();
            this.tbx_ip = new System.Windows.Forms.TextBox();
            this.lbl_ip = new System.Windows.Forms.Label();
            this.tbx_name = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.gbx_netPara.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbx_netPara
            // 
            this.gbx_netPara.Controls.Add(this.lbl_nameLength);
            this.gbx_netPara.Controls.Add(this.btn_randomMAC);
            this.gbx_netPara.Controls.Add(this.lbl_errorMsg);
            this.gbx_netPara.Controls.Add(this.btn_setUcIpA);
            this.gbx_netPara.Controls.Add(this.lbl_ucPortNote);
            this.gbx_netPara.Controls.Add(this.tbx_upPort);
            this.gbx_netPara.Controls.Add(this.lbl_upPort);
            this.gbx_netPara.Controls.Add(this.tbx_upIp);
            this.gbx_netPara.Controls.Add(this.lbl_upIp);
            this.gbx_netPara.Controls.Add(this.tbx_mac);
            this.gbx_netPara.Controls.Add(this.lbl_mac);
            this.gbx_netPara.Controls.Add(this.tbx_gateway);
            this.gbx_netPara.Controls.Add(this.lbl_gateway);
            this.gbx_netPara.Controls.Add(this.tbx_mask);
            this.gbx_netPara.Controls.Add(this.lbl_mask);
            this.gbx_netPara.Controls.Add(this.tbx_ip);
            this.gbx_netPara.Controls.Add(this.lbl_ip);
            this.gbx_netPara.Controls.Add(this.tbx_name);
            this.gbx_netPara.Controls.Add(this.lbl_name);
            this.gbx_netPara.Location = new System.Drawing.Point(12, 12);
            this.gbx_netPara.Name = "gbx_netPara";
            this.gbx_netPara.Size = new System.Drawing.Size(320, 260);
            this.gbx_netPara.TabIndex = 0;
            this.gbx_netPara.TabStop = false;
            this.gbx_netPara.Text = " 网络参数： ";
            // 
            // lbl_nameLength
            // 
            this.lbl_nameLength.AutoSize = true;
            this.lbl_nameLength.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_nameLength.Location = new System.Drawing.Point(286, 39);
            this.lbl_nameLength.Name = "lbl_nameLength";
            this.lbl_nameLength.Size = new System.Drawing.Size(17, 12);
            this.lbl_nameLength.TabIndex = 18;
            this.lbl_nameLength.Text = "20";
            this.lbl_nameLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_randomMAC
            // 
            this.btn_randomMAC.Location = new System.Drawing.Point(240, 150);
            this.btn_randomMAC.Name = "btn_randomMAC";
            this.btn_randomMAC.Size = new System.Drawing.Size(60, 23);
            this.btn_randomMAC.TabIndex = 6;
            this.btn_randomMAC.Text = "随机MAC";
            this.btn_randomMAC.UseVisualStyleBackColor = true;
            this.btn_randomMAC.Click += new System.EventHandler(this.Btn_randomMAC_Click);
            // 
            // lbl_errorMsg
            // 
            this.lbl_errorMsg.AutoSize = true;
            this.lbl_errorMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_errorMsg.Location = new System.Drawing.Point(84, 242);
            this.lbl_errorMsg.Name = "lbl_errorMsg";
            this.lbl_errorMsg.Size = new System.Drawing.Size(161, 12);
            this.lbl_errorMsg.TabIndex = 14;
            this.lbl_errorMsg.Text = "- 输入内容有格式不正确！ -";
            // 
            // btn_setUcIpA
            // 
            this.btn_setUcIpA.Location = new System.Drawing.Point(240, 180);
            this.btn_setUcIpA.Name = "btn_setUcIpA";
            this.btn_setUcIpA.Size = new System.Drawing.Size(60, 23);
            this.btn_setUcIpA.TabIndex = 8;
            this.btn_setUcIpA.Text = "本机IP";
            this.btn_setUcIpA.UseVisualStyleBackColor = true;
            this.btn_setUcIpA.Click += new System.EventHandler(this.btn_setUcIpA_Click);
            // 
            // lbl_ucPortNote
            // 
            this.lbl_ucPortNote.AutoSize = true;
            this.lbl_ucPortNote.ForeColor = System.Drawing.Color.Blue;
            this.lbl_ucPortNote.Location = new System.Drawing.Point(163, 217);
            this.lbl_ucPortNote.Name = "lbl_ucPortNote";
            this.lbl_ucPortNote.Size = new System.Drawing.Size(143, 12);
            this.lbl_ucPortNote.TabIndex = 15;
            this.lbl_ucPortNote.Text = " <- 确保端口为： 12001 ";
            // 
            // tbx_upPort
            // 
            this.tbx_upPort.Location = new System.Drawing.Point(101, 212);
            this.tbx_upPort.Name = "tbx_upPort";
            this.tbx_upPort.Size = new System.Drawing.Size(60, 21);
            this.tbx_upPort.TabIndex = 9;
            // 
            // lbl_upPort
            // 
            this.lbl_upPort.AutoSize = true;
            this.lbl_upPort.Location = new System.Drawing.Point(23, 221);
            this.lbl_upPort.Name = "lbl_upPort";
            this.lbl_upPort.Size = new System.Drawing.Size(77, 12);
            this.lbl_upPort.TabIndex = 12;
            this.lbl_upPort.Text = "上位机端口：";
            // 
            // tbx_upIp
            // 
            this.tbx_upIp.Location = new System.Drawing.Point(101, 182);
            this.tbx_upIp.Name = "tbx_upIp";
            this.tbx_upIp.Size = new System.Drawing.Size(130, 21);
            this.tbx_upIp.TabIndex = 7;
            // 
            // lbl_upIp
            // 
            this.lbl_upIp.AutoSize = true;
            this.lbl_upIp.Location = new System.Drawing.Point(35, 191);
            this.lbl_upIp.Name = "lbl_upIp";
            this.lbl_upIp.Size = new System.Drawing.Size(65, 12);
            this.lbl_upIp.TabIndex = 10;
            this.lbl_upIp.Text = "上位机IP：";
            // 
            // tbx_mac
            // 
            this.tbx_mac.Location = new System.Drawing.Point(101, 152);
            this.tbx_mac.Name = "tbx_mac";
            this.tbx_mac.Size = new System.Drawing.Size(130, 21);
            this.tbx_mac.TabIndex = 5;
            // 
            // lbl_mac
            // 
            this.lbl_mac.AutoSize = true;
            this.lbl_mac.Location = new System.Drawing.Point(41, 161);
            this.lbl_mac.Name = "lbl_mac";
            this.lbl_mac.Size = new System.Drawing.Size(59, 12);
            this.lbl_mac.TabIndex = 8;
            this.lbl_mac.Text = "MAC地址：";
            // 
            // tbx_gateway
            // 
            this.tbx_gateway.Location = new System.Drawing.Point(101, 122);
            this.tbx_gateway.Name = "tbx_gateway";
            this.tbx_gateway.Size = new System.Drawing.Size(130, 21);
            this.tbx_gateway.TabIndex = 4;
            // 
            // lbl_gateway
            // 
            this.lbl_gateway.AutoSize = true;
            this.lbl_gateway.Location = new System.Drawing.Point(35, 131);
            this.lbl_gateway.Name = "lbl_gateway";
            this.lbl_gateway.Size = new System.Drawing.Size(65, 12);
            this.lbl_gateway.TabIndex = 6;
            this.lbl_gateway.Text = "网关地址：";
            // 
            // tbx_mask
            // 
            this.tbx_mask.Location = new System.Drawing.Point(101, 92);
            this.tbx_mask.Name = "tbx_mask";
            this.tbx_mask.Size = new System.Drawing.Size(130, 21);
            this.tbx_mask.TabIndex = 3;
            // 
            // lbl_mask
            // 
            this.lbl_mask.AutoSize = true;
            this.lbl_mask.Location = new System.Drawing.Point(35, 101);
            this.lbl_mask.Name = "lbl_mask";
            this.lbl_mask.Size = new System.Drawing.Size(65, 12);
            this.lbl_mask.TabIndex = 4;
            this.lbl_mask.Text = "子网掩码：";
            // 
            // tbx_ip
            // 
            this.tbx_ip.Location = new System.Drawing.Point(101, 62);
            this.tbx_ip.Name = "tbx_ip";
            this.tbx_ip.Size = new System.Drawing.Size(130, 21);
            this.tbx_ip.TabIndex = 2;
            // 
            // lbl_ip
            // 
            this.lbl_ip.AutoSize = true;
            this.lbl_ip.Location = new System.Drawing.Point(47, 71);
            this.lbl_ip.Name = "lbl_ip";
            this.lbl_ip.Size = new System.Drawing.Size(53, 12);
            this.lbl_ip.TabIndex = 2;
            this.lbl_ip.Text = "IP地址：";
            // 
            // tbx_name
            // 
            this.tbx_name.Location = new System.Drawing.Point(101, 32);
            this.tbx_name.Name = "tbx_name";
            this.tbx_name.Size = new System.Drawing.Size(180, 21);
            this.tbx_name.TabIndex = 1;
            this.tbx_name.TextChanged += new System.EventHandler(this.Tbx_name_TextChanged);
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(35, 41);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(65, 12);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "网关名称：";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(123, 284);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(100, 28);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "修改参数";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(232, 284);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(100, 28);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "取 消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmGatewayNetPara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 324);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gbx_netPara);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmGatewayNetPara";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网关网络参数设置";
            this.Activated += new System.EventHandler(this.GatewayNetPara_Activated);
            this.Load += new System.EventHandler(this.GatewayNetPara_Load);
            this.gbx_netPara.ResumeLayout(false);
            this.gbx_netPara.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
