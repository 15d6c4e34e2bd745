using System;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucTime : System.Windows.Forms.UserControl {
    /// <summary>
    /// Items are filled here, not in Load, because hosts set cmbHour/cmbMin.Text in their own
    /// Load, which runs before this control's Load.
    /// </summary>
    public ucTime() {
        InitializeComponent();
        for (int i = 0; i < 24; i++) {
            cmbHour.Items.Add(i.ToString("00"));
        }
        for (int i = 0; i < 60; i++) {
            cmbMin.Items.Add(i.ToString("00"));
        }
        cmbHour.SelectedIndex = 0;
        cmbMin.SelectedIndex = 0;
    }

    public delegate void SelectedEventHandler(object sender, EventArgs e);
    public event SelectedEventHandler SelectedChanged;
    /// <summary>
    /// 時または分の選択が変わったことを通知する
    /// </summary>
    private void cmbTime_SelectedIndexChanged(object sender, EventArgs e) {
        if (SelectedChanged != null) {
            SelectedChanged(this, e);
        }
    }

}
}
