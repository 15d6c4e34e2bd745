/*
 * Shows a simple message form with an icon, a text label and a single OK button, either
 * non-modally or modally. Every Show overload fills in defaults and funnels into the four-argument
 * Show, which stores the text and icon in fields and then displays the form. The Load handler
 * reads those fields to pick the icon and set the label. The ErrorMessageShow methods set the
 * modal flag first, and the plain Show overloads reuse whichever mode was set last.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    public partial class frmMessage : ctl.ChildForm
    {
        // メッセージの表示ボタン
        private MessageBoxButtons m_msgbtn;
        // メッセージアイコン
        private MessageBoxIcon m_msgico;
        
        // メッセージ表示メッセージ
        private string m_strmsg = string.Empty;
        // メッセージ表示タイトル
        private string m_strtitle = string.Empty;
        // モーダル形式(DoalogメソッドをShowしているか)
        private bool m_isdialog;
        // メッセージ出力元コントロール
        private Form m_owner;
        public Form p_Owner
        {
            get { return m_owner; }
            set { m_owner = value; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="msg">メッセージ内容</param>
        /// <param name="title">メッセージタイトル</param>
        /// <param name="msgbtn">ボタン種類フラグ</param>
        /// <param name="msgico">ボタンアイコン種類フラグ</param>
        public void Show(string msg, string title, MessageBoxButtons msgbtn, MessageBoxIcon msgico)
        {
            // メッセージ変数格納
            m_strmsg = msg;
            // タイトル格納
            m_strtitle = title;
            // ボタン情報格納
            m_msgbtn = msgbtn;
            // アイコン情報格納
            m_msgico = msgico;
            // m_isdialog defaults to false and is changed only by the ErrorMessageShow methods.
            // The fields must be stored before display because Load, which reads them, runs only
            // on the first showing. A later call on a form already shown updates the fields but
            // not the label or icon.
            if (!(m_isdialog))
            {
                // 通常表示
                this.Show();
                this.Focus();
            }
            else
            {
                // モーダル表示
                this.ShowDialog();
            }
        }
        public void Show(string msg, string title, MessageBoxButtons msgbtn)
        {
            this.Show(msg, title, msgbtn, MessageBoxIcon.None);
        }
        public void Show(string msg, string title, MessageBoxIcon msgico)
        {
            this.Show(msg, title, MessageBoxButtons.OK, msgico);
        }
        public void Show(string msg, string title)
        {
            this.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        public void Show(string msg)
        {
            this.Show(msg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        private void frmMessage_Load(object sender, System.EventArgs e)
        {
            // In MessageBoxIcon, Exclamation, Hand/Stop and Asterisk share values with Warning,
            // Error and Information, so they hit these cases too. None and Question match no case
            // and leave the picture box empty.
            switch (m_msgico)
            {
                case MessageBoxIcon.Warning:
                    // 警告
                    picImage.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Error:
                    // エラー
                    picImage.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Information:
                    // 情報
                    picImage.Image = System.Drawing.SystemIcons.Information.ToBitmap();
                    break;
            }
            //  メッセージ表示
            lblMessage.Text = m_strmsg;
        }
        
        /// <summary>
        /// This closes the form whatever button set was passed in, since the form has only btnOK.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        public void ErrorMessageShow(string msg, string title, MessageBoxIcon msgico)
        {
            ErrorMessageShow(msg, title, MessageBoxButtons.OK, msgico);
        }
        /// <summary>
        /// The mode is set before calling Show, because Show picks Show() or ShowDialog() from it.
        /// </summary>
        public void ErrorMessageShow(string msg, string title, MessageBoxButtons msgbtn, MessageBoxIcon msgico)
        {
            // 通常形式
            m_isdialog = false;
            Show(msg, title, msgbtn, msgico);
        }
        public void ErrorMessageShowDialog(string msg, string title, MessageBoxIcon msgico)
        {
            ErrorMessageShowDialog(msg, title, MessageBoxButtons.OK, msgico);
        }
        public void ErrorMessageShowDialog(string msg, string title, MessageBoxButtons msgbtn, MessageBoxIcon msgico)
        {
            // モーダル形式
            m_isdialog = true;
            Show(msg, title, msgbtn, msgico);
        }
    }
}
