/*
 * Dialog that collects a date-time period, runs an operation-history query against the log
 * database and hands the result table back through tbOp. Load seeds the pickers from StartDate and
 * EndDate, hides the user-ID controls and restores the period checkbox from saved settings. The
 * search button rebuilds the start and end times from the date pickers and hour/minute combo boxes
 * and picks a query by which checkboxes are ticked. On success it saves the checkbox state and
 * sets DialogResult to OK; the close button sets Cancel.
 */
using System;
using System.Globalization;

namespace AnalysisMD
{
    public partial class frmOpSearch : ctl.ChildForm
    {
        private DateTime m_dtstart;
        /// <summary>
        /// StartDate and EndDate only seed the pickers in Load; the search reads the times back
        /// from the controls and does not write them here.
        /// </summary>
        public DateTime StartDate
        {
            get { return m_dtstart; }
            set { m_dtstart = value; }
        }
        private DateTime m_dtend;
        public DateTime EndDate
        {
            get { return m_dtend; }
            set { m_dtend = value; }
        }
        // 操作履歴データテーブル
        private ds.dsLogData.操作履歴DataTable m_tbop = new ds.dsLogData.操作履歴DataTable();
        /// <summary>
        /// Holds whatever the last query returned; when no query branch runs, it keeps its previous
        /// table.
        /// </summary>
        public ds.dsLogData.操作履歴DataTable tbOp
        {
            get { return m_tbop; }
            set { m_tbop = value; }
        }
        public frmOpSearch()
        {
            InitializeComponent();
        }
        private void frmOpSearch_Load(object sender, System.EventArgs e)
        {
            // ﾕｰｻﾞ指定は固定機能にする為非表示にする
            chkUserID.Checked = false;
            chkUserID.Visible = false;
            cmbUserID.Visible = false;
            // chkPeriod is forced on here and then overwritten from settings below, so the saved
            // setting decides its final state.
            chkPeriod.Checked = true;
            chkPeriod.Visible = false;
            // 年月日の表示数を削る為、パネルの長さを 50 短縮（日と曜日）
            this.Height -= 50;
            //日付入力部の時間表記を年月日形式へ変更
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
            ci.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            // The minimum is parsed with a ja-JP culture using the Gregorian calendar, so the
            // year-first string is read with a fixed culture and calendar rather than the
            // machine's current one.
            ucPeriod1.dtStart.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            // 'ワーク変数に日時開始を設定
            if (m_dtstart < ucPeriod1.dtStart.MinDate)
            {
                // A start earlier than MinDate, including an unset DateTime.MinValue, becomes the
                // current time, because a DateTimePicker throws when Value is set below MinDate.
                m_dtstart = DateTime.Now;
            }

            ucPeriod1.dtStart.Value = m_dtstart;
            // Hour and minute go to the combo boxes as two-digit text, so 9:05 becomes 09 and 05.
            ucPeriod1.ucStartTime.cmbHour.Text = m_dtstart.Hour.ToString("00");
            ucPeriod1.ucStartTime.cmbMin.Text = m_dtstart.Minute.ToString("00");

            ucPeriod1.dtEnd.MinDate = DateTime.Parse("2000/01/01 00:00:00", ci);
            // 'ワーク変数に日時終了を設定
            if (m_dtend < ucPeriod1.dtEnd.MinDate)
            {
                m_dtend = DateTime.Now;
            }

            // The end shown is one minute after EndDate, so 10:59 displays as 11:00, and 23:59
            // rolls over to 00:00 on the next day, which also moves the date picker.
            DateTime endShown = m_dtend.AddMinutes(1);
            ucPeriod1.dtEnd.Value = endShown;
            ucPeriod1.ucEndTime.cmbHour.Text = endShown.Hour.ToString("00");
            ucPeriod1.ucEndTime.cmbMin.Text = endShown.Minute.ToString("00");

            // Assigning Checked raises CheckedChanged when it differs from the true set above, and
            // that handler also disables gpPeriod; the explicit check below covers the same state.
            chkPeriod.Checked = AnalysisMD.Properties.Settings.Default.IsOpPeriod;
            if (!(chkPeriod.Checked))
            {
                gpPeriod.Enabled = false;
            }
        }

        //ユーザ名抽出のみチェックされたとき、ユーザ名のコンボボックスを操作可能とする
        private void chkUserID_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkUserID.Checked)
            {
                cmbUserID.Enabled = true;
            }
            else
            {
                cmbUserID.Enabled = false;
            }
        }

        //ユーザー検索チェックより期間指定チェックを分離
        private void chkPeriod_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkPeriod.Checked)
            {
                gpPeriod.Enabled = true;
            }
            else
            {
                gpPeriod.Enabled = false;
            }
        }

        // 検索ボタン

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            string userid = this.cmbUserID.Text;        // ユーザＩＤ
            // Builds text as date, space, hour, colon, minute and ':00', then parses it, so hour
            // 09 and minute 05 give 09:05:00 with seconds always 0. The '/' in the format is the
            // current culture's date separator, and Parse also uses the current culture, so both
            // sides agree.
            DateTime start = DateTime.Parse(ucPeriod1.dtStart.Value.Date.ToString("yyyy/MM/dd") + " " + ucPeriod1.ucStartTime.cmbHour.Text + ":" + ucPeriod1.ucStartTime.cmbMin.Text + ":00");  // 検索開始日
            DateTime end = DateTime.Parse(ucPeriod1.dtEnd.Value.Date.ToString("yyyy/MM/dd") + " " + ucPeriod1.ucEndTime.cmbHour.Text + ":" + ucPeriod1.ucEndTime.cmbMin.Text + ":00");      // 検索終了日
            string errMsg = string.Empty;

            // 多重動作防止
            this.Enabled = false;

            // 操作履歴の検索
            // ﾕｰｻﾞで条件が可変する為、指定によって各々の動作を行う
            using (LogDataDb dbLog = new LogDataDb())
            {
                // The form was disabled just above to block repeated clicks while the query runs,
                // and both outcome paths below re-enable it. The connection instance and timeout
                // are copied from m_data before any read.
                dbLog.InstanceName = m_data.Instance;
                dbLog.DBTimeOut = m_data.PC.DBTimeOut;

                // ユーザー指定のみ
                if (chkUserID.Checked && !(chkPeriod.Checked))
                {
                    m_tbop = dbLog.ReadOpHistoryUserID(userid, ref errMsg);
                }
                // 日時指定のみ
                else if (!(chkUserID.Checked) && (chkPeriod.Checked))
                {
                   // chkUserID is forced off in Load, so as loaded only this branch can run. If
                   // neither box is ticked, no query runs, errMsg stays empty and the dialog still
                   // returns OK with the old table.
                   m_tbop = dbLog.ReadOpHistoryPeriod(start, end, ref errMsg);
                }
                // 両方指定
                else if (chkUserID.Checked && chkPeriod.Checked)
                {
                    m_tbop = dbLog.ReadOpHistoryUserIDPeriod(userid, start, end, ref errMsg);
                }
            }
            // A non-empty errMsg keeps the dialog open and re-enabled, so the user can retry or
            // close.
            if (errMsg != string.Empty)
            {
                System.Windows.Forms.MessageBox.Show("操作履歴データがサーバーから取得できませんでした。" + "\r\n" + errMsg, "操作履歴", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.Enabled = true;
            }
            else
            {
                Properties.Settings.Default.IsOpUserId = chkUserID.Checked;
                // The combo box index is saved, not its text.
                Properties.Settings.Default.OpUserId = cmbUserID.SelectedIndex;
                Properties.Settings.Default.IsOpPeriod = chkPeriod.Checked;
                Properties.Settings.Default.Save();

                this.Enabled = true;
                // Setting DialogResult closes a form shown with ShowDialog and returns this value
                // to the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        //閉じるボタンがクリックされたとき、呼び出し側に処理中止を伝えフォームを閉じる
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Cancel closes a modally shown form without touching tbOp or the saved settings.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
