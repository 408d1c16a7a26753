/*
 * A one-line dialog sends a payload through its owner form, either as plain text or as
 * space-separated hex bytes. The payload can optionally be stored in one of ten numbered slots on
 * the terminal. In hex mode typed keys are filtered and the text is validated again on send; plain
 * text is converted to hex first, so the payload always goes out as a hex string. Toggling hex
 * mode rewrites the current text between readable GBK text and hex. A 500 ms timer polls a success
 * flag on the main form and shows a status label, which any edit hides again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace bravaTix
{
    public class FrmTransmit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set from Owner in Load; the tick handler checks it for null before reading the success
        /// flag.
        /// </summary>
        private FrmMain fmn;
        private System.Windows.Forms.TextBox tbx_data;
        private System.Windows.Forms.ComboBox cbx_saveNur;
        private System.Windows.Forms.Button btn_send;
        private System.Windows.Forms.CheckBox ckx_save;
        private System.Windows.Forms.CheckBox ckx_hex;
        private System.Windows.Forms.Timer _tmr_tt;
        private System.Windows.Forms.Label lbl_tt_state;
        private DataConvertAndVerify dcav = new DataConvertAndVerify();

        // 子窗体向主窗体传递的全局参数
        public string gv_smart_nur = "";

        private System.ComponentModel.IContainer components = null;

        public FrmTransmit()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbx_data = new System.Windows.Forms.TextBox();
            this.cbx_saveNur = new System.Windows.Forms.ComboBox();
            this.btn_send = new System.Windows.Forms.Button();
            this.ckx_save = new System.Windows.Forms.CheckBox();
            this.ckx_hex = new System.Windows.Forms.CheckBox();
            this._tmr_tt = new System.Windows.Forms.Timer(this.components);
            this.lbl_tt_state = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbx_data
            // 
            this.tbx_data.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbx_data.Location = new System.Drawing.Point(70, 29);
            this.tbx_data.Name = "tbx_data";
            this.tbx_data.Size = new System.Drawing.Size(315, 23);
            this.tbx_data.TabIndex = 0;
            this.tbx_data.TextChanged += new System.EventHandler(this.tbx_data_TextChanged);
            this.tbx_data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_data_KeyPress);
            // 
            // cbx_saveNur
            // 
            this.cbx_saveNur.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_saveNur.FormattingEnabled = true;
            this.cbx_saveNur.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbx_saveNur.Location = new System.Drawing.Point(15, 31);
            this.cbx_saveNur.Name = "cbx_saveNur";
            this.cbx_saveNur.Size = new System.Drawing.Size(45, 20);
            this.cbx_saveNur.TabIndex = 1;
            // 
            // btn_send
            // 
            this.btn_send.Location = new System.Drawing.Point(395, 26);
            this.btn_send.Name = "btn_send";
            this.btn_send.Size = new System.Drawing.Size(80, 26);
            this.btn_send.TabIndex = 2;
            this.btn_send.Text = "发送";
            this.btn_send.UseVisualStyleBackColor = true;
            this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // ckx_save
            // 
            this.ckx_save.AutoSize = true;
            this.ckx_save.Location = new System.Drawing.Point(15, 11);
            this.ckx_save.Name = "ckx_save";
            this.ckx_save.Size = new System.Drawing.Size(120, 16);
            this.ckx_save.TabIndex = 4;
            this.ckx_save.Text = "保存数据至终端中";
            this.ckx_save.UseVisualStyleBackColor = true;
            this.ckx_save.CheckedChanged += new System.EventHandler(this.ckx_save_CheckedChanged);
            // 
            // ckx_hex
            // 
            this.ckx_hex.AutoSize = true;
            this.ckx_hex.Location = new System.Drawing.Point(318, 11);
            this.ckx_hex.Name = "ckx_hex";
            this.ckx_hex.Size = new System.Drawing.Size(72, 16);
            this.ckx_hex.TabIndex = 5;
            this.ckx_hex.Text = "十六进制";
            this.ckx_hex.UseVisualStyleBackColor = true;
            this.ckx_hex.CheckedChanged += new System.EventHandler(this.ckx_hex_CheckedChanged);
            // 
            // _tmr_tt
            // 
            this._tmr_tt.Interval = 500;
            this._tmr_tt.Tick += new System.EventHandler(this._tmr_tt_Tick);
            // 
            // lbl_tt_state
            // 
            this.lbl_tt_state.AutoSize = true;
            this.lbl_tt_state.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_tt_state.Location = new System.Drawing.Point(180, 12);
            this.lbl_tt_state.Name = "lbl_tt_state";
            this.lbl_tt_state.Size = new System.Drawing.Size(77, 12);
            this.lbl_tt_state.TabIndex = 6;
            this.lbl_tt_state.Text = "数据发送成功";
            this.lbl_tt_state.Visible = false;
            // 
            // FrmTransmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 61);
            this.Controls.Add(this.lbl_tt_state);
            this.Controls.Add(this.ckx_hex);
            this.Controls.Add(this.ckx_save);
            this.Controls.Add(this.btn_send);
            this.Controls.Add(this.cbx_saveNur);
            this.Controls.Add(this.tbx_data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmTransmit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "智能终端 数据处理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTransmit_FormClosing);
            this.Load += new System.EventHandler(this.FrmTransmit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private void FrmTransmit_Load(object sender, System.EventArgs e)
        {
            // Owner must be a FrmMain, otherwise the cast throws.
            fmn = (FrmMain)Owner;
            this.Text = "智能终端-数据处理 （" + gv_smart_nur + "）";
            cbx_saveNur.Visible = false;
            cbx_saveNur.SelectedIndex = 0;
            // With the slot box hidden the text box spans 15 to 385, the same right edge as 70 +
            // 315 when the box is shown.
            tbx_data.Left = 15;
            tbx_data.Width = 370;
            // Polling starts here and stops in FormClosing.
            _tmr_tt.Enabled = true;
        }

        private void ckx_save_CheckedChanged(object sender, System.EventArgs e)
        {
            if(ckx_save.Checked)
            {
                cbx_saveNur.Visible = true;
                tbx_data.Left = 70;
                tbx_data.Width = 315;
            }
            else
            {
                cbx_saveNur.Visible = false;
                tbx_data.Left = 15;
                tbx_data.Width = 370;
            }
            tbx_data.Focus();

        }

        private void tbx_data_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(ckx_hex.Checked)
            {
                // Allows 0-9, A-F, a-f, backspace (char 8) and space, and swallows every other
                // key; pasted text is not filtered here.
                if (!Char.IsDigit(e.KeyChar) && (e.KeyChar < 'A' || e.KeyChar > 'F') && (e.KeyChar < 'a' || e.KeyChar > 'f') && e.KeyChar != (char)8 && e.KeyChar !=' ') 
                {
                    e.Handled = true;
                }
            }
             
        
        }

        private void ckx_hex_CheckedChanged(object sender, System.EventArgs e)
        {
            if(ckx_hex.Checked)
            {
                if(tbx_data.Text!="")
                {
                   // Readable text becomes its hex form, so the box always shows the current
                   // mode's representation.
                   tbx_data.Text = dcav.StringShowToHexString(tbx_data.Text);

                }
                 
            }
            else
            {
                if(tbx_data.Text!="")
                {
                    byte[] byte_gb2312 = dcav.StringHexToByteArray(tbx_data.Text);
                    // A null result means the text is not valid hex, and the box is then left
                    // unchanged.
                    if (byte_gb2312 != null)
                    {
                        tbx_data.Text = dcav.ByteArrayToFormatString(byte_gb2312, "GBK");
                    }
                }
            }
            tbx_data.Focus();
            // Replacing Text moves the caret, so it is put back at the end for continued typing.
            tbx_data.Select(tbx_data.Text.Length, 0);
        }

        private void btn_send_Click(object sender, System.EventArgs e)
        {
            lbl_tt_state.Visible = false;
            // Clearing the label first means a stale success notice never stays up after a new
            // send attempt.
            if(tbx_data.Text=="") return;
            string my_gb2312 = "";
            if(ckx_hex.Checked)
            {
                // 检查格式
                string[] split = tbx_data.Text.Split(new char[] { ' ' });
                // Every space-separated token must be exactly two hex digits, so "0A 1B" passes,
                // while "0A1B", "0G", a leading or trailing space, or a double space is rejected.
                bool flag_geshi_ok = true;
                foreach (string item in split)
                {
                    // Each token must be two characters that also parse as hex, because the key
                    // filter does not cover pasted text.
                    if (item.Length != 2 || dcav.StringHexToByteArray(item) == null)
                    {
                        flag_geshi_ok = false;
                        break;
                    }
                }

                if (flag_geshi_ok)
                {
                    my_gb2312 = tbx_data.Text;
                }
                else
                {
                    MessageBox.Show("输入的十六进制格式不正确！二位+空格", "提示！");
                    return;
                }
    
            }
            else
                my_gb2312 = dcav.StringShowToHexString(tbx_data.Text);

            if(my_gb2312!="")
            {
                string cm2 = "comm_485";
                // Parameters are terminal id, channel "1", hex payload, and save slot, which stays
                // empty unless saving.
                string[] str_csname = new string[] { gv_smart_nur, "1", my_gb2312, "" }; //参数中务必包含频道
                if(ckx_save.Checked)
                {
                    // The slot text is "1" to "10"; Load selects index 0 so it is never empty.
                    str_csname[3] = cbx_saveNur.Text;  // 往终端保存数据
                    cm2 = "comm_485_save";

                }
                // The save flag only switches the command name, while the parameter layout stays
                // the same.
                fmn.SendOrderData(cm2, str_csname, null);
            } 
        }

        private void _tmr_tt_Tick(object sender, System.EventArgs e)
        {
            if (fmn != null && fmn.flag_transmitDataReceiveSuccess)
            {
               lbl_tt_state.Visible = true ;
               // Clearing the flag makes each success show once; without it the label would
               // reappear after every edit.
               fmn.flag_transmitDataReceiveSuccess = false;
            }
        }

        private void tbx_data_TextChanged(object sender, System.EventArgs e)
        {
            lbl_tt_state.Visible = false;
            
        }

        private void FrmTransmit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
             // Stops polling so the main form's flag is not consumed after the dialog closes.
             _tmr_tt.Enabled = false;
        }
    }
}
