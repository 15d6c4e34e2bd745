/*
 * Runs a modal alarm-history search dialog. On load it fills the transmitter combo from the log
 * database, restores the last checkbox and selection choices from user settings, and seeds the
 * period control from StartDate and EndDate. Each checkbox enables or disables its own input.
 * Search builds start and end times, picks one of three LogDataDb queries according to the checked
 * boxes, and stores the table in tbwa. On success it saves the choices and ends the dialog with
 * OK, so callers set the dates before showing it and read tbwa afterwards.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using AnalysisMD.ds;
using AnalysisMD.ctl;
using AnalysisMD.uc;

namespace AnalysisMD
{
    public partial class frmArarmSearch : ctl.ChildForm
    {

        // 開始日付時刻
        DateTime m_dtstart;
        public System.DateTime StartDate
        {
            get { return m_dtstart; }
            set { m_dtstart = value; }

        }

        // 終了日時
        DateTime m_dtend;
        public System.DateTime EndDate
        {
            get { return m_dtend; }
            set { m_dtend = value; }
        }

        /// <summary>
        /// Starts as an empty table. If neither checkbox is checked, no query runs and the dialog
        /// still returns OK with this table unchanged.
        /// </summary>
        ds.dsLogData.警報履歴DataTable m_tbwa = new global::AnalysisMD.ds.dsLogData.警報履歴DataTable();

        public ds.dsLogData.警報履歴DataTable tbwa
        {
            get { return m_tbwa; }
            set { m_tbwa = value; }
        }

        public frmArarmSearch()
        {
            InitializeComponent();
            // Both defaults equal the MinDate that Load gives the pickers, so dates the caller
            // never set appear as the minimum.
            m_dtstart = DateTime.Parse("2000/01/01 00:00:00");
            m_dtend = DateTime.Parse("2000/01/01 00:00:00");
        }

        //***********************************************************************
        // ロード処理
        //***********************************************************************
        private void frmArarmSerach_Load(object sender, EventArgs e)
        {
            // コンボボックスに送信器名称を挿入する
            LogDataDb logDataDb = new LogDataDb();
            logDataDb.InstanceName = this.m_data.Instance;

            // Only these names fill the combo, so an empty result disables the transmitter search
            // below.
            string[] strGroupName = logDataDb.ReadWarningHistoryGroupName();
            for (int i = 0; i < strGroupName.Length; ++i)
            {
                cmbTransmitter.Items.Add(strGroupName[i]);
            }


            if (strGroupName.Length > 0)
            {
                int name = global::AnalysisMD.Properties.Settings.Default.WarningTName;
                // The saved index is used only when it is in range; e.g. with 3 names and a saved
                // index of 5, 2 >= 5 is false, so index 0 is selected.
                if (strGroupName.Length - 1 >= name)
                    cmbTransmitter.SelectedIndex = name;
                else
                    cmbTransmitter.SelectedIndex = 0;

                chkTransmitter.Checked = global::AnalysisMD.Properties.Settings.Default.IsWarningTName;
                if (chkTransmitter.Checked == false)
                    cmbTransmitter.Enabled = false;
            }
            else
            {
                chkTransmitter.Checked = false;
                chkTransmitter.Enabled = false;
                cmbTransmitter.Enabled = false;
            }

            CultureInfo ci = CultureInfo.CreateSpecificCulture("ja-JP");
            // Pins the calendar to Gregorian so the fixed date string below is read as a Gregorian
            // year.
            ci.DateTimeFormat.Calendar = new GregorianCalendar();

            // 開始日時
            ucPeriod1.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            // Clamping must come before assigning Value, because a DateTimePicker throws if Value
            // is below MinDate.
            if (m_dtstart < ucPeriod1.dtStart.MinDate)
                m_dtstart = ucPeriod1.dtStart.MinDate;
            ucPeriod1.dtStart.Value = m_dtstart;
            // Hour and minute go to the separate time combos as two-digit text, e.g. 9:05 becomes
            // "09" and "05". The search reads the time back from these combos, not from the
            // picker.
            ucPeriod1.ucStartTime.cmbHour.Text = m_dtstart.Hour.ToString("00");
            ucPeriod1.ucStartTime.cmbMin.Text = m_dtstart.Minute.ToString("00");

            // 終了日時
            ucPeriod1.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            if (m_dtend < ucPeriod1.dtEnd.MinDate)
                m_dtend = ucPeriod1.dtEnd.MinDate;
            // The end is shown one minute later, e.g. 10:59 is shown as 11:00. The search uses the
            // shown value as it is.
            DateTime endShown = m_dtend.AddMinutes(1);
            ucPeriod1.dtEnd.Value = endShown;
            ucPeriod1.ucEndTime.cmbHour.Text = endShown.Hour.ToString("00");
            ucPeriod1.ucEndTime.cmbMin.Text = endShown.Minute.ToString("00");

            // Chk
            chkPeriod.Checked = Properties.Settings.Default.IsWarningPeriod;
            // Disabling the group box also disables the period control inside it.
            if (chkPeriod.Checked == false)
                gpPeriod.Enabled = false;
        }

        //***********************************************************************
        private void chkTransmitter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTransmitter.Checked == true)
                cmbTransmitter.Enabled = true;
            else
                cmbTransmitter.Enabled = false;

        }

        //***********************************************************************
        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPeriod.Checked == true)
                gpPeriod.Enabled = true;
            else
                gpPeriod.Enabled = false;
        }

        //***********************************************************************
        // 抽出ボタンクリック時
        //***********************************************************************
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 送信器名称
            string fsName = cmbTransmitter.Text;

            // 日付
            DateTime start = DateTime.Parse(ucPeriod1.dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod1.ucStartTime.cmbHour.Text + ":" + ucPeriod1.ucStartTime.cmbMin.Text + ":00");
            // Each bound is rebuilt from the picker's date plus the combo text, with seconds
            // always 0; e.g. "08" and "30" give 08:30:00. DateTime.Parse throws if the combo text
            // does not form a valid time.
            DateTime end = DateTime.Parse(ucPeriod1.dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucPeriod1.ucEndTime.cmbHour.Text + ":" + ucPeriod1.ucEndTime.cmbMin.Text + ":00");

            // Blocks further clicks while the query runs. Both result branches below re-enable the
            // form.
            this.Enabled = false;

            string strError = string.Empty;
            using (LogDataDb logDataDb = new LogDataDb())
            {
                logDataDb.InstanceName = this.m_data.Instance;
                // The timeout is set only here; the name lookup in Load runs without it.
                logDataDb.DBTimeOut = this.m_data.PC.DBTimeOut;
                // With neither box checked, none of these branches runs.
                if (chkTransmitter.Checked == true && chkPeriod.Checked == false)
                {
                    m_tbwa = logDataDb.ReadWarningHistoryName(fsName, ref strError);
                }
                else if (chkTransmitter.Checked == false && chkPeriod.Checked == true)
                {
                    m_tbwa = logDataDb.ReadWarningHistoryPeriod(start, end, ref strError);
                }
                else if (chkTransmitter.Checked == true && chkPeriod.Checked == true)
                {
                    m_tbwa = logDataDb.ReadWarningHistoryNamePeriod(fsName, start, end, ref strError);
                }
            }
            // Failure is detected only through the error text filled by the query methods.
            if (strError != string.Empty)
            {
                MessageBox.Show("警報履歴データがサーバーから取得できませんでした。\r\n" + strError, "警報履歴", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Enabled = true;
            }
            else
            {
                Properties.Settings.Default.IsWarningTName = chkTransmitter.Checked;
                // Load restores this index later and applies its range check.
                Properties.Settings.Default.WarningTName = cmbTransmitter.SelectedIndex;
                Properties.Settings.Default.IsWarningPeriod = chkPeriod.Checked;
                Properties.Settings.Default.Save();
                this.Enabled = true;
                // Setting DialogResult ends a modal dialog; the caller then reads tbwa.
                DialogResult = DialogResult.OK;
            }
        }

        //***********************************************************************
        // 閉じるボタンクリック
        //***********************************************************************
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves tbwa and the saved settings unchanged.
            DialogResult = DialogResult.Cancel;
        }


    }
}
