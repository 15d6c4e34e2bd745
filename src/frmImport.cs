/*
 * Joins a chosen .md8 file into the recorded data. The file is decrypted into a CSV in the
 * settings folder, p_MenuForm imports that folder, and then the terminal, CSV and data views are
 * reloaded. While the work runs, the form's buttons and close box and the menu's import/export
 * items are disabled, and the finally block always restores them and deletes the decrypted CSV.
 * Operation history is written only when the join succeeds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 収録データファイルの結合。分割(frmExport)で作った.md8を復号して収録データへ結合する。
    /// </summary>
    public partial class frmImport : ctl.ChildForm
    {
        public frmImport()
        {
            InitializeComponent();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
        }

        //***********************************************************************
        // 参照ボタン：結合するファイルを選択
        //***********************************************************************
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            fd.p_Title = "結合するファイルを選択して下さい。";
            fd.p_InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            fd.p_Filter = "収録データファイル|*.md8";
            // An empty result means the dialog was cancelled, and the previous selection is kept.
            string fileName = fd.fnc_strOpenFile(this);
            if (fileName != string.Empty)
            {
                txtFile.Text = fileName;
            }
        }

        //***********************************************************************
        // 結合ボタン
        //***********************************************************************
        private void btnImport_Click(object sender, EventArgs e)
        {
            // An empty text box also fails File.Exists, so the user must browse before joining.
            if (!File.Exists(txtFile.Text))
            {
                m_msg.MessageShowDefault1(this, "結合するファイルを選択して下さい。", "収録データファイル結合", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 分割時と同じ作業フォルダ・ファイル名(InsertImportTable が "/temp.csv" を読む)
            string strFolder = m_data.PC.DEFAULT_SETTINGPATH;
            string strFilePath = strFolder + "/" + frmExport.CSVFILE_NAME;
            clsCommonKey enckey = new clsCommonKey();

            // All exits are disabled so the form cannot be closed or restarted while the import
            // runs; the finally block re-enables them.
            this.ControlBox = false;
            btnBrowse.Enabled = false;
            btnImport.Enabled = false;
            btnClose.Enabled = false;
            lblStatus.BackColor = Color.Orange;
            lblStatus.StartWatch(500);

            // The menu form is flagged as importing and its import/export items are disabled until
            // the finally block runs.
            p_MenuForm.p_IsImport = true;
            p_MenuForm.ImportExportMenuDisable();
            try
            {
                // Called before decryption writes its output into strFolder.
                new SettingData().CreateFolder();

                // 分割時の暗号化と同じキーで復号
                if (!enckey.DecryptFile(txtFile.Text, strFilePath, "ENCRYPTION_KEY_PLACEHOLDER"))
                {
                    // On a failed decrypt the method returns early, and finally still removes any
                    // partial output and re-enables the controls.
                    lblStatus.Text = "ファイルを読み込めませんでした";
                    lblStatus.BackColor = Color.Yellow;
                    return;
                }

                p_MenuForm.ImportDataBase(strFolder);

                //メモリにデータ再取り込み
                p_MenuForm.UpdateTerminalsData(m_data.Terminals);
                p_MenuForm.UpdateCSV(true);
                p_MenuForm.UpdateDataRead(true);
                p_MenuForm.SQLDBCheck(this, false);

                using (LogDataDb tmplog = new LogDataDb())
                {
                    tmplog.InstanceName = m_data.Instance;
                    tmplog.DBTimeOut = m_data.PC.DBTimeOut;
                    // Records who joined which file, by file name only and without the directory.
                    tmplog.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "収録データファイル結合",
                        "収録データファイルの結合", string.Empty, Path.GetFileName(txtFile.Text));
                }

                lblStatus.Text = "ファイル結合を完了しました";
                lblStatus.BackColor = Color.DodgerBlue;
            }
            catch (Exception ex)
            {
                // Any failure after decryption shows its message and leaves a yellow aborted
                // status; the decrypted CSV is still deleted in finally.
                m_msg.MessageShowDefault1(this, ex.Message, "収録データファイル結合", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lblStatus.Text = "ファイル結合中止";
                lblStatus.BackColor = Color.Yellow;
            }
            finally
            {
                // 復号した平文のCSVは残さない
                if (File.Exists(strFilePath))
                {
                    File.Delete(strFilePath);
                }
                lblStatus.StopWatch();
                p_MenuForm.p_IsImport = false;
                p_MenuForm.ImportExportMenuEnable();

                this.ControlBox = true;
                btnBrowse.Enabled = true;
                btnImport.Enabled = true;
                btnClose.Enabled = true;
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
