/*
 * Shows a USB or LAN choice, with USB preselected and LAN disabled.
 */
using System.Windows.Forms;

namespace AnalysisMD.uc {
public partial class ucInterface : System.Windows.Forms.UserControl {
    public ucInterface() {
        InitializeComponent();
    }
}
}
