using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace bravaTix
{
    public partial class FrmLogin : Form
    {
        private Button btn_enter;
        private TextBox tbx_user;
        private TextBox tbx_password;
        private Label lbl_pw_title;
        private Label lbl_user_title;
        private Label lbl_title;
        private Panel pnl_login;
        private Label lbl_login_title;
        private PictureBox pbx_login;
        private Label lbl_errorMsg;
        private Label lbl_mbid;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.btn_enter = new System.Windows.Forms.Button();
            this.tbx_user = new System.Windows.Forms.TextBox();
            this.tbx_password = new System.Windows.Forms.TextBox();
            this.lbl_pw_title = new System.Windows.Forms.Label();
            this.lbl_user_title = new System.Windows.Forms.Label();
            this.lbl_title = new System.Windows.Forms.Label();
            this.pnl_login = new System.Windows.Forms.Panel();
            this.lbl_errorMsg = new System.Windows.Forms.Label();
            this.lbl_login_title = new System.Windows.Forms.Label();
            this.pbx_login = new System.Windows.Forms.PictureBox();
            this.lbl_mbid = new System.Windows.Forms.Label();
            this.pnl_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_login)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_enter
            // 
            this.btn_enter.Location = new System.Drawing.Point(19, 147);
            this.btn_enter.Name = "btn_enter";
            this.btn_enter.Size = new System.Drawing.Size(170, 32);
            this.btn_enter.TabIndex = 3;
            this.btn_enter.Text = "登 录";
            this.btn_enter.UseVisualStyleBackColor = true;
            this.btn_enter.Click += new System.EventHandler(this.btn_enter_Click);
            // 
            // tbx_user
            // 
            this.tbx_user.Font = new System.Drawing.Font("宋体", 12F);
            this.tbx_user.Location = new System.Drawing.Point(19, 47);
            this.tbx_user.Name = "tbx_user";
            this.tbx_user.Size = new System.Drawing.Size(170, 26);
            this.tbx_user.TabIndex = 1;
            this.tbx_user.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_user_KeyPress);
            // 
            // tbx_password
            // 
            this.tbx_password.Font = new System.Drawing.Font("宋体", 12F);
            this.tbx_password.Location = new System.Drawing.Point(19, 104);
            this.tbx_password.Name = "tbx_password";
            this.tbx_password.PasswordChar = '*';
            this.tbx_password.Size = new System.Drawing.Size(170, 26);
            this.tbx_password.TabIndex = 2;
            this.tbx_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbx_password_KeyPress);
            // 
            // lbl_pw_title
            // 
            this.lbl_pw_title.AutoSize = true;
            this.lbl_pw_title.Location = new System.Drawing.Point(19, 88);
            this.lbl_pw_title.Name = "lbl_pw_title";
            this.lbl_pw_title.Size = new System.Drawing.Size(77, 12);
            this.lbl_pw_title.TabIndex = 4;
            this.lbl_pw_title.Text = "请输入密码：";
            // 
            // lbl_user_title
            // 
            this.lbl_user_title.AutoSize = true;
            this.lbl_user_title.Location = new System.Drawing.Point(19, 31);
            this.lbl_user_title.Name = "lbl_user_title";
            this.lbl_user_title.Size = new System.Drawing.Size(41, 12);
            this.lbl_user_title.TabIndex = 5;
            this.lbl_user_title.Text = "账号：";
            // 
            // lbl_title
            // 
            this.lbl_title.BackColor = System.Drawing.Color.SteelBlue;
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_title.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lbl_title.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_title.Location = new System.Drawing.Point(0, 0);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(504, 55);
            this.lbl_title.TabIndex = 6;
            this.lbl_title.Text = " 智能网关设备参数配置";
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_login
            // 
            this.pnl_login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_login.Controls.Add(this.lbl_errorMsg);
            this.pnl_login.Controls.Add(this.lbl_pw_title);
            this.pnl_login.Controls.Add(this.tbx_user);
            this.pnl_login.Controls.Add(this.btn_enter);
            this.pnl_login.Controls.Add(this.tbx_password);
            this.pnl_login.Controls.Add(this.lbl_user_title);
            this.pnl_login.Location = new System.Drawing.Point(278, 76);
            this.pnl_login.Name = "pnl_login";
            this.pnl_login.Size = new System.Drawing.Size(210, 195);
            this.pnl_login.TabIndex = 8;
            // 
            // lbl_errorMsg
            // 
            this.lbl_errorMsg.AutoSize = true;
            this.lbl_errorMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_errorMsg.Location = new System.Drawing.Point(72, 31);
            this.lbl_errorMsg.Name = "lbl_errorMsg";
            this.lbl_errorMsg.Size = new System.Drawing.Size(125, 12);
            this.lbl_errorMsg.TabIndex = 11;
            this.lbl_errorMsg.Text = "账户或密码输入错误！";
            this.lbl_errorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_login_title
            // 
            this.lbl_login_title.AutoSize = true;
            this.lbl_login_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_login_title.Location = new System.Drawing.Point(300, 70);
            this.lbl_login_title.Name = "lbl_login_title";
            this.lbl_login_title.Size = new System.Drawing.Size(57, 12);
            this.lbl_login_title.TabIndex = 9;
            this.lbl_login_title.Text = "账号登录";
            // 
            // pbx_login
            // 
            this.pbx_login.Image = global::bravaTix.Properties.Resources.login;
            this.pbx_login.Location = new System.Drawing.Point(22, 76);
            this.pbx_login.Name = "pbx_login";
            this.pbx_login.Size = new System.Drawing.Size(232, 195);
            this.pbx_login.TabIndex = 10;
            this.pbx_login.TabStop = false;
            // 
            // lbl_mbid
            // 
            this.lbl_mbid.Location = new System.Drawing.Point(4, 265);
            this.lbl_mbid.Name = "lbl_mbid";
            this.lbl_mbid.Size = new System.Drawing.Size(36, 20);
            this.lbl_mbid.TabIndex = 11;
            this.lbl_mbid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_mbid.DoubleClick += new System.EventHandler(this.lbl_mbid_DoubleClick);
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 287);
            this.Controls.Add(this.lbl_mbid);
            this.Controls.Add(this.pbx_login);
            this.Controls.Add(this.lbl_login_title);
            this.Controls.Add(this.pnl_login);
            this.Controls.Add(this.lbl_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账号登录";
            this.Activated += new System.EventHandler(this.FrmLogin_Activated);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.pnl_login.ResumeLayout(false);
            this.pnl_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbx_login)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
