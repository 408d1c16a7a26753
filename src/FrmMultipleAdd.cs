/*
 * Dialog that lists addresses 0 to 63 as check boxes, pre-ticked from the used array. On OK it
 * compares each tick with that array and sends one 64-entry batch order through the owning
 * FrmMain. It needs an FrmMain as Owner, because Load casts Owner to that type.
 */
using System;
using System.Windows.Forms;

namespace bravaTix
{
    /// <summary>
    /// 批量添加/删除终端设备：勾选的地址添加，取消勾选的已用地址删除
    /// </summary>
    public class FrmMultipleAdd : Form
    {
        private FrmMain fmn;
        private byte[] gv_used;
        private CheckedListBox clb_address;
        private Label lbl_remarks;
        private Button btn_ok;
        private Button btn_cancel;

        private System.ComponentModel.IContainer components = null;

        //used：64 项，下标为设备地址，1 表示已用
        public FrmMultipleAdd(byte[] used)
        {
            InitializeComponent();
            // The array is kept, not copied, and needs at least 64 entries; fewer makes Load
            // throw.
            gv_used = used;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmMultipleAdd_Load(object sender, EventArgs e)
        {
            fmn = (FrmMain)Owner;
            // Item i stands for address i, so GetItemChecked(i) in btn_ok_Click reads back the
            // same address.
            for (int i = 0; i < 64; i++)
                clb_address.Items.Add(i.ToString(), gv_used[i] == 1);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Each address sends 1 to add, 2 to delete or 0 to leave it as it is.
            string[] para = new string[64];
            bool changed = false;
            for (int i = 0; i < 64; i++)
            {
                bool isChecked = clb_address.GetItemChecked(i);
                para[i] = "0";
                // Address 5 ticked with used 0 sends "1"; address 7 unticked with used 1 sends
                // "2"; unchanged ones send "0".
                if (isChecked && gv_used[i] != 1) para[i] = "1";
                else if (!isChecked && gv_used[i] == 1) para[i] = "2";
                if (para[i] != "0") changed = true;
            }
            // The list update is switched on before sending, as the reply may come at once.
            if (changed)
            {
                fmn.SetAutoUpateDgvZigbeeList(true);
                fmn.SendOrderData("zbe_multi", para, null);
            }
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.clb_address = new System.Windows.Forms.CheckedListBox();
            this.lbl_remarks = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clb_address
            // 
            this.clb_address.CheckOnClick = true;
            this.clb_address.ColumnWidth = 50;
            this.clb_address.FormattingEnabled = true;
            this.clb_address.Location = new System.Drawing.Point(12, 32);
            this.clb_address.MultiColumn = true;
            this.clb_address.Name = "clb_address";
            this.clb_address.Size = new System.Drawing.Size(410, 260);
            this.clb_address.TabIndex = 0;
            // 
            // lbl_remarks
            // 
            this.lbl_remarks.AutoSize = true;
            this.lbl_remarks.Location = new System.Drawing.Point(12, 12);
            this.lbl_remarks.Name = "lbl_remarks";
            this.lbl_remarks.Size = new System.Drawing.Size(300, 12);
            this.lbl_remarks.TabIndex = 1;
            this.lbl_remarks.Text = "注：勾选的地址添加为终端设备，取消勾选的地址删除";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(246, 302);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(80, 26);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(342, 302);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(80, 26);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmMultipleAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 340);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_remarks);
            this.Controls.Add(this.clb_address);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMultipleAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量 添加/删除 终端设备";
            this.Load += new System.EventHandler(this.FrmMultipleAdd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
