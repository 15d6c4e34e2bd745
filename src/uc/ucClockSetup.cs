/*
 * Holds two radio buttons for syncing, or not, with the PC clock; the load and radio handlers have
 * empty bodies, and rdoClockSntp_CheckedChanged relays its sender and arguments to
 * usClockSntpCheckedChanged subscribers.
 */
using System;
using System.Windows.Forms;
namespace AnalysisMD.uc {
public partial class ucClockSetup : System.Windows.Forms.UserControl {


    public ucClockSetup() {
        InitializeComponent();
    }

    private void ucWatchSetting_Load(object sender, EventArgs e) {

    }

    private void rdoSync_CheckedChanged(object sender, EventArgs e) {

    }

    private void rdoNotSynchro_CheckedChanged(object sender, EventArgs e) {

    }


    public event EventHandler usClockSntpCheckedChanged;
    private void rdoClockSntp_CheckedChanged(object sender, EventArgs e) {
        if (usClockSntpCheckedChanged != null) {
            usClockSntpCheckedChanged(sender, e);
        }
    }
}
}
