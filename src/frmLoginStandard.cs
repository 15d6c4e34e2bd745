/*
 * Signs a user in and fills m_data.User on success. On load the user combo gets the standard user
 * first, then the IDs from the user table. On OK, an ID found in that table is checked against its
 * own password, with failure counting and lockout kept in the database. Any other ID is checked
 * against the PC password and gets administrator authority. m_tbuser is shared by the name lookup
 * and the check, and it is reloaded after every wrong password so the next attempt sees the new
 * failure count.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// ログインフォーム。ユーザー一覧のユーザーはそのパスワードとロックアウトで、
    /// それ以外は標準品パスワードで確認する
    /// </summary>
    public partial class frmLoginStandard : ctl.LoginBaseForm
    {
        // ユーザー一覧
        private ds.dsLogData.ユーザー一覧DataTable m_tbuser = new ds.dsLogData.ユーザー一覧DataTable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLoginStandard()
        {
            InitializeComponent();
        }

        private void frmLoginStandard_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            using (LogDataDb logDataDb = new LogDataDb())
            {
                logDataDb.InstanceName = this.m_data.Instance;
                logDataDb.DBTimeOut = this.m_data.PC.DBTimeOut;
                // The table is read with the PC's instance name and database timeout; the
                // connection is disposed right after.
                m_tbuser = logDataDb.ReadUserData();
            }
            // 標準ユーザーを先頭に、ユーザー一覧のユーザーを続ける
            ucLogin1.cmbUserID.Items.Add(StandardUserID());
            foreach (ds.dsLogData.ユーザー一覧Row row in m_tbuser.Rows)
            {
                // IDs already in the list are skipped, such as a table user whose ID equals the
                // standard ID.
                if (!ucLogin1.cmbUserID.Items.Contains(row.ユーザーID))
                {
                    ucLogin1.cmbUserID.Items.Add(row.ユーザーID);
                }
            }
            // Index 0 is always the standard user, so it is preselected, and focus goes to the
            // password box.
            ucLogin1.cmbUserID.SelectedIndex = 0;
            ucLogin1.txtPassward.Select();
        }

        /// <summary>
        /// 標準ユーザーのID(PCのユーザー名、未設定なら管理者)
        /// </summary>
        private string StandardUserID()
        {
            // An empty PC user name falls back to "管理者".
            return (m_data.PC.UserName != string.Empty) ? m_data.PC.UserName : "管理者";
        }

        /// <summary>
        /// ユーザー一覧の行を返す(無ければ null)
        /// </summary>
        private ds.dsLogData.ユーザー一覧Row FindUser(string userid)
        {
            // Linear search that returns the first row whose ID matches exactly.
            foreach (ds.dsLogData.ユーザー一覧Row row in m_tbuser.Rows)
            {
                if (row.ユーザーID == userid)
                {
                    return row;
                }
            }
            return null;
        }

        private void ucLogin1_ChangedUserID(object sender, EventArgs e)
        {
            ds.dsLogData.ユーザー一覧Row row = FindUser(ucLogin1.cmbUserID.Text);
            // Shows the table's full name, or the ID itself for a user not in the table.
            ucLogin1.lblFullName.Text = (row != null) ? row.フルネーム : ucLogin1.cmbUserID.Text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string userid = ucLogin1.cmbUserID.Text;
            if (userid == string.Empty)
            {
                m_msg.MessageShow(Message.Select.UserNameNG);
                return;
            }
            // If the standard ID also exists in the table, the table's password and lockout apply
            // instead of the PC password.
            ds.dsLogData.ユーザー一覧Row row = FindUser(userid);
            if (row == null)
            {
                // 標準品パスワードで確認
                if (ucLogin1.txtPassward.Text != m_data.PC.Passward)
                {
                    PasswardNG();
                    return;
                }
                m_data.User.UserID = userid;
                m_data.User.FullName = userid;
                m_data.User.Auth = "管理者";
            }
            else
            {
                using (LogDataDb logDataDb = new LogDataDb())
                {
                    logDataDb.InstanceName = this.m_data.Instance;
                    logDataDb.DBTimeOut = this.m_data.PC.DBTimeOut;
                    // 入力失敗回数がロック回数に達し、ロック期間(分)内ならログインさせない
                    object lockdate = row["ロックアウト日時"];
                    // A UserLockNum of 0 turns lockout off. DBNull lock dates fail the DateTime
                    // test. Example: with lock count 3, 3 failures, lock time 10:00 and a period
                    // of 30 minutes, login is refused until 10:30.
                    if ((m_data.Security.UserLockNum > 0) && (row.入力失敗回数 >= m_data.Security.UserLockNum) &&
                        (lockdate is DateTime) && (((DateTime)lockdate).AddMinutes(m_data.Security.UserLockPeriod) > DateTime.Now))
                    {
                        m_msg.MessageShowDefault1(this, "ユーザーIDがロックされています。\nしばらく経ってから再度ログインして下さい。", "ログイン", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (ucLogin1.txtPassward.Text != row.パスワード)
                    {
                        // The failure is recorded in the database, and m_tbuser is reloaded so the
                        // next click checks the updated count and lock time.
                        logDataDb.UpdateUserDataLock(userid, m_data.Security.UserLockNum);
                        m_tbuser = logDataDb.ReadUserData();
                        PasswardNG();
                        return;
                    }
                    // The counter is reset only when failures exist, so a clean login makes no
                    // extra write.
                    if (row.入力失敗回数 > 0)
                    {
                        logDataDb.UpdateUserDataLockRelease(userid);
                    }
                }
                m_data.User.UserID = userid;
                m_data.User.FullName = row.フルネーム;
                m_data.User.Auth = row.権限;
            }
            // Setting DialogResult closes the modal form; every failure path returns earlier and
            // keeps it open.
            this.DialogResult = DialogResult.OK;
        }

        private void PasswardNG()
        {
            m_msg.MessageShow(Message.Select.PasswardNG);
            ucLogin1.txtPassward.Text = string.Empty;
            ucLogin1.txtPassward.Select();
        }
    }
}
