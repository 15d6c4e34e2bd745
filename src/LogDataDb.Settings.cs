/*
 * Loads and saves the program's settings in SQL Server through typed dataset table adapters, and
 * keeps them in the shared objects m_data, m_dbtimeout and m_graph. Each setting is a row found by
 * its 項目名称, with its value in one typed column (string, int, bool or DateTime). Readers look rows
 * up with the private ReadSettingData helper. Writers edit or append rows through a
 * SettingUpdateData overload and then call the adapter's Update once. Every method builds its
 * connection string from m_dbtimeout.ndbSettingTimeOut, so ReadDBTimeOutData changes the timeout
 * that later calls use; exceptions raised inside each try block are logged to m_debug rather than
 * passed on.
 */
using AnalysisMD.ds;
using AnalysisMD.ds.dsLogDataTableAdapters;

using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace AnalysisMD
{
    /// <summary>
    /// データベース操作クラス
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region publicメソッド

        /// <summary>
        /// 保守用パスワードの更新
        /// </summary>
        /// <param name="passward">パスワード</param>
        /// <returns>通信成功可否</returns>
        public bool UpdatePassward(string passward)
        {
            // A new adapter, table and connection are made on every call, so these objects are not
            // reused between settings operations.
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection sql = new SqlConnection();

            // The connection string is built before the try block, so an exception from
            // ConnectionSQLServer leaves the method instead of becoming a false result.
            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            try
            {
                tb.Connection = sql;
                // The whole settings table is loaded so the password row can be found by name, and
                // so the adapter can tell an edited row from a new one.
                tbsetting = tb.GetData();

                // Writes the value into the 設定値string column of the row named 標準品パスワード, or appends
                // a new row with that name if the table has none.
                SettingUpdateData(tbsetting, "標準品パスワード", passward);

                // Update sends only rows whose state changed: an edited row becomes an UPDATE and
                // an appended row becomes an INSERT.
                tb.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdatePassward", ex);
                // Any failure while loading, editing or saving is logged and reported as false;
                // true means Update returned without throwing.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 収録データ自動収集時間の更新
        /// </summary>
        /// <returns>通信成功可否</returns>
        public bool UpdateAutoTime(DateTime dtLogAutoTime)
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            // Here the connection string is built inside the try, so a failure while building it
            // also ends in the outer catch and a false result.
            try
            {
                SqlConnection sql = new SqlConnection();

                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                tb.Connection = sql;
                // Up to five read attempts, 500 ms apart. Only SqlException is retried; any other
                // exception goes straight to the outer catch.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        tbsetting = tb.GetData();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        // The pause comes before the message is printed, and the error is written
                        // only to the console, not to m_debug.
                        Thread.Sleep(500);
                        //ソフトを終了しない。。
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

                // If all five reads failed, the loop ends without throwing and tbsetting is still
                // the empty table created above, so this call appends a new row for the key.
                SettingUpdateData(tbsetting, "収録データ自動収集時間", dtLogAutoTime);

                // The write has the same five-attempt, 500 ms retry as the read. If the last
                // attempt also fails, the exception goes to the outer catch and false is returned.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        tb.Update(tbsetting);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        Thread.Sleep(500);
                        //ソフトを終了しない。。
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                        if (i == 4) throw;
                    }
                }
            }
            catch (Exception ex)
            {
                //ソフトを終了しない。。
                m_debug.DebugLog("UpdateAutoTime", ex);
                // Reached when a non-SQL exception occurs, or when the fifth write attempt
                // rethrows.
                return false;
            }

            return true;
        }

        /// <summary>
        /// パスワードの長さ、複雑さの更新
        /// </summary>
        /// <param name="security">パスワードの長さ、複雑さ</param>
        /// <returns>通信成功可否</returns>
        public bool UpdatePasswardLimitData(Security security)
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection sql = new SqlConnection();

            // As in UpdatePassward, the connection string is built outside the try block.
            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            try
            {
                tb.Connection = sql;
                tbsetting = tb.GetData();

                // Both limits are edited in the same in-memory table and saved by the single
                // Update call below.
                SettingUpdateData(tbsetting, "パスワードの長さ", security.PassNum);
                SettingUpdateData(tbsetting, "パスワードの複雑さ", security.PassComplexity);

                tb.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdatePasswardLimitData", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定データ更新（文字列）
        /// </summary>
        /// <param name="tbsetting">設定データ</param>
        /// <param name="name">名称</param>
        /// <param name="data">文字列データ</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, string name, string data)
        {
            dsLogData.設定データRow[] drsetting = null;
            // Finds rows whose 項目名称 equals name, using a DataTable filter expression with the name
            // in single quotes. For example, the name パスワードの長さ gives the filter 項目名称 = 'パスワードの長さ'.
            drsetting = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '" + name + "'");
            // Only the first match is edited; if several rows share the name, the others keep
            // their old values.
            if (drsetting.Length > 0)
            {
                drsetting[0].設定値string = data;
            }
            else
            {
                dsLogData.設定データRow rowsetting = null;
                // A new row gets only its name and 設定値string, and the other value columns keep the
                // row's defaults. The row is in Added state, so the next adapter Update inserts
                // it.
                rowsetting = tbsetting.New設定データRow();
                rowsetting.項目名称 = name;
                rowsetting.設定値string = data;
                tbsetting.Add設定データRow(rowsetting);
            }
        }
        
        /// <summary>
        /// 設定データ更新（整数）
        /// </summary>
        /// <param name="tbsetting">設定データ</param>
        /// <param name="name">名称</param>
        /// <param name="data">整数データ</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, string name, int data)
        {
            dsLogData.設定データRow[] drsetting = null;
            // Same lookup as the string overload, but only 設定値int is written. Example: data 30
            // with name 履歴DBタイムアウト sets 設定値int to 30 on the existing row, or appends a row named
            // 履歴DBタイムアウト that holds 30.
            drsetting = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '" + name + "'");
            if (drsetting.Length > 0)
            {
                drsetting[0].設定値int = data;
            }
            else
            {
                dsLogData.設定データRow rowsetting = null;
                rowsetting = tbsetting.New設定データRow();
                rowsetting.項目名称 = name;
                rowsetting.設定値int = data;
                tbsetting.Add設定データRow(rowsetting);
            }
        }

        /// <summary>
        /// 設定データ更新（論理値）
        /// </summary>
        /// <param name="tbsetting">設定データ</param>
        /// <param name="name">名称</param>
        /// <param name="data">論理値</param>
        private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, string name, bool data)
        {
            dsLogData.設定データRow[] drsetting = null;
            // Same lookup and append rule, writing only 設定値bool.
            drsetting = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '" + name + "'");
            if (drsetting.Length > 0)
            {
                drsetting[0].設定値bool = data;
            }
            else
            {
                dsLogData.設定データRow rowsetting = null;
                rowsetting = tbsetting.New設定データRow();
                rowsetting.項目名称 = name;
                rowsetting.設定値bool = data;
                tbsetting.Add設定データRow(rowsetting);
            }
        }

        /// <summary>
		/// 設定データ更新（日付）
		/// </summary>
		/// <param name="tbsetting">設定データ</param>
		/// <param name="name">名称</param>
		/// <param name="data">日付</param>
		private void SettingUpdateData(dsLogData.設定データDataTable tbsetting, string name, DateTime data)
        {
            dsLogData.設定データRow[] drsetting = null;
            // Same lookup and append rule, writing only 設定値DateTime. UpdateAutoTime uses this
            // overload for the automatic collection time.
            drsetting = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '" + name + "'");
            if (drsetting.Length > 0)
            {
                drsetting[0].設定値DateTime = data;
            }
            else
            {
                dsLogData.設定データRow rowsetting = null;
                rowsetting = tbsetting.New設定データRow();
                rowsetting.項目名称 = name;
                rowsetting.設定値DateTime = data;
                tbsetting.Add設定データRow(rowsetting);
            }
        }
        /// <summary>
        /// SQLからシステム設定データを読み込む
        /// </summary>
        public void ReadSettingData()
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();            
            dsLogData.設定データRow drData = null;

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                tb.Connection = sql;
                // One query loads every settings row, and all the lookups below then run in memory
                // on this table.
                tbsetting = tb.GetData();

                #region PC情報

                //インターフェース
                drData = ReadSettingData(tbsetting, "インターフェース");
                // Each key is applied only when its row exists. A missing key leaves whatever
                // m_data already held for that field unchanged.
                if (drData != null)
                {
                    // The value column read must match the one the key was stored in. A value
                    // written through the int overload lands in 設定値int, so reading 設定値string here
                    // would not see it.
                    m_data.PC.Interface = drData.設定値string;
                }
                //ポート設定
                drData = ReadSettingData(tbsetting, "ポート自動設定");
                if (drData != null)
                {
                    m_data.PC.AutoPort = drData.設定値bool;
                }
                //シリアルポート番号
                drData = ReadSettingData(tbsetting, "シリアルポート");
                if (drData != null)
                {
                    m_data.PC.SerialPort = drData.設定値string;
                }
                //ボーレート
                drData = ReadSettingData(tbsetting, "ボーレート");
                if (drData != null)
                {
                    m_data.PC.BaudRate = drData.設定値int;
                }
                //警報フラッシング
                drData = ReadSettingData(tbsetting, "警報フラッシング");
                if (drData != null)
                {
                    m_data.PC.IsWarningFlush = drData.設定値bool;
                }
                //警報サウンド
                drData = ReadSettingData(tbsetting, "警報サウンド");
                if (drData != null)
                {
                    m_data.PC.IsWarningSound = drData.設定値bool;
                }
                //警報メール送信
                drData = ReadSettingData(tbsetting, "警報メール");
                if (drData != null)
                {
                    m_data.PC.IsWarningMail = drData.設定値bool;
                }
                //メールインターバル
                drData = ReadSettingData(tbsetting, "メールインターバル");
                if (drData != null)
                {
                    m_data.PC.MailInterval = drData.設定値int;
                }
                //収録データ欠損警報数
                drData = ReadSettingData(tbsetting, "収録データ欠損警報数");
                if (drData != null)
                {
                    m_data.PC.DataLoss = drData.設定値int;
                }
                //収録データ収集周期
                drData = ReadSettingData(tbsetting, "収録データ収集周期");
                if (drData != null)
                {
                    m_data.PC.LogCycle = drData.設定値string;
                }
                //収録データ収集日付
                drData = ReadSettingData(tbsetting, "収録データ収集日付");
                if (drData != null)
                {
                    m_data.PC.LogDay = drData.設定値int;
                }
                //収録データ収集時間
                drData = ReadSettingData(tbsetting, "収録データ収集時間");
                if (drData != null)
                {
                    m_data.PC.LogTime = drData.設定値DateTime;
                }
                //時計同期設定
                drData = ReadSettingData(tbsetting, "時計同期設定");
                if (drData != null)
                {
                    m_data.PC.ClockSync = drData.設定値bool;
                }
                //SMTPサーバー
                drData = ReadSettingData(tbsetting, "SMTPサーバー名");
                if (drData != null)
                {
                    m_data.PC.SmtpServer = drData.設定値string;
                }
                //SMTPポート番号
                drData = ReadSettingData(tbsetting, "SMTPポート番号");
                if (drData != null)
                {
                    m_data.PC.SmtpPort = drData.設定値int;
                }
                //SMTP認証有無
                drData = ReadSettingData(tbsetting, "SMTP認証有無");
                if (drData != null)
                {
                    m_data.PC.IsSmtpPop = drData.設定値bool;
                }
                //SMTP送信時認証
                drData = ReadSettingData(tbsetting, "SMTP送信時認証");
                if (drData != null)
                {
                    m_data.PC.SmtpAuth = drData.設定値bool;
                }
                //SMTP認証ユーザーID
                drData = ReadSettingData(tbsetting, "SMTP認証ユーザーID");
                if (drData != null)
                {
                    m_data.PC.SmtpUserName = drData.設定値string;
                }
                //SMTP認証パスワード
                drData = ReadSettingData(tbsetting, "SMTP認証パスワード");
                if (drData != null)
                {
                    m_data.PC.SmtpPassward = drData.設定値string;
                }
                //POP before SMTP
                drData = ReadSettingData(tbsetting, "POP beore SMTP有無");
                if (drData != null)
                {
                    m_data.PC.PopbeforeSmtp = drData.設定値bool;
                }
                //POPサーバー
                drData = ReadSettingData(tbsetting, "POPサーバー名");
                if (drData != null)
                {
                    m_data.PC.PopServer = drData.設定値string;
                }
                //POPユーザーID
                drData = ReadSettingData(tbsetting, "POPユーザーID");
                if (drData != null)
                {
                    m_data.PC.PopUserID = drData.設定値string;
                }
                //POPパスワード
                drData = ReadSettingData(tbsetting, "POPパスワード");
                if (drData != null)
                {
                    m_data.PC.PopPassword = drData.設定値string;
                }
                //POPポート番号
                drData = ReadSettingData(tbsetting, "POPポート番号");
                if (drData != null)
                {
                    m_data.PC.PopPort = drData.設定値int;
                }
                //SSL/TSL有無
                drData = ReadSettingData(tbsetting, "SSL/TSL");
                if (drData != null)
                {
                    // SSL/TSL is held as an int, unlike the separate SSL2 to TLS1_2 flags, which
                    // are bools.
                    m_data.PC.SSLTSL = drData.設定値int;
                }
                //SMTP-AUTH LOGIN
                drData = ReadSettingData(tbsetting, "SMTP-AUTH LOGIN");
                if (drData != null)
                {
                    m_data.PC.IsSmtpAuthLogin = drData.設定値bool;
                }
                //SMTP-AUTH PLAIN
                drData = ReadSettingData(tbsetting, "SMTP-AUTH PLAIN");
                if (drData != null)
                {
                    m_data.PC.IsSmtpAuthPlain = drData.設定値bool;
                }
                //SMTP-AUTH CRAM-MD5
                drData = ReadSettingData(tbsetting, "SMTP-AUTH CRAM-MD5");
                if (drData != null)
                {
                    m_data.PC.IsSmtpAuthCramMd5 = drData.設定値bool;
                }
                //SMTPWaitTime
                drData = ReadSettingData(tbsetting, "SMTPWaitTime");
                if (drData != null)
                {
                    m_data.PC.SmtpWaitTime = drData.設定値int;
                }
                //SMTPTimeOut
                drData = ReadSettingData(tbsetting, "SMTPTimeOut");
                if (drData != null)
                {
                    m_data.PC.SmtpTimeOut = drData.設定値int;
                }
                //SMTPSSLPermit
                drData = ReadSettingData(tbsetting, "SMTPSSLPermit");
                if (drData != null)
                {
                    m_data.PC.IsSSLPermit = drData.設定値bool;
                }
                //SMTPAllLine
                drData = ReadSettingData(tbsetting, "SMTPAllLine");
                if (drData != null)
                {
                    m_data.PC.IsAllLine = drData.設定値bool;
                }
                //AutoSSLTLS
                drData = ReadSettingData(tbsetting, "AutoSSLTLS");
                if (drData != null)
                {
                    m_data.PC.IsAutoSSLTLS = drData.設定値bool;
                }
                //SSL2
                drData = ReadSettingData(tbsetting, "SSL2");
                if (drData != null)
                {
                    m_data.PC.IsSSL2 = drData.設定値bool;
                }
                //SSL3
                drData = ReadSettingData(tbsetting, "SSL3");
                if (drData != null)
                {
                    m_data.PC.IsSSL3 = drData.設定値bool;
                }
                //TLS1_0
                drData = ReadSettingData(tbsetting, "TLS1_0");
                if (drData != null)
                {
                    m_data.PC.IsTLS1_0 = drData.設定値bool;
                }
                //TLS1_1
                drData = ReadSettingData(tbsetting, "TLS1_1");
                if (drData != null)
                {
                    m_data.PC.IsTLS1_1 = drData.設定値bool;
                }
                //TLS1_2
                drData = ReadSettingData(tbsetting, "TLS1_2");
                if (drData != null)
                {
                    m_data.PC.IsTLS1_2 = drData.設定値bool;
                }
                //送信電子メールアドレス
                drData = ReadSettingData(tbsetting, "送信電子メールアドレス");
                if (drData != null)
                {
                    m_data.PC.FromAddress = drData.設定値string;
                }
                //CSV自動保存の可否
                drData = ReadSettingData(tbsetting, "CSV自動保存の可否");
                if (drData != null)
                {
                    m_data.PC.IsCSVAuto = drData.設定値bool;
                }
                //CSV自動保存パス
                drData = ReadSettingData(tbsetting, "CSV自動保存パス");
                if (drData != null)
                {
                    m_data.PC.CsvAutoPath = drData.設定値string;
                }
                //CSV自動保存時間
                drData = ReadSettingData(tbsetting, "CSV自動保存時間");
                if (drData != null)
                {
                    m_data.PC.CSVAutoSaveTime = drData.設定値DateTime;
                }
                //CSV自動保存範囲時間
                drData = ReadSettingData(tbsetting, "CSV自動保存範囲時間");
                if (drData != null)
                {
                    m_data.PC.dtCSVEnd = drData.設定値DateTime;
                }
                //収録データ自動収集時間
                drData = ReadSettingData(tbsetting, "収録データ自動収集時間");
                if (drData != null)
                {
                    // This is the row UpdateAutoTime writes, so calling this method after a
                    // successful UpdateAutoTime brings the new time back into
                    // m_data.PC.dtLogAutoTime.
                    m_data.PC.dtLogAutoTime = drData.設定値DateTime;
                }
                //モニタリングメール送信
                drData = ReadSettingData(tbsetting, "モニタリングデータメール送信");
                if (drData != null)
                {
                    m_data.PC.MonitorMail = drData.設定値string;
                }
                //モニタリングメール送信周期
                drData = ReadSettingData(tbsetting, "モニタリングデータメール送信周期");
                if (drData != null)
                {
                    m_data.PC.MonitorMailTime = drData.設定値int;
                }
                //モニタリングメール送信時間
                drData = ReadSettingData(tbsetting, "モニタリングデータメール送信時間");
                if (drData != null)
                {
                    m_data.PC.dtMonitorMailTime = drData.設定値DateTime;
                }
                //標準品パスワード
                drData = ReadSettingData(tbsetting, "標準品パスワード");
                if (drData != null)
                {
                    // Read from the same 標準品パスワード row that UpdatePassward writes.
                    m_data.PC.Passward = drData.設定値string;
                }
                //SQLデータ量管理
                drData = ReadSettingData(tbsetting, "SQLデータ量管理");
                if (drData != null)
                {
                    m_data.PC.IsSqlCheck = drData.設定値bool;
                }

                #endregion PC情報

                #region セキュリティ設定情報

                //パスワード有効期間
                drData = ReadSettingData(tbsetting, "パスワード有効期間");
                // Security settings go into m_data.Security instead of m_data.PC, but they come
                // from the same in-memory settings table.
                if (drData != null)
                {
                    m_data.Security.PassPeriod = drData.設定値int;
                }
                //パスワード履歴
                drData = ReadSettingData(tbsetting, "パスワード履歴");
                if (drData != null)
                {
                    m_data.Security.PassHistory = drData.設定値int;
                }
                //操作タイムアウト
                drData = ReadSettingData(tbsetting, "操作タイムアウト");
                if (drData != null)
                {
                    m_data.Security.TimeOut = drData.設定値int;
                }
                //ユーザーロック回数
                drData = ReadSettingData(tbsetting, "ユーザーロック回数");
                if (drData != null)
                {
                    m_data.Security.UserLockNum = drData.設定値int;
                }
                //ユーザーロック期間
                drData = ReadSettingData(tbsetting, "ユーザーロック期間");
                if (drData != null)
                {
                    m_data.Security.UserLockPeriod = drData.設定値int;
                }
                //ユーザー履歴
                drData = ReadSettingData(tbsetting, "ユーザー履歴");
                if (drData != null)
                {
                    m_data.Security.UserHistory = drData.設定値int;
                }
                //パスワードの長さ
                drData = ReadSettingData(tbsetting, "パスワードの長さ");
                if (drData != null)
                {
                    // PassNum and PassComplexity are read from the two keys that
                    // UpdatePasswardLimitData writes.
                    m_data.Security.PassNum = drData.設定値int;
                }
                //パスワードの複雑さ
                drData = ReadSettingData(tbsetting, "パスワードの複雑さ");
                if (drData != null)
                {
                    m_data.Security.PassComplexity = drData.設定値int;
                }
                //電子署名表示
                drData = ReadSettingData(tbsetting, "電子署名の表示");
                if (drData != null)
                {
                    m_data.Security.IsUserIDView = drData.設定値bool;
                }
                //レベル高名称
                drData = ReadSettingData(tbsetting, "レベル高名称");
                if (drData != null)
                {
                    m_data.Security.HighLevel = drData.設定値string;
                }
                //レベル高有無
                drData = ReadSettingData(tbsetting, "レベル高有無");
                if (drData != null)
                {
                    m_data.Security.IsHighLevel = drData.設定値bool;
                }
                //レベル中名称
                drData = ReadSettingData(tbsetting, "レベル中名称");
                if (drData != null)
                {
                    m_data.Security.MiddleLevel = drData.設定値string;
                }
                //レベル中有無
                drData = ReadSettingData(tbsetting, "レベル中有無");
                if (drData != null)
                {
                    m_data.Security.IsMiddleLevel = drData.設定値bool;
                }
                //レベル低名称
                drData = ReadSettingData(tbsetting, "レベル低名称");
                if (drData != null)
                {
                    m_data.Security.LowLevel = drData.設定値string;
                }
                //レベル低有無
                drData = ReadSettingData(tbsetting, "レベル低有無");
                if (drData != null)
                {
                    m_data.Security.IsLowLevel = drData.設定値bool;
                }
                //作成者名称
                drData = ReadSettingData(tbsetting, "作成者名称");
                if (drData != null)
                {
                    m_data.Security.Author = drData.設定値string;
                }
                //作成者有無
                drData = ReadSettingData(tbsetting, "作成者有無");
                if (drData != null)
                {
                    m_data.Security.IsAuthor = drData.設定値bool;
                }
                #endregion セキュリティ設定情報

                #region トリガー収録・モニタリングキャンセル

                //収録データ収集トリガ数
                drData = ReadSettingData(tbsetting, "収録データ収集トリガ数");
                if (drData != null)
                {
                    // These keys also fill m_data.PC fields. Because they come last, they are the
                    // first to be skipped if an earlier read throws.
                    m_data.PC.LogTriggerNum = drData.設定値int;
                }

                //モニタリングキャンセル有効化
                drData = ReadSettingData(tbsetting, "モニタリングキャンセル");
                if (drData != null)
                {
                    m_data.PC.IsMonitorCancel = drData.設定値bool;
                }
                //モニタリングキャンセル待機時間
                drData = ReadSettingData(tbsetting, "モニタリングキャンセルウェイト");
                if (drData != null)
                {
                    m_data.PC.MonitorWait = drData.設定値int;
                }

                //警報サウンド
                drData = ReadSettingData(tbsetting, "警報サウンド選択");
                if (drData != null)
                {
                    m_data.PC.SoundSelect = drData.設定値int;
                }

                #endregion トリガー収録・モニタリングキャンセル

            }
            catch (Exception ex)
            {
                // Any exception stops the sequence. Fields assigned before it keep their new
                // values, later ones keep their old values, and the caller gets no signal beyond
                // the log.
                m_debug.DebugLog("ReadSettingData", ex);
            }
            finally
            {
                // Closes the adapter's connection if it is still open when the method ends,
                // whether the reads succeeded or failed.
                if (tb.Connection.State == ConnectionState.Open)
                {
                    tb.Connection.Close();
                }
                
            }            
        }

        /// <summary>
        /// SQLからシステム設定データを読み込む
        /// </summary>
        public void ReadDBTimeOutData()
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            dsLogData.設定データRow drData = null;

            try
            {
                SqlConnection sql = new SqlConnection();
                // The read itself uses the timeout held before this call. A new 設定データDBタイムアウト
                // value read below affects only later calls.
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                tb.Connection = sql;
                tbsetting = tb.GetData();

                //設定データ
                drData = ReadSettingData(tbsetting, "設定データDBタイムアウト");
                if (drData != null)
                {
                    // Overwrites the timeout that every method in this file passes to
                    // ConnectionSQLServer.
                    m_dbtimeout.ndbSettingTimeOut = drData.設定値int;
                }
                //収録データ表示
                drData = ReadSettingData(tbsetting, "収録データ読み込みDBタイムアウト");
                if (drData != null)
                {
                    // The remaining four timeouts are only stored in m_dbtimeout; none of them is
                    // used by this method.
                    m_dbtimeout.ndbLogReadTimeOut = drData.設定値int;
                }
                //収録データ書き込み
                drData = ReadSettingData(tbsetting, "収録データ書き込みDBタイムアウト");
                if (drData != null)
                {
                    m_dbtimeout.ndbLogWriteTimeOut = drData.設定値int;
                }
                //収録データ抽出
                drData = ReadSettingData(tbsetting, "収録データ抽出DBタイムアウト");
                if (drData != null)
                {
                    m_dbtimeout.ndbLogExtractionTimeOut = drData.設定値int;
                }
                //履歴
                drData = ReadSettingData(tbsetting, "履歴DBタイムアウト");
                if (drData != null)
                {
                    m_dbtimeout.ndbSummaryTimeOut = drData.設定値int;
                }

            }
            catch (Exception ex)
            {
                // On failure the old timeout values stay, except those already overwritten before
                // the exception.
                m_debug.DebugLog("ReadDBTimeOutData", ex);
            }
            finally
            {
                if (tb.Connection.State == ConnectionState.Open)
                {
                    tb.Connection.Close();
                }
            }
        }

        /// <summary>
        /// DBタイムアウトの更新
        /// </summary>
        /// <returns></returns>
        public string UpdateDBTimeOut()
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection sql = new SqlConnection();

            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            try
            {
                tb.Connection = sql;
                // Loads all rows so that each timeout key is updated in place if present, or
                // appended if not.
                tbsetting = tb.GetData();

                //設定データ
                SettingUpdateData(tbsetting, "設定データDBタイムアウト", m_dbtimeout.ndbSettingTimeOut);
                //収録データ表示
                SettingUpdateData(tbsetting, "収録データ読み込みDBタイムアウト", m_dbtimeout.ndbLogReadTimeOut);
                //収録データ書き込み
                SettingUpdateData(tbsetting, "収録データ書き込みDBタイムアウト", m_dbtimeout.ndbLogWriteTimeOut);
                //収録データ抽出
                SettingUpdateData(tbsetting, "収録データ抽出DBタイムアウト", m_dbtimeout.ndbLogExtractionTimeOut);
                //履歴
                SettingUpdateData(tbsetting, "履歴DBタイムアウト", m_dbtimeout.ndbSummaryTimeOut);

                // Saves the five values currently held in m_dbtimeout, so they must be set before
                // this method is called.
                tb.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateGraphData", ex);
                // Returns the exception text on failure and an empty string on success, so callers
                // test for an empty result rather than a bool.
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// グラフ基本範囲の更新
        /// </summary>
        /// <returns></returns>
        public string UpdateGraphData()
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            SqlConnection sql = new SqlConnection();

            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            try
            {
                tb.Connection = sql;
                tbsetting = tb.GetData();                

                //トレンドグラフ基本範囲
                SettingUpdateData(tbsetting, "トレンドグラフ基本範囲", m_graph.Range);

                // Saves m_graph.Range under トレンドグラフ基本範囲; ReadGraphData reads the same key back
                // from 設定値int.
                tb.Update(tbsetting);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateGraphData", ex);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// グラフ基本範囲の読み込み
        /// </summary>
        /// <returns></returns>
        public string ReadGraphData()
        {
            設定データTableAdapter tb = new 設定データTableAdapter();
            dsLogData.設定データDataTable tbsetting = new dsLogData.設定データDataTable();
            dsLogData.設定データRow drData = null;

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                tb.Connection = sql;
                tbsetting = tb.GetData();

                //トレンドグラフ基本範囲
                drData = ReadSettingData(tbsetting, "トレンドグラフ基本範囲");
                // When the key is absent, m_graph.Range keeps its current value and the method
                // still returns an empty string.
                if (drData != null)
                {
                    m_graph.Range = drData.設定値int;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadGraphData", ex);
                return ex.Message;
            }
            finally
            {
                if (tb.Connection.State == ConnectionState.Open)
                {
                    tb.Connection.Close();
                }
            }
            return string.Empty;

        }

        /// <summary>
        /// Looks a setting up by name: it filters the in-memory table on 項目名称 and returns the first
        /// matching row, or null when none matches, so every caller checks for null before reading
        /// a value column.
        /// </summary>
        private dsLogData.設定データRow ReadSettingData(dsLogData.設定データDataTable tbsetting, string filter)
        {
            dsLogData.設定データRow[] drData = null;
            drData = (dsLogData.設定データRow[])tbsetting.Select("項目名称 = '" + filter + "'");
            if (drData.Length > 0)
            {
                return drData[0];
            }

            return null;
        }
                
        /// <summary>
        /// 受信器設定 強制的に作成
        /// </summary>
        public void InsertReciverData()
        {
            受信器設定TableAdapter rcvTableAdapter = new 受信器設定TableAdapter();
            dsLogData.受信器設定Row row = null;
            SqlConnection sql = new SqlConnection();
            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            try
            {
                rcvTableAdapter.Connection = sql;
                string name = string.Empty;

                // Adds one row for each entry of m_data.PC.ReceiverName, using the key as the
                // receiver ID and the trimmed value as the name.
                foreach (string id in m_data.PC.ReceiverName.Keys)
                {
                    name = Convert.ToString(m_data.PC.ReceiverName[id]);

                    // Rows go into the shared m_data.PC.TbRcv table rather than a local one, so
                    // any pending changes it already held are also written by the Update below.
                    row = m_data.PC.TbRcv.New受信器設定Row();
                    // Convert.ToInt32 throws FormatException on a non-numeric key. The catch logs
                    // it and Update is not reached, but rows added before the failure stay in
                    // TbRcv.
                    row.受信器ID = Convert.ToInt32(id);
                    row.受信器名称 = name.Trim();
                    m_data.PC.TbRcv.Add受信器設定Row(row);
                }
                // The new rows are in Added state, so Update sends them as inserts.
                rcvTableAdapter.Update(m_data.PC.TbRcv);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertReciverData", ex);
            }
            finally
            {
                if (rcvTableAdapter.Connection.State == ConnectionState.Open)
                {
                    rcvTableAdapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 受信器設定 強制的に作成
        /// </summary>
        public void InsertReciverData(int id)
        {
            受信器設定TableAdapter rcvTableAdapter = new 受信器設定TableAdapter();
            dsLogData.受信器設定DataTable tbRcvSetting = new dsLogData.受信器設定DataTable();

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                rcvTableAdapter.Connection = sql;
                // The row count of a query by ID decides whether the receiver exists; the fetched
                // rows themselves are not kept.
                if (rcvTableAdapter.GetDataByID(id).Rows.Count <= 0)
                {
                    // The new row carries only the ID, and its other columns keep their defaults.
                    dsLogData.受信器設定Row row = tbRcvSetting.New受信器設定Row();
                    row.受信器ID = id;
                    tbRcvSetting.Add受信器設定Row(row);
                }

                // Update runs only when a row was added, so an existing receiver costs just the
                // one query.
                if (tbRcvSetting.Rows.Count > 0)
                {
                    rcvTableAdapter.Update(tbRcvSetting);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertReciverData", ex);
            }
            finally
            {
                if (rcvTableAdapter.Connection.State == ConnectionState.Open)
                {
                    rcvTableAdapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 受信器設定更新
        /// </summary>
        public void UpdateReciverData(dsLogData.受信器設定DataTable tbrcv)
        {
            受信器設定TableAdapter rcvTableAdapter = new 受信器設定TableAdapter();

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                rcvTableAdapter.Connection = sql;
                // Update applies each row's state in the caller's table: added rows are inserted,
                // modified rows updated and deleted rows deleted. Failures are only logged, so the
                // caller cannot tell whether the save happened.
                rcvTableAdapter.Update(tbrcv);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("UpdateReciverData", ex);
            }
            finally
            {
                if (rcvTableAdapter.Connection.State == ConnectionState.Open)
                {
                    rcvTableAdapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 受信器設定の読み込み
        /// </summary>
        public dsLogData.受信器設定DataTable  ReadReciverData()
        {
            受信器設定TableAdapter rcvTableAdapter = new 受信器設定TableAdapter();
            // Created before the try, so a failed read returns this empty table rather than null.
            dsLogData.受信器設定DataTable tbrcv = new dsLogData.受信器設定DataTable();

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                rcvTableAdapter.Connection = sql;
                tbrcv = rcvTableAdapter.GetData();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("ReadReciverData", ex);
            }
            finally
            {
                if (rcvTableAdapter.Connection.State == ConnectionState.Open)
                {
                    rcvTableAdapter.Connection.Close();
                }
            }
            return tbrcv;
        }

        /// <summary>
        /// 送信器設定　強制的に作成
        /// </summary>
        public void InsertTransmitterData()
        {
            // Rebuilds m_data.PC.TbTrn from scratch. It first adds one row for each transmitter
            // that has log data, with its units, date range, interval and count, then one row for
            // each named transmitter without log data, and then saves the table.
            送信器設定TableAdapter tbTrnSetting = new 送信器設定TableAdapter();
            dsLogData.収録データ_SQLServerDataTable tbLogSQL = new dsLogData.収録データ_SQLServerDataTable();
            収録データ_SQLServerTableAdapter tbCheckSQL = new 収録データ_SQLServerTableAdapter();
            SqlConnection sql = new SqlConnection();
            sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            // Both adapters share this one connection, so the finally block closes it once for
            // both.
            tbCheckSQL.Connection = sql;
            // The summary adapter is given m_dbtimeout.ndbLogReadTimeOut through ChangeTimeout,
            // while the connection string still carries the settings timeout.
            tbCheckSQL.ChangeTimeout(m_dbtimeout.ndbLogReadTimeOut);

            tbTrnSetting.Connection = sql;

            try
            {
                //収録データを取得
                tbLogSQL = tbCheckSQL.GetDataByTotalDataNum();
                
                //送信機の設定
                m_data.PC.TbTrn = new dsLogData.送信器設定DataTable();

                //収録データのある送信器
                for (int i = 0; i < tbLogSQL.Rows.Count; i++)
                {
                    // Each row of the summary table yields one transmitter row.
                    // InsertTransmitterDataRow looks the same ID up again in tbLogSQL to copy its
                    // statistics.
                    string id = tbLogSQL[i].送信器ID.ToString();
                    InsertTransmitterDataRow(id, tbLogSQL);
                }

                //収録データのない送信器
                foreach (string id in m_data.PC.TransmitterName.Keys)
                {
                    // Example: names exist for IDs 1, 2 and 3, and log data only for 1 and 3. The
                    // first loop added 1 and 3 with their statistics; here only 2 finds no match,
                    // and it is added with a count of 0.
                    if (tbLogSQL.Select("送信器ID = '" + id + "'").Length == 0)
                    {
                        string transmitter = id;
                        InsertTransmitterDataRow(transmitter, tbLogSQL);
                    }
                }
                // All rows are new and in Added state, so Update inserts them. The previous TbTrn
                // object was replaced by an empty table before the loops, so nothing from it is
                // saved.
                tbTrnSetting.Update(m_data.PC.TbTrn);
            }
            catch (Exception ex)
            {
                // If any row fails, nothing is saved, but m_data.PC.TbTrn keeps the rows built up
                // to that point.
                m_debug.DebugLog("InsertTransmitterData", ex);
            }
            finally
            {
                // Both adapters use sql, so closing it here also covers tbTrnSetting's connection
                // before the state check below.
                sql.Close();
                tbCheckSQL.Dispose();
                if (tbTrnSetting.Connection.State == ConnectionState.Open)
                {
                    tbTrnSetting.Connection.Close();
                }
                tbTrnSetting.Dispose();
            }
        }

        /// <summary>
        /// 送信器設定　割り当て
        /// </summary>
        private void InsertTransmitterDataRow(string _id, dsLogData.収録データ_SQLServerDataTable tb)
        {
            //送信器設定
            dsLogData.送信器設定Row row = null;

            //送信器ファイルから名称を取得
            string name = string.Empty;
            
            // The name lookup may yield null, in which case the name stays an empty string.
            object objWork = m_data.PC.TransmitterName[_id];
            if (objWork != null)
            {
                name = objWork.ToString();
            }


            // objWork is reused for the group lookup; a null result gives group number 1 below.
            objWork = m_data.Group.GroupID[_id];

            row = m_data.PC.TbTrn.New送信器設定Row();
            // Convert.ToInt32 throws FormatException for a non-numeric ID, and the exception
            // reaches the caller's catch.
            row.送信器ID = Convert.ToInt32(_id);
            row.送信器名称 = name;

            if (objWork != null)
            {
                // Convert.ToByte accepts 0 to 255; a group value such as 300 throws
                // OverflowException and stops the whole rebuild.
                row.グループ番号 = Convert.ToByte(objWork);
            }
            else
            {
                row.グループ番号 = 1;
            }

            // The first summary row with this ID supplies the units, newest and oldest dates,
            // interval and total count. A column holding DBNull leaves the matching column of the
            // new row unset.
            DataRow[] drWorks = tb.Select("送信器ID = '" + _id + "'");
            if (drWorks.Length > 0)
            {
                if (drWorks[0]["単位1"] != DBNull.Value)
                {
                    row.単位1 = Convert.ToString(drWorks[0]["単位1"]).Trim();
                }
                if (drWorks[0]["単位2"] != DBNull.Value)
                {
                    row.単位2 = Convert.ToString(drWorks[0]["単位2"]).Trim();
                }
                if (drWorks[0]["日付"] != DBNull.Value)
                {
                    // The summary's 日付 column becomes the row's 最新日付, its newest date.
                    row.最新日付 = Convert.ToDateTime(drWorks[0]["日付"]);
                }
                if (drWorks[0]["最古日付"] != DBNull.Value)
                {
                    row.最古日付 = Convert.ToDateTime(drWorks[0]["最古日付"]);
                }
                if (drWorks[0]["収録間隔"] != DBNull.Value)
                {
                    row.収録間隔 = Convert.ToInt32(drWorks[0]["収録間隔"]);
                }
                // The total count is set on every row: from 総データ数 when a summary row matches, and
                // to 0 otherwise.
                row.収録データ数 = Convert.ToInt32(drWorks[0]["総データ数"]);
            }
            else
            {
                row.収録データ数 = 0;
            }

            // The row is appended to the shared m_data.PC.TbTrn, which the caller saves.
            m_data.PC.TbTrn.Add送信器設定Row(row);
        }

        /// <summary>
        /// 送信器設定　強制的に作成
        /// </summary>
        public void InsertTransmitterData(int[] id)
        {
            送信器設定TableAdapter tbTrnSetting = new 送信器設定TableAdapter();
            dsLogData.送信器設定DataTable tbtrn = new dsLogData.送信器設定DataTable();

            try
            {
                SqlConnection sql = new SqlConnection();
                sql.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
                tbTrnSetting.Connection = sql;

                // One query per ID, and only IDs with no existing row are queued. Repeating a
                // successful call with the same IDs inserts nothing the second time.
                for (int i = 0; i < id.Length; i++)
                {
                    if (tbTrnSetting.GetDataByID(id[i]).Rows.Count <= 0)
                    {
                        dsLogData.送信器設定Row row = tbtrn.New送信器設定Row();
                        row.送信器ID = id[i];
                        tbtrn.Add送信器設定Row(row);
                    }
                }
                // An empty ID list, or one whose IDs all exist already, makes no Update call.
                if (tbtrn.Rows.Count > 0)
                {
                    tbTrnSetting.Update(tbtrn);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InsertTransmitterData", ex);
            }
            finally
            {
                if (tbTrnSetting.Connection.State == ConnectionState.Open)
                {
                    tbTrnSetting.Connection.Close();
                }
                // The adapter is disposed after its connection has been closed.
                tbTrnSetting.Dispose();
            }
        }
        #endregion publicメソッド
    }
}
