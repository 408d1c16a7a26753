namespace bravaTix
{
    partial class FrmSceneLink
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbx_list = new System.Windows.Forms.GroupBox();
            this.dgv_list = new System.Windows.Forms.DataGridView();
            this.cln_list_nur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cln_list_none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_getSceneLink = new System.Windows.Forms.Button();
            this.btn_clearSceneLink = new System.Windows.Forms.Button();
            this.btn_addSceneLink = new System.Windows.Forms.Button();
            this.btn_delSceneLink = new System.Windows.Forms.Button();
            this.gbx_content = new System.Windows.Forms.GroupBox();
            this.dgv_SceneLink = new System.Windows.Forms.DataGridView();
            this.cln_nr_device = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cln_nr_channelNur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cln_nr_channelValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cln_nr_None = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_getContent = new System.Windows.Forms.Button();
            this.tmr_receiveData = new System.Windows.Forms.Timer(this.components);
            this.lbl_currentNur = new System.Windows.Forms.Label();
            this.tbx_scenelink = new System.Windows.Forms.TextBox();
            this.tbx_device = new System.Windows.Forms.TextBox();
            this.tbx_channel = new System.Windows.Forms.TextBox();
            this.tbx_channelValue = new System.Windows.Forms.TextBox();
            this.btn_delContent = new System.Windows.Forms.Button();
            this.btn_addContent = new System.Windows.Forms.Button();
            this.btn_clearContent = new System.Windows.Forms.Button();
            this.lbl_device = new System.Windows.Forms.Label();
            this.lbl_channel = new System.Windows.Forms.Label();
            this.lbl_channelValue = new System.Windows.Forms.Label();
            this.btn_callScene = new System.Windows.Forms.Button();
            this.lbl_check = new System.Windows.Forms.Label();
            this.lbl_ac_check = new System.Windows.Forms.Label();
            this.gbx_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).BeginInit();
            this.gbx_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SceneLink)).BeginInit();
            this.SuspendLayout();
            // 
            // gbx_list
            // 
            this.gbx_list.Controls.Add(this.dgv_list);
            this.gbx_list.Location = new System.Drawing.Point(13, 13);
            this.gbx_list.Name = "gbx_list";
            this.gbx_list.Size = new System.Drawing.Size(140, 346);
            this.gbx_list.TabIndex = 0;
            this.gbx_list.TabStop = false;
            this.gbx_list.Text = " 联动列表： ";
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
            this.dgv_list.Location = new System.Drawing.Point(10, 30);
            this.dgv_list.MultiSelect = false;
            this.dgv_list.Name = "dgv_list";
            this.dgv_list.ReadOnly = true;
            this.dgv_list.RowHeadersVisible = false;
            this.dgv_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_list.ShowCellErrors = false;
            this.dgv_list.ShowCellToolTips = false;
            this.dgv_list.ShowRowErrors = false;
            this.dgv_list.Size = new System.Drawing.Size(120, 301);
            this.dgv_list.StandardTab = true;
            this.dgv_list.TabIndex = 0;
            this.dgv_list.SelectionChanged += new System.EventHandler(this.dgv_list_SelectionChanged);
            // 
            // cln_list_nur
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cln_list_nur.DefaultCellStyle = dataGridViewCellStyle2;
            this.cln_list_nur.HeaderText = "编号";
            this.cln_list_nur.Name = "cln_list_nur";
            this.cln_list_nur.ReadOnly = true;
            this.cln_list_nur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cln_list_nur.Width = 120;
            // 
            // cln_list_none
            // 
            this.cln_list_none.HeaderText = "";
            this.cln_list_none.Name = "cln_list_none";
            this.cln_list_none.ReadOnly = true;
            this.cln_list_none.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_getSceneLink
            // 
            this.btn_getSceneLink.Location = new System.Drawing.Point(159, 84);
            this.btn_getSceneLink.Name = "btn_getSceneLink";
            this.btn_getSceneLink.Size = new System.Drawing.Size(130, 28);
            this.btn_getSceneLink.TabIndex = 1;
            this.btn_getSceneLink.Text = "<< 获取列表";
            this.btn_getSceneLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_getSceneLink.UseVisualStyleBackColor = true;
            this.btn_getSceneLink.Click += new System.EventHandler(this.btn_getSL_Click);
            // 
            // btn_clearSceneLink
            // 
            this.btn_clearSceneLink.Location = new System.Drawing.Point(171, 314);
            this.btn_clearSceneLink.Name = "btn_clearSceneLink";
            this.btn_clearSceneLink.Size = new System.Drawing.Size(100, 28);
            this.btn_clearSceneLink.TabIndex = 7;
            this.btn_clearSceneLink.Text = "清空";
            this.btn_clearSceneLink.UseVisualStyleBackColor = true;
            this.btn_clearSceneLink.Click += new System.EventHandler(this.btn_clearSceneLink_Click);
            // 
            // btn_addSceneLink
            // 
            this.btn_addSceneLink.Location = new System.Drawing.Point(171, 246);
            this.btn_addSceneLink.Name = "btn_addSceneLink";
            this.btn_addSceneLink.Size = new System.Drawing.Size(100, 28);
            this.btn_addSceneLink.TabIndex = 5;
            this.btn_addSceneLink.Text = "添加";
            this.btn_addSceneLink.UseVisualStyleBackColor = true;
            this.btn_addSceneLink.Click += new System.EventHandler(this.btn_addSceneLink_Click);
            // 
            // btn_delSceneLink
            // 
            this.btn_delSceneLink.Location = new System.Drawing.Point(171, 280);
            this.btn_delSceneLink.Name = "btn_delSceneLink";
            this.btn_delSceneLink.Size = new System.Drawing.Size(100, 28);
            this.btn_delSceneLink.TabIndex = 6;
            this.btn_delSceneLink.Text = "删除";
            this.btn_delSceneLink.UseVisualStyleBackColor = true;
            this.btn_delSceneLink.Click += new System.EventHandler(this.btn_delSceneLink_Click);
            // 
            // gbx_content
            // 
            this.gbx_content.Controls.Add(this.dgv_SceneLink);
            this.gbx_content.Location = new System.Drawing.Point(295, 13);
            this.gbx_content.Name = "gbx_content";
            this.gbx_content.Size = new System.Drawing.Size(290, 346);
            this.gbx_content.TabIndex = 1;
            this.gbx_content.TabStop = false;
            this.gbx_content.Text = " 联动列表： ";
            // 
            // dgv_SceneLink
            // 
            this.dgv_SceneLink.AllowUserToAddRows = false;
            this.dgv_SceneLink.AllowUserToDeleteRows = false;
            this.dgv_SceneLink.AllowUserToResizeColumns = false;
            this.dgv_SceneLink.AllowUserToResizeRows = false;
            this.dgv_SceneLink.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgv_SceneLink.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SceneLink.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_SceneLink.ColumnHeadersHeight = 25;
            this.dgv_SceneLink.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_SceneLink.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cln_nr_device,
            this.cln_nr_channelNur,
            this.cln_nr_channelValue,
            this.cln_nr_None});
            this.dgv_SceneLink.Location = new System.Drawing.Point(10, 30);
            this.dgv_SceneLink.MultiSelect = false;
            this.dgv_SceneLink.Name = "dgv_SceneLink";
            this.dgv_SceneLink.ReadOnly = true;
            this.dgv_SceneLink.RowHeadersVisible = false;
            this.dgv_SceneLink.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_SceneLink.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_SceneLink.ShowCellErrors = false;
            this.dgv_SceneLink.ShowCellToolTips = false;
            this.dgv_SceneLink.ShowRowErrors = false;
            this.dgv_SceneLink.Size = new System.Drawing.Size(268, 301);
            this.dgv_SceneLink.StandardTab = true;
            this.dgv_SceneLink.TabIndex = 8;
            // 
            // cln_nr_device
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cln_nr_device.DefaultCellStyle = dataGridViewCellStyle4;
            this.cln_nr_device.HeaderText = "设备号";
            this.cln_nr_device.Name = "cln_nr_device";
            this.cln_nr_device.ReadOnly = true;
            this.cln_nr_device.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cln_nr_device.Width = 87;
            // 
            // cln_nr_channelNur
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cln_nr_channelNur.DefaultCellStyle = dataGridViewCellStyle5;
            this.cln_nr_channelNur.HeaderText = "通道号";
            this.cln_nr_channelNur.Name = "cln_nr_channelNur";
            this.cln_nr_channelNur.ReadOnly = true;
            this.cln_nr_channelNur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cln_nr_channelNur.Width = 80;
            // 
            // cln_nr_channelValue
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cln_nr_channelValue.DefaultCellStyle = dataGridViewCellStyle6;
            this.cln_nr_channelValue.HeaderText = "数值";
            this.cln_nr_channelValue.Name = "cln_nr_channelValue";
            this.cln_nr_channelValue.ReadOnly = true;
            this.cln_nr_channelValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cln_nr_channelValue.Width = 80;
            // 
            // cln_nr_None
            // 
            this.cln_nr_None.HeaderText = "";
            this.cln_nr_None.Name = "cln_nr_None";
            this.cln_nr_None.ReadOnly = true;
            this.cln_nr_None.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_getContent
            // 
            this.btn_getContent.Location = new System.Drawing.Point(159, 118);
            this.btn_getContent.Name = "btn_getContent";
            this.btn_getContent.Size = new System.Drawing.Size(130, 28);
            this.btn_getContent.TabIndex = 2;
            this.btn_getContent.Text = "获取内容 >>";
            this.btn_getContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_getContent.UseVisualStyleBackColor = true;
            this.btn_getContent.Click += new System.EventHandler(this.btn_getContent_Click);
            // 
            // tmr_receiveData
            // 
            this.tmr_receiveData.Interval = 500;
            this.tmr_receiveData.Tick += new System.EventHandler(this.tmr_receiveData_Tick);
            // 
            // lbl_currentNur
            // 
            this.lbl_currentNur.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_currentNur.Location = new System.Drawing.Point(586, 13);
            this.lbl_currentNur.Name = "lbl_currentNur";
            this.lbl_currentNur.Size = new System.Drawing.Size(50, 32);
            this.lbl_currentNur.TabIndex = 7;
            this.lbl_currentNur.Text = "12";
            this.lbl_currentNur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbx_scenelink
            // 
            this.tbx_scenelink.Location = new System.Drawing.Point(171, 219);
            this.tbx_scenelink.Name = "tbx_scenelink";
            this.tbx_scenelink.Size = new System.Drawing.Size(100, 21);
            this.tbx_scenelink.TabIndex = 4;
            // 
            // tbx_device
            // 
            this.tbx_device.Location = new System.Drawing.Point(591, 130);
            this.tbx_device.Name = "tbx_device";
            this.tbx_device.Size = new System.Drawing.Size(100, 21);
            this.tbx_device.TabIndex = 9;
            // 
            // tbx_channel
            // 
            this.tbx_channel.Location = new System.Drawing.Point(591, 174);
            this.tbx_channel.Name = "tbx_channel";
            this.tbx_channel.Size = new System.Drawing.Size(100, 21);
            this.tbx_channel.TabIndex = 10;
            // 
            // tbx_channelValue
            // 
            this.tbx_channelValue.Location = new System.Drawing.Point(591, 218);
            this.tbx_channelValue.Name = "tbx_channelValue";
            this.tbx_channelValue.Size = new System.Drawing.Size(100, 21);
            this.tbx_channelValue.TabIndex = 11;
            // 
            // btn_delContent
            // 
            this.btn_delContent.Location = new System.Drawing.Point(591, 280);
            this.btn_delContent.Name = "btn_delContent";
            this.btn_delContent.Size = new System.Drawing.Size(100, 28);
            this.btn_delContent.TabIndex = 13;
            this.btn_delContent.Text = "删除";
            this.btn_delContent.UseVisualStyleBackColor = true;
            this.btn_delContent.Click += new System.EventHandler(this.btn_delContent_Click);
            // 
            // btn_addContent
            // 
            this.btn_addContent.Location = new System.Drawing.Point(591, 246);
            this.btn_addContent.Name = "btn_addContent";
            this.btn_addContent.Size = new System.Drawing.Size(100, 28);
            this.btn_addContent.TabIndex = 12;
            this.btn_addContent.Text = "添加";
            this.btn_addContent.UseVisualStyleBackColor = true;
            this.btn_addContent.Click += new System.EventHandler(this.btn_addContent_Click);
            // 
            // btn_clearContent
            // 
            this.btn_clearContent.Location = new System.Drawing.Point(591, 314);
            this.btn_clearContent.Name = "btn_clearContent";
            this.btn_clearContent.Size = new System.Drawing.Size(100, 28);
            this.btn_clearContent.TabIndex = 14;
            this.btn_clearContent.Text = "清空";
            this.btn_clearContent.UseVisualStyleBackColor = true;
            this.btn_clearContent.Click += new System.EventHandler(this.btn_clearContent_Click);
            // 
            // lbl_device
            // 
            this.lbl_device.AutoSize = true;
            this.lbl_device.Location = new System.Drawing.Point(591, 115);
            this.lbl_device.Name = "lbl_device";
            this.lbl_device.Size = new System.Drawing.Size(53, 12);
            this.lbl_device.TabIndex = 15;
            this.lbl_device.Text = "设备号：";
            // 
            // lbl_channel
            // 
            this.lbl_channel.AutoSize = true;
            this.lbl_channel.Location = new System.Drawing.Point(591, 159);
            this.lbl_channel.Name = "lbl_channel";
            this.lbl_channel.Size = new System.Drawing.Size(53, 12);
            this.lbl_channel.TabIndex = 16;
            this.lbl_channel.Text = "通道号：";
            // 
            // lbl_channelValue
            // 
            this.lbl_channelValue.AutoSize = true;
            this.lbl_channelValue.Location = new System.Drawing.Point(591, 202);
            this.lbl_channelValue.Name = "lbl_channelValue";
            this.lbl_channelValue.Size = new System.Drawing.Size(41, 12);
            this.lbl_channelValue.TabIndex = 17;
            this.lbl_channelValue.Text = "数值：";
            // 
            // btn_callScene
            // 
            this.btn_callScene.Location = new System.Drawing.Point(171, 169);
            this.btn_callScene.Name = "btn_callScene";
            this.btn_callScene.Size = new System.Drawing.Size(100, 28);
            this.btn_callScene.TabIndex = 3;
            this.btn_callScene.Text = "调用";
            this.btn_callScene.UseVisualStyleBackColor = true;
            this.btn_callScene.Click += new System.EventHandler(this.btn_callScene_Click);
            // 
            // lbl_check
            // 
            this.lbl_check.ForeColor = System.Drawing.Color.Red;
            this.lbl_check.Location = new System.Drawing.Point(163, 60);
            this.lbl_check.Name = "lbl_check";
            this.lbl_check.Size = new System.Drawing.Size(119, 16);
            this.lbl_check.TabIndex = 19;
            this.lbl_check.Text = " - 未接受到数据！ -";
            this.lbl_check.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ac_check
            // 
            this.lbl_ac_check.ForeColor = System.Drawing.Color.Red;
            this.lbl_ac_check.Location = new System.Drawing.Point(586, 60);
            this.lbl_ac_check.Name = "lbl_ac_check";
            this.lbl_ac_check.Size = new System.Drawing.Size(119, 16);
            this.lbl_ac_check.TabIndex = 20;
            this.lbl_ac_check.Text = " - 未接受到数据！ -";
            this.lbl_ac_check.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSceneLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 370);
            this.Controls.Add(this.lbl_ac_check);
            this.Controls.Add(this.lbl_check);
            this.Controls.Add(this.btn_callScene);
            this.Controls.Add(this.lbl_channelValue);
            this.Controls.Add(this.lbl_channel);
            this.Controls.Add(this.lbl_device);
            this.Controls.Add(this.btn_delContent);
            this.Controls.Add(this.btn_addContent);
            this.Controls.Add(this.btn_clearContent);
            this.Controls.Add(this.tbx_channelValue);
            this.Controls.Add(this.tbx_channel);
            this.Controls.Add(this.tbx_device);
            this.Controls.Add(this.tbx_scenelink);
            this.Controls.Add(this.lbl_currentNur);
            this.Controls.Add(this.btn_getContent);
            this.Controls.Add(this.gbx_content);
            this.Controls.Add(this.btn_delSceneLink);
            this.Controls.Add(this.btn_addSceneLink);
            this.Controls.Add(this.btn_clearSceneLink);
            this.Controls.Add(this.btn_getSceneLink);
            this.Controls.Add(this.gbx_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmSceneLink";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmSceneLink";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSceneLink_FormClosing);
            this.Load += new System.EventHandler(this.FrmSceneLink_Load);
            this.gbx_list.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_list)).EndInit();
            this.gbx_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SceneLink)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbx_list;
        private System.Windows.Forms.Button btn_getSceneLink;
        private System.Windows.Forms.Button btn_clearSceneLink;
        private System.Windows.Forms.Button btn_addSceneLink;
        private System.Windows.Forms.Button btn_delSceneLink;
        private System.Windows.Forms.GroupBox gbx_content;
        private System.Windows.Forms.Button btn_getContent;
        private System.Windows.Forms.DataGridView dgv_SceneLink;
        private System.Windows.Forms.Timer tmr_receiveData;
        private System.Windows.Forms.DataGridView dgv_list;
        private System.Windows.Forms.Label lbl_currentNur;
        private System.Windows.Forms.TextBox tbx_scenelink;
        private System.Windows.Forms.TextBox tbx_device;
        private System.Windows.Forms.TextBox tbx_channel;
        private System.Windows.Forms.TextBox tbx_channelValue;
        private System.Windows.Forms.Button btn_delContent;
        private System.Windows.Forms.Button btn_addContent;
        private System.Windows.Forms.Button btn_clearContent;
        private System.Windows.Forms.Label lbl_device;
        private System.Windows.Forms.Label lbl_channel;
        private System.Windows.Forms.Label lbl_channelValue;
        private System.Windows.Forms.Button btn_callScene;
        private System.Windows.Forms.Label lbl_check;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_list_nur;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_list_none;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_nr_device;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_nr_channelNur;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_nr_channelValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cln_nr_None;
        private System.Windows.Forms.Label lbl_ac_check;
    }
}
