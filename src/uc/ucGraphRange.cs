/*
 * Holds an upper and a lower limit, both blank and disabled in auto mode. Validating either box
 * scales both by 10 to the decimal length, separates crossed bounds, and widens one bound so the
 * span is a multiple of a step.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucGraphRange : System.Windows.Forms.UserControl {
    public ucGraphRange() {
        InitializeComponent();
    }

    /// <summary>
    /// Leaving auto restores 5 and 0 so the validate handlers have numbers to parse.
    /// </summary>
    private void chkAuto_CheckedChanged(object sender, EventArgs e) {
        if (chkAuto.Checked) {
            txtUp.Text = string.Empty;
            txtLower.Text = string.Empty;
            txtUp.Enabled = false;
            txtLower.Enabled = false;
        } else {
            txtUp.Text = "5";
            txtUp.FormatPrepares();
            txtLower.Text = "0";
            txtLower.FormatPrepares();
            txtUp.Enabled = true;
            txtLower.Enabled = true;
        }
    }

    private void txtUp_Validated(object sender, EventArgs e) {
        // 自動の間は空欄で無効(Mono は無効な欄も検証する)
        if (chkAuto.Checked) return;

        double TmpRatio = Math.Pow(10, txtLower.pDecimalLength);

        double iIntUp = Convert.ToDouble(txtUp.Text) * TmpRatio;
        double iIntLow = Convert.ToDouble(txtLower.Text) * TmpRatio;

        // The step is 5 scaled units, or 10 at three or more decimals.
        int iShift = 5;
        if (txtLower.pDecimalLength >= 3) {
            iShift = 10;
        }

        // Crossed bounds put the lower a step under the upper: at decimal length 0, upper 10 and
        // lower 20 give lower 5.
        if (iIntUp <= iIntLow) {
            iIntLow = iIntUp - iShift;
            this.txtLower.Text = (iIntLow / TmpRatio).ToString();
        }

        double dZansa = (iIntUp - iIntLow) % iShift;  //表示上の桁は5で割り切れること

        // At decimal length 1, upper 2.3 and lower 0 scale to 23 and 0 with remainder 3, so lower
        // is written -0.2 for a span of 25, or, if that is below pMinNum, upper is written 2.5.
        if (dZansa != 0) {
            iIntUp += iShift - dZansa;
            iIntLow -= iShift - dZansa;
            if (iIntLow >= txtLower.pMinNum) {
                this.txtLower.Text = (iIntLow / TmpRatio).ToString();
                this.txtLower.FormatPrepares();
            } else {
                this.txtUp.Text = (iIntUp / TmpRatio).ToString();
                this.txtUp.FormatPrepares();
            }
        }
    }

    private void txtLower_Validated(object sender, EventArgs e) {
        if (chkAuto.Checked) return;
        double TmpRatio = Math.Pow(10, txtUp.pDecimalLength);
        double iIntUp = Convert.ToDouble(txtUp.Text) * TmpRatio;
        double iIntLow = Convert.ToDouble(txtLower.Text) * TmpRatio;

        // Steps here are 5, or 20 at three or more decimals; crossed bounds lift the upper a step
        // above the lower.
        int iShift = 5;
        if (txtUp.pDecimalLength >= 3) {
            iShift = 20;
        }

        if (iIntUp <= iIntLow) {
            iIntUp = iIntLow + iShift;
            this.txtUp.Text = (iIntUp / TmpRatio).ToString();
        }
        //dZansa 表示上の桁は最低でも5で割り切れること
        double dZansa = (iIntUp - iIntLow) % iShift;
        if (dZansa != 0) {
            iIntUp += (iShift - dZansa);
            iIntLow -= (iShift - dZansa);
            // This side widens the upper first and the lower only when the upper would pass
            // pMaxNum.
            if (iIntUp <= txtUp.pMaxNum) {
                this.txtUp.Text = (iIntUp / TmpRatio).ToString();
                this.txtUp.FormatPrepares();
            } else {
                this.txtLower.Text = (iIntLow / TmpRatio).ToString();
                this.txtLower.FormatPrepares();
            }
        }
    }

    private void ucGraphRange_Load(object sender, EventArgs e) {

    }

}
}
