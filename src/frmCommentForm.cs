/*
 * Dialog that collects a comment: the caller sets the title, label and length limit through
 * write-only properties, shows it, and reads CommentValue once OK closes it.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// 操作履歴に記録するコメントの入力フォーム
    /// </summary>
    public partial class frmCommentForm : Form
    {
        /// <summary>
        /// タイトル
        /// </summary>
        public string CommentTitle
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// 入力欄の説明
        /// </summary>
        public string CommentLabel
        {
            set { lblComment.Text = value; }
        }

        /// <summary>
        /// 入力できるコメントの長さ(バイト数)
        /// </summary>
        public int CommentTextLength
        {
            set
            {
                txtComment.MaxLength = value;
                // MaxLength counts characters, so multibyte text could exceed the byte count; the
                // same number also goes to pMaxByteLength.
                txtComment.pMaxByteLength = value;
            }
        }

        /// <summary>
        /// 入力されたコメント
        /// </summary>
        public string CommentValue
        {
            get { return txtComment.Text; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmCommentForm()
        {
            InitializeComponent();
        }
    }
}
