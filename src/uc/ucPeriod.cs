/*
 * Pairs a date picker and an hour and minute selector for the start of a period, and another pair
 * for its end. All four change handlers run one shared check. Once every hour and minute box is
 * filled, that check moves the end up to the start whenever the end falls earlier. Group titles
 * and title font sizes are exposed as designer properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace AnalysisMD.uc
{
    // ********************************************************************
    // クラス   ：ucPeriod
    // 継承元　 ：UserControl
    // 概要　　 ：期間設定のユーザーコントロール
    // ********************************************************************
    public partial class ucPeriod : System.Windows.Forms.UserControl
    {

            #region "デフォルトプロパティ"

        [Category("オリジナル"),
        DefaultValue("開始日時"),
        Description("開始グループ名称")]
        public string StartGroupName
        {
            get { return gpStart.Text; }
            set { gpStart.Text = value; }
        }

        [Category("オリジナル"),
        DefaultValue(12),
        Description("開始グループ名称サイズ")]
        public float StartGroupNameSize
        {
            get { return gpStart.Font.Size; }
            // Font objects cannot be changed in place, so a new one is built that keeps the family
            // and style and replaces only the size.
            set { gpStart.Font = new Font(gpStart.Font.FontFamily, value, gpStart.Font.Style); }
        }

        [Category("オリジナル"),
        DefaultValue("終了日時"),
        Description("終了グループ名称")]
        public string EndGroupName
        {
            get { return gpEnd.Text; }
            set { gpEnd.Text = value; }
        }

        [Category("オリジナル"),
        DefaultValue(12),
        Description("終了グループ名称サイズ")]
        public float EndGroupNameSize
        {
            get { return gpEnd.Font.Size; }
            set { gpEnd.Font = new Font(gpEnd.Font.FontFamily, value, gpEnd.Font.Style); }
        }
            #endregion

            public ucPeriod()
            {
            //この呼び出しはユーザーコントロールデザイナで必要です。
            InitializeComponent();
        }

        private void ucPeriod_Load(object sender, EventArgs e)
        {
            
        }

        private void dtStart_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucStartTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void dtEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        private void ucEndTime_SelectedChanged(object sender, EventArgs e)
        {
            DateTimeChanged();
        }

        /// <summary>
        /// Joins each picker's date part, dropping its time of day, with the chosen hour and minute
        /// into text ending in a time such as 09:30:00. It then reads that text with DateTime.Parse
        /// under the current culture.
        /// </summary>
        private void DateTimeChanged()
        {
            // A blank hour or minute on either side means the period is not complete yet, so
            // nothing is compared or changed.
            if (ucStartTime.cmbHour.Text == string.Empty || ucStartTime.cmbMin.Text == string.Empty)
            {
                return;
            }
            if (ucEndTime.cmbHour.Text == string.Empty || ucEndTime.cmbMin.Text == string.Empty)
            {
                return;
            }

            //開始日時をDate型に変換
            DateTime dtmStart = DateTime.Parse(dtStart.Value.Date.ToString("yyyy/MM/dd ") + ucStartTime.cmbHour.Text + ":" + ucStartTime.cmbMin.Text + ":00");

            //終了日時をDate型に変換
            DateTime dtmEnd = DateTime.Parse(dtEnd.Value.Date.ToString("yyyy/MM/dd ") + ucEndTime.cmbHour.Text + ":" + ucEndTime.cmbMin.Text + ":00");

            //2100年以内で使用してね
            if (dtmStart.Year > 2099)
            {
                dtStart.Value = new DateTime(2099, dtmStart.Month, dtmStart.Day);
            }

            if (dtmEnd.Year > 2099)
            {
                dtEnd.Value = new DateTime(2099, dtmEnd.Month, dtmEnd.Day);
            }

            //終了日時が開始日時より小さい場合は、開始日時にあわせる
            if (dtmEnd < dtmStart)
            {
                // For example, a start of 10:30 and an end of 09:15 on the same day moves the end
                // to that day at 10:30. When the dates differ, setting dtEnd.Value raises
                // ValueChanged, which runs this method again before the hour and minute are
                // copied.
                dtEnd.Value = dtStart.Value;
                ucEndTime.cmbHour.Text = ucStartTime.cmbHour.Text;
                ucEndTime.cmbMin.Text = ucStartTime.cmbMin.Text;
            }
        }
    }
}
