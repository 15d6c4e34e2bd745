/*
 * Offers three send-cycle modes by radio button: none, an interval picked in cmbTime, or a daily
 * hour and minute. Each radio's handler enables only the combos its mode uses. Load fills the
 * lists and starts in the none mode.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucCSVMailCycle : System.Windows.Forms.UserControl {
    public ucCSVMailCycle() {
        InitializeComponent();
    }

    private void ucCSVMailCycle_Load(object sender, EventArgs e) {

        //時刻 ComboBoxに値を設定 ・"00"～"23"の文字列
        for (int i = 0; i <= 23; i++) {
            // ToString("00") pads to two digits, so index i holds hour i, e.g. 7 gives "07", and
            // the same holds for minutes below.
            this.cmbHour.Items.Add(i.ToString("00"));
        }

        //分 ComboBoxに値を設定 ・"00"～"59"の文字列
        for (int i = 0; i <= 59; i++) {
            this.cmbMin.Items.Add(i.ToString("00"));
        }

        //初期値
        cmbTime.SelectedIndex = 0;
        cmbHour.SelectedIndex = 0;
        cmbMin.SelectedIndex = 0;
        rdoNone.Checked = true;
    }


    private void rdoNone_CheckedChanged(object sender, EventArgs e) {
        cmbHour.Enabled = false;
        cmbMin.Enabled = false;
        cmbTime.Enabled = false;
    }

    private void rdoTime_CheckedChanged(object sender, EventArgs e) {
        cmbHour.Enabled = false;
        cmbMin.Enabled = false;
        cmbTime.Enabled = true;
    }

    private void rdoDay_CheckedChanged(object sender, EventArgs e) {
        cmbHour.Enabled = true;
        cmbMin.Enabled = true;
        cmbTime.Enabled = false;
    }
}
}
