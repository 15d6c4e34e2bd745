/*
 * Shows a graph's PrintDocument in a print preview and lets the user zoom, print, open a graph
 * data list and, in view mode, add electronic signature levels to the graph's stored file. The
 * caller sets Pd, Graph, p_Security and p_IsViewMode before the form loads. The Load handler binds
 * the document to the preview and, in view mode, reads Graph.Esignature to pick the next level to
 * offer. Signing runs from the button handler through a comment prompt into InsertSingnature,
 * which rewrites the encrypted file, updates Graph.Esignature in place, re-runs SelectSingnature
 * and refreshes the preview. ESignatureView moves the single preview control between two panels to
 * show or hide the signature side panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AnalysisMD.ctl;
using System.Drawing.Printing;
using System.IO;

namespace AnalysisMD
{
    /// <summary>
    /// 
    /// グラフプレビュー
    /// 
    /// </summary>
    public partial class frmGraphPreview : ChildForm
    {
        #region フィールド
        //印刷用
        private PrintDocument m_pd = new PrintDocument();
        //印刷情報クラス
        private GraphData m_graph = new GraphData();
        //グラフデータ表示フォーム
        private frmGraphDataDisplay m_frmGraphDataDisplayForm = new frmGraphDataDisplay();
        //開始と終了日付保存
        private DateTime m_dtstart;
        private DateTime m_dtend;
        //権限クラス作成
        private Security m_Security = new Security();
        //プレビューデータ表示かどうか
        private bool m_isViewMode = false;
        //電子署名かどうか
        private bool m_isEsignature = false;
        #endregion

        #region プロパティ
        /// <summary>
        /// 印刷データ
        /// </summary>
        public PrintDocument Pd
        {
            // The preview and the print button both use this document, so it must be set before
            // the form loads.
            get { return m_pd; }
            set { m_pd = value; }
        }
        /// <summary>
        /// 印刷データ
        /// </summary>
        public GraphData Graph
        {
            // Esignature is read as at least four comma-separated entries. Index 0 is checked for
            // the author, and indexes 1 to 3 hold the low, middle and high signatures. FileName
            // names the stored file that signing rewrites.
            get { return m_graph; }
            set { m_graph = value; }
        }
        /// <summary>
        /// グラフデータ表示フォーム
        /// </summary>
        public frmGraphDataDisplay p_GraphDataDisplayForm
        {
            get { return m_frmGraphDataDisplayForm; }
            set { m_frmGraphDataDisplayForm = value; }
        }

        public DateTime dtStart
        {
            get { return m_dtstart; }
            set { m_dtstart = value; }
        }
        public DateTime dtEnd
        {
            get { return m_dtend; }
            set { m_dtend = value; }
        }

        /// <summary>
        /// プレビュー画面
        /// </summary>
        public bool p_IsViewMode
        {
            // Read only once, in the Load handler, so it must be set before the form is shown.
            get { return m_isViewMode; }
            set { m_isViewMode = value; }
        }

        /// <summary>
        /// 権限
        /// </summary>
        public Security p_Security
        {
            // Supplies the three level names, which levels are enabled and whether users appear by
            // ID or by full name.
            get { return m_Security; }
            set { m_Security = value; }
        }
        #endregion
        #region コンストラクタ
        public frmGraphPreview()
        {
            InitializeComponent();
        }
        #endregion
        #region フォームイベント
        /// <summary>
        /// Starts with the signature panel hidden and the preview in the main panel.
        /// ESignatureView(false) also sets m_isEsignature to true, which the print-preview branch
        /// later turns back to false.
        /// </summary>
        private void frmGraphPreview_Load(object sender, EventArgs e)
        {
            //印刷プレビュー一度非表示
            ESignatureView(false);

            // Without a valid printer the form stays open, but the document is never bound, so the
            // preview is empty and the title and link keep their designer values.
            if (!m_pd.PrinterSettings.IsValid)
            {
                //印刷できないエラー
                m_msg.MessageShowDefault1(this,"使用可能なプリンタのドライバがありません。", "印刷プレビュー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            printPreviewControl1.Document = m_pd;
            // Makes the control regenerate its pages from the newly bound document.
            printPreviewControl1.InvalidatePreview();
            
            // Choosing index 0 raises SelectedIndexChanged, which turns AutoZoom on for the first
            // display.
            toolcmbMagnification.SelectedIndex = 0;
            //プレビュー表示か印刷プレビュー表示か
            if (m_isViewMode)
            {
                //プレビュー
                //電子記録・署名
                this.Text = "電子記録・署名";
                m_isEsignature = true;
                //電子署名リンク表示
                toollinkESignature.Visible = true;
                //作成者をラベルに入力
                string[] fileinfo = m_graph.Esignature[0].Split(',');
                // The third comma-separated field of the first entry is shown as the author only
                // when its first field is not empty.
                if (fileinfo[0] != string.Empty)
                {
                    lblAuthor.Text = fileinfo[2];
                }
                //署名レベル選択
                SelectSingnature();
            }
            else
            {
                //印刷プレビュー
                this.Text = "印刷プレビュー";
                // Plain preview mode hides the link, so the signature panel cannot be opened.
                toollinkESignature.Visible = false;
                m_isEsignature = false;
            }
        }
        private void frmGraphPreview_Shown(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region---------- 印刷部分

        /// <summary>
        /// プレビュー印刷機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtnPrint_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog pd = new PrintDialog();

            // Landscape is forced each time before the dialog, overriding any orientation the
            // caller set on the document.
            m_pd.DefaultPageSettings.Landscape = true;

            pd.Document = m_pd;
            pd.UseEXDialog = true;

            //ファイルに印刷するか
            pd.PrintToFile = false;

            // Only OK prints, and printing uses the same document as the preview, so the printed
            // pages come from the same source as the ones on screen.
            if (pd.ShowDialog() == DialogResult.OK)
            {
                //印刷を実行 (Mono's preview leaves its own controller on the document: the page would go back to the preview)
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    m_pd.PrintController = new StandardPrintController();
                m_pd.Print();
            }

        }

        #endregion---------- 印刷部分

        #region グラフリスト
        private void toolbtnDataList_Click(object sender, EventArgs e)
        {
            //表示中
            if (m_frmGraphDataDisplayForm.Visible)
            {
                //表示する
                m_frmGraphDataDisplayForm.Focus();
                // An open list is only brought to the front, so this button never opens a second
                // one.
                return;
            }
            //グラフディスプレイ
            m_frmGraphDataDisplayForm = new frmGraphDataDisplay();

            // A fresh form is made above because a form closed by the user is disposed and cannot
            // be shown again. The list gets the same GraphData object the preview uses.
            m_frmGraphDataDisplayForm.p_Graph = m_graph;
            m_frmGraphDataDisplayForm.Show();
        }
        #endregion
        #region 表示調整
        /// <summary>
        /// 拡大縮小表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolcmbMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first item is the only entry that is not a percentage.
            if (toolcmbMagnification.Text == "自動調整")
            {
                //自動調整
                printPreviewControl1.AutoZoom = true;
                // Returning here keeps the non-numeric auto item away from the parse below. For
                // example, "150%" becomes "150", then 1.5 as the zoom factor.
                return;
            }

            //拡大縮小
            printPreviewControl1.Zoom = (Convert.ToDouble(toolcmbMagnification.Text.Replace("%", "")) / 100.0);
        }



        #endregion
        #region 電子署名
        /// <summary>
        /// 電子署名画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbtnESignature_Click(object sender, EventArgs e)
        {
            // m_isEsignature holds the next state to apply, so repeated clicks alternate: true
            // shows the panel and flips the flag to false, and the next click hides it again.
            ESignatureView(m_isEsignature);
        }
        /// <summary>
        /// 電子署名画面リンク表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toollinkESignature_Click(object sender, EventArgs e)
        {
            // Performs the same toggle as the tool-strip handler above.
            ESignatureView(m_isEsignature);
        }
        /// <summary>
        /// 電子署名ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnESingnature_Click(object sender, EventArgs e)
        {

            // Button2 makes No the default, so pressing Enter cancels. gpLevel.Text holds the
            // level name set by SelectSingnature, and InsertSingnature compares it again to decide
            // which entry to write.
            if (m_msg.MessageShow(this, "このグラフデータに「" + gpLevel.Text + "」の署名を追加しますがよろしいですか？",
                "電子署名", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //コメント画面にデータ送る
                string month = string.Empty;

                //コメント画面を開く
                month = p_MenuForm.CommentForm(this);

                //コメント画面でキャンセル押下
                if (month == null)
                {
                    // CommentForm returns null on cancel. Any other string, including an empty
                    // one, is kept as the user's comment for the history record.
                    return;
                }

                //コメント取得
                m_data.User.Comment = month;

                //電子署名更新
                InsertSingnature(m_graph.FileName);
            }
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmGraphPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            //グラフディスプレイを閉じる
            if (m_frmGraphDataDisplayForm.Visible)
            {
                //プレビュー画面を閉じる
                m_frmGraphDataDisplayForm.Close();
                // The list is closed and disposed only while it is visible.
                m_frmGraphDataDisplayForm.Dispose();
            }
        }

        #region ファンクション
        /// <summary>
        /// 電子署名表示
        /// </summary>
        /// <param name="isView"></param>
        private void ESignatureView(bool isView)
        {
            if (isView)
            {
                //電子署名入力画面表示
                pnESignature.Visible = true;
                // There is only one PrintPreviewControl, so it is removed from one panel and added
                // to the other. pnMain and pnPreview share a location, and pnPreview is 730 wide,
                // leaving room for the 251-wide signature panel at x 731.
                pnMain.Controls.Remove(printPreviewControl1);
                //印刷プレビュー表示
                pnPreview.Visible = true;
                pnPreview.Controls.Add(printPreviewControl1);
                // A grey link marks the panel as open and a blue link marks it as closed. The flag
                // is set so that the next link click reverses this call.
                toollinkESignature.LinkColor = Color.LightSlateGray;
                m_isEsignature = false;
            }
            else
            {
                //電子署名入力画面非表示
                pnESignature.Visible = false;
                pnPreview.Controls.Remove(printPreviewControl1);
                //印刷プレビュー表示
                pnPreview.Visible = false;
                pnMain.Controls.Add(printPreviewControl1);

                toollinkESignature.LinkColor = Color.RoyalBlue;
                m_isEsignature = true;
            }

        }
        /// <summary>
        /// 署名情報登録
        /// </summary>
        /// <param name="filename"></param>
        private void InsertSingnature(string filename)
        {
            //復号化
            clsCommonKey cCK = new clsCommonKey();

            // The decrypted file is appended to in Shift_JIS.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            StreamWriter sw;

            string strfile = @"C:\JALVALOR\MD8/" + filename;
            // Backslashes become the platform separator so the folder check and creation also work
            // on Unix. The temporary file sits in the same folder.
            string folderpath = @"C:\JALVALOR\MD8".Replace('\\', System.IO.Path.DirectorySeparatorChar);
            string UNfilename = folderpath + @"/temp.csv";
            //フォルダなかったら作成
            if (System.IO.Directory.Exists(folderpath) == false)
            {
                System.IO.Directory.CreateDirectory(folderpath);
            }
            // The stored file is decrypted to a temporary CSV, which is appended to, encrypted
            // back over the original and then deleted.
            cCK.DecryptFile(strfile, UNfilename, "ENCRYPTION_KEY_PLACEHOLDER");

            //電子署名情報書き込み
            try
            {
                // StreamWriter クラスのインスタンスを作る
                sw = new StreamWriter(UNfilename, true, enc);
            }
            catch (Exception ex)
            {
                // If the temporary file cannot be opened, the error is only logged and the method
                // returns with no message and no history entry.
                m_debug.DebugLog(ex);
                return;
            }

            // This stays empty when gpLevel.Text matches none of the three level names or when
            // writing fails. When no level name matches, the finally block still writes the
            // history entry and shows the success message, just with blank signature content.
            string OpecomOldValue = string.Empty;
            // isSaved turns true only after the file is re-encrypted and the temporary file
            // removed. It decides both the error message and the history record in finally.
            bool isSaved = false;

            try
            {
                //ファイルに書き込む
                string name = string.Empty;
                //名前表示か、ID表示か
                if (m_Security.IsUserIDView)
                {
                    // Signature entries record the ID or the full name according to the security
                    // setting, while the history record always gets both.
                    name = m_data.User.UserID;
                }
                else
                {
                    name = m_data.User.FullName;
                }

                // Each level writes a header line, then an entry of level name, timestamp, name
                // and an empty comment field ending with CRLF. The same entry replaces the
                // matching Esignature slot so SelectSingnature sees it. For example, if
                // gpLevel.Text equals MiddleLevel, slot 2 is replaced.
                string datetime = System.DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒");
                //レベル判別
                if (gpLevel.Text == m_Security.LowLevel)
                {
                    m_graph.Esignature[1] = m_Security.LowLevel + "," + datetime + "," + name + "," + string.Empty + "\r\n";
                    sw.Write("レベル低, 日付, 名前, コメント" + "\r\n");
                    sw.Write(m_graph.Esignature[1]);
                    OpecomOldValue = "\u3000\u3000名称：" + m_Security.LowLevel + "\r\n\u3000\u3000日付：" + datetime
                            + "\r\n\u3000\u3000名前：" + name + "\r\nコメント：" + m_data.User.Comment;
                }
                else if (gpLevel.Text == m_Security.MiddleLevel)
                {
                    m_graph.Esignature[2] = m_Security.MiddleLevel + "," + datetime + "," + name + "," + string.Empty + "\r\n";
                    sw.Write("レベル中, 日付, 名前, コメント" + "\r\n");
                    sw.Write(m_graph.Esignature[2]);
                    OpecomOldValue = "\u3000\u3000名称：" + m_Security.MiddleLevel + "\r\n\u3000\u3000日付：" + datetime
                            + "\r\n\u3000\u3000名前：" + name + "\r\nコメント：" + m_data.User.Comment;
                }
                else if (gpLevel.Text == m_Security.HighLevel)
                {
                    m_graph.Esignature[3] = m_Security.HighLevel + "," + datetime + "," + name + "," + string.Empty + "\r\n";
                    sw.Write("レベル高, 日付, 名前, コメント" + "\r\n");
                    sw.Write(m_graph.Esignature[3]);
                    OpecomOldValue = "\u3000\u3000名称：" + m_Security.HighLevel + "\r\n\u3000\u3000日付：" + datetime
                            + "\r\n\u3000\u3000名前：" + name + "\r\nコメント：" + m_data.User.Comment;
                }

                //ファイルを閉じる
                sw.Close();

                //暗号化
                cCK.EncryptFile(UNfilename, strfile, "ENCRYPTION_KEY_PLACEHOLDER");

                //一時フォルダに保存したファイル消去
                if (System.IO.File.Exists(UNfilename))
                {
                    System.IO.File.Delete(UNfilename);
                }
                // The writer was closed before encryption, so the appended text is in the file
                // that was encrypted. Past this point the original file holds the new signature,
                // and failures in the refresh below are logged but still reported as success.
                isSaved = true;

                //ボタンを戻す
                SelectSingnature();

                //印刷プレビュー更新
                printPreviewControl1.InvalidatePreview();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(ex);
                // The error message appears only when the failure came before the file was
                // re-encrypted.
                if (!isSaved)
                {
                    m_msg.MessageShowDefault1(this, "署名を追加できませんでした", "電子署名", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (isSaved)
                {
                    //作業履歴ファイル登録
                    using(LogDataDb cLog = new LogDataDb())
                    {
                        // The history record stores the comment separately from the signature text
                        // built above, headed by the signed file name.
                        cLog.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "電子署名"
                            , "電子記録に署名追加", m_data.User.Comment,
                            "[署名したファイル名]\r\n" + filename + "\r\n[署名内容]\r\n" + OpecomOldValue);
                    }

                    // Pending window messages are processed before the modal success message
                    // opens.
                    Application.DoEvents();
                    m_msg.MessageShowDefault1(this,"署名を追加しました", "電子署名", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 署名入力ボタン選択
        /// </summary>
        private void SelectSingnature()
        {
            //ユーザー情報取得
            string[] sign1 = m_graph.Esignature[0].Split(',');
            // Only the first field of each entry is checked. In slots 1 to 3 this is the level
            // name, and an empty first field means that slot is unsigned.
            string[] sign2 = m_graph.Esignature[1].Split(',');
            string[] sign3 = m_graph.Esignature[2].Split(',');
            string[] sign4 = m_graph.Esignature[3].Split(',');

            string name = string.Empty;
            //名前表示か、ID表示か
            if (m_Security.IsUserIDView)
            {
                name = m_data.User.UserID;
            }
            else
            {
                name = m_data.User.FullName;
            }

            // A filled high slot ends signing: the group is hidden whatever the user's rights, and
            // lblUser shows the user ID regardless of the display setting.
            if (sign4[0] != string.Empty)
            {
                gpLevel.Text = sign4[0];
                lblUser.Text = m_data.User.UserID;
                //署名済みは非表示
                gpLevel.Visible = false;

            }
            else if (sign1[0] != string.Empty)
            {
                //LV1
                if (sign2[0] == string.Empty &&
                    m_Security.IsLowLevel)
                {
                    // Without an author entry, nothing is offered. Otherwise the first unsigned
                    // level whose Security flag is on is chosen, so a disabled level is skipped.
                    // For example, with slot 1 signed, IsMiddleLevel off, IsHighLevel on and slot
                    // 3 empty, the high level is offered.
                    gpLevel.Text = m_Security.LowLevel;
                    lblUser.Text = name;
                    // The user's own rights for the chosen level decide visibility, and this
                    // method only ever hides the group.
                    if (!m_data.User.IsLowLevel)
                    {
                        //権限がなければ非表示
                        gpLevel.Visible = false;
                    }
                }
                //LV2
                else if (sign3[0] == string.Empty &&
                     m_Security.IsMiddleLevel)
                {
                    gpLevel.Text = m_Security.MiddleLevel;
                    lblUser.Text = name;
                    if (!m_data.User.IsMiddleLevel)
                    {
                        //権限がなければ非表示
                        gpLevel.Visible = false;
                    }
                }
                //LV3
                else if (sign4[0] == string.Empty &&
                    m_Security.IsHighLevel)
                {
                    gpLevel.Text = m_Security.HighLevel;
                    lblUser.Text = name;
                    if (!m_data.User.IsHighLevel)
                    {
                        //権限がなければ非表示
                        gpLevel.Visible = false;
                    }
                }

            }
        }
        #endregion
        #endregion
    }
}
