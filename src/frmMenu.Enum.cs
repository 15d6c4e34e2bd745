/*
 * Helper types nested in frmMenu: a holder of references to the menu's child forms plus a close
 * flag, a set of counters, a message filter that watches mouse and keyboard input, and a few enums
 * and a delegate. CountZero clears every counter together, and CountUp advances every counter
 * except portopenCount. MessageFilter writes into the owning frmMenu's UserTimeOut and
 * dtUserTimeOut whenever it sees user input, so the menu can measure idle time from the last
 * activity.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    // ==========================================================================
    // frmMenu の内部クラス
    // ---------------
    // frmMenu が大きくなりすぎるため機能別にソースを分割
    //
    // ==========================================================================

    // 区別化のため、内部クラス命名規則を以下に記す：
    // * public : パブリック宣言
    // * none   : 呼出し側パッケージ内宣言
    public partial class frmMenu
    {
        //===============================================================================
        // フォームクラス
        //===============================================================================
        public class ChildForm                              // none : 子フォームの管理扱う
        {
            /// <summary>
            /// Every field starts as null, and IsClose starts as false; they are filled and read by
            /// code outside this class. Warning and Mail share the type frmWarning but are separate
            /// references.
            /// </summary>
            public frmCsvExport CsvExport;                  // none : csvファイル出力画面
            public frmItiran Itiran;                        // none : 一覧画面
            public frmArarmSummary ArarmSummary;            // none : ｱﾗｰﾑ一覧画面
            public frmOpSummary OperationSummary;           // none : 操作履歴一覧画面
            public frmGraph TrendGraph;                     // none : チャート画面
            public frmGroupSetting GroupSetting;            // none : グループ編集画面
            // 見かけの画面表示指示用
            public frmDataRead DataRead;
            public frmPassward Passward;
            public frmExport Export;
            public frmImport Import;
            public frmDataTransfer Transfer;
            public frmDBBackUp DBBackUp;
            public frmMessage Message;
            public frmCommand Command;
            public frmReceiverTime ReceiverTime;
            public frmMonitoring Monitoring;
            public frmMonitoringLog MonitoringLog;
            public frmWarning Warning;
            public frmLogDataText LogDataText;
            public frmTriggerWatch TriggerWatch;
            public frmManualSaveDB ManualSave;
            public frmMailTest MailTest;
            public frmAddDB AddDB;
            public frmWarning Mail;
            public frmLoginStandard LoginStandard;
            public Boolean IsClose;         // フォーム終了フラグ
        }

        /// <summary>
        /// Plain mutable counters with public fields; the constructor calls CountZero, so a new
        /// instance starts with every counter at 0 and isWatch false.
        /// </summary>
        public class Counter
        {
            public int debugCount;                          // 遠隔診断データ送信カウンタ
            /// <summary>
            /// CountUp skips this counter, so it changes only through CountZero or direct writes
            /// from outside.
            /// </summary>
            public int portopenCount;                       // 電話回線接続カウンタ
            public int clockCount;                          // 時刻情報送信カウンタ
            public int flagCount;                           // フラグ強制送信カウンタ
            public int neardataCount;                       // 近傍データ送信カウンタ
            public int infocount;                           // info監視カウンタ
            public int warningCount;                        // warning監視カウンタ
            public int logwatchcount;
            public int logtriggercount;
            public int logwarningCount;
            public int csvautocount;
            public int userlogoutcount;
            public int userlockcount;
            /// <summary>
            /// CountZero clears this flag, but CountUp leaves it untouched.
            /// </summary>
            public bool isWatch;
            // 初期化
            public Counter()
            {
                CountZero();
            }

            // カウンターをすべて ０ にする
            public void CountZero()
            {
                this.debugCount = 0;                        // 遠隔データ送信カウンタ
                this.portopenCount = 0;                     // 電話回線接続カウンタ
                this.clockCount = 0;                        // 時刻情報送信カウンタ
                this.flagCount = 0;                         // フラグ強制送信カウンタ
                this.neardataCount = 0;                     // 近傍データ送信カウンタ
                this.infocount = 0;
                this.warningCount = 0;
                logwatchcount = 0;
                logtriggercount = 0;
                logwarningCount = 0;
                csvautocount = 0;
                userlogoutcount = 0;
                userlockcount = 0;
                isWatch = false;
            }

            // 接続カウンタ以外のカウンタを1つ上げる
            public void CountUp()
            {
                // Each call adds 1 to twelve counters, skipping portopenCount and isWatch. Nothing
                // here caps them, so they keep growing until CountZero or outside code resets
                // them.
                debugCount++;
                clockCount++;
                flagCount++;
                neardataCount++;
                infocount++;
                warningCount++;
                logwarningCount++;
                logwatchcount++;
                logtriggercount++;
                csvautocount++;
                userlogoutcount++;
                userlockcount++;
            }
        }

        // ユーザー操作を検知してタイムアウトをリセットするメッセージフィルタ
        public class MessageFilter : IMessageFilter
        {
            /// <summary>
            /// This is set only through the write-only MenuForm property, and PreFilterMessage
            /// dereferences it without a check, so MenuForm must be assigned before the filter
            /// receives messages.
            /// </summary>
            private frmMenu m_frm;

            // カーソルの位置を保存
            private int m_x = 0;
            /// <summary>
            /// m_x and m_y start at 0, so a first move whose LParam halves are both 0 does not
            /// count as activity.
            /// </summary>
            private int m_y = 0;


            public frmMenu MenuForm
            { set { m_frm = value; } }

            /// <summary>
            /// メッセージ監視処理
            /// </summary>
            /// <param name="m"></param>
            /// <returns></returns>
            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                // カーソル位置が変わった場合のみタイムアウトをリセットする
                if (m.Msg == 512)       // 512 = WM_MOUSEMOVE
                {
                    // The high 16 bits of LParam go to x and the low 16 bits to y. For LParam
                    // 0x00640032 that gives x = 100 and y = 50, and masking with 0xFFFF keeps each
                    // value in 0..65535.
                    int x = Convert.ToInt32((m.LParam.ToInt64() >> 16) & 0xFFFF);
                    int y = Convert.ToInt32((m.LParam.ToInt64() & 0xFFFF));

                    // The idle timer resets only when either half changes, so repeated move
                    // messages at an unchanged position leave the timeout running. The stored
                    // position is recomputed the same way as x and y.
                    if (!(x == m_x && y == m_y))
                    {
                        m_frm.UserTimeOut = 0;
                        m_frm.dtUserTimeOut = DateTime.Now;
                        m_x = Convert.ToInt32((m.LParam.ToInt64() >> 16) & 0xFFFF);
                        m_y = Convert.ToInt32((m.LParam.ToInt64() & 0xFFFF));
                    }
                }

                // These messages reset the idle state on every occurrence, with no position check.
                if (m.Msg == 256 || m.Msg == 526)       // 256 = WM_KEYDOWN, 526 = WM_MOUSEHWHEEL
                {
                    m_frm.UserTimeOut = 0;
                    m_frm.dtUserTimeOut = DateTime.Now;
                }
                // Returning false lets every message continue to its normal handler, so the filter
                // only observes input.
                return false;
            }
        }

        // メッセージボックス用列挙体定義
        private enum Alarm
        {
            Start = 0,
            Stop = 1,
            Report = 2,
            Release = 3
        }

        // メッセージボックス用デリゲート定義
        private delegate DialogResult MessageBoxDelegate(string text
            , string caption
            , MessageBoxButtons buttons
            , MessageBoxIcon icon);

        /// <summary>
        /// No member has the value 0, so default(UpdateType) is not a named member.
        /// </summary>
        public enum UpdateType
        {
            Tree = 1,
            Group = 2
        }
    }
}
