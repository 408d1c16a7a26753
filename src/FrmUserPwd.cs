/*
 * Manages the account list read through a DataConvertAndVerify instance: the flat array of
 * name/password pairs plus one trailing flag entry is shown as grid rows, and the user can create
 * an account, change a password, delete an account or toggle automatic login. Each action button
 * only sets opState and relabels the three shared text boxes; the confirm button then branches on
 * opState, checks input against the cached array, saves a new array through
 * SaveUserAndPasswordToFile and reloads the grid. Grid row r maps to array entries 2r (name) and
 * 2r+1 (stored password), with the flag kept last, so the grid is rebuilt after every successful
 * save to keep that mapping.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace bravaTix
{
    public partial class FrmUserPwd : Form
    {
        /// <summary>
        /// cu is the logged-in account name; on load, any value other than "admin" disables the
        /// add, delete and auto-login buttons.
        /// </summary>
        public FrmUserPwd(string cu)
        {
            InitializeComponent();

            this.currentUser = cu;
        }
        
        private string currentUser;
        private DataConvertAndVerify dcav = new DataConvertAndVerify();
        /// <summary>
        /// Cached array from the cipher file: name/password pairs followed by one flag entry; null
        /// when reading failed, which blocks every confirm action.
        /// </summary>
        private string[] userList = null;
        /// <summary>
        /// Confirm mode: "" (none), "new", "mod", "del" or "auto"; set by the action buttons and
        /// reset to "" after a successful save.
        /// </summary>
        private string opState = "";
        private string selectedUser = "";
        /// <summary>
        /// Filled on each reload in the stored form, so typed input passes through
        /// AnalysisPasswordToMw before it is compared with this.
        /// </summary>
        private string adminPwd = "";           // admin's password
        /// <summary>
        /// Compared with the raw typed text, not with its transformed form.
        /// </summary>
        private string adminSuperPwd = "";      // admin's super password
        /// <summary>
        /// Mirrors the flag entry as of the last reload; the auto-login button and the "auto"
        /// branch use it to pick which way to toggle.
        /// </summary>
        private bool flag_autoLogin = false;

        private void FrmUserPwd_Load(object sender, EventArgs e)
        {
            // Non-admin users keep btn_mod, so they can still change a password.
            if (currentUser != "admin")
            {
                btn_add.Enabled = false;
                btn_del.Enabled = false;
                btn_autoLogin.Enabled = false;
            }

            adminSuperPwd = dcav.SuperPassword;
            GetUserListToDgvRows();
        }
        private void GetUserListToDgvRows()
        {
            userList = dcav.GetUserAndPasswordList(dcav.CipherFileName);
            if (userList != null)
            {
                dgv_list.Rows.Clear();
                // len is the index of the trailing flag; len >= 2 needs at least one pair,
                // otherwise only the rows are cleared and the auto-login state stays as before.
                // Example: 5 entries give len 4, names at 0 and 2, flag at 4.
                int len = userList.Length - 1;
                if (len >= 2)
                {
                    // The extra i++ plus the loop step advance by 2, so only name slots are read
                    // and i + 1 is that name's password.
                    for (int i = 0; i < len; i++)
                    {
                        if (userList[i] == "admin") adminPwd = userList[i + 1];
                        dgv_list.Rows.Add(userList[i]);
                        i++;
                    }

                    // The flag counts as on only if it is exactly three characters and passes
                    // VerifyAutoLogonOpenOrNot; anything else is treated as off.
                    if (userList[len].Length == 3 && dcav.VerifyAutoLogonOpenOrNot(userList[len]))
                    {
                        flag_autoLogin = true;
                        btn_autoLogin.Text = "账号自动登录 已开启";
                        btn_autoLogin.BackColor = System.Drawing.Color.SteelBlue;
                        btn_autoLogin.ForeColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        flag_autoLogin = false;
                        btn_autoLogin.Text = "账号自动登录 已关闭";
                        btn_autoLogin.BackColor = System.Drawing.SystemColors.Control;
                        btn_autoLogin.UseVisualStyleBackColor = true;
                        btn_autoLogin.ForeColor = System.Drawing.SystemColors.ControlText;
                    }
                }
            }
        }

        private void ClearTextBoxText()
        {
            tbx_para1.Text = "";
            tbx_para2.Text = "";
            tbx_para3.Text = "";
        }

        private void dgv_list_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_list.SelectedRows.Count < 1) return;
            // Mono selects a row while adding it, before its value is set: it is handled again
            // once it is.
            if (dgv_list.SelectedRows[0].Cells[0].Value == null)
            {
                BeginInvoke(new EventHandler(dgv_list_SelectionChanged), sender, e);
                return;
            }
            
            selectedUser = dgv_list.SelectedRows[0].Cells[0].Value.ToString();
            lbl_paraMsg.Text = selectedUser;
            // With no mode chosen, picking a row leaves the confirm button off; in an active mode
            // it stays as the mode set it.
            if (opState == "") btn_modifyPara.Enabled = false;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            opState = "new";
            // The new account name is shown unmasked; every other mode sets the mask back to '*'.
            tbx_para1.PasswordChar = '\0';
            lbl_paraMsg.Text = "";
            ClearTextBoxText();
            gbx_para.Text = " 新建账号 ";
            lbl_para1.Text = "账号名称：";
            lbl_para2.Text = "密码：";
            lbl_para3.Text = "再确认密码：";
            tbx_para1.Focus();
            tbx_para2.Enabled = true;
            tbx_para3.Enabled = true;
            btn_modifyPara.Enabled = true;
        }
        private void btn_mod_Click(object sender, EventArgs e)
        {
            if (dgv_list.SelectedRows.Count < 1) return;
           
            opState = "mod";
            tbx_para1.PasswordChar = '*';
            ClearTextBoxText();
            gbx_para.Text = " 修改密码 ";
            lbl_para1.Text = "旧密码：";
            lbl_para2.Text = "新密码：";
            lbl_para3.Text = "再确认密码：";
            tbx_para1.Focus();
            // The confirm step reads the selected row again when clicked, so changing the
            // selection afterwards targets the newly selected row.
            lbl_paraMsg.Text = dgv_list.SelectedRows[0].Cells[0].Value.ToString(); 
            tbx_para2.Enabled = true;
            tbx_para3.Enabled = true;
            btn_modifyPara.Enabled = true;
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            if (dgv_list.SelectedRows.Count < 1) return;
           
            opState = "del";
            tbx_para1.PasswordChar = '*';
            ClearTextBoxText();
            gbx_para.Text = " 删除账号 ";
            lbl_para1.Text = "密码：";
            lbl_para2.Text = "或 admin 密码：";
            lbl_para3.Text = "";
            tbx_para1.Focus();
            lbl_paraMsg.Text = dgv_list.SelectedRows[0].Cells[0].Value.ToString(); 
            tbx_para2.Enabled = true;
            // Deletion has no third field; tbx_para2 takes admin's password as an alternative to
            // the account's own.
            tbx_para3.Enabled = false;
            btn_modifyPara.Enabled = true;
        }

        private void btn_autoLogin_Click(object sender, EventArgs e)
        {
            opState = "auto";
            tbx_para1.PasswordChar = '*';
            // Auto-login is a list-wide setting checked against admin's password whatever row is
            // selected.
            lbl_paraMsg.Text = "admin";
            ClearTextBoxText();
            gbx_para.Text = " 账号自动登录设置 ";
            lbl_para1.Text = "验证 admin 密码：";
            lbl_para2.Text = "";
            tbx_para1.Focus();
            tbx_para2.Enabled = false;
            tbx_para3.Enabled = false;
            if (flag_autoLogin) lbl_para3.Text = "将 关闭 账号自动登录功能";
            else lbl_para3.Text = "将 开启 账号自动登录功能";
            btn_modifyPara.Enabled = true;
        }

        private void btn_modifyPara_Click(object sender, EventArgs e)
        {
            // Null here means the list could not be read at the last reload.
            if (userList == null)
            {
                MessageBox.Show("读取账号文件失败！");
                return;
            }
            if (opState == "new")
            {
                // The name must be non-empty and pass StringFormatVerify's "stringint_" check.
                if ((tbx_para1.Text == "") || (!dcav.StringFormatVerify("stringint_", tbx_para1.Text)))
                {
                    MessageBox.Show("账号名称包含有不符合字符！(只能包含: a-zA-Z0-9_ )");
                    tbx_para1.Focus();
                    return;
                }
                if (((tbx_para2.Text == "") || (tbx_para3.Text == "")) || (tbx_para2.Text != tbx_para3.Text))
                {
                    MessageBox.Show("两次输入的密码不相同！");
                    tbx_para2.Focus();
                    return;
                }
                // Contains searches the whole array, so a name equal to any stored password or to
                // the flag entry is rejected too.
                if (userList.Contains(tbx_para1.Text))
                {
                    MessageBox.Show("新建的账号以及存在，请重新输入！");
                    tbx_para1.Focus();
                    return;
                }

                // string[]  userList: user_admin, password, user, password ..., flag
                //                                                               ^^^^ 
                int ulen = userList.Length;
                // Grows by one pair and moves the flag to the end. Example: [admin, p, bob, q,
                // flag] (5) becomes [admin, p, bob, q, name, pw, flag] (7).
                string[] newUserList = new string[ulen + 2];
                Array.Copy(userList, newUserList, ulen);

                string login_mark = userList[ulen - 1];   // flag
                newUserList[ulen - 1] = tbx_para1.Text;   // user
                newUserList[ulen] = dcav.AnalysisPasswordToMw(tbx_para2.Text);   // password
                newUserList[ulen + 1] = login_mark;       // flag

                if (dcav.SaveUserAndPasswordToFile(newUserList))
                {
                    opState = "";
                    btn_modifyPara.Enabled = false;
                    MessageBox.Show("新账号: " + tbx_para1.Text + "  已创建成功！");
                    ClearTextBoxText();
                    GetUserListToDgvRows();
                }
                return;
            }

            // mod
            if (opState == "mod")
            {
                // Row r's password sits at 2r + 1, e.g. row 1 gives 3; the bound check covers a
                // grid out of step with the array.
                int n = (dgv_list.SelectedRows[0].Index * 2) + 1;
                string old_pw = "";
                // An empty box is compared as "" without being transformed.
                if (tbx_para1.Text != "") old_pw = dcav.AnalysisPasswordToMw(tbx_para1.Text);

                if ((n >= userList.Length) || (old_pw != userList[n]))
                {
                    MessageBox.Show("输入的账号旧密码不准确！");
                    tbx_para1.Focus();
                    return;
                }
                if (((tbx_para2.Text == "") || (tbx_para3.Text == "")) || (tbx_para2.Text != tbx_para3.Text))
                {
                    MessageBox.Show("两次输入的密码不相同！");
                    tbx_para2.Focus();
                    return;
                }
                
                // The cached array is changed in place before saving, so if the save fails it
                // still holds the new value until the next reload.
                userList[n] = dcav.AnalysisPasswordToMw(tbx_para2.Text);
                if (dcav.SaveUserAndPasswordToFile(userList))
                {
                    opState = "";
                    btn_modifyPara.Enabled = false;
                    MessageBox.Show("账号: " + lbl_paraMsg.Text + "  密码已修改成功！");
                    ClearTextBoxText();
                    GetUserListToDgvRows();
                }
                return;
            }

            // auto admin login
            if (opState == "auto")
            {
                string pw = "";
                if (tbx_para1.Text != "") pw = dcav.AnalysisPasswordToMw(tbx_para1.Text);
                // Accepted when the transformed input matches admin's stored password, or the raw
                // input equals the super password.
                if ((pw != adminPwd) && ( tbx_para1.Text != adminSuperPwd))
                {
                    MessageBox.Show("admin 的密码不正确，请重新输入！");
                    tbx_para1.Focus();
                    return;
                }

                // Writes the opposite of the state read at the last reload, as a marker from
                // CreateAutoLogonMarkerString.
                if (flag_autoLogin) userList[userList.Length - 1] = dcav.CreateAutoLogonMarkerString(false);
                else userList[userList.Length - 1] = dcav.CreateAutoLogonMarkerString(true);

                if (dcav.SaveUserAndPasswordToFile(userList))
                {
                    opState = "";
                    btn_modifyPara.Enabled = false;
                    MessageBox.Show("账号自动登录 设置成功！");
                    ClearTextBoxText();
                    GetUserListToDgvRows();
                }
                return;
            }

            
            // del
            if (opState == "del")
            {
                // selectedUser comes from the last SelectionChanged.
                if (selectedUser == "admin")
                {
                    MessageBox.Show("账号: admin 为主账号，不可以被删除！");
                    return;
                }

                int n = (dgv_list.SelectedRows[0].Index * 2) + 1;
                string pw = "";   
                if (tbx_para1.Text != "") pw = dcav.AnalysisPasswordToMw(tbx_para1.Text);
                string spw = "";
                if (tbx_para2.Text != "") spw = dcav.AnalysisPasswordToMw(tbx_para2.Text);

                // Either the account's own password (first box) or admin's password (second box)
                // allows deletion.
                if ((n >= userList.Length) || ((pw != userList[n]) && (spw != adminPwd)))
                {
                    MessageBox.Show("输入的账号密码或admin密码不正确！");
                    tbx_para1.Focus();
                    return;
                }

                if (MessageBox.Show("确定要将账号: " + lbl_paraMsg.Text + "  删除吗？", "提示！", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Removes the pair at 2r. Example: 7 entries, row 1, m = 2: entries 0–1 are
                    // kept, then the 3 entries from 4 onward move to 2, leaving 5 with the flag
                    // last.
                    int m = dgv_list.SelectedRows[0].Index * 2; //selectedUser 删除
                    int len = userList.Length;
                    string[] newUserList = new string[len - 2];

                    // A prefix is copied only when the removed pair is not the first.
                    if (m != 0) Array.Copy(userList, 0, newUserList, 0, m);
                    Array.Copy(userList, m + 2, newUserList, m, (len - m - 2));

                    if (dcav.SaveUserAndPasswordToFile(newUserList))
                    {
                        opState = "";
                        btn_modifyPara.Enabled = false;
                        MessageBox.Show("账号: " + lbl_paraMsg.Text + "  已删除成功！");
                        ClearTextBoxText();
                        GetUserListToDgvRows();
                    }
                }

            }
            
        }
        private void tbx_para1_TextChanged(object sender, EventArgs e)
        {
            // In "new" mode the large label echoes the typed name.
            if (opState == "new") lbl_paraMsg.Text = tbx_para1.Text;
        }
        private void tbx_para1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from the first box to the second.
            if (e.KeyChar == '\r') tbx_para2.Focus();
        }
        private void tbx_para2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') tbx_para3.Focus();
        }
        private void tbx_para3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the last box confirms only while a mode has the confirm button enabled.
            if (e.KeyChar == '\r' && btn_modifyPara.Enabled) btn_modifyPara.PerformClick();
        }
    }
}
