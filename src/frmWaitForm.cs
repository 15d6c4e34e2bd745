/*
 * Shows a fixed, unclosable wait dialog whose message can be changed while it is up; both the
 * message setter and becoming visible repaint at once, so text appears even while the UI thread
 * stays busy.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 処理中の待機メッセージを表示するフォーム
    /// </summary>
    public partial class frmWaitForm : Form
    {
        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            set
            {
                lblMessage.Text = value;
                // Refresh paints now instead of waiting for a paint message that a busy UI thread
                // would not process.
                lblMessage.Refresh();
            }
        }

        /// <summary>
        /// コンストラクタ。監視スレッドからも生成されるので、ここではウィンドウハンドルを作らない
        /// </summary>
        public frmWaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示直後に呼び出し元が UI スレッドで処理を続けるので、表示された時点で描画しておく
        /// </summary>
        private void frmWaitForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Refresh();
            }
        }
    }
}
