/*
 * Shows the application and receiver versions and lets the user pick one of three alarm sounds.
 * Load fills the labels from values already held and checks the stored sound choice. Shown then
 * rereads the receiver inside the menu form's threading monitor and refreshes the receiver label.
 * OK saves a changed choice to SQL Server or to the settings file, depending on m_data.UseDB.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// バージョン情報(アプリケーション・受信器)と警報サウンドの選択
    /// </summary>
    public partial class frmVersion : ctl.ChildForm
    {
        public frmVersion()
        {
            InitializeComponent();
        }

        private void frmVersion_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            lblAppVersion.Text = "Ver " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ReceiverVersion();
            RadioButton[] sounds = { rdoSound0, rdoSound1, rdoSound2 };
            // A stored value outside 0 to 2, such as -1 or 3, falls back to the first button, so
            // exactly one button is always checked.
            sounds[(m_data.PC.SoundSelect >= 0 && m_data.PC.SoundSelect < sounds.Length) ? m_data.PC.SoundSelect : 0].Checked = true;
        }

        /// <summary>
        /// 受信器が接続されていれば読み直してから表示する
        /// </summary>
        private void frmVersion_Shown(object sender, EventArgs e)
        {
            // With no receivers the label keeps the text set in Load, and no read is tried.
            if (m_data.Receivers.Length == 0)
            {
                return;
            }
            // ThreadingMonitorExit sits in finally, so it runs even when the read fails and
            // returns early or throws.
            p_MenuForm.ThreadingMonitorEnter();
            try
            {
                if (!m_com.ReceiverIDRead(new ReceiverData()))
                {
                    p_MenuForm.WatchComError();
                    return;
                }
            }
            finally
            {
                p_MenuForm.ThreadingMonitorExit();
            }
            ReceiverVersion();
        }

        private void ReceiverVersion()
        {
            // A Version of 0 shows a dash instead of the two version numbers.
            lblReceiverVersion.Text = m_com.Version == 0 ? "-" : "通信Ver " + m_com.Version + "　詳細Ver " + m_com.DetailedVersion;
        }

        private int SoundSelect()
        {
            return rdoSound2.Checked ? 2 : rdoSound1.Checked ? 1 : 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            PCData pc = m_data.PC;
            // Nothing is written when the choice is unchanged, but the form still closes with OK.
            if (pc.SoundSelect != SoundSelect())
            {
                pc.SoundSelect = SoundSelect();
                if (m_data.UseDB == GlobalData.SQLSERVER)
                {
                    using (LogDataDb db = new LogDataDb())
                    {
                        db.InstanceName = m_data.Instance;
                        db.DBTimeOut = pc.DBTimeOut;
                        db.UpdateSettingData(pc);
                    }
                }
                else
                {
                    new SettingData().WritePCData(pc);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
