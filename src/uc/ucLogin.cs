/*
 * Collects a user ID from a drop-down and a masked password, and republishes each user ID
 * selection change through ChangedUserID.
 */
using System;
using System.Windows.Forms;
using AnalysisMD.ctl;
namespace AnalysisMD.uc {
public partial class ucLogin : System.Windows.Forms.UserControl {
    public ucLogin() {
        InitializeComponent();
    }

    private void ucLogin_Load(object sender, EventArgs e) {

    }

    public delegate void UserIDSelectedIndexChanged(object sender, EventArgs e);
    public event UserIDSelectedIndexChanged ChangedUserID;
    private void cmbUserID_SelectedIndexChanged(object sender, EventArgs e) {
        if (ChangedUserID != null) {
            // Passes this control, not the inner combo, as the sender.
            ChangedUserID(this, e);
        }
    }

}
}
