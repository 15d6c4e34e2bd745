/*
 * These are the menu and context-menu handlers of the main form. Most handlers either focus an
 * existing child window or create a new one, give it this form as p_MenuForm and the shared m_data
 * as p_data, and then show it modelessly or as a dialog. m_frm holds the child form instances, and
 * m_com is handed to the forms that talk to the receiver. The public export, import and delete
 * methods wrap their arguments in a DataBaseData, pass it to m_mdbopr and log any exception
 * through m_debug. Login results decide which menu items are enabled. Each dropdown enables its
 * Alt shortcuts only while it is open.
 */
using System;
using System.IO;
using System.Media;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.OleDb;

namespace AnalysisMD
{
    public partial class frmMenu : ctl.BaseForm
    {
        #region メニューイベント

        #region 情報メニュー

        //*************************
        // 警報履歴
        //*************************
        private void 警報履歴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the alarm history window if it is already showing instead of opening a second
            // one. Reading Visible on the held instance means m_frm.ArarmSummary must never be
            // null here, even before the window is first opened.
            if (m_frm.ArarmSummary.Visible == true)
            {
                m_frm.ArarmSummary.Focus();
                return;
            }
            else
            {
                // A fresh instance replaces the held one whenever the old one is not visible, so a
                // closed window's object is simply dropped. Show is modeless, so the main menu
                // stays usable while the history is open.
                m_frm.ArarmSummary = new frmArarmSummary();
                m_frm.ArarmSummary.p_data = m_data;
                m_frm.ArarmSummary.p_MenuForm = this;

                m_frm.ArarmSummary.Show();
            }
        }

        private void 警報履歴ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Each MouseEnter handler writes a hint into the status bar, and its matching
            // MouseLeave handler calls Status1Clear. Both must stay wired, or the hint stays on
            // screen after the pointer leaves.
            statuslabel1.Text = "警報履歴を表示する";
        }

        private void 警報履歴ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion
        #region 操作メニュー

        //*************************
        // 収録データファイルの分割・結合
        //*************************
        private void 収録データファイルの分割ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Export.Visible == true)
            {
                m_frm.Export.Focus();
                return;
            }
            else
            {
                m_frm.Export = new frmExport();
                m_frm.Export.p_MenuForm = this;
                m_frm.Export.p_data = m_data;
                // ShowDialog blocks this handler until the split/export window closes, unlike the
                // alarm history window, which is shown modelessly.
                m_frm.Export.ShowDialog();
            }
        }

        private void 収録データファイルの分割ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "収録データファイルの分割を行う";
        }

        private void 収録データファイルの分割ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// データベースの分割、エクスポートを実行する。
        /// </summary>
        /// <param name="exportpath">エクスポート先のパス</param>
        /// <param name="dt">抽出条件日</param>
        /// <returns></returns>
        public int ExportAllDataBase(string exportpath,DateTime dt)
        {
            try
            {
                // Only the cutoff date and the destination path are set. No terminal list or PC is
                // given, unlike ExportTerminalsDataBase, so m_mdbopr.ExportAllDataBase works
                // without a terminal range.
                DataBaseData db = new DataBaseData();
                db.p_dtEnd = dt;
                db.p_ImportExportpath = exportpath;

                m_mdbopr.ExportAllDataBase(db);
            }
            catch (Exception err)
            {
                // Exceptions are only logged. The caller gets 0 whether the export succeeded or
                // failed, so the return value signals that the call finished, not that it
                // succeeded.
                m_debug.DebugLog(err);
            }
            //終了したことを返す
            return 0;
        }

        /// <summary>
        /// 収録データが１件しかない場合を判別する
        /// </summary>
        /// <param name="dt">抽出条件日</param>
        /// <param name="terminals">対象端末</param>
        /// <param name="id">送信器ID</param>
        /// <returns>データ件数</returns>
        public int ExportDataNumCheck(DateTime dt, ExTreeNode[] terminals, ref int id)
        {
            // db is created before the try so its count can still be returned when the call
            // throws. In that case the caller receives whatever p_ImportExportCount held when the
            // exception happened.
            DataBaseData db = new DataBaseData();
            try
            {
                db.p_dtEnd = dt;
                db.p_Terminals = terminals;
                db.p_pc = m_data.PC;
                //データ件数が１件だけ）
                m_mdbopr.ExportDataNumCheck(db);
                // The transmitter ID of p_Terminal, as left by the check, is passed back through
                // the ref parameter. If anything throws before this assignment, id keeps the value
                // the caller passed in.
                id = db.p_Terminal.Transmitter.ID;
               
            }
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }
            // Per the summary, callers use this count to tell apart the case where only one record
            // matches the date and terminals.
            return db.p_ImportExportCount;
        }

        /// <summary>
        /// 端末範囲が指定されている場合のデータベースの分割とエクスポート
        /// </summary>
        /// <param name="exportpath">エクスポート先のパス</param>
        /// <param name="dt">抽出条件日</param>
        /// <returns></returns>
        public int ExportTerminalsDataBase(string exportpath, DateTime dt, ExTreeNode[] terminals)
        {
            // Built like ExportDataNumCheck but also given the destination path. It returns the
            // count left in db by m_mdbopr.ExportDataBase rather than a fixed 0, so the caller can
            // see how much the terminal-range export handled.
            DataBaseData db = new DataBaseData();
            try
            {
                db.p_dtEnd = dt;
                db.p_Terminals = terminals;
                db.p_ImportExportpath = exportpath;
                db.p_pc = m_data.PC;

                m_mdbopr.ExportDataBase(db);
            }
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }
            return db.p_ImportExportCount;
        }

        /// <summary>
        /// 端末範囲が指定されている場合のデータベースの削除
        /// </summary>
        /// <param name="dt">抽出条件日</param>
        /// <returns></returns>
        public int ExportDataBaseDelete(DateTime dt, ExTreeNode[] terminals,PCData pc)
        {
            try
            {
                // Unlike the export methods, the PC comes from the pc parameter rather than
                // m_data.PC. As with ExportAllDataBase, 0 is returned even when DeleteDataBase
                // throws.
                DataBaseData db = new DataBaseData();
                db.p_pc = pc;
                db.p_dtEnd = dt;
                db.p_Terminals = terminals;

                m_mdbopr.DeleteDataBase(db);
            }
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }
            //終了したことを返す
            return 0;
        }
        #endregion

        #region 操作メニュー

        //*************************
        // 収録データファイルの分割・結合
        //*************************
        private void 収録データの分割結合ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // This hint repeats the text of the split menu item.
            statuslabel1.Text = "収録データファイルの分割を行う";
        }

        private void 収録データの分割結合ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // 収録データファイルの結合
        //*************************
        private void 収録データファイルの結合IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the disk check and the SQL database check must pass before the import window is
            // built; either returning false ends the handler silently. There is no Visible check
            // here, so a new frmImport is created on every click.
            if (HardDiskCheck(this) == false)
                return;
            if (SQLDBCheck(this, false) == false)
                return;
            m_frm.Import = new frmImport();
            m_frm.Import.p_MenuForm = this;
            m_frm.Import.p_data = m_data;
            m_frm.Import.ShowDialog();
        }

        private void 収録データファイルの結合ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "収録データファイルの結合を行う";
        }

        private void 収録データファイルの結合ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // データ転送
        //*************************
        private void データ転送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The transfer window is created anew on every click and shown modally, with no prior
            // disk or database check.
            m_frm.Transfer = new frmDataTransfer();
            m_frm.Transfer.p_MenuForm = this;
            m_frm.Transfer.p_data = m_data;
            m_frm.Transfer.ShowDialog();
        }

        private void データ転送ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "収録データの転送を行う";
        }

        private void データ転送ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // システムバックアップ
        //*************************
        private void システムバックアップToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter on this prompt cancels the backup.
            // Anything other than Yes returns before the backup form is created.
            if ((m_msg.MessageShow(this, "システムバックアップを行います。\r\nバックアップ中は、アプリケーションの全ての機能が停止しますがよろしいですか？",
                "システムバックアップ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) != DialogResult.Yes)
                return;

            // The backup dialog is modal, so the timer below is only recreated after the backup
            // window has closed.
            m_frm.DBBackUp = new frmDBBackUp();
            m_frm.DBBackUp.p_MenuForm = this;
            m_frm.DBBackUp.p_data = m_data;
            m_frm.DBBackUp.ShowDialog();

            // 次の処理が終わったらタイマを再稼働
            TimerCallback ListeneventHandler = new TimerCallback(tmrWatch_Tick);
            // The new System.Threading.Timer calls tmrWatch_Tick at once (due time 0) and then
            // every 100 ms on a thread-pool thread, not on the UI thread.
            m_tmrWatch = new System.Threading.Timer(ListeneventHandler, null, 0, 100);
        }

        private void システムバックアップToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "システムバックアップを行う";
        }

        private void システムバックアップToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// 指定パスからデータベースをインポートする。
        /// </summary>
        /// <param name="importpath"></param>
        /// <returns></returns>
        public int ImportDataBase(string importpath)
        {
            try
            {
                // Only the source path is set. As with the export methods, failures are logged and
                // 0 is returned in every case.
                DataBaseData db = new DataBaseData();
                db.p_ImportExportpath = importpath;

                m_mdbopr.ImportDataBase(db);
            }
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }
            //終了したことを返す
            return 0;
        }
        #endregion

        #region 管理メニュー

        //*************************
        // ログイン/アウト
        //*************************
        private void ログインアウトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ReturnTree runs only when m_tree.p_ChangeCheck is true, and it always runs before
            // the login dialog opens.
            if (m_tree.p_ChangeCheck == true)
            {
                ReturnTree();
            }
            LoginFormStandard();
        }

        private void ログインアウトToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {

            // The hint is chosen by comparing against the exact caption that LoginFormStandard
            // writes, including the "(&L)" mnemonic. Changing either string alone makes every
            // hover show the logout hint.
            if (ログインアウトToolStripMenuItem.Text == "ログイン(&L)")
            {
                statuslabel1.Text = "ログインを行う";
            }
            else
            {
                statuslabel1.Text = "現在のユーザーをログアウトする";
            }
        }

        private void ログインアウトToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        /// <summary>
        /// ログインフォームの表示を行う
        /// </summary>
        private void LoginFormStandard()
        {
            // With an empty PC password, login is switched off and no dialog is shown.
            // パスワード変更PToolStripMenuItem_Click re-applies the same rule after each password change.
            if (m_data.PC.Passward == string.Empty)
            {
                ログインアウトToolStripMenuItem.Enabled = false;
                return;
            }
            // Only the route log window is closed here, and only when no manual log collection is
            // running.
            AllFormCloseStandard();

            m_frm.LoginStandard = new frmLoginStandard();
            m_frm.LoginStandard.p_data = m_data;
            // The dialog result is read before Dispose, and m_frm.LoginStandard is left holding
            // the disposed form.
            DialogResult _res = m_frm.LoginStandard.ShowDialog();
            m_frm.LoginStandard.Dispose();
            // Any result other than OK counts as a cancelled login. Only the subset of items in
            // UserSettingLockorUnlock is disabled, IsCancelLogin is set, and the caption flips
            // back to login. OK re-enables the full set through UserALLLockorUnlock.
            if (_res != DialogResult.OK)
            {
                UserSettingLockorUnlock(false);
                m_data.IsCancelLogin = true;
                ログインアウトToolStripMenuItem.Text = "ログイン(&L)";
            }
            else
            {
                m_data.IsCancelLogin = false;
                ログインアウトToolStripMenuItem.Text = "ログアウト(&L)";

                UserALLLockorUnlock(true);
            }
        }

        /// <summary>
        /// ログインフォームの表示を行う時、パスワード無しでも
        /// 監視開始をさせる必要があるので、全フォームを閉じるようにする
        /// </summary>
        private void AllFormCloseStandard()
        {
            //経路ログ読み込みフォーム
            if ((m_frm.DataRead.Visible == true) && (m_ismanuallogcollected == false))
            {
                // Visible and m_ismanuallogcollected are both checked, so a manual log collection
                // in progress keeps its window open across a login.
                m_frm.DataRead.Close();
            }
        }

        /// <summary>
        /// ログインフォームの表示を行う時、パスワード無しでも
        /// 監視開始をさせる必要があるので、全フォームを閉じるようにする
        /// </summary>
        private void AllFormClose()
        {
            //経路ログ読み込みフォーム
            if (m_frm.DataRead.Visible == true)
            {
                // Unlike AllFormCloseStandard, this first DataRead check ignores
                // m_ismanuallogcollected.
                m_frm.DataRead.Close();
            }
            //データグラフプレビュー
            if (m_frm.TrendGraph.Visible == true)
            {
                m_frm.TrendGraph.Close();
            }
            //トレンドグラフプレビュー中にフォームを大きくしたり
            //小さくした場合を考慮して、プレビューグラフのすべてのフォームを
            //閉じるようにしておく
             //プレビューフォーム
            if (m_frm.TrendGraph.PreviewForm.Visible == true)
            {
                // The trend graph's preview is a separate window, so it is checked on its own.
                // Reading PreviewForm requires m_frm.TrendGraph itself to be non-null.
                m_frm.TrendGraph.PreviewForm.Close();
            }
            //データ転送フォーム
            if (m_frm.Import.Visible == true)
            {
                // Import, Export and the three setting forms get Dispose after Close; the others
                // are only closed. Closing a form that was shown with ShowDialog hides it without
                // disposing it, and these forms are opened modally.
                m_frm.Import.Close();
                m_frm.Import.Dispose();
            }
            //データ取得フォーム
            if (m_frm.Export.Visible == true)
            {
                m_frm.Export.Close();
                m_frm.Export.Dispose();
            }
            //グループ設定フォーム
            if (m_frm.GroupSetting.Visible == true)
            {
                m_frm.GroupSetting.Close();
            }
            //CSVファイル出力フォーム
            if (m_frm.CsvExport.Visible == true)
            {
                m_frm.CsvExport.Close();
            }
            //操作履歴一覧
            if (m_frm.OperationSummary.Visible == true)
            {
                m_frm.OperationSummary.Close();
            }
            //警報履歴一覧
            if (m_frm.ArarmSummary.Visible == true)
            {
                m_frm.ArarmSummary.Close();
            }
            //PC設定
            if (m_frmPCSetting.Visible == true)
            {
                // The PC, receiver and transmitter setting forms are fields of this form, not
                // members of m_frm, so they are checked through their own references.
                m_frmPCSetting.Close();
                m_frmPCSetting.Dispose();
            }
            //受信器設定
            if (m_frmReceiverSetting.Visible == true)
            {
                m_frmReceiverSetting.Close();
                m_frmReceiverSetting.Dispose();
            }
            //送信器設定
            if (m_frmTransmitter.Visible == true)
            {
                m_frmTransmitter.Close();
                m_frmTransmitter.Dispose();
            }
            //経路ログ読み込みフォーム
            if ((m_frm.DataRead.Visible == true) && (m_ismanuallogcollected ==false))
            {
                m_frm.DataRead.Close();
            }
            //一覧表
            if (m_frm.Itiran.Visible == true)
            {
                m_frm.Itiran.Close();
            }
        }

        /// <summary>
        /// ログイン成功時、オブジェクトを使用可能、または使用不可能にする。
        /// </summary>
        private void UserALLLockorUnlock(bool isenable)
        {
            // The list, data collection, CSV and trend graph items always follow isenable,
            // regardless of any running job.
            一覧ToolStripMenuItem.Enabled = isenable;
            収録データ収集DToolStripMenuItem.Enabled = isenable;
            CSV出力ToolStripMenuItem.Enabled = isenable;
            トレンドグラフToolStripMenuItem.Enabled = isenable;
            // The file operation group changes only when no manual or automatic log collection,
            // CSV write or graph print is running. For example, with m_iscsvwrite true, a
            // successful login leaves split, join, transfer and backup in whatever state they
            // already had.
            if ((m_ismanuallogcollected == false) && (m_isautologcollected == false) &&
                (m_iscsvwrite == false) && (m_isgraphprint == false))
            {
                収録データファイルの分割ToolStripMenuItem.Enabled = isenable;
                収録データファイルの結合ToolStripMenuItem.Enabled = isenable;
                データ転送ToolStripMenuItem.Enabled = isenable;
                システムバックアップToolStripMenuItem.Enabled = isenable;
            }
            警報出力ToolStripMenuItem.Enabled = isenable;
            履歴ToolStripMenuItem.Enabled = isenable;
            treeNetwork.Enabled = isenable;
            lstRooting.Enabled = isenable;
            無線経路ツリーToolStripMenuItem.Enabled = isenable;
            menuStrip2.Enabled = isenable;
            // While m_isWatchError is set, the alarm monitoring item keeps its current state.
            if (m_isWatchError == false)
            {
                警報監視ToolStripMenuItem.Enabled = isenable;
            }
            btnWarning.Enabled = isenable;
            // Transmitter registration also requires an unchanged tree (p_ChangeCheck false). The
            // same double condition is used in UserSettingLockorUnlock.
            if ((m_isWatchError == false) && (m_tree.p_ChangeCheck == false))
            {
                送信器登録NToolStripMenuItem.Enabled = isenable;
            }
            パスワード変更PToolStripMenuItem.Enabled = isenable;
        }

        /// <summary>
        /// ユーザー権限でログインした場合の処理
        /// </summary>
        private void UserSettingLockorUnlock(bool isenable)
        {
            // This is a subset of UserALLLockorUnlock. The list, CSV output, trend graph, history,
            // route tree item, menuStrip2, alarm monitoring item and btnWarning are not touched. A
            // cancelled login therefore leaves those eight controls as they were.
            収録データ収集DToolStripMenuItem.Enabled = isenable;
            if ((m_ismanuallogcollected == false) && (m_isautologcollected == false) &&
                (m_iscsvwrite == false) && (m_isgraphprint == false))
            {
                収録データファイルの分割ToolStripMenuItem.Enabled = isenable;
                収録データファイルの結合ToolStripMenuItem.Enabled = isenable;
                データ転送ToolStripMenuItem.Enabled = isenable;
                システムバックアップToolStripMenuItem.Enabled = isenable;
            }
            警報出力ToolStripMenuItem.Enabled = isenable;
            if ((m_isWatchError == false) && (m_tree.p_ChangeCheck == false))
            {
                送信器登録NToolStripMenuItem.Enabled = isenable;
            }
            treeNetwork.Enabled = isenable;
            lstRooting.Enabled = isenable;

            パスワード変更PToolStripMenuItem.Enabled = isenable;
        }

        //*************************
        // パスワード変更
        //*************************
        private void パスワード変更PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The password form is modal, so m_data.PC.Passward is read only after it closes. The
            // login item is then enabled exactly when a password is set, matching the guard in
            // LoginFormStandard.
            m_frm.Passward = new frmPassward();
            m_frm.Passward.p_MenuForm = this;
            m_frm.Passward.p_data = m_data;
            m_frm.Passward.ShowDialog();

            if (m_data.PC.Passward == string.Empty)
            {
                ログインアウトToolStripMenuItem.Enabled = false;
            }
            else
            {
                ログインアウトToolStripMenuItem.Enabled = true;
            }
        }

        private void パスワード変更PToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "ワイヤレスウォッチャ用パスワードの変更";
        }

        private void パスワード変更PToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion

        #region ヘルプメニュー

        //*************************
        // 取扱い説明書
        //*************************
        private void 取扱い説明書の表示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (System.Diagnostics.Process p = new System.Diagnostics.Process())
            {
                // The manual is looked up in the process working directory, not in the
                // executable's folder. The PDF is found only if the current directory holds it
                // when the menu is clicked.
                string ExePath = System.Environment.CurrentDirectory;

                p.StartInfo.FileName = ExePath + @"/MD8App.pdf";                    //ファイル名
                // Mono のシェル実行は文書を xdg-open に渡さないため、ファイルがあれば xdg-open で開く
                if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(p.StartInfo.FileName))
                { p.StartInfo.Arguments = "\"" + p.StartInfo.FileName + "\""; p.StartInfo.FileName = "xdg-open"; }

                // Any failure to start the viewer, including a missing file, ends in the same
                // message box and does not reach the caller.
                try
                {
                    p.Start();
                }
                catch (Exception)
                {
                    MessageBox.Show("取扱い説明書が開けません!\r\n" +
                        "ファイルが既定の場所に存在しないか,\r\n" +
                         "AcrobatReaderのインストールが必要です。",
                          "ワイヤレスウォッチャ アプリケーションソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void 取扱い説明書の表示ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "取扱い説明書(pdf形式)を開く";
        }

        private void 取扱い説明書の表示ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        //*************************
        // バージョン情報
        //*************************
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The version window is a local form, not stored in m_frm, and is shown modally.
            frmVersion _ver = new frmVersion();
            _ver.p_MenuForm = this;
            _ver.p_Com = m_com;
            _ver.p_data = m_data;
            _ver.ShowDialog();

            // After the dialog closes, btnWarning picks up the current m_data.PC.SoundSelect, so a
            // sound choice made inside the version window takes effect on the alarm button.
            btnWarning.SoundSelect = m_data.PC.SoundSelect;
        }

        private void バージョン情報ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            statuslabel1.Text = "アプリと受信器のバージョンを表示する";
        }

        private void バージョン情報ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            Status1Clear();
        }

        #endregion

        #region 無線経路ツリー右クリック

        private void Modbus出力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the command window is open, it is focused and restored from minimized.
            if (m_frm.Command.Visible == true)
            {
                m_frm.Command.Focus();
                m_frm.Command.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.Command = new frmCommand();
                m_frm.Command.p_MenuForm = this;
                m_frm.Command.p_data = m_data;
                m_frm.Command.Show();
                // The new window is registered with m_com only when it is created, so the
                // communication object always refers to the latest instance.
                m_com.p_frmcom = m_frm.Command;
            }
        }
        #endregion

        #region デバッグメニュー

        /// <summary>
        ///モニタリングデータ取得フォーム
        /// </summary>
        private void モニタリングデータ取得ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The debug windows below use the same open-or-focus pattern. Instances without a
            // p_Com receive only m_data.
            if (m_frm.Monitoring.Visible == true)
            {
                m_frm.Monitoring.Focus();
                m_frm.Monitoring.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.Monitoring = new frmMonitoring();
                m_frm.Monitoring.p_MenuForm = this;
                m_frm.Monitoring.p_Com = m_com;
                m_frm.Monitoring.p_data = m_data;
                m_frm.Monitoring.Show();
            }
        }

        /// <summary>
        ///送信器手動登録フォーム
        /// </summary>
        private void 送信器手動登録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chained assignment keeps the dialog in m_frmMannualTrn as well as in the local
            // variable. IsDebug is set before ShowDialog, so the form sees it from the start.
            frmManualRegTrn _oTrn = m_frmMannualTrn = new frmManualRegTrn();
            _oTrn.p_data = m_data;
            _oTrn.p_Com = m_com;
            _oTrn.p_MenuForm = this;
            _oTrn.p_NoTransmitterNode = m_nodNoneTransmitter;
            _oTrn.Flag = m_flag;
            //デバッグ時であることを示す
            _oTrn.IsDebug = true;
            _oTrn.ShowDialog();
        }

        /// <summary>
        ///モニタリングログフォーム
        /// </summary>
        private void 受信器モニタリングログToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.MonitoringLog.Visible == true)
            {
                m_frm.MonitoringLog.Focus();
                m_frm.MonitoringLog.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.MonitoringLog = new frmMonitoringLog();
                m_frm.MonitoringLog.p_MenuForm = this;
                m_frm.MonitoringLog.p_Com = m_com;
                m_frm.MonitoringLog.p_data = m_data;
                m_frm.MonitoringLog.Show();
            }
        }

        /// <summary>
        ///モニタリングログ表示
        /// </summary>
        public void UpdateMonitoringLog(BufferData.MonitorData monitor, int index,bool istimeout)
        {
            // This can be called from outside the UI thread, so the update is posted with
            // BeginInvoke. IsHandleCreated is checked first because BeginInvoke on a control
            // without a window handle throws InvalidOperationException.
            if (m_frm.MonitoringLog.Visible == true)
            {
                m_frm.MonitoringLog.p_data = m_data;
                if (m_frm.MonitoringLog.IsHandleCreated == true)
                {
                    m_frm.MonitoringLog.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        // The delegate runs later on the UI thread with the monitor, index and
                        // istimeout values captured at the call.
                        m_frm.MonitoringLog.UpdateMonitor(monitor, index, istimeout);
                    }));
                }
            }
        }

        /// <summary>
        ///受信器時計読み書きフォーム
        /// </summary>
        private void 受信器時計読み書きToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.ReceiverTime.Visible == true)
            {
                m_frm.ReceiverTime.Focus();
                m_frm.ReceiverTime.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.ReceiverTime = new frmReceiverTime();
                m_frm.ReceiverTime.p_MenuForm = this;
                m_frm.ReceiverTime.p_Com = m_com;
                m_frm.ReceiverTime.p_data = m_data;
                m_frm.ReceiverTime.Show();
            }
        }

        /// <summary>
        ///警報テキストフォーム
        /// </summary>
        private void 警報データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Warning.Visible == true)
            {
                m_frm.Warning.Focus();
                m_frm.Warning.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.Warning = new frmWarning();
                m_frm.Warning.p_MenuForm = this;
                m_frm.Warning.p_data = m_data;
                m_frm.Warning.Show();
            }
        }

        /// <summary>
        ///送信メールテキスト
        /// </summary>
        private void 送信メールテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.Mail.Visible == true)
            {
                m_frm.Mail.Focus();
                m_frm.Mail.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.Mail = new frmWarning();
                m_frm.Mail.p_MenuForm = this;
                m_frm.Mail.p_data = m_data;
                m_frm.Mail.Show();
            }
        }

        /// <summary>
        ///収録データテキストフォーム
        /// </summary>
        private void 収録データテキストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.LogDataText.Visible == true)
            {
                m_frm.LogDataText.Focus();
                m_frm.LogDataText.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.LogDataText = new frmLogDataText();
                m_frm.LogDataText.p_MenuForm = this;
                m_frm.LogDataText.p_data = m_data;
                m_frm.LogDataText.Show();
                // The new text window is handed to the route log reader so its output goes to the
                // current instance. m_frm.DataRead must already exist for this line.
                m_frm.DataRead.p_frmlogdatatext = m_frm.LogDataText;
            }
        }

        /// <summary>
        /// ログデータをText出力する
        /// </summary>
        /// <param name="terminal">対象端末</param>
        public void DebugLogData(ExTreeNode terminal)
        {
            try
            {
                if (m_frm.LogDataText.Visible == true)
                {
                    // The clone is taken on the calling thread before BeginInvoke, so the delegate
                    // works on the object captured now rather than reading terminal.LogData when
                    // it runs.
                    BufferData.LogData _log = (BufferData.LogData)terminal.LogData.Clone();
                    m_frm.LogDataText.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        // ControlStatus(3) and (4) bracket the write. The ID is shown in hex, so
                        // ID 255 appends " ID:FF". The progress bar runs from 0 to DataNum; with
                        // 500 records the Maximum is 500.
                        m_frm.LogDataText.ControlStatus(3);
                        m_frm.LogDataText.lblStatus.Text += " ID:" + _log.ID.ToString("X");
                        m_frm.LogDataText.proglog.Maximum = _log.DataNum;
                        m_frm.LogDataText.proglog.Minimum = 0;
                        m_frm.LogDataText.proglog.Value = 0;

                        //ログ読み込み
                        m_frm.LogDataText.LogDataTextWrite(_log, m_frm.LogDataText.proglog);

                        m_frm.LogDataText.ControlStatus(4);
                    }));
                }
            }
            catch (Exception err)
            {
                // Only the clone and the posting are covered here. Exceptions thrown inside the
                // delegate surface later on the UI thread, not in this catch.
                m_debug.DebugLog(err);
            }
        }

        /// <summary>
        ///強制タイムアウト
        /// </summary>
        private void 強制タイムアウトToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The monitor is entered before the try and left in finally, so it is released even
            // when TimeOutExe throws. A false return sends control to WatchComError while the
            // monitor is still held.
            ThreadingMonitorEnter();
            try
            {
                if (m_com.TimeOutExe() == false)
                {
                    WatchComError();
                }
            }
            finally
            {
                ThreadingMonitorExit();
            }
        }

        /// <summary>
        ///受信器リセット
        /// </summary>
        private void リセットToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same lock pattern guards the receiver reset, with a false result again handled
            // by WatchComError inside the lock.
            ThreadingMonitorEnter();
            try
            {
                if (m_com.Reset() == false)
                {
                    WatchComError();
                }
            }
            finally
            {
                ThreadingMonitorExit();
            }
        }
        /// <summary>
        /// 受信トリガー自動監視フォーム
        /// </summary>
        private void 通信トリガ監視ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.TriggerWatch.Visible == true)
            {
                m_frm.TriggerWatch.Focus();
                m_frm.TriggerWatch.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.TriggerWatch = new frmTriggerWatch();
                m_frm.TriggerWatch.p_MenuForm = this;
                m_frm.TriggerWatch.p_data = m_data;
                m_frm.TriggerWatch.Show();
                // As with the command window, m_com is pointed at the trigger window only when a
                // new instance is created.
                m_com.p_frmTrigger = m_frm.TriggerWatch;
            }
        }

        /// <summary>
        ///通信トリガ監視フォームのフラグ表示
        /// </summary>
        private void DebugFlagCheck()
        {
            // Here IsHandleCreated is checked inside the posted delegate, while BeginInvoke itself
            // still needs the window handle when it is called.
            if (m_frm.TriggerWatch.Visible == true)
            {
                m_frm.TriggerWatch.p_data = m_data;
                m_frm.TriggerWatch.BeginInvoke(new MethodInvoker(delegate ()
                {
                    if (m_frm.TriggerWatch.IsHandleCreated == true)
                    {
                        m_frm.TriggerWatch.FlagWatch();
                    }
                }));
            }
        }
      
        /// <summary>
        /// 試験用メニュー
        /// </summary>
        private void テストToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The test menu returns immediately and does nothing.
            return;
        }

        /// <summary>
        /// メールテストフォーム
        /// </summary>
        private void テストメールToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.MailTest.Visible == true)
            {
                m_frm.MailTest.Focus();
                m_frm.MailTest.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.MailTest = new frmMailTest();
                m_frm.MailTest.p_MenuForm = this;
                m_frm.MailTest.p_data = m_data;
                m_frm.MailTest.Show();
            }
        }

        private void SQLServerDb手動保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_frm.ManualSave.Visible == true)
            {
                m_frm.ManualSave.Focus();
                m_frm.ManualSave.WindowState = FormWindowState.Normal;
            }
            else
            {
                // Manual database save and bulk history add both follow the open-or-focus pattern
                // without a p_Com.
                m_frm.ManualSave = new frmManualSaveDB();

                m_frm.ManualSave.p_MenuForm = this;
                m_frm.ManualSave.p_data = m_data;
                m_frm.ManualSave.Show();
            }
        }
        /// <summary>
        /// データベースを復元してソフトを閉じる
        /// </summary>
        private void dBを復元してソフトを閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so Enter cancels the restore.
            if ((m_msg.MessageShow(this, "データベースを復元します。\r\n今までのデータは書き換わりますが、よろしいですか？",
                        "デバッグ機能", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) != DialogResult.Yes)
                return;

            clsFileDialog _OpenFile = new clsFileDialog();
            clsCommonKey _cKey = new clsCommonKey();

            // The temporary file name is a 14-digit timestamp under the settings path, so two
            // restores started within the same second would share one name.
            string _filepathtemp = m_data.PC.DEFAULT_SETTINGPATH + "/" + DateTime.Now.ToString("yyyyMMddHHmmss");

            //ファイルを開いてファイルのパスを取得する
            _OpenFile.p_InitialDirectory = @"C:\";
            _OpenFile.p_Filter = "MD8システムデータ復元ファイル|*.mdbak";
            //取り出すので存在するかどうかのチェックは無しに！！
            _OpenFile.p_CheckFileExists = false;
            _OpenFile.p_Title = "復元するファイルを選択してください";

            // An empty path means the dialog was cancelled. The handler returns before the monitor
            // is entered or the timer is touched.
            string _openfilepath = _OpenFile.fnc_strOpenFile(this);

            if (_openfilepath == string.Empty)
            {
                return;
            }

            // The monitor is held from here until just before the process exits, so other code
            // that uses ThreadingMonitorEnter waits for the whole restore.
            ThreadingMonitorEnter();

            LogDataDb logdb = new LogDataDb();
            try
            {
                // The watch timer is disposed so its ticks stop during the restore. It is never
                // recreated, because every path ends in Environment.Exit.
                m_tmrWatch.Dispose();
                // The file is decrypted before the existing database is deleted; a missing or
                // corrupt file ends the application with the database left as it was.
                if (_cKey.DecryptFile(_openfilepath, _filepathtemp, "<RESTORE_KEY>") == false)
                {
                    return;
                }
                // The existing database is deleted and then rebuilt from the decrypted temporary
                // file. If RestoreDB throws after DeleteDB, the error is only logged before the
                // process exits.
                logdb.DeleteDB();
                logdb.RestoreDB(_filepathtemp);

            }   
            catch (Exception err)
            {
                m_debug.DebugLog(err);
            }
            finally
            {
                // The finally block runs on every path: success, the early return after a failed
                // decrypt, and caught exceptions. It removes the temporary file if it exists,
                // disposes logdb, releases the monitor and then ends the process with code 0.
                if (File.Exists(_filepathtemp) == true)
                {
                    FileInfo _file = new FileInfo(_filepathtemp);
                    _file.Delete();
                }
                logdb.Dispose();
                ThreadingMonitorExit();
                Environment.Exit(0);

            }
        }


        /// <summary>
        /// 操作履歴一括登録
        /// </summary>
        private void 履歴一括追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_frm.AddDB.Visible == true)
            {
                m_frm.AddDB.Focus();
                m_frm.AddDB.WindowState = FormWindowState.Normal;
            }
            else
            {
                m_frm.AddDB = new frmAddDB();

                m_frm.AddDB.p_MenuForm = this;
                m_frm.AddDB.p_data = m_data;
                m_frm.AddDB.Show();
            }
        }
        #endregion

        #region ドロップダウンイベント

        private void 操作ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Alt shortcuts exist only while this dropdown is open and are cleared when it closes.
            // Alt+P is used both here (join) and for the password item under the management menu,
            // but the two are never active at the same time.
            一覧ToolStripMenuItem.ShortcutKeys = Keys.I | Keys.Alt;
            収録データ収集DToolStripMenuItem.ShortcutKeys = Keys.D | Keys.Alt;
            CSV出力ToolStripMenuItem.ShortcutKeys = Keys.C | Keys.Alt;
            トレンドグラフToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Alt;
            収録データファイルの分割ToolStripMenuItem.ShortcutKeys = Keys.E | Keys.Alt;
            収録データファイルの結合ToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Alt;
            データ転送ToolStripMenuItem.ShortcutKeys = Keys.Y | Keys.Alt;
            システムバックアップToolStripMenuItem.ShortcutKeys = Keys.B | Keys.Alt;
            終了ToolStripMenuItem.ShortcutKeys = Keys.X | Keys.Alt;
        }
        private void 操作ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            一覧ToolStripMenuItem.ShortcutKeys = Keys.None;
            収録データ収集DToolStripMenuItem.ShortcutKeys = Keys.None;
            CSV出力ToolStripMenuItem.ShortcutKeys = Keys.None;
            トレンドグラフToolStripMenuItem.ShortcutKeys = Keys.None;
            収録データファイルの分割ToolStripMenuItem.ShortcutKeys = Keys.None;
            収録データファイルの結合ToolStripMenuItem.ShortcutKeys = Keys.None;
            データ転送ToolStripMenuItem.ShortcutKeys = Keys.None;
            システムバックアップToolStripMenuItem.ShortcutKeys = Keys.None;
            終了ToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        /// <summary>
        /// The alarm output dropdown sets no shortcuts; its open and close handlers are empty.
        /// </summary>
        private void 警報出力ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void 警報出力ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void 履歴ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // The history dropdown follows the same rule: its shortcuts live only while it is
            // open.
            操作履歴ToolStripMenuItem.ShortcutKeys = Keys.O | Keys.Alt;
            警報履歴ToolStripMenuItem.ShortcutKeys = Keys.A | Keys.Alt;
        }

        private void 履歴ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            操作履歴ToolStripMenuItem.ShortcutKeys = Keys.None;
            警報履歴ToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        private void 管理ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            ログインアウトToolStripMenuItem.ShortcutKeys = Keys.L | Keys.Alt;
            パスワード変更PToolStripMenuItem.ShortcutKeys = Keys.P | Keys.Alt;
        }

        private void 管理ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            ログインアウトToolStripMenuItem.ShortcutKeys = Keys.None;
            パスワード変更PToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        private void ヘルプToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            取扱い説明書の表示ToolStripMenuItem.ShortcutKeys = Keys.H | Keys.Alt;
            バージョン情報ToolStripMenuItem.ShortcutKeys = Keys.Z | Keys.Alt;
        }

        private void ヘルプToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            取扱い説明書の表示ToolStripMenuItem.ShortcutKeys = Keys.None;
            バージョン情報ToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        private void 無線経路ツリーToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion
        #region PC右クリック

        /// <summary>
        ///設定フォーム
        /// </summary>
        private void PC設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a node whose ImageIndex is 0 opens the PC settings. The cast requires a
            // selected node of type ExTreeNode, and a null SelectedNode throws here.
            if (((ExTreeNode)treeNetwork.SelectedNode).ImageIndex == 0)
            {
                InsertData();

                //一応保存しておく
                MailSetting[] _backup = new MailSetting[5];

                // Five mail settings are cloned before the dialog opens, so m_data.PC.Mails must
                // hold at least five entries or this loop throws.
                for (int i = 0; i < _backup.Length; i++)
                {
                    _backup[i] = m_data.PC.Mails[i].Clone();
                }

                m_frmPCSetting = new frmPCSetting();
                m_frmPCSetting.p_MenuForm = this;
                // The dialog edits m_data.Clone() rather than m_data itself. m_PCBackup keeps a
                // clone of m_data.PC taken just before the dialog is shown.
                m_frmPCSetting.p_data = m_data.Clone();
                m_frmPCSetting.p_MDBopr = m_mdbopr;
                m_frmPCSetting.TotalFlag = m_flag;
                m_frmPCSetting.p_Com = m_com;
                m_PCBackup = m_data.PC.Clone();
                m_frmPCSetting.ShowDialog();
                // The form is disposed after the modal dialog returns, and the field keeps the
                // disposed instance that AllFormClose later checks through Visible.
                m_frmPCSetting.Dispose();
            }
        }
        #endregion
    }
}
