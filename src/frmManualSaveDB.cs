/*
 * Writes a database backup as a *.mdbak file at a path the user picks. A browse dialog proposes a
 * timestamped name. Saving runs BackupDB into the settings folder under the menu form's monitor
 * lock, encrypts the raw .bak into the chosen path, and reports success only if that file exists
 * afterwards. Both intermediate files are deleted whatever the outcome.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// SQLServerDb手動保存 (デバッグ → DBを復元してソフトを閉じる で読み戻せる *.mdbak を作る)
    /// </summary>
    public partial class frmManualSaveDB : ctl.ChildForm
    {
        public frmManualSaveDB()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Filter = "MD8システムデータ復元ファイル|*.mdbak";
            fd.p_CheckFileExists = false;
            // The suggested name is "MD8_" plus the current time as yyyyMMddHHmmss, so two saves
            // made in different seconds never propose the same name.
            fd.p_FileName = "MD8_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".mdbak";
            string fileName = fd.fnc_strSaveFile(this);
            // An empty result means the dialog gave no file, and the path already typed is kept.
            if (fileName != string.Empty)
            {
                txtPath.Text = fileName;
            }
        }

        /// <summary>
        /// BACKUP DATABASE の生ファイルを、復元側 (frmMenu の DBを復元してソフトを閉じる) と同じ鍵で暗号化して保存する。
        /// BackupDB が別の鍵で作る暗号化ファイルと生ファイルは削除する。
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPath.Text == string.Empty)
            {
                return;
            }
            // The raw name is the current time plus ".bak". encpath is that same name with ".enc"
            // appended, the second output that BackupDB is given.
            string rawpath = m_data.PC.DEFAULT_SETTINGPATH + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            string encpath = rawpath + ".enc";
            bool result = false;

            lblStatus.Text = "保存中";
            // Forces the label to repaint now, because the backup below blocks the UI thread and
            // the text would not show otherwise.
            lblStatus.Refresh();
            this.Cursor = Cursors.WaitCursor;
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                using (LogDataDb db = new LogDataDb())
                {
                    db.InstanceName = m_data.Instance;
                    db.DBTimeOut = m_data.PC.DBTimeOut;
                    if (db.BackupDB(rawpath, encpath))
                    {
                        new clsCommonKey().EncryptFile(rawpath, txtPath.Text, "<RESTORE_KEY>");
                        // Success is judged only by the target file existing after encryption.
                        result = File.Exists(txtPath.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and leaves result false, so the label reports failure.
                m_debug.DebugLog("SQLServerDb手動保存", ex);
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
                // Runs on success, failure and exception alike, so the intermediate backup files
                // never stay in the settings folder.
                if (File.Exists(rawpath))
                {
                    File.Delete(rawpath);
                }
                if (File.Exists(encpath))
                {
                    File.Delete(encpath);
                }
                this.Cursor = Cursors.Default;
            }
            lblStatus.Text = result ? "保存しました" : "保存に失敗しました";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
