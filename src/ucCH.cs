/*
 * Pairs each alarm checkbox with its numeric input box and keeps the two consistent. Load matches
 * each box's enabled state to its checkbox, and each CheckedChanged handler then enables the box
 * and fills it with a starting value if it is empty, or disables it and clears it. Unit copies one
 * unit string onto the threshold and offset unit labels. GetMinData turns a count of decimal
 * places into the smallest step that many places can show.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace AnalysisMD
{
    public partial class ucCH : System.Windows.Forms.UserControl
    {
        public ucCH()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// Designer values are in place by the time Load runs, so this makes each box's enabled
        /// state match its checkbox before the first change event fires. chkAddition controls three
        /// controls here: the Lo/Hi combo and both addition boxes.
        /// </summary>
        private void ucCH_Load(object sender, EventArgs e)
        {
            txtHiHi.Enabled = chkHiHi.Checked;
            txtHi.Enabled = chkHi.Checked;
            txtLowLow.Enabled = chkLowLow.Checked;
            txtLow.Enabled = chkLow.Checked;
            txtUpDev.Enabled = chkUpDev.Checked;
            txtDownDev.Enabled = chkDownDev.Checked;
            cmbAddition.Enabled = chkAddition.Checked;
            txtAddition.Enabled = chkAddition.Checked;
            txtAdditiondf.Enabled = chkAddition.Checked;
        }
       
        //チェックボックスチェック
        private void chkHiHi_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, an empty box gets "0" and then FormatPrepares. When unchecked, the box
            // is cleared, so a disabled alarm holds no value.
            if (chkHiHi.Checked)
            {
                txtHiHi.Enabled = true;
                if (txtHiHi.Text == string.Empty)
                {
                    txtHiHi.Text = "0";
                    txtHiHi.FormatPrepares();
                }
            }
            else
            {
                txtHiHi.Enabled = false;
                txtHiHi.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same enable, default and clear steps as chkHiHi, applied to txtHi.
        /// </summary>
        private void chkHi_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHi.Checked)
            {
                txtHi.Enabled = true;
                if (txtHi.Text == string.Empty)
                {
                    txtHi.Text = "0";
                    txtHi.FormatPrepares();
                }
            }
            else
            {
                txtHi.Enabled = false;
                txtHi.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same enable, default and clear steps as chkHiHi, applied to txtLowLow.
        /// </summary>
        private void chkLowLow_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLowLow.Checked)
            {
                txtLowLow.Enabled = true;
                if (txtLowLow.Text == string.Empty)
                {
                    txtLowLow.Text = "0";
                    txtLowLow.FormatPrepares();
                }
            }
            else
            {
                txtLowLow.Enabled = false;
                txtLowLow.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same enable, default and clear steps as chkHiHi, applied to txtLow.
        /// </summary>
        private void chkLow_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLow.Checked)
            {
                txtLow.Enabled = true;
                if (txtLow.Text == string.Empty)
                {
                    txtLow.Text = "0";
                    txtLow.FormatPrepares();
                }
            }
            else
            {
                txtLow.Enabled = false;
                txtLow.Text = string.Empty;
            }
        }

        private void chkUpDev_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUpDev.Checked)
            {
                txtUpDev.Enabled = true;
                if (txtUpDev.Text == string.Empty)
                {
                    // The default comes from pMinNum rather than "0". With the designer's pMinNum
                    // of -30000, an empty box starts at "-30000".
                    txtUpDev.Text = txtUpDev.pMinNum.ToString();
                    txtUpDev.FormatPrepares();
                }
            }
            else
            {
                txtUpDev.Enabled = false;
                txtUpDev.Text = string.Empty;
            }
        }

        private void chkDownDev_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDownDev.Checked)
            {
                txtDownDev.Enabled = true;
                if (txtDownDev.Text == string.Empty)
                {
                    // As for txtUpDev, the default is pMinNum, so with the designer's range the
                    // box starts at "-30000".
                    txtDownDev.Text = txtDownDev.pMinNum.ToString();
                    txtDownDev.FormatPrepares();
                }
            }
            else
            {
                txtDownDev.Enabled = false;
                txtDownDev.Text = string.Empty;
            }

        }
    
        /// <summary>
        /// txtAdditiondf is enabled only after both boxes hold a value, and it is disabled and
        /// cleared together with txtAddition. cmbAddition is only enabled or disabled, so it keeps
        /// its Lo/Hi selection.
        /// </summary>
        private void chkAddition_CheckedChanged(object sender, EventArgs e)
        {
            txtAddition.Enabled = chkAddition.Checked;
            cmbAddition.Enabled = chkAddition.Checked;
            if (txtAddition.Enabled)
            {
                if (txtAddition.Text == string.Empty)
                {
                    txtAddition.Text = "0";
                    txtAddition.FormatPrepares();
                }
                if (txtAdditiondf.Text == string.Empty)
                {
                    txtAdditiondf.Text = "0";
                    txtAdditiondf.FormatPrepares();
                }
                txtAdditiondf.Enabled = true;
            }
            else
            {
                txtAddition.Text = string.Empty;
                txtAdditiondf.Text = string.Empty;
                txtAdditiondf.Enabled = false;
            }

        }

        /// <summary>
        /// Choosing Lo or Hi does nothing here. The method has to exist because InitializeComponent
        /// subscribes it to SelectedIndexChanged.
        /// </summary>
        private void cmbAddition_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private double GetMinData(int decimalLength)
        {
            // The "d" format pads with leading zeros, so decimalLength 3 gives "001" and
            // decimalLength 2 gives "01", which becomes ".01", that is 0.01.
            string strMin = 1.ToString("d" + decimalLength.ToString());
            // The point goes decimalLength places from the right, so "001" becomes ".001", i.e.
            // 0.001. With decimalLength 0 there is no point and the step is 1.
            if (decimalLength != 0)
            {
                strMin = strMin.Insert(strMin.Length - decimalLength, ".");
            }
            return Convert.ToDouble(strMin);
        }        

        /// <summary>
        /// lblAdddf and lblAddLow are not in this list, so they keep their own text.
        /// </summary>
        public void Unit(string unit)
        {
            lblunit1.Text = unit;
            lblunit2.Text = unit;
            lblunit3.Text = unit;
            lblunit4.Text = unit;
            lblunit5.Text = unit;
            lblunit6.Text = unit;
            lblOffsetunit.Text = unit;
        }
    }
}
