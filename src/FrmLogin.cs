/*
 * Login dialog that checks an account and password against a list read from a cipher file, and
 * closes with DialogResult.OK on a match or when an auto-logon marker is set. On load it takes its
 * settings from DataConvertAndVerify. If the cipher file is missing, it seeds it with the super
 * user and the converted initial password, then reads the list into upList for the Enter button
 * handler to scan. Enter moves focus from the user field to the password field and then clicks the
 * button. A label shows the last five characters of a board id after repeated double-clicks.
 */
using System;
using System.Windows.Forms;

namespace bravaTix
{
    public partial class FrmLogin : Form
    {
        private DataConvertAndVerify dcav = new DataConvertAndVerify();
        private string gv_superUser = "";
        private string gv_superUserPassword = "";
        private string gv_initialPwd = "";
        private string gv_configFilePath = "";
        private string gv_cipherFileName = "";
        private string gv_configFileName = "";
        /// <summary>
        /// Flat list read from the cipher file: the button handler treats the entry after a
        /// matching account as its stored password, and the load handler reads the last entry as
        /// the auto-logon marker.
        /// </summary>
        private string[] upList = null;
        private int gv_doubleClickNum = 0;
        private string gv_mbid = "";

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btn_enter_Click(object sender, EventArgs e)
        {
            lbl_errorMsg.Visible = false;
            // Stored passwords are in the form AnalysisPasswordToMw returns, so the typed text is
            // converted before comparing, while the super user check below uses the raw text.
            string mm = dcav.AnalysisPasswordToMw(tbx_password.Text);
            string zh = tbx_user.Text;
            if (upList != null)
            {
                bool isError = false;
                for (int i = 0; i < upList.Length; i++)
                {
                    if (zh == upList[i])
                    {
                        if (mm == upList[i + 1]) isError = true;
                        break;
                    }
                }
                // Runs whenever upList was read, whatever the list holds.
                if ((zh == gv_superUser) && (tbx_password.Text == gv_superUserPassword))
                    isError = true;
                if (isError)
                {
                    // Not disposed here: a modal form disposed before it closes never ends
                    // Mono's dialog loop.
                    dcav.SaveUserNameToTempFile(tbx_user.Text);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            lbl_errorMsg.Visible = true;
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            gv_superUser = dcav.SuperUser;
            gv_superUserPassword = dcav.SuperPassword;
            gv_initialPwd = dcav.InitialPassword;
            gv_configFilePath = dcav.ConfigFilePath;
            gv_cipherFileName = dcav.CipherFileName;
            gv_configFileName = dcav.ConfigFileName;
            lbl_errorMsg.Visible = false;
            if (!System.IO.Directory.Exists(gv_configFilePath)) {
                System.IO.Directory.CreateDirectory(gv_configFilePath);
            }
            if (!System.IO.File.Exists(gv_cipherFileName)){
                System.IO.FileStream fs = System.IO.File.Create(gv_cipherFileName);
                fs.Close();
                // Seed record of three entries: account, converted initial password, then a marker
                // built with false.
                string[] us = new string[3];
                us[0] = gv_superUser;
                us[1] = dcav.AnalysisPasswordToMw(gv_initialPwd);
                us[2] = dcav.CreateAutoLogonMarkerString(false);
                dcav.SaveUserAndPasswordToFile(us);
            }
            upList = dcav.GetUserAndPasswordList(gv_cipherFileName);
            gv_mbid = dcav.GetSystemHardwareInfo("MainBoardId");
            // Keeps the last five characters, so a board id ending in ABC12345 becomes 12345; a
            // null id or one shorter than five gives an empty string.
            if ((gv_mbid != null) && (gv_mbid.Length >= 5))
                gv_mbid = gv_mbid.Substring(gv_mbid.Length - 5);
            else gv_mbid = "";
            // Only a last entry of exactly three characters is checked as an auto-logon marker; if
            // it verifies, the form closes with OK during Load and the user is recorded as admin.
            if ((upList != null) && (upList[upList.Length - 1].Length == 3))
            {
                if (dcav.VerifyAutoLogonOpenOrNot(upList[upList.Length - 1]))
                {
                    dcav.SaveUserNameToTempFile("admin");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void tbx_user_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (lbl_errorMsg.Visible) lbl_errorMsg.Visible = false;
            if (e.KeyChar == '\r') tbx_password.Focus();
        }

        private void tbx_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (lbl_errorMsg.Visible) lbl_errorMsg.Visible = false;
            if (e.KeyChar == '\r') btn_enter.PerformClick();
        }

        private void FrmLogin_Activated(object sender, EventArgs e)
        {
            if (!tbx_user.Text.Equals(String.Empty)) tbx_password.Focus();
        }

        private void lbl_mbid_DoubleClick(object sender, EventArgs e)
        {
            gv_doubleClickNum++;
            // The third double-click shows the board id suffix and the fourth clears it and resets
            // the count, so the cycle repeats every four double-clicks.
            if (gv_doubleClickNum == 3)
            {
                lbl_mbid.Text = gv_mbid;
            }
            else if(gv_doubleClickNum == 4)
            {
                lbl_mbid.Text = "";
                gv_doubleClickNum = 0;
            }
        }
    }
}
