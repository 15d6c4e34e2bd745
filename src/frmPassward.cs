/*
 * Runs the password-change dialog. On load it clears the input control, and it disables the
 * current-password box when no password is stored. On OK it checks the current password first,
 * then the re-entry match. For a non-empty new password it also checks length, complexity and
 * reuse, shows only the first failure and clears the affected boxes. With SQLSERVER as UseDB it
 * saves through LogDataDb and writes password and operation history; otherwise SettingData writes
 * the whole PCData. An empty new password is saved as is, skipping every rule.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// パスワード変更(標準品パスワード)
    /// 現在のパスワード、新しいパスワードの再入力、Securityのパスワード条件とパスワード履歴を確認して保存する
    /// </summary>
    public partial class frmPassward : ctl.ChildForm
    {
        public frmPassward()
        {
            InitializeComponent();
        }

        private void frmPassward_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            ucPassward1.ClearText();
            // パスワード未設定の場合は現在のパスワードは入力しない
            ucPassward1.txtPassward.Enabled = m_data.PC.Passward != string.Empty;
        }

        /// <summary>
        /// パスワード履歴のユーザーID(ログインの標準ユーザーと同じ)
        /// </summary>
        private string UserID()
        {
            // Falls back to a fixed name when PC.UserName is empty, so HistoryCheck and the
            // history insert in btnOk_Click always use the same key.
            return (m_data.PC.UserName != string.Empty) ? m_data.PC.UserName : "管理者";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PCData pc = m_data.PC;
            Security security = m_data.Security;
            string now = ucPassward1.txtPassward.Text;
            string pass = ucPassward1.txtNewPassward.Text;
            // A stored empty password skips this comparison, which matches the box being disabled
            // in Load.
            if (pc.Passward != string.Empty && now != pc.Passward)
            {
                m_msg.MessageShow(Message.Select.PasswardNG);
                ucPassward1.txtPassward.Clear();
                ucPassward1.txtPassward.Select();
                return;
            }
            if (pass != ucPassward1.txtChkPassward.Text)
            {
                m_msg.MessageShow(Message.Select.PasswardReinputNG, this.Text);
                ucPassward1.txtChkPassward.Clear();
                ucPassward1.txtChkPassward.Select();
                return;
            }

            // 空のパスワードはログイン無しにする(条件・履歴の確認はしない)
            if (pass != string.Empty)
            {
                string err = string.Empty;
                // Rules run in order. With PassNum 8 and PassComplexity 2, "abc12" fails length,
                // "abcdefgh" fails the letter-and-digit rule and "abcd1234" fails the symbol rule.
                if (pass.Length < security.PassNum)
                {
                    err = "パスワードは" + security.PassNum + "文字以上で入力して下さい。";
                }
                else if (security.PassComplexity >= 1 && !(pass.Any(char.IsLetter) && pass.Any(char.IsDigit)))
                {
                    err = "パスワードは英字と数字を組み合わせて入力して下さい。";
                }
                else if (security.PassComplexity >= 2 && pass.All(char.IsLetterOrDigit))
                {
                    err = "パスワードには記号を含めて下さい。";
                }
                else if (pass == pc.Passward || (m_data.UseDB == GlobalData.SQLSERVER && !HistoryCheck(pass)))
                {
                    err = "過去に使用したパスワードは使用できません。";
                }
                if (err != string.Empty)
                {
                    m_msg.MessageShow(Message.Select.Exception, err, this.Text);
                    ucPassward1.txtNewPassward.Clear();
                    ucPassward1.txtChkPassward.Clear();
                    ucPassward1.txtNewPassward.Select();
                    return;
                }
            }

            if (m_data.UseDB == GlobalData.SQLSERVER)
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InstanceName = m_data.Instance;
                    db.DBTimeOut = pc.DBTimeOut;
                    // If the update fails, the method returns before any history is written and
                    // before pc.Passward changes.
                    if (!db.UpdatePassward(pass))
                    {
                        m_msg.MessageShow(Message.Select.ERROR, "パスワードを保存できませんでした。", this.Text);
                        return;
                    }
                    if (pass != string.Empty)
                    {
                        db.InsertPasswardHistory(UserID(), pass, security.PassHistory);
                    }
                    db.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "パスワード変更",
                        pass == string.Empty ? "パスワードの削除" : "パスワードの変更", string.Empty, string.Empty);
                }
                // The in-memory value is changed only after the database save succeeded.
                pc.Passward = pass;
            }
            else
            {
                pc.Passward = pass;
                // The password is set on pc first because WritePassward is given the whole PCData.
                new SettingData().WritePassward(pc);
            }
            m_msg.MessageShow(Message.Select.SaveOK, this.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Opens its own LogDataDb with the same instance and timeout as the save path. A false
        /// result makes btnOk_Click reject the password as previously used.
        /// </summary>
        private bool HistoryCheck(string pass)
        {
            using (LogDataDb db = new LogDataDb())
            {
                db.InstanceName = m_data.Instance;
                db.DBTimeOut = m_data.PC.DBTimeOut;
                return db.PasswardHistoryCheck(UserID(), pass);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
