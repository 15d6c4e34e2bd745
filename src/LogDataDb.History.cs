/*
 * Reads and writes the alarm history, operation history and 一覧データ tables in SQL Server through
 * typed table adapters, and creates and password-protects Access MDB files. Each database method
 * builds its own SqlConnection from ConnectionSQLServer with a timeout from m_dbtimeout and
 * attaches it to an adapter or command. It closes that connection in finally, so no connection is
 * shared between calls. Failures are caught and logged through m_debug, and callers learn of them
 * through a false return, an error-message ref parameter, an error string or only an empty result.
 * Several writes that may meet lock contention are retried up to five times with a half-second
 * pause, and LogDataUpdateAndInsert drives the per-terminal log data update, insert and unit
 * registration in that order.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using AnalysisMD.ds;
using dsLogDataTableAdapters = AnalysisMD.ds.dsLogDataTableAdapters;

namespace AnalysisMD
{
    /// <summary>
    /// DB操作に関するクラス
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region メソッド
        /// <summary>
        /// 警報履歴情報読み込み：期間抽出
        /// </summary>
        /// <param name="startdate">抽出開始日時</param>
        /// <param name="enddate">抽出終了日時</param>
        /// <param name="strerrormsg">エラーメッセージ</param>
        /// <returns>期間内の警報履歴情報</returns>
        public AnalysisMD.ds.dsLogData.警報履歴DataTable ReadWarningHistoryPeriod(DateTime startdate,
            DateTime enddate,
            ref string strerrormsg)
        {
            // Returns the rows that GetDataByPeriod finds for startdate to enddate. On failure it
            // returns the empty table created here and puts the exception message in strerrormsg,
            // so a caller must check strerrormsg to tell a failure from a period with no alarms.
            dsLogData.警報履歴DataTable table = new dsLogData.警報履歴DataTable();
            dsLogDataTableAdapters.警報履歴TableAdapter adapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            // Both the connection string and the adapter's command timeout, set again just below,
            // take the summary timeout from m_dbtimeout.
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            // Cleared before the query so that text left from an earlier call never survives a
            // successful read.
            strerrormsg = string.Empty;

            try
            {
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                table = adapter.GetDataByPeriod(startdate, enddate);
                dsLogData.警報履歴Row[] rows = (dsLogData.警報履歴Row[])(table.Select());
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadWarningHistoryPeriod", e);
                strerrormsg = e.Message;
            }
            finally
            {
                // The connection is closed here only if it is still open after the adapter call or
                // an exception, and it is disposed in every case.
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                con.Dispose();
            }

            return table;
        }

        /// <summary>
        /// データ欠損発生・停止情報更新
        /// </summary>
        /// <param name="tbtrn">送信器設定リスト</param>
        /// <param name="_dt">発生日時</param>
        /// <param name="_transmitter">停止・解除送信器</param>
        /// <param name="iswarning">警報解除（false）、発報（true）</param>
        /// <returns></returns>
        public bool InsertDataLossHistory(dsLogData.送信器設定DataTable tbtrn, DateTime _dt, TransmitterData _transmitter, bool iswarning)
        {
            // Records a data-loss alarm raise or clear for one transmitter at time _dt. If no
            // history row exists for the pair (_dt, transmitter ID), a new row is inserted;
            // otherwise only the data-loss flag of the existing row is rewritten. Returns false
            // after logging when any step throws, and true otherwise.
            dsLogData.警報履歴Row row;
            dsLogData.警報履歴DataTable tb = new dsLogData.警報履歴DataTable();
            dsLogDataTableAdapters.警報履歴TableAdapter adapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // Looks up the row for this exact timestamp and transmitter; a row count of zero
                // sends the method down the insert path.
                tb = adapter.GetDataByKey(_dt, _transmitter.ID);

                if (tb.Rows.Count <= 0)
                {
                    {
                        // 新規登録
                        row = tb.New警報履歴Row();

                        row.発生日時 = _dt;
                        row.送信器ID = _transmitter.ID;
                        // The transmitter ID is quoted as a string in the filter expression, and
                        // only the first match supplies the display name.
                        DataRow[] dr = tbtrn.Select("送信器ID = '" + _transmitter.ID.ToString() + "'");

                        if (dr.Length != 0)
                        {
                            if (dr[0]["送信器名称"].ToString() != string.Empty)
                            {
                                row.送信器名 = dr[0]["送信器名称"].ToString();
                            }
                            else
                            {
                                // Falls back to the ID in upper-case hexadecimal, e.g. ID 255
                                // gives "ID:FF". The same fallback is used below when the
                                // transmitter is not found in tbtrn at all.
                                row.送信器名 = "ID:" + _transmitter.ID.ToString("X");
                            }
                        }
                        else
                        {
                            row.送信器名 = "ID:" + _transmitter.ID.ToString("X");
                        }
                        // The flag is 1 while the alarm is raised and 0 once it is cleared, and
                        // the update branch below uses the same mapping.
                        if (iswarning)
                        {
                            row.データ欠損警報 = 1;
                        }
                        else
                        {
                            row.データ欠損警報 = 0;
                        }
                        // The row is added to the table before adapter.Update so that it is in the
                        // Added state and Update issues an INSERT for it.
                        tb.Add警報履歴Row(row);

                        // ADOが排他的制御で更新不能の場合待ってリトライするコード
                        for (int ii = 0; ii < 5; ii++)
                        {
                            try
                            {
                                // Up to five attempts, with a 500 ms pause after each
                                // SqlException. On the fifth failure the exception is rethrown to
                                // the outer catch, so the method returns false after about 2.5
                                // seconds of waiting.
                                adapter.Update(row);
                                break;
                            }
                            catch (SqlException ex)
                            {
                                System.Threading.Thread.Sleep(500);
                                Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                                if (ii == 4) throw;
                            }
                        }
                    }
                }
                else
                {
                    // 警報が止まったなど
                    dsLogData.警報履歴Row[] tbrow = (dsLogData.警報履歴Row[])(tb.Select());
                    // Only the first matching row is changed, and this single Update is not
                    // retried, unlike the insert above.
                    if (iswarning)
                    {
                        tbrow[0].データ欠損警報 = 1;
                    }
                    else
                    {
                        tbrow[0].データ欠損警報 = 0;
                    }
                    adapter.Update(tbrow[0]);
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertWarningHistory", e);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                con.Dispose();
            }

            return true;
        }

        /// <summary>
        /// 警報履歴テーブルに警報パラメータ値挿入
        /// </summary>
        /// <param name="warning">警報情報</param>
        /// <returns></returns>
        public bool InsertWarningHistory(BufferData.WarningData warning)
        {
            // Inserts one alarm history row built from a WarningData snapshot: timestamp,
            // transmitter ID and name, the latest value, unit and measurement alarm of up to two
            // channels, and the equipment alarm. If a row for (EndDate, ID) already exists,
            // nothing is written and only a log entry is made. Returns false only when an
            // exception reaches the outer catch.
            dsLogData.警報履歴Row row;
            dsLogData.警報履歴DataTable tb = new dsLogData.警報履歴DataTable();
            dsLogDataTableAdapters.警報履歴TableAdapter adapter = new dsLogDataTableAdapters.警報履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);

                // ADOが排他的制御で更新不能の場合待ってリトライするコード
                for (int ii = 0; ii < 5; ii++)
                {
                    try
                    {
                        // The existence check is retried up to five times on SqlException with a
                        // 500 ms pause. It never rethrows, so if all five reads fail, tb stays the
                        // empty table created above and the method goes on to insert.
                        tb = adapter.GetDataByKey(warning.EndDate, warning.ID);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                    }
                }

                // An existing row for this key is treated as a duplicate primary key and is only
                // logged, so one timestamp per transmitter is stored at most once.
                if (tb.Rows.Count <= 0)
                {
                    // 新規登録
                    row = tb.New警報履歴Row();

                    // Timestamps before the year 2000 are replaced by 2000-01-01 00:00:00 before
                    // they are stored, and the change is written back into warning.EndDate. The
                    // duplicate check above was made with the original date.
                    if (warning.EndDate.Year < 2000)
                    {
                        warning.EndDate = DateTime.Parse("2000/01/01 00:00:00");
                    }
                    row.発生日時 = warning.EndDate;
                    row.送信器ID = warning.ID;
                    row.送信器名 = warning.Name;

                    CHData[] chs = warning.GetChs();
                    string strWarningType = string.Empty;

                    // Index 0 fills the CH1 columns and every later index fills the CH2 columns,
                    // so with more than two channels the last one ends up in CH2.
                    for (int ii = 0; ii < chs.Length; ii++)
                    {
                        if (ii == 0)
                        {
                            // Channels at or beyond warning.ChNum get a database NULL in their
                            // value column, while their unit and alarm columns are left unset.
                            if (ii < warning.ChNum)
                            {
                                if (chs[ii].Data.Count > 0)
                                {
                                    // The stored value is the last element of the channel's Data
                                    // list; e.g. Data holding 1.5, 2.0 and 2.5 stores 2.5.
                                    row.CH1 = Convert.ToSingle(chs[ii].Data[chs[ii].Data.Count - 1]);
                                }
                                else
                                {
                                    // An empty Data list stores the fixed value 32771 in CH1
                                    // rather than leaving the column empty; CH2 below follows the
                                    // same rule.
                                    row.CH1 = 32771f;
                                }
                                row.単位1 = chs[ii].Unit;
                                row.CH1測定警報 = chs[ii].WarningMea;
                            }
                            else
                            {
                                row["CH1"] = DBNull.Value;
                            }
                        }
                        else
                        {
                            if (ii < warning.ChNum)
                            {
                                if (chs[ii].Data.Count > 0)
                                {
                                    row.CH2 = Convert.ToSingle(chs[ii].Data[chs[ii].Data.Count - 1]);
                                }
                                else
                                {
                                    row.CH2 = 32771f;
                                }
                                row.単位2 = chs[ii].Unit;
                                row.CH2測定警報 = chs[ii].WarningMea;
                            }
                            else
                            {
                                row["CH2"] = DBNull.Value;
                            }
                        }

                        // Appends one line per channel: the channel's warning type followed by
                        // "更新", or "測定警報無し" when the type is empty.
                        if (chs[ii].WarningType != string.Empty)
                        {
                            strWarningType += chs[ii].WarningType + "更新\r\n";
                        }
                        else
                        {
                            strWarningType += "測定警報無し\r\n";
                        }
                    }
                    row.機器異常警報 = warning.WarningEqu;
                    tb.Add警報履歴Row(row);

                    // ADOが排他的制御で更新不能の場合待ってリトライするコード
                    for (int ii = 0; ii < 5; ii++)
                    {
                        try
                        {
                            // Same retry rule as the other inserts: five attempts and a 500 ms
                            // pause after each SqlException. The last failure is rethrown, so the
                            // outer catch returns false.
                            adapter.Update(row);
                            break;
                        }
                        catch (SqlException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                            if (ii == 4) throw;
                        }
                    }
                }
                else
                {
                    // 主キー重複　警報履歴テーブル「クラスタ化」の主キー最後のスライドしない日付で
                    m_debug.LogWrite("InsertWarningHistory", "警報履歴日付がなぜか同じ\r\n送信器ID：" + warning.ID.ToString("X") + "\r\n日付：" + warning.EndDate.ToString("yyyy/MM/dd HH:mm:ss", m_ci));
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertWarningHistory", e);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                // Disposes the connection through the adapter, which holds the same object as con.
                adapter.Connection.Dispose();
            }

            return true;
        }

        /// <summary>
        /// 操作履歴情報読み込み：ユーザーID抽出処理
        /// </summary>
        /// <returns>ユーザーIDのString配列</returns>
        public string[] ReadOpHistoryGroupUserID()
        {
            // Returns the distinct user IDs found in 操作履歴, or an empty array when the table has
            // none or the query fails. Failures are only logged, so the two cases look the same to
            // the caller.
            string[] strret = new string[0];

            SqlCommand cmd = new SqlCommand();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            try
            {
                // Unlike the adapter-based methods, this one opens the connection itself and uses
                // a fixed 60-second command timeout instead of the configured one.
                con.Open();
                SqlCommand command = new SqlCommand("SELECT ユーザーID FROM 操作履歴 GROUP BY ユーザーID", con);
                command.CommandTimeout = 60;
                SqlDataReader reader = command.ExecuteReader();

                System.Collections.ArrayList list = new System.Collections.ArrayList();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // GetString reads column 0 as text, so a NULL user ID throws and the whole
                        // result falls back to the empty array.
                        list.Add(reader.GetString(0));
                    }
                }
                reader.Close();
                if (list.Count > 0)
                {
                    // The ArrayList is converted only when it has entries; otherwise the empty
                    // array set at the start is returned.
                    strret = list.ToArray(typeof(string)) as string[];
                }
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadOpHistoryGroupName", e);
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
            }
            return (strret);
        }

        /// <summary>
        /// 操作履歴情報読み込み：全て
        /// </summary>
        /// <returns>操作履歴テーブル</returns>
        public AnalysisMD.ds.dsLogData.操作履歴DataTable ReadOpHistory()
        {
            // Overload for callers that do not need the error text; the message filled in by the
            // other overload is discarded here.
            string strerrormsg = string.Empty;

            return ReadOpHistory(ref strerrormsg);
        }

        /// <summary>
        /// 操作履歴情報読み込み：全て
        /// </summary>
        /// <param name="strerrormsg">エラーメッセージ</param>
        /// <returns>操作履歴テーブル</returns>
        public AnalysisMD.ds.dsLogData.操作履歴DataTable ReadOpHistory(ref string strerrormsg)
        {
            // Fills the table through the adapter's GetDataBy2000 query. On failure the empty
            // table is returned and strerrormsg holds the exception message.
            dsLogData.操作履歴DataTable table = new dsLogData.操作履歴DataTable();
            dsLogDataTableAdapters.操作履歴TableAdapter adapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);

            strerrormsg = string.Empty;

            try
            {
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                table = adapter.GetDataBy2000();
                dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])(table.Select());
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadOpHistory", e);
                strerrormsg = e.Message;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return table;
        }

        /// <summary>
        /// 操作履歴情報読み込み：ユーザーID抽出
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="strerrormsg">エラーメッセージ</param>
        /// <returns>操作履歴テーブル</returns>
        public AnalysisMD.ds.dsLogData.操作履歴DataTable ReadOpHistoryUserID(string userid, ref string strerrormsg)
        {
            // Same pattern as ReadOpHistory, filtered by user ID through GetDataByUserID. An empty
            // table with an empty strerrormsg means the user has no entries.
            dsLogData.操作履歴DataTable table = new dsLogData.操作履歴DataTable();
            dsLogDataTableAdapters.操作履歴TableAdapter adapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
            SqlConnection con = new SqlConnection();

            strerrormsg = string.Empty;

            try
            {
                // Because the connection string is built inside try, a failure there is also
                // caught and reported through strerrormsg.
                con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                table = adapter.GetDataByUserID(userid);
                dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])(table.Select());
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadOpHistoryUserID", e);
                strerrormsg = e.Message;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return table;
        }

        /// <summary>
        /// 操作履歴情報読み込み：期間抽出
        /// </summary>
        /// <param name="startdate">抽出開始日時</param>
        /// <param name="enddate">抽出終了日時</param>
        /// <param name="strerrormsg">エラーメッセージ</param>
        /// <returns>操作履歴テーブル</returns>
        public AnalysisMD.ds.dsLogData.操作履歴DataTable ReadOpHistoryPeriod(DateTime startdate,
            DateTime enddate,
            ref string strerrormsg)
        {
            // Period variant using GetDataByPeriod(startdate, enddate); errors come back as an
            // empty table plus the message in strerrormsg.
            dsLogData.操作履歴DataTable table = new dsLogData.操作履歴DataTable();
            dsLogDataTableAdapters.操作履歴TableAdapter adapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
            SqlConnection con = new SqlConnection();

            strerrormsg = string.Empty;

            try
            {
                con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                table = adapter.GetDataByPeriod(startdate, enddate);
                dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])(table.Select());
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadOpHistoryPeriod", e);
                strerrormsg = e.Message;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return table;
        }

        /// <summary>
        /// 操作履歴情報読み込み：ユーザーID+期間抽出
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="startdate">抽出開始日時</param>
        /// <param name="enddate">抽出終了日時</param>
        /// <param name="strerrormsg">エラーメッセージ</param>
        /// <returns>操作履歴テーブル</returns>
        public AnalysisMD.ds.dsLogData.操作履歴DataTable ReadOpHistoryUserIDPeriod(string userid,
            DateTime startdate,
            DateTime enddate,
            ref string strerrormsg)
        {
            // Combines the user ID and period filters in one adapter query. Errors are logged
            // under the label ReadOpHistoryPeriod, so log entries from this method and the
            // period-only one share that label.
            dsLogData.操作履歴DataTable table = new dsLogData.操作履歴DataTable();
            dsLogDataTableAdapters.操作履歴TableAdapter adapter = new dsLogDataTableAdapters.操作履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            
            strerrormsg = string.Empty;

            try
            {
                con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                table = adapter.GetDataByUserIDPeriod(userid, startdate, enddate);
                dsLogData.操作履歴Row[] rows = (dsLogData.操作履歴Row[])(table.Select());
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReadOpHistoryPeriod", e);
                strerrormsg = e.Message;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return table;
        }

        /// <summary>
        /// 操作履歴情報挿入
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="fullname">氏名</param>
        /// <param name="classification">分類</param>
        /// <param name="content">内容</param>
        /// <returns></returns>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
            string content)
        {
            // Records an entry with both comment and detail empty by delegating to the
            // six-argument overload.
            return InsertOperationHistory(userid, fullname, classification, content,
                string.Empty, string.Empty);
        }

        /// <summary>
        /// 操作履歴情報挿入
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="fullname">氏名</param>
        /// <param name="classification">分類</param>
        /// <param name="content">内容</param>
        /// <param name="detail">詳細</param>
        /// <returns></returns>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
            string content, string detail)
        {
            // Records an entry with an empty comment and the given detail through the six-argument
            // overload.
            return InsertOperationHistory(userid, fullname, classification, content,
                string.Empty, detail);
        }

        /// <summary>
        /// 操作履歴情報挿入
        /// </summary>
        /// <param name="userid">ユーザーID</param>
        /// <param name="fullname">氏名</param>
        /// <param name="classification">分類</param>
        /// <param name="content">内容</param>
        /// <param name="comment">コメント</param>
        /// <param name="detail">詳細</param>
        /// <returns></returns>
        public bool InsertOperationHistory(string userid, string fullname, string classification,
            string content, string comment, string detail)
        {
            // Inserts one operation history row stamped with the current local time to whole
            // seconds. Returns true on success, and false after logging when all five insert
            // attempts fail or the setup before them throws.
            dsLogData.操作履歴DataTable table = new AnalysisMD.ds.dsLogData.操作履歴DataTable();
            dsLogDataTableAdapters.操作履歴TableAdapter adapter = new AnalysisMD.ds.dsLogDataTableAdapters.操作履歴TableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSummaryTimeOut);
            

            try
            {
                adapter.Connection = con;
                adapter.ChangeTimeout(m_dbtimeout.ndbSummaryTimeOut);
                // adapter.Insertは秒未満は丸めた値（秒未満ゼロ）
                for (int ii = 0; ii < 5; ii++)
                {
                    try
                    {
                        // The time is formatted with m_ci down to seconds and parsed back, which
                        // drops the fraction: 10:15:30.742 becomes 10:15:30. A new timestamp is
                        // taken on each attempt, so a retried row carries the time of the attempt
                        // that succeeded.
                        DateTime dt = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", m_ci));
                        adapter.Insert(dt, userid, fullname, classification, content, comment, detail);
                        break;
                    }
                    catch (SqlException ex)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", ex.Number, ex.Message);
                        // On the fifth SqlException the error is rethrown to the outer catch,
                        // which logs it and returns false. Exception types other than SqlException
                        // skip the retry loop entirely.
                        if (ii == 4) throw;
                    }
                }
                
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertOperationHistory", e);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Checks whether dbo.一覧データ exists by counting its entry in sys.objects, using the setting
        /// timeout rather than the summary one. Returns false only when the count is zero. If the
        /// query throws, it returns true with the exception message in strerror, so callers must
        /// check strerror as well as the result.
        /// </summary>
        public bool ItiranTableCheck(ref string strerror)
        {
            string strError = string.Empty;
            bool ret = true;

            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

            strerror = string.Empty;

            try
            {
                string sql = "SELECT COUNT(*)"
                         + " FROM sys.objects"
                         + " WHERE object_id = OBJECT_ID('dbo.一覧データ')";
                //クエリの実行
                con.Open();
                SqlCommand com = new SqlCommand(sql, con);
                //テーブルが存在するか、しないか調べる
                SqlDataReader dataReader = com.ExecuteReader();
                //検索結果によって表示を変更する
                int icount = 0;
                if (dataReader.Read())
                {
                    // COUNT(*) yields a single row, normally 0 or 1, whose value is read as text
                    // and converted to an integer.
                    icount = Convert.ToInt32(dataReader[0].ToString());
                }
                if (icount <= 0)
                {
                    ret = false;
                }
            }
            catch( Exception e)
            {
                m_debug.DebugLog("ItiranTableCheck", e);
                strerror = e.Message;
            }
            finally
            {
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
                con.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// 一覧画面用の一覧を読み込む処理
        /// </summary>
        /// <returns>一覧データ</returns>
        public AnalysisMD.ds.dsLogData.一覧データDataTable ReaditiranData()
        {
            // Returns the whole 一覧データ table through GetData. On failure the error is only logged
            // and the empty table is returned, with no message for the caller.
            dsLogData.一覧データDataTable dt = new dsLogData.一覧データDataTable();
            dsLogDataTableAdapters.一覧データTableAdapter adapter = new dsLogDataTableAdapters.一覧データTableAdapter();
            SqlConnection con = new SqlConnection();
            con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
            
            try
            {
                adapter.Connection = con;
                // The command timeout is fixed at 10 seconds here, while the connection string
                // uses the setting timeout.
                adapter.ChangeTimeout(10);
                dt = adapter.GetData();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ReaditiranData", e);
            }
            finally
            {
                if (adapter.Connection.State == ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                con.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// 一覧テーブルを更新する処理
        /// </summary>
        public void UpdateItiranData(ExTreeNode[] terminals, bool iswarningStart)
        {
            // Upserts one overview row per terminal. It loads the full 一覧データ table, updates the
            // row whose 送信器ID matches each terminal or adds a new one, and then writes every
            // change with a single adapter Update. iswarningStart is passed through to
            // ItiranDataSetting, which blanks the alarm columns when it is false. Errors are only
            // logged.
            dsLogDataTableAdapters.一覧データTableAdapter itiranDataAdapter = new dsLogDataTableAdapters.一覧データTableAdapter();
            dsLogData.一覧データDataTable itiranDataTable = new dsLogData.一覧データDataTable();

            try
            {
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

                itiranDataAdapter.Connection = con;
                itiranDataTable = (dsLogData.一覧データDataTable)(itiranDataAdapter.GetData());

                for (int ii = 0; ii < terminals.Length; ii++)
                {
                    // Select also sees rows added earlier in this loop, so two terminals with the
                    // same transmitter ID end up in one row holding the later terminal's values.
                    dsLogData.一覧データRow[] rows = (dsLogData.一覧データRow[])(itiranDataTable.Select("送信器ID = '" + terminals[ii].Transmitter.ID + "'"));
                    dsLogData.一覧データRow row = null;
                    // 重複していれば

                    if (rows.Length != 0)
                    {
                        // 一列更新
                        ItiranDataSetting(rows[0], terminals[ii], iswarningStart);
                    }
                    else
                    {
                        // データが重複していなければ
                        row = itiranDataTable.New一覧データRow();
                        // 一列更新
                        ItiranDataSetting(row, terminals[ii], iswarningStart);

                        itiranDataTable.Add一覧データRow(row);
                    }
                }
                // One Update call sends INSERTs for added rows and UPDATEs for modified ones. Rows
                // of transmitters not in terminals are left as they were.
                itiranDataAdapter.Update(itiranDataTable);
            }
            catch (Exception e)
            {
                m_debug.DebugLog("InsertItiranData", e);
            }
        }

        /// <summary>
        /// 端末の一列を更新する処理
        /// </summary>
        /// <param name="_rowitiran">一列</param>
        /// <param name="terminal">更新データ</param>
        private void ItiranDataSetting(AnalysisMD.ds.dsLogData.一覧データRow _rowitiran, ExTreeNode terminal,
            bool iswarningStart)
        {
            // Copies one terminal's state into an overview row. The timestamp and channel data
            // come from whichever of Monitor and Warning has the later EndDate; when the dates are
            // equal, Warning is used.
            DateTime dt = new DateTime();
            CHData[] chs;
            if (terminal.Monitor.EndDate > terminal.Warning.EndDate)
            {
                dt = terminal.Monitor.EndDate;
                chs = terminal.Monitor.GetChs();
            }
            else
            {
                dt = terminal.Warning.EndDate;
                chs = terminal.Warning.GetChs();
            }
            _rowitiran.日付 = dt;
            _rowitiran.送信器ID = terminal.Transmitter.ID;
            // TerminalNo, and GroupNo further down, are converted to byte, which throws
            // OverflowException for values outside 0 to 255.
            _rowitiran.端末番号 = Convert.ToByte(terminal.Transmitter.TerminalNo);
            
            // データ欠損・機器異常警報
            if (terminal.Transmitter.TotalFlag.IsLossLogData
                    & iswarningStart)
            {
                // When data loss is flagged and iswarningStart is true, the column holds
                // LogDataElapsedNum converted to Int16, which throws OverflowException outside the
                // Int16 range. Otherwise it holds -1.
                _rowitiran.データ欠損警報 = Convert.ToInt16(terminal.Transmitter.TotalFlag.LogDataElapsedNum);
            }
            else
            {
                _rowitiran.データ欠損警報 = -1;
            }

            if (terminal.Transmitter.TotalFlag.IsUnusualEquipment
                    & iswarningStart)
            {
                // Equipment alarm text is copied only when the transmitter flags an unusual
                // equipment state and iswarningStart is true; otherwise an empty string is stored.
                _rowitiran.機器異常警報 = terminal.Info.WarningAbnormal;
            }
            else
            {
                _rowitiran.機器異常警報 = string.Empty;
            }

            // 測定警報
            if (iswarningStart)
            {
                // The measurement alarm types of both channels depend on iswarningStart alone,
                // with no per-transmitter flag.
                _rowitiran.CH1測定警報 = terminal.Info.WarningTypeCH1;
                _rowitiran.CH2測定警報 = terminal.Info.WarningTypeCH2;
            }
            else
            {
                _rowitiran.CH1測定警報 = string.Empty;
                _rowitiran.CH2測定警報 = string.Empty;
            }

            for (int jj = 0; jj < chs.Length; jj++)
            {
                // Disabled channels are skipped, so their columns keep whatever the row already
                // held: the previous values on an existing row, or the table defaults on a new
                // one.
                if (chs[jj].Enabled)
                {
                    // Index 0 fills the CH1 columns and any other index fills the CH2 columns.
                    if (jj == 0)
                    {
                        _rowitiran.単位1 = chs[jj].Unit;
                        _rowitiran.CH1 = chs[jj].NearValue;
                        _rowitiran.CH1少数点位置 = Convert.ToByte(chs[jj].Decimal);
                        _rowitiran.CH1積算データ = chs[jj].AdditionValue;
                    }
                    else
                    {
                        _rowitiran.単位2 = chs[jj].Unit;
                        _rowitiran.CH2 = chs[jj].NearValue;
                        _rowitiran.CH2少数点位置 = Convert.ToByte(chs[jj].Decimal);
                        _rowitiran.CH2積算データ = chs[jj].AdditionValue;
                    }
                }
            }

            _rowitiran.収録状態 = terminal.Info.Recording;

            // Packs two values into one Int16: DispDenpa shifted left by 4 bits plus Denpa. E.g.
            // DispDenpa 3 and Denpa 5 give 48 + 5 = 53. The two parts stay separable only while
            // Denpa is below 16.
            _rowitiran.電波強度 = Convert.ToInt16((terminal.Info.DispDenpa << 4) + terminal.Info.Denpa);

            int connac = Convert.ToInt16(terminal.Info.IsACConn);
            // Same packing for the battery column: the converted IsACConn value times 16 plus
            // Battery, e.g. 1 and 2 give 18.
            _rowitiran.電池 = Convert.ToInt16((connac << 4) + terminal.Info.Battery);
            _rowitiran.グループ = Convert.ToByte(terminal.Transmitter.GroupNo);
            _rowitiran.バージョン = terminal.Transmitter.Version;
        }

        /// <summary>
        /// 一覧テーブルを完全に削除する処理
        /// </summary>
        public void AllDeleteItiranData()
        {
            // Empties 一覧データ with TRUNCATE TABLE, removing every row in one statement. The
            // connection string comes from the parameterless ConnectionSQLServer overload, and
            // errors are only logged.
            dsLogDataTableAdapters.一覧データTableAdapter itiranDataAdapter = new dsLogDataTableAdapters.一覧データTableAdapter();
            dsLogData.一覧データDataTable itiranDataTable = new dsLogData.一覧データDataTable();

            try
            {
                SqlCommand sqlcom = new SqlCommand();
                SqlConnection sqlcon = new SqlConnection();
                sqlcon.ConnectionString = ConnectionSQLServer();
                itiranDataAdapter.Connection = sqlcon;

                string sqlstr = "TRUNCATE TABLE 一覧データ";
                sqlcom.CommandText = sqlstr;
                sqlcom.CommandTimeout = 300;

                SqlCommand command = new SqlCommand(sqlstr, sqlcon);
                sqlcon.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("AllDeleteItiranData", e);
            }
        }

        /// <summary>
        /// 新規MDBファイル作成
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="ispassward">MDB作成でパスワードしカード設定利用なしならfalse</param>
        public void NewMdbFileCreate(string filepath, bool ispassward)
        {
            // Creates the MDB file and its 収録データ table first, and sets the password afterwards
            // only when ispassward is true. ChangedPassward also adds the (日付, 送信器ID) primary key,
            // so a file created with ispassward false gets the table without that key.
            CreateTable(filepath, ispassward);

            if (ispassward == true)
            {
                // An empty old password makes ChangedPassward send NULL, the form ALTER DATABASE
                // PASSWORD uses for a database that has no password yet.
                ChangedPassward(filepath, string.Empty, Passward);
            }
        }

        /// <summary>
        /// テーブル生成
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="ispassward">MDB作成でパスワードしカード設定利用なしならfalse</param>
        private void CreateTable(string filepath, bool ispassward)
        {
            // Creates a new MDB at filepath, connects with Passward (passing ispassward on to
            // Connect) and creates 収録データ inside a transaction. Any failure is only logged, so the
            // caller carries on even if the file or table was not created.
            clsAccessMdb mdb = new clsAccessMdb();
            try
            {
                mdb.Create(filepath);
                mdb.Connect(filepath, Passward, -1, ispassward);
                mdb.BeginTransaction();

                // In Jet SQL, long and single are a 32-bit integer and a 4-byte float; the units
                // are fixed-width four-character text.
                string strsql = "CREATE TABLE 収録データ (日付 datetime"
                                                + ", 送信器ID long"
                                                + ", CH1 single, 単位1 char(4)"
                                                + ", CH2 single, 単位2 char(4)"
                                                + ", 収録間隔 int"
                                                + ")";
                mdb.SelectSql(strsql, -1);
                mdb.CommitTransaction();

                mdb.Disconnect();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("CreateTable", e);
            }
        }

        /// <summary>
        /// テーブル生成
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="ispassward">MDB作成でパスワードしカード設定利用ならtrue</param>
        private void CreateTableTransmitter(string filepath, bool ispassward)
        {
            // Adds 送信器一覧 to an MDB file. Unlike CreateTable it does not call Create, so the file
            // must already exist. The primary key on 送信器ID is added in a second transaction after
            // the table creation has been committed.
            clsAccessMdb mdb = new clsAccessMdb();
            try
            {
                mdb.Connect(filepath, Passward, -1, ispassward);

                mdb.BeginTransaction();
                string strsql = "CREATE TABLE 送信器一覧 (送信器ID long"
                                                    + ", 送信器名称 char(20)"
                                                    + ", グループID byte"
                                                    + ")";
                mdb.SelectSql(strsql, -1);

                mdb.CommitTransaction();

                mdb.BeginTransaction();
                strsql = "ALTER TABLE 送信器一覧 add primary key (送信器ID)";
                mdb.SelectSql(strsql, -1);
                mdb.CommitTransaction();

                mdb.Disconnect();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("CreateTableTransmitter", e);
            }
        }

        /// <summary>
        /// パスワードの変更
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="oldpass">変更前パスワード</param>
        /// <param name="newpass">設定するパスワード</param>
        public void ChangedPassward(string filepath, string oldpass, string newpass)
        {
            try
            {

                // ALTER DATABASE PASSWORD takes the new password and then the old one, with NULL
                // meaning none, so an empty string becomes the literal NULL. E.g. oldpass "" and
                // newpass "abc" give "ALTER DATABASE PASSWORD abc NULL". A null argument is not
                // equal to string.Empty, so it takes the else branch and becomes "" through ??.
                if (oldpass == string.Empty)
                {
                    oldpass = "NULL";
                }
                else
                {
                    oldpass = oldpass ?? "";
                }

                if (newpass == string.Empty)
                {
                    newpass = "NULL";
                }
                else
                {
                    newpass = newpass ?? "";
                }

                clsAccessMdb mdb = new clsAccessMdb();
                // Connects with the old password, after the NULL substitution, because the file is
                // still protected by it at this point.
                mdb.Connect(filepath, oldpass, -1, true);

                mdb.BeginTransaction();

                string strsql = "ALTER DATABASE PASSWORD " + newpass + " " + oldpass;
                mdb.SelectSql(strsql, -1);

                mdb.CommitTransaction();

                mdb.BeginTransaction();
                // After the password change, the same connection adds the composite primary key
                // (日付, 送信器ID) to 収録データ, so this method expects that table to exist. A failure in
                // either step is only logged.
                strsql = "ALTER TABLE 収録データ add primary key (日付, 送信器ID)";
                mdb.SelectSql(strsql, -1);
                mdb.CommitTransaction();

                mdb.Disconnect();
            }
            catch (Exception e)
            {
                m_debug.DebugLog("ChangedPassward", e);
            }
        }

        /// <summary>
        /// 大容量収録データテーブル更新
        /// </summary>
        /// <returns>エラー：エラー文字列　正常：空文字列</returns>
        public string LogDataUpdateAndInsert(ExTreeNode[] terminals, PCData _pc)
        {
            // For each terminal with buffered log data, runs the update and then the insert
            // against SQL Server, and registers the units of channels that hold data. The first
            // non-empty error string from either step is returned at once, leaving the remaining
            // terminals unprocessed; an empty string means every terminal succeeded.
            string errstr;

            CHData[] chs = new CHData[0];
            GlobalData data = new GlobalData();

            for (int jj = 0; jj < terminals.Length; jj++)
            {
                AnalysisMD.BufferData.LogData logdata = terminals[jj].LogData;
                if (logdata.DataNum > 0)
                {
                    // Every sample is marked true in a fresh IsInsert array sized to DataNum, e.g.
                    // DataNum 3 gives {true, true, true}. The same logdata object is then passed
                    // to both SQL Server methods.
                    logdata.IsInsert = new bool[logdata.DataNum];

                    for (int ii = 0; ii < logdata.DataNum; ii++)
                    {
                        logdata.IsInsert[ii] = true;
                    }

                    // For each terminal the update runs before the insert, and both receive the
                    // terminal's IsCollection flag.
                    errstr = LogDataUpdateSQLServer(logdata, terminals[jj].IsCollection);
                    if (string.Empty != errstr) { return errstr; }

                    errstr = LogDataInsertSQLServer(logdata, terminals[jj].IsCollection);
                    if (string.Empty != errstr) { return errstr; }

                    chs = logdata.GetChs();

                    for (int ii = 0; ii < chs.Length; ii++)
                    {
                        if (chs[ii].Data.Count > 0)
                        {
                            // InsertUnit is called for every channel that has data. InsertUnitList
                            // is called only while _pc.TbUnit has fewer than 15 rows, a count
                            // checked again before each call.
                            InsertUnit(logdata.ID, chs[ii].Unit);
                            if (_pc.TbUnit.Rows.Count < 15)
                            {
                                InsertUnitList(chs[ii].Unit, chs[ii].Decimal);
                            }
                        }
                    }
                    logdata = new BufferData.LogData();
                }
            }

            return string.Empty;
        }
        #endregion
    }
}
