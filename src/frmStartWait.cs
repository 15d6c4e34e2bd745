using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 起動中の進捗状況を表示するフォーム
    /// </summary>
    public partial class frmStartWait : Form
    {
        /// <summary>
        /// 進捗メッセージ。起動処理は UI スレッドで DoEvents を挟んで進むので、設定時に即時再描画する
        /// </summary>
        public string p_Message
        {
            set
            {
                lblMessage.Text = value;
                lblMessage.Refresh();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmStartWait()
        {
            InitializeComponent();
        }
    }
}
