namespace bravaTix
{
    partial class FrmUserPwd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbx_userList = new System.Windows.Forms.GroupBox();
            this.dgv_list = new System.Windows.Forms.DataGridView();
            this.cln_list_nur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cln_list_none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_mod = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_modifyPara = new System.Windows.Forms.Button();
            this.tbx_para1 = new System.Windows.Forms.TextBox();
            this.lbl_paraMsg = new System.Windows.Forms.Label();
            this.lbl_para3 = new System.Windows.Forms.Label();
            this.tbx_para3 = new System.Windows.Forms.TextBox();
            this.lbl_para2 = new System.Windows.Forms.Label();
            this.tbx_para2 = new System.Windows.Forms.TextBox();
            this.lbl_para1 = new System.Windows.Forms.Label();
            this.gbx_para = new System.Windows.Forms.GroupBox();
            this.btn_autoLogin = new System.Windows.Forms.Button();
            this.gbx_userList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).BeginInit();
            this.gbx_para.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbx_userList
            // 
            this.gbx_userList.Controls.Add(this.btn_autoLogin);
            this.gbx_userList.Controls.Add(this.dgv_list);
            this.gbx_userList.Controls.Add(this.btn_del);
            this.gbx_userList.Controls.Add(this.btn_mod);
            this.gbx_userList.Controls.Add(this.btn_add);
            this.gbx_userList.Location = new System.Drawing.Point(21, 15);
            this.gbx_userList.Name = "gbx_userList";
            this.gbx_userList.Size = new System.Drawing.Size(200, 320);
            this.gbx_userList.TabIndex = 0;
            this.gbx_userList.TabStop = false;
            this.gbx_userList.Text = " 账号列表 ";
            // 
            // dgv_list
            // 
            this.dgv_list.AllowUserToAddRows = false;
            this.dgv_list.AllowUserToDeleteRows = false;
            this.dgv_list.AllowUserToResizeColumns = false;
            this.dgv_list.AllowUserToResizeRows = false;
            this.dgv_list.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgv_list.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_list.ColumnHeadersHeight = 25;
            this.dgv_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cln_list_nur,
            this.cln_list_none});
            this.dgv_list.Location = new System.Drawing.Point(14, 29);
            this.dgv_list.MultiSelect = false;
            this.dgv_list.Name = "dgv_list";
            this.dgv_list.ReadOnly = true;
            this.dgv_list.RowHeadersVisible = false;
            this.dgv_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_list.ShowCellErrors = false;
            this.dgv_list.ShowCellToolTips = false;
            this.dgv_list.ShowRowErrors = false;
            this.dgv_list.Size = new System.Drawing.Size(173, 177);
            this.dgv_list.StandardTab = true;
            this.dgv_list.TabIndex = 1;
            this.dgv_list.SelectionChanged += new System.EventHandler(this.dgv_list_SelectionChanged);
            // 
            // cln_list_nur
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cln_list_nur.DefaultCellStyle = dataGridViewCellStyle2;
            this.cln_list_nur.HeaderText = "账号";
            this.cln_list_nur.Name = "cln_list_nur";
            this.cln_list_nur.ReadOnly = true;
            this.cln_list_nur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cln_list_nur.Width = 169;
            // 
            // cln_list_none
            // 
            this.cln_list_none.HeaderText = "";
            this.cln_list_none.Name = "cln_list_none";
            this.cln_list_none.ReadOnly = true;
            this.cln_list_none.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_del
            // 
            this.btn_del.Location = new System.Drawing.Point(14, 250);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(85, 30);
            this.btn_del.TabIndex = 3;
            this.btn_del.Text = "删除账号";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_mod
            // 
            this.btn_mod.Location = new System.Drawing.Point(102, 250);
            this.btn_mod.Name = "btn_mod";
            this.btn_mod.Size = new System.Drawing.Size(85, 30);
            this.btn_mod.TabIndex = 4;
            this.btn_mod.Text = "修改密码";
            this.btn_mod.UseVisualStyleBackColor = true;
            this.btn_mod.Click += new System.EventHandler(this.btn_mod_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(14, 216);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(173, 30);
            this.btn_add.TabIndex = 2;
            this.btn_add.Text = "新建账号";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_modifyPara
            // 
            this.btn_modifyPara.Location = new System.Drawing.Point(21, 193);
            this.btn_modifyPara.Name = "btn_modifyPara";
            this.btn_modifyPara.Size = new System.Drawing.Size(160, 30);
            this.btn_modifyPara.TabIndex = 8;
            this.btn_modifyPara.Text = "确 认";
            this.btn_modifyPara.UseVisualStyleBackColor = true;
            this.btn_modifyPara.Click += new System.EventHandler(this.btn_modifyPara_Click);
            // 
            // tbx_para1
            // 
            this.tbx_para1.Font = new System.Drawing.Font("宋体", 10F);
            this.tbx_para1.Location = new System.Drawing.Point(21, 54);
            this.tbx_para1.Name = "tbx_para1";
            this.tbx_para1.PasswordChar = '*';
            this.tbx_para1.Size = new System.Drawing.Size(160, 23);
            this.tbx_para1.TabIndex = 5;
            this.tbx_para1.TextChanged += new System.EventHandler(this.tbx_para1_TextChanged);
            this.tbx_para1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_para1_KeyPress);
            // 
            // lbl_paraMsg
            // 
            this.lbl_paraMsg.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_paraMsg.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_paraMsg.Location = new System.Drawing.Point(242, 24);
            this.lbl_paraMsg.Name = "lbl_paraMsg";
            this.lbl_paraMsg.Size = new System.Drawing.Size(204, 55);
            this.lbl_paraMsg.TabIndex = 3;
            this.lbl_paraMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_para3
            // 
            this.lbl_para3.AutoSize = true;
            this.lbl_para3.Location = new System.Drawing.Point(23, 135);
            this.lbl_para3.Name = "lbl_para3";
            this.lbl_para3.Size = new System.Drawing.Size(77, 12);
            this.lbl_para3.TabIndex = 8;
            this.lbl_para3.Text = "再确认密码：";
            // 
            // tbx_para3
            // 
            this.tbx_para3.Font = new System.Drawing.Font("宋体", 10F);
            this.tbx_para3.Location = new System.Drawing.Point(21, 152);
            this.tbx_para3.Name = "tbx_para3";
            this.tbx_para3.PasswordChar = '*';
            this.tbx_para3.Size = new System.Drawing.Size(160, 23);
            this.tbx_para3.TabIndex = 7;
            this.tbx_para3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_para3_KeyPress);
            // 
            // lbl_para2
            // 
            this.lbl_para2.AutoSize = true;
            this.lbl_para2.Location = new System.Drawing.Point(23, 87);
            this.lbl_para2.Name = "lbl_para2";
            this.lbl_para2.Size = new System.Drawing.Size(53, 12);
            this.lbl_para2.TabIndex = 6;
            this.lbl_para2.Text = "新密码：";
            // 
            // tbx_para2
            // 
            this.tbx_para2.Font = new System.Drawing.Font("宋体", 10F);
            this.tbx_para2.Location = new System.Drawing.Point(21, 103);
            this.tbx_para2.Name = "tbx_para2";
            this.tbx_para2.PasswordChar = '*';
            this.tbx_para2.Size = new System.Drawing.Size(160, 23);
            this.tbx_para2.TabIndex = 6;
            this.tbx_para2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_para2_KeyPress);
            // 
            // lbl_para1
            // 
            this.lbl_para1.AutoSize = true;
            this.lbl_para1.Location = new System.Drawing.Point(23, 36);
            this.lbl_para1.Name = "lbl_para1";
            this.lbl_para1.Size = new System.Drawing.Size(53, 12);
            this.lbl_para1.TabIndex = 4;
            this.lbl_para1.Text = "旧密码：";
            // 
            // gbx_para
            // 
            this.gbx_para.Controls.Add(this.lbl_para1);
            this.gbx_para.Controls.Add(this.lbl_para2);
            this.gbx_para.Controls.Add(this.lbl_para3);
            this.gbx_para.Controls.Add(this.tbx_para2);
            this.gbx_para.Controls.Add(this.btn_modifyPara);
            this.gbx_para.Controls.Add(this.tbx_para1);
            this.gbx_para.Controls.Add(this.tbx_para3);
            this.gbx_para.Location = new System.Drawing.Point(246, 105);
            this.gbx_para.Name = "gbx_para";
            this.gbx_para.Size = new System.Drawing.Size(200, 230);
            this.gbx_para.TabIndex = 12;
            this.gbx_para.TabStop = false;
            this.gbx_para.Text = " 修改密码 ";
            // 
            // btn_autoLogin
            // 
            this.btn_autoLogin.Location = new System.Drawing.Point(14, 283);
            this.btn_autoLogin.Name = "btn_autoLogin";
            this.btn_autoLogin.Size = new System.Drawing.Size(173, 30);
            this.btn_autoLogin.TabIndex = 5;
            this.btn_autoLogin.Text = "开启 账号自动登录";
            this.btn_autoLogin.UseVisualStyleBackColor = true;
            this.btn_autoLogin.Click += new System.EventHandler(this.btn_autoLogin_Click);
            // 
            // FrmUserPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 355);
            this.Controls.Add(this.gbx_para);
            this.Controls.Add(this.lbl_paraMsg);
            this.Controls.Add(this.gbx_userList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserPwd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账号密码管理";
            this.Load += new System.EventHandler(this.FrmUserPwd_Load);
            this.gbx_userList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).EndInit();
            this.gbx_para.ResumeLayout(false);
            this.gbx_para.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbx_userList;
        private System.Windows.Forms.DataGridView dgv_list;
        private System.Windows.Forms.Button btn_modifyPara;
        private System.Windows.Forms.Button btn_mod;
        private System.Windows.Forms.TextBox tbx_para1;
        private System.Windows.Forms.Label lbl_paraMsg;
        private System.Windows.Forms.Label lbl_para3;
        private System.Windows.Forms.TextBox tbx_para3;
        private System.Windows.Forms.Label lbl_para2;
        private System.Windows.Forms.TextBox tbx_para2;
        private System.Windows.Forms.Label lbl_para1;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_del;
        private System.Windows.Forms.GroupBox gbx_para;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_list_nur;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_list_none;
        private System.Windows.Forms.Button btn_autoLogin;
    }
}
