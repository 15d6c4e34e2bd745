/*
 * Backs the database up to a chosen file. Load proposes a timestamped path on the desktop, and
 * Shown stops monitoring. The backup click locks the form and deletes any old target. It then
 * passes a raw path in a backup folder under the settings path, plus the target path, to
 * BackUpDataBase, and removes the raw file afterwards. Success is recorded in the operation
 * history either way, then shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// システムバックアップ。データベースをバックアップし、起動時の復元で読める暗号化ファイルにする。
    /// 監視は表示時に必ず止める(閉じた後で呼び出し元が再開する)。
    /// </summary>
    public partial class frmDBBackUp : ctl.ChildForm
    {
        public frmDBBackUp()
        {
            InitializeComponent();
        }

        private void frmDBBackUp_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            // The default target has a second-resolution timestamp, so repeated backups from one
            // session don't share a name unless made within the same second.
            txtPath.Text = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                "MD8_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdbak");
        }

        private void frmDBBackUp_Shown(object sender, EventArgs e)
        {
            // 呼び出し元は閉じた後に監視タイマーを作り直すので、キャンセル時も含めてここで止める
            p_MenuForm.StopSystem();
        }

        //***********************************************************************
        // 参照ボタン：保存先ファイルを選択
        //***********************************************************************
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Title = "バックアップファイルの保存先を指定して下さい。";
            // The dialog starts at the folder and name of the current path, either the desktop
            // default or the user's last choice.
            fd.p_InitialDirectory = Path.GetDirectoryName(txtPath.Text);
            fd.p_FileName = Path.GetFileName(txtPath.Text);
            fd.p_Filter = "MD8システムデータ復元ファイル|*.mdbak";
            fd.p_CheckFileExists = false;
            string fileName = fd.fnc_strSaveFile(this);
            if (fileName != string.Empty)
            {
                txtPath.Text = fileName;
            }
        }

        //***********************************************************************
        // バックアップ開始ボタン
        //***********************************************************************
        private void btnBackup_Click(object sender, EventArgs e)
        {
            string savepath = txtPath.Text;
            string folder = m_data.PC.DEFAULT_SETTINGPATH + "/backup";
            // The raw file reuses the target's base name with a .bak extension; a target of
            // abc.mdbak gives backup/abc.bak under the settings path.
            string rawpath = folder + "/" + Path.GetFileNameWithoutExtension(savepath) + ".bak";
            bool isok = false;

            // Buttons and the control box stay disabled until finally, so the form can't be closed
            // or a second backup started while this one runs.
            btnBrowse.Enabled = false;
            btnBackup.Enabled = false;
            btnClose.Enabled = false;
            this.ControlBox = false;
            progBackup.Style = ProgressBarStyle.Marquee;
            lblStatus.Text = "バックアップ中";
            lblStatus.BackColor = Color.Orange;
            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(folder);
                // 成否は保存先ファイルの有無で見るので、古いファイルは先に消す
                if (File.Exists(savepath))
                {
                    File.Delete(savepath);
                }

                using (DataBaseData db = new DataBaseData())
                {
                    db.p_FilePath = rawpath;
                    db.p_SavePath = savepath;
                    db.p_pc = m_data.PC;
                    db.p_Instance = m_data.Instance;
                    // BACKUP DATABASE の後、起動時の復元と同じキーで暗号化される(LogDataDb.BackupDB)
                    m_mdbopr.BackUpDataBase(db);
                }
                // Success depends only on the target file existing; any exception skips this line
                // and leaves isok false.
                isok = File.Exists(savepath);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so flow still reaches the history record
                // and the failure message.
                m_debug.DebugLog(ex);
            }
            finally
            {
                // 暗号化前のバックアップは残さない
                if (File.Exists(rawpath))
                {
                    File.Delete(rawpath);
                }
                // Restoring the controls in finally keeps a failed backup from leaving the form
                // locked.
                progBackup.Style = ProgressBarStyle.Blocks;
                btnBrowse.Enabled = true;
                btnBackup.Enabled = true;
                btnClose.Enabled = true;
                this.ControlBox = true;
            }

            // History is written after the controls are restored and for both outcomes, with the
            // target path as the final argument.
            using (LogDataDb tmplog = new LogDataDb())
            {
                tmplog.InstanceName = m_data.Instance;
                tmplog.DBTimeOut = m_data.PC.DBTimeOut;
                tmplog.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "システムバックアップ",
                    isok ? "システムバックアップ完了" : "システムバックアップ失敗", string.Empty, savepath);
            }

            if (isok)
            {
                // The bar is back in Blocks style here, so Value shows a full bar on success and
                // an empty one on failure.
                progBackup.Value = progBackup.Maximum;
                lblStatus.Text = "バックアップを完了しました";
                lblStatus.BackColor = Color.DodgerBlue;
                m_msg.MessageShowDefault1(this, "システムバックアップを完了しました。\r\n" + savepath, "システムバックアップ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                progBackup.Value = 0;
                lblStatus.Text = "バックアップに失敗しました";
                lblStatus.BackColor = Color.Yellow;
                m_msg.MessageShowDefault1(this, "システムバックアップに失敗しました。", "システムバックアップ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //***********************************************************************
        // 閉じるボタン
        //***********************************************************************
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
