using System;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucStandardLline : System.Windows.Forms.UserControl {
    public ucStandardLline() {
        InitializeComponent();
    }

    /// <summary>
    /// Only switches the inputs; the host sets and resets the texts itself.
    /// </summary>
    private void chkLine_CheckedChanged(object sender, EventArgs e) {
        txtLine1.Enabled = chkLine.Checked;
        txtLine2.Enabled = chkLine.Checked;
    }

}
}
