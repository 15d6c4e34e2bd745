/*
 * Keeps one enable checkbox in charge of the rest of the row: the text box, six group checkboxes
 * and the other checkbox. Both the Load handler and the CheckedChanged handler copy
 * chkEnable.Checked into each of those eight controls' Enabled property.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class ucSendAddress : UserControl
    {
        public ucSendAddress()
        {
            InitializeComponent();
        }

        private void ucSendAddress_Load(object sender, EventArgs e)
        {
            // Sets the starting state when the control first loads, so an unchecked chkEnable
            // leaves the whole row disabled.
            txtaddress.Enabled = this.chkEnable.Checked;
            chkGroup1.Enabled = this.chkEnable.Checked;
            chkGroup2.Enabled = this.chkEnable.Checked;
            chkGroup3.Enabled = this.chkEnable.Checked;
            chkGroup4.Enabled = this.chkEnable.Checked;
            chkGroup5.Enabled = this.chkEnable.Checked;
            chkGroup6.Enabled = this.chkEnable.Checked;
            this.chkLossLogData.Enabled = this.chkEnable.Checked;
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Repeats the Load assignments; any control added to the row must be added to both
            // lists to stay in step.
            txtaddress.Enabled = this.chkEnable.Checked;
            chkGroup1.Enabled = this.chkEnable.Checked;
            chkGroup2.Enabled = this.chkEnable.Checked;
            chkGroup3.Enabled = this.chkEnable.Checked;
            chkGroup4.Enabled = this.chkEnable.Checked;
            chkGroup5.Enabled = this.chkEnable.Checked;
            chkGroup6.Enabled = this.chkEnable.Checked;
            this.chkLossLogData.Enabled = this.chkEnable.Checked;
        }
    }
}
