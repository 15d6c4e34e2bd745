/*
 * Holds the PC side's status flags and counters for collection, monitoring, logging, warnings and
 * mail, as one Serializable object. Nearly every member is a plain field behind a get/set pair,
 * defaulting to false, 0, -1 or 255. IsNearCollect and IsMonitor differ: the first true they
 * receive also latches a second field to true. Only IsMonitorrStart lets such a latch be read or
 * reset. NoRegTerminalCount is the only computation, counting the set entries of
 * IsEnabelNoRegTerminal.
 */
using System;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// PC側のステータスを管理するフラグ群
    /// </summary>
    [Serializable]
    public class TotalFlag
    {
        /// <summary>
        /// PC側で受信器警告情報が発生したこと
        /// </summary>
        private bool m_isReceiverWarning = false;

       　/// <summary>
　　 /// PC側で受信器警告情報が発生したこと
　　 /// </summary>
        public bool IsReceiverWarning
        {
            // Nothing here clears this flag, so it stays true until a caller sets it false.
            get { return m_isReceiverWarning; }
            set { m_isReceiverWarning = value; }
        }

        /// <summary>
        /// PC側で手動収集が走っていること
        /// </summary>
        private bool m_isManualCollect = false;
        /// <summary>
        /// PC手動収集が走っているかを取得・設定
        /// </summary>
        public bool IsManualCollect
        {
            // IsManualCollect, IsManualTimeout and IsComplete are independent; setting one does
            // not change the others.
            get { return m_isManualCollect; }
            set { m_isManualCollect = value; }
        }

        /// <summary>
        /// PC側で手動収集が接続タイムアウトしたこと
        /// </summary>
        private bool m_isManualTimeout = false;

       　/// <summary>
　　 /// PC側で手動収集が接続タイムアウトしたこと
　　 /// </summary>
        public bool IsManualTimeout
        {
            get { return m_isManualTimeout; }
            set { m_isManualTimeout = value; }
        }

        /// <summary>
        /// 収集完了フラグ
        /// </summary>
        private bool m_isComplete = false;
        /// <summary>
        /// 収集完了フラグ
        /// </summary>
        public bool IsComplete

        {
            get { return m_isComplete; }
            set { m_isComplete = value; }
        }


        /// <summary>
        /// 近値監視ログ収集予定時刻を判定するフラグ
        /// </summary>
        private bool m_isNearCollect = false;

        /// <summary>
        /// 一度trueにしたら消さない
        /// </summary>
        private bool m_isNearStart = false;

        /// <summary>
        /// 近値監視ログ収集予定時刻を超えているかを取得する
        /// </summary>
        public bool IsNearCollect
        {
            get { return m_isNearCollect; }
            // Example: setting true and then false leaves IsNearCollect false while m_isNearStart
            // stays true; no member here reads or resets m_isNearStart.
            set
            {
                m_isNearCollect = value;

                // Only the first true changes the latch; later true or false values leave it as it
                // is.
                if (m_isNearStart == false)
                {
                    if (value == true)
                    {
                        m_isNearStart = true;
                    }
                }
            }
        }

        /// <summary>
        /// 後値モードで動作しているかを判定するフラグ
        /// </summary>
        private bool m_isLogCollect = false;

        /// <summary>
        /// 後値モードで動作しているかを取得する
        /// </summary>
        public bool IsLogCollect
        {
            get { return m_isLogCollect; }
            set { m_isLogCollect = value; }
        }

        /// <summary>
        /// Starts at 0; the setter takes any int, and no range is defined here.
        /// </summary>
        private int m_LogStep = 0;

        public int LogStep
        {
            get { return m_LogStep; }
            set { m_LogStep = value; }
        }

        /// <summary>
　　 /// 後値モードログ終了フラグ
　　 /// </summary>
        private bool m_isLogEnd = false;

       　/// <summary>
　　 /// 後値モードログ終了フラグ
　　 /// </summary>
        public bool IsLogEnd
        {
            get { return m_isLogEnd; }
            set { m_isLogEnd = value; }
        }

        /// <summary>
        /// 後値ログモード状態を検知し受信器と同期をとる為のトリガー
        /// </summary>
        private bool m_isLogTrigger = false;

     　/// <summary>
　　 /// 後値ログモード状態を検知し受信器と同期をとる為のトリガー
　　 /// </summary>
        public bool IsLogTrigger
        {
            // Nothing here resets this trigger after it is read, so the caller must set it false
            // again.
            get { return m_isLogTrigger; }
            set { m_isLogTrigger = value; }
        }

        /// <summary>
        /// 監視状態フラグ
        /// </summary>
        private bool m_isMonitor = false;
        /// <summary>
        /// Latch for IsMonitor: false until IsMonitor first receives true.
        /// </summary>
        private bool m_isMonitorStart = false;

       　/// <summary>
　　 /// 監視状態かを取得・設定
　　 /// </summary>
        public bool IsMonitor
        {
            get { return m_isMonitor; }
            // Example: setting IsMonitor true and then false leaves IsMonitor false and
            // IsMonitorrStart true. Only a direct assignment to IsMonitorrStart clears the latch,
            // and the next true given to IsMonitor sets it again.
            set 
            {
                m_isMonitor = value;

                if (m_isMonitorStart == false)
                {
                    if (value == true)
                    {
                        m_isMonitorStart = true;
                    }
                }
            }
        }

       　/// <summary>
　　 /// 過去に監視状態になったかどうか
　　 /// </summary>
        public bool IsMonitorrStart
        {
            get { return m_isMonitorStart; }
            set { m_isMonitorStart = value; }
        }

        /// <summary>
        /// 現在の監視配列番号
        /// </summary>
        private int m_logIndex = -1;

       　/// <summary>
　　 /// 現在の監視配列番号を取得・設定
　　 /// </summary>
        public int LogIndex
        {
            // Starts at -1, which is not a valid array index, so using it to index before it is
            // set throws; the setter does not check any range.
            get { return m_logIndex; }
            set { m_logIndex = value; }
        }

        /// <summary>
        /// 時間設定読み込み状態が完了したこと
        /// </summary>
        private bool m_isSetCollect = false;

     　/// <summary>
　　 /// 時間設定読み込み状態が完了したこと
　　 /// </summary>
        public bool IsSetCollect
        {
            get { return m_isSetCollect; }
            set { m_isSetCollect = value; }
        }

        /// <summary>
        /// 監視中の受信器にオフラインを発生させたか
        /// </summary>
        private bool m_isWarningRoot = false;

       　/// <summary>
　　 ///  監視中の受信器にオフラインを発生させたか
　　 /// </summary>
        public bool IsWarningRoot
        {
            get { return m_isWarningRoot; }
            set { m_isWarningRoot = value; }
        }

        /// <summary>
        /// ログの近値監視予定時刻を過ぎて、ログを開始できなかったこと
        /// </summary>
        private bool m_isNearTimeout = false;

        /// <summary>
        /// ログの近値監視予定時刻を過ぎて、ログを開始できなかったか
        /// </summary>
        public bool IsNearTimeout
        {
            get { return m_isNearTimeout; }
            set { m_isNearTimeout = value; }
        }

        /// <summary>
        /// ログ開始を行おうとしたが失敗したこと
        /// </summary>
        private bool m_isLogTimeout = false;

       　/// <summary>
　　 /// ログ開始を行おうとしたが失敗したこと
　　 /// </summary>
        public bool IsLogTimeout
        {
            get { return m_isLogTimeout; }
            set { m_isLogTimeout = value; }
        }

        /// <summary>
        /// 監視情報を収集したが失敗したこと
        /// </summary>
        private bool m_isMonitorTimeout = false;

        public bool IsMonitorTimeout
        {
            get { return m_isMonitorTimeout; }
            set { m_isMonitorTimeout = value; }
        }

       　/// <summary>
　　 /// 監視情報を収集したが失敗したこと
　　 /// </summary>
        public bool IsSetTimeout
        {
            // Backed by m_isSetTimeout, which is declared after this property; field order does
            // not matter in C#, and the field starts false.
            get { return m_isSetTimeout; }
            set { m_isSetTimeout = value; }
        }

        /// <summary>
        /// 監視情報を収集したが失敗したこと
        /// </summary>
        private bool m_isSetTimeout = false;

       　/// <summary>
　　 /// 過去オフラインを発生したかどうか

　　 /// </summary>
        public bool IsWarningRootTimeout
        {
            // Also backed by a field declared below it, starting false, and kept separate from
            // IsWarningRoot.
            get { return m_isWarningRootTimeout; }
            set { m_isWarningRootTimeout = value; }
        }

        /// <summary>
        /// オフラインを発生したかどうか
        /// </summary>
        private bool m_isWarningRootTimeout = false;

        /// <summary>
        /// 受信器警告情報の再取得を行っているか
        /// </summary>
        private bool m_isWarningUpdate = false;

       　/// <summary>
　　 /// 受信器警告情報の再取得を行っているか
　　 /// </summary>
        public bool IsWarningUpdate
        {
            get { return m_isWarningUpdate; }
            set { m_isWarningUpdate = value; }
        }

        /// <summary>
        /// 新規に受信器警告情報が発生したか
        /// </summary>
        private bool m_isNewWarning = false;

        ///<summary>
        ///新規に受信器警告情報が発生したか
        ///</summary>
        public bool IsNewWarning
        {
            get { return m_isNewWarning; }
            set { m_isNewWarning = value; }
        }

       　/// <summary>
　　 /// 送信器ツリーが整列中かどうか
　　 /// </summary>
        private bool m_isEnableTerminal = false;

      　/// <summary>
　　 /// 送信器ツリーが整列中かどうか
　　 /// </summary>
        public bool IsEnableTerminal
        {
            get { return m_isEnableTerminal; }
            set { m_isEnableTerminal = value; }
        }

        /// <summary>
        /// メール等に使用する「故障」
        /// </summary>
        private bool m_isWarning = false;
        /// <summary>
        /// 起動時のメール送信防止に使用
        /// </summary>
        private bool m_isWarningBefore = false;

        ///<summary>
        ///メール送信時に使用「故障」
        ///</summary>
        public bool IsWarning
        {
            // IsWarning and IsWarningBefore are separate plain flags; nothing here copies one into
            // the other, so any comparison of current and earlier state is left to the caller.
            get { return m_isWarning; }
            set { m_isWarning = value; }
        }

      　/// <summary>
　　 /// 起動時のメール送信防止に使用
　　 /// </summary>
        public bool IsWarningBefore
        {
            get { return m_isWarningBefore; }
            set { m_isWarningBefore = value; }
        }

        /// <summary>
        /// メール等に使用する「異常」
        /// </summary>
        private bool m_isUnusualEquipment = false;
        /// <summary>
        /// 起動時のメール送信防止に使用
        /// </summary>
        private bool m_isUnusualEquipmentBefore = false;

       　/// <summary>
　　 /// メール送信時に使用「異常」
　　 /// </summary>
        public bool IsUnusualEquipment
        {
            // IsUnusualEquipment and IsUnusualEquipmentBefore are paired the same way, and both
            // start false.
            get { return m_isUnusualEquipment; }
            set { m_isUnusualEquipment = value; }
        }

       　/// <summary>
　　 /// 起動時のメール送信防止に使用
　　 /// </summary>
        public bool IsUnusualEquipmentBefore
        {
            get { return m_isUnusualEquipmentBefore; }
            set { m_isUnusualEquipmentBefore = value; }
        }

        /// <summary>
        /// ログデータ欠如があったか
        /// </summary>
        private bool m_isLossLogData = false;

      　/// <summary>
　　 /// ログデータ欠如があったか
　　 /// </summary>
        public bool IsLossLogData
        {
            get { return m_isLossLogData; }
            set 
            { 
                // Only stores the value; IsLossLogDataMail, IsLossLogDataReleaseMail and
                // LogDataElapsedNum are left unchanged.
                m_isLossLogData = value;
            }
        }
        
        /// <summary>
        /// ログデータ欠如のメール送信したか
        /// </summary>
        private bool m_isLossLogDataMail = false;

        /// <summary>
        /// ログデータ欠如のメール送信したか
        /// </summary>
        public bool IsLossLogDataMail
        {
            get { return m_isLossLogDataMail; }
            set { m_isLossLogDataMail = value; }
        }

        /// <summary>
        /// ログデータ正常に戻った時間
        /// </summary>
        private int m_LogDataElapsedNum = 0;

       　/// <summary>
　　 /// ログデータ正常に戻った時間
　　 /// </summary>
        public int LogDataElapsedNum
        {
            // Starts at 0; nothing here increments or resets it.
            get { return m_LogDataElapsedNum; }
            set { m_LogDataElapsedNum = value; }
        }

        /// <summary>
        /// ログデータ正常に戻ったメール送信を送信したか
        /// </summary>
        private bool m_isLossLogDataReleaseMail = false;

       　/// <summary>
　　 /// ログデータ正常に戻ったメール送信を送信したか
　　 /// </summary>
        public bool IsLossLogDataReleaseMail
        {
            get { return m_isLossLogDataReleaseMail; }
            set { m_isLossLogDataReleaseMail = value; }
        }

        /// <summary>
        /// 送信機警報が発報した送信機ツリーのIndexを記録する
        /// </summary>
        private bool[] m_isEnabelNoRegTerminal = new bool[10];

        /// <summary>
        /// Holds ten entries, all false at first; the setter swaps in the caller's array, whose
        /// length then decides how many entries NoRegTerminalCount checks.
        /// </summary>
        public bool[] IsEnabelNoRegTerminal
        {
            get { return m_isEnabelNoRegTerminal; }
            set { m_isEnabelNoRegTerminal = value; }
        }

        /// <summary>
        /// TerminalCount and NoTerminalCount are plain counters starting at 0; nothing here keeps
        /// either one equal to NoRegTerminalCount().
        /// </summary>
        private int m_terminalCount = 0;
        private int m_noterminalCount = 0;

        // get_送信機警報が発報した送信機ツリーIndexの個数取得ルーチン
        public int TerminalCount
        {
            get { return m_terminalCount; }
            set { m_terminalCount = value; }
        }

        // set_送信機警報が発報した送信機ツリーIndexの個数設定ルーチン
        public int NoTerminalCount
        {
            get { return m_noterminalCount; }
            set { m_noterminalCount = value; }
        }

        // 送信機警報が発報した送信機ツリーのIndexの個数取得メソッド
        public int NoRegTerminalCount()
        {
            // Counts the entries that are true. Example: with entries 0 and 3 true and the rest
            // false the result is 2; an all-false or empty array gives 0, and a null array makes
            // the Length read throw NullReferenceException.
            int reTerminalCount = 0;

            for (int i = 0; i < m_isEnabelNoRegTerminal.Length; i++)
            {
                if (m_isEnabelNoRegTerminal[i] == true)
                {
                    reTerminalCount += 1;
                }
            }
            return reTerminalCount;
        }

        /// <summary>
        /// 送信機の警報の状態変化をチェックする
        /// </summary>
        private int m_TerminalStatusNo = 0;

        public int TerminalStatusNo
        {
            get { return m_TerminalStatusNo; }
            set { m_TerminalStatusNo = value; }
        }

        /// <summary>
        /// カラーテンダータイプの状態を設定する
        /// </summary>
        private int m_TerminalStatus = 255;

        /// <summary>
        /// Starts at 255 rather than 0; the setter accepts any int.
        /// </summary>
        public  int TerminalStatus
        {
            get { return m_TerminalStatus; }
            set { m_TerminalStatus = value; }
        }

    }
}
