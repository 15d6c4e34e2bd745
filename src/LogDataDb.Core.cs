/*
 * Builds connection strings for a named SQL Server instance and for a password-protected Access
 * file, creates the log database and its tables when they are missing, reports the server version
 * and data-file size, shrinks the database and its log, lists reachable instances, and reads log
 * records per transmitter. Every SQL Server query opens its own short-lived connection from
 * ConnectionSQLServer, which also stores the string in the shared TableAdapterConnection.SqlServer
 * field, so a new InstanceName takes effect on the next call. Almost every method catches its own
 * exceptions, logs them through m_debug and returns an empty table, zero, an empty string or
 * default dates instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;

namespace AnalysisMD
{
    /// <summary>
    /// LogDataDb の基本部分（接続文字列、プロパティ、データベース作成、収録データの抽出）
    /// </summary>
    public partial class LogDataDb : IDisposable
    {
        #region 定数

        /// <summary>
        /// SQLサーバーのインスタンス
        /// </summary>
        public const string SQLSERVERINSTANCE = ".\\MD8DATA";

        /// <summary>
        /// SQLサーバーのデータベース名
        /// </summary>
        public const string SQLSERVERDATABASE = "MD8";

        /// <summary>
        /// データファイル名（論理名 MD8Database）
        /// </summary>
        public const string SQLSERVERMDFFILENAME = "MD8.mdf";

        /// <summary>
        /// ログファイル名（論理名 MyDatabase_Log）
        /// </summary>
        public const string SQLSERVERLOGFILENAME = "MD8_log.ldf";

        /// <summary>
        /// SQLサーバー sa のパスワード（バックアップファイルの暗号キーと同じ）
        /// </summary>
        private const string PasswardSQLServer = "<BACKUP_FILE_PASSWORD>";

        /// <summary>
        /// 旧収録データ（Access）のパスワード
        /// </summary>
        private const string Passward = "<ACCESS_DB_PASSWORD>";

        /// <summary>
        /// 旧収録データ（Access）のファイル名
        /// </summary>
        private const string MDBFILENAME = "m8lg.mdb";

        /// <summary>
        /// 欠損を示す値（AddSpaceDataSQLServer が書き込む）
        /// </summary>
        private const float DATALOSSVALUE = 65536f;

        /// <summary>
        /// 受信器が保持する収録データ数
        /// </summary>
        private const int RECEIVERLOGNUM = 16000;

        #endregion

        #region 変数

        /// <summary>
        /// Holds the PC settings, the UseDB switch and the group names used throughout both parts
        /// of this class; replacing it through Data changes what every later call reads.
        /// </summary>
        private GlobalData m_data;
        private clsDebugLog m_debug;
        /// <summary>
        /// Supplies the separate timeouts in seconds for settings work, log reads, log writes and
        /// extractions that each method picks from.
        /// </summary>
        private DBTimeOut m_dbtimeout;
        private CultureInfo m_ci;
        private GraphData m_graph;
        private bool m_isMDBExist;
        /// <summary>
        /// Volatile, so a thread polling IsUpdateStartStop sees a write made by another thread
        /// without a stale cached value.
        /// </summary>
        private volatile bool m_isUpdateStartStop;
        /// <summary>
        /// Volatile for the same reason; NewSqlServerDBCreate clears it in its finally block, so a
        /// waiting thread sees completion on success and on failure alike.
        /// </summary>
        private volatile bool m_isDBTableCreate;
        private bool m_isCancel;
        private string m_DataBaseName;
        private string m_InstanceName;
        /// <summary>
        /// Null until ConnectionMDB creates it; Dispose releases it only when it exists.
        /// </summary>
        private ds.dsLogDataTableAdapters.収録データTableAdapter m_ta収録データ;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogDataDb()
        {
            m_data = new GlobalData();
            m_debug = new clsDebugLog();
            m_dbtimeout = new DBTimeOut();
            m_ci = CultureInfo.CreateSpecificCulture("ja-JP");
            m_graph = new GraphData();
            // The database name is fixed to SQLSERVERDATABASE here, while the instance can later
            // be replaced through InstanceName.
            m_DataBaseName = SQLSERVERDATABASE;
            m_InstanceName = SQLSERVERINSTANCE;
        }

        /// <summary>
        /// 解放
        /// </summary>
        public void Dispose()
        {
            // The Access adapter exists only after ConnectionMDB.
            if (m_ta収録データ != null)
            {
                m_ta収録データ.Dispose();
            }
        }

        #region プロパティ

        public GlobalData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public GraphData Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }

        public DBTimeOut DBTimeOut
        {
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }

        public string InstanceName
        {
            get { return m_InstanceName; }
            set { m_InstanceName = value; }
        }

        public bool IsCancel
        {
            get { return m_isCancel; }
            set { m_isCancel = value; }
        }

        /// <summary>
        /// NewSqlServerDBCreate が終わると false になる
        /// </summary>
        public bool IsDBTableCreate
        {
            get { return m_isDBTableCreate; }
            set { m_isDBTableCreate = value; }
        }

        /// <summary>
        /// 旧データベース(Access)からの移行は、そのファイルが有る時だけ行う
        /// </summary>
        public bool IsMDBExist
        {
            get { return m_isMDBExist; }
            // The stored value is true only when true is passed and the Access file exists at that
            // moment; the getter does not look at the disk again, so a file deleted later still
            // reads as true.
            set { m_isMDBExist = value && File.Exists(m_data.PC.DEFAULT_SETTINGPATH + "/" + MDBFILENAME); }
        }

        /// <summary>
        /// ChangeDataBase が終わると false になる
        /// </summary>
        public bool IsUpdateStartStop
        {
            get { return m_isUpdateStartStop; }
            set { m_isUpdateStartStop = value; }
        }

        public int UseDB
        {
            // Reads and writes m_data directly, so assigning a new Data object also changes the
            // value seen here.
            get { return m_data.UseDB; }
            set { m_data.UseDB = value; }
        }

        #endregion

        #region 接続

        /// <summary>
        /// インスタンスへの接続文字列（データベース指定なし）
        /// </summary>
        public string ConnectionInstance()
        {
            // No Initial Catalog is given, so this string works before the MD8 database exists;
            // NewSqlServerDBCreate, SQLServerVersion and the instance check rely on that.
            return "Persist Security Info=False;User ID=sa;Password=" + PasswardSQLServer + ";Data Source=" + m_InstanceName;
        }

        /// <summary>
        /// データベースへの接続文字列。Connection を設定しないテーブルアダプタもこれを使う。
        /// </summary>
        public string ConnectionSQLServer()
        {
            // Each call rewrites the shared static string from the current instance and database
            // names, e.g. instance ".\MD8DATA" and database "MD8" end with "Data
            // Source=.\MD8DATA;Initial Catalog=MD8".
            ds.dsLogDataTableAdapters.TableAdapterConnection.SqlServer = ConnectionInstance() + ";Initial Catalog=" + m_DataBaseName;
            return ds.dsLogDataTableAdapters.TableAdapterConnection.SqlServer;
        }

        /// <summary>
        /// データベースへの接続文字列（接続タイムアウト秒付き）
        /// </summary>
        public string ConnectionSQLServer(int timeout)
        {
            // The timeout is appended after the shared string has been stored, so the static field
            // never carries it; timeout 30 adds ";Connection Timeout=30".
            return ConnectionSQLServer() + ";Connection Timeout=" + timeout.ToString();
        }

        /// <summary>
        /// 旧収録データ（Access）用のテーブルアダプタを設定ファイルフォルダのファイルにつなぐ（接続は開かない）
        /// </summary>
        public void ConnectionMDB()
        {
            // The path joins the settings folder and MDBFILENAME with "/", and the shared Access
            // string is set before the adapter is created.
            ds.dsLogDataTableAdapters.TableAdapterConnection.AccessMdb = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + m_data.PC.DEFAULT_SETTINGPATH + "/" + MDBFILENAME + ";Jet OLEDB:Database Password=" + Passward;
            m_ta収録データ = new ds.dsLogDataTableAdapters.収録データTableAdapter();
        }

        #endregion

        #region データベース作成・確認

        /// <summary>
        /// データベースが無ければ作成し、テーブルを作成する。終了時に IsDBTableCreate を false にする。
        /// </summary>
        public void NewSqlServerDBCreate()
        {
            SqlConnection cn = new SqlConnection(ConnectionInstance());
            try
            {
                // Connects to the instance without a catalog, since the target database may not
                // exist yet.
                cn.Open();
                SqlCommand cm = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", cn);
                cm.Parameters.AddWithValue("@name", m_DataBaseName);
                // A count of zero means no database of that name exists; otherwise creation is
                // skipped and only the tables are handled.
                if (Convert.ToInt32(cm.ExecuteScalar()) == 0)
                {
                    // The logical file names are the ones RestoreDB moves. T-SQL takes no
                    // parameter for the names and paths, so they are joined into the text.
                    string dir = DataDirectoryCheck(m_InstanceName.Substring(m_InstanceName.LastIndexOf('\\') + 1));
                    cm = new SqlCommand("CREATE DATABASE " + m_DataBaseName
                        + " ON PRIMARY (NAME = MD8Database, FILENAME = '" + dir + SQLSERVERMDFFILENAME + "')"
                        + " LOG ON (NAME = MyDatabase_Log, FILENAME = '" + dir + SQLSERVERLOGFILENAME + "')", cn);
                    // Creating the files can take long, so this command waits up to 3600 seconds
                    // instead of the default.
                    cm.CommandTimeout = 3600;
                    cm.ExecuteNonQuery();
                }
                // This connection is closed before CreateSqlTable runs, and table creation happens
                // whether the database was just made or already existed.
                cn.Close();
                CreateSqlTable();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("NewSqlServerDBCreate", ex);
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this second close is
                // harmless after the close in the try block.
                cn.Close();
                m_isDBTableCreate = false;
            }
        }

        /// <summary>
        /// 旧収録データ（Access）ファイルが無ければ作成する
        /// </summary>
        public void TableCheck(string path)
        {
            string filepath = path + "/" + MDBFILENAME;
            if (!File.Exists(filepath))
            {
                // Only a missing file is created; an existing file is left as it is.
                NewMdbFileCreate(filepath, true);
            }
        }

        /// <summary>
        /// 旧収録データ（Access）ファイルがあり開けるか
        /// </summary>
        public bool LogFileCheck(string path, bool ispassward)
        {
            string filepath = path + "/" + MDBFILENAME;
            if (!File.Exists(filepath))
            {
                return false;
            }
            clsAccessMdb mdb = new clsAccessMdb();
            try
            {
                // Returns true only when the file both opens and closes without an exception; any
                // failure is logged and reported as false.
                mdb.Connect(filepath, Passward, -1, ispassward);
                mdb.Disconnect();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogFileCheck", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// SQLServerのバージョン名（"SQL Server 2008 Express"、"SQL Server 2012" など）
        /// </summary>
        public string SQLServerVersion()
        {
            string version = string.Empty;
            SqlConnection cn = new SqlConnection(ConnectionInstance());
            try
            {
                cn.Open();
                SqlCommand cm = new SqlCommand("SELECT SERVERPROPERTY('ProductVersion'), SERVERPROPERTY('Edition')", cn);
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    // ProductVersion is dotted, e.g. "10.50.1600.1" splits into "10", "50" and so
                    // on, and the first part selects the release.
                    string[] v = Convert.ToString(dr[0]).Split('.');
                    string edition = Convert.ToString(dr[1]);
                    switch (v[0])
                    {
                        case "10":
                            // Major 10 with minor 50 gives 2008 R2; other 10.x builds are told
                            // apart by whether the edition text contains "Express".
                            if (v[1] == "50")
                                version = "SQL Server 2008 R2";
                            else if (edition.Contains("Express"))
                                version = "SQL Server 2008 Express";
                            else
                                version = "SQL Server 2008";
                            break;
                        case "11": version = "SQL Server 2012"; break;
                        case "12": version = "SQL Server 2014"; break;
                        case "13": version = "SQL Server 2016"; break;
                        case "14": version = "SQL Server 2017"; break;
                        // A major number not listed here, or any failure, leaves the empty string
                        // as the result.
                        case "15": version = "SQL Server 2019"; break;
                    }
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SQLServerVersion", ex);
            }
            finally
            {
                cn.Close();
            }
            return version;
        }

        /// <summary>
        /// データファイルの容量（MB）
        /// </summary>
        public float SqlGetDBSize()
        {
            float size = 0;
            // Opens the MD8 database itself, with the settings timeout as connection timeout.
            SqlConnection cn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut));
            try
            {
                cn.Open();
                // size is counted in 8 KB pages; type 0 is the data file.
                SqlCommand cm = new SqlCommand("SELECT SUM(size) FROM sys.database_files WHERE type = 0", cn);
                object obj = cm.ExecuteScalar();
                if (obj != DBNull.Value)
                {
                    // SUM returns NULL when no data file row matches, which arrives as DBNull and
                    // keeps 0; otherwise pages become MB, e.g. 1280 pages × 8 / 1024 = 10 MB.
                    size = Convert.ToSingle(obj) * 8f / 1024f;
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("SqlGetDBSize", ex);
            }
            finally
            {
                cn.Close();
            }
            return size;
        }

        /// <summary>
        /// データベースの圧縮
        /// </summary>
        public void SqlServerCompression()
        {
            // Database ID 0 refers to the database of the current connection, so this shrinks MD8.
            SqlServerShrink("DBCC SHRINKDATABASE (0)", "SqlServerCompression");
        }

        /// <summary>
        /// ログファイルの圧縮
        /// </summary>
        public void SqlServerCompressionLogFile()
        {
            // MyDatabase_Log is the logical log name given in CREATE DATABASE, and 1 is the target
            // size in MB.
            SqlServerShrink("DBCC SHRINKFILE (MyDatabase_Log, 1)", "SqlServerCompressionLogFile");
        }

        /// <summary>
        /// Runs one shrink command on MD8 with the log-write timeout; errors are logged under title
        /// and not rethrown, so callers cannot tell whether it ran.
        /// </summary>
        private void SqlServerShrink(string sql, string title)
        {
            SqlConnection cn = new SqlConnection(ConnectionSQLServer());
            try
            {
                cn.Open();
                SqlCommand cm = new SqlCommand(sql, cn);
                cm.CommandTimeout = m_dbtimeout.ndbLogWriteTimeOut;
                cm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_debug.DebugLog(title, ex);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// ネットワーク上のSQLServerインスタンス一覧（"サーバー\インスタンス"）
        /// </summary>
        public string[] InstanceSearch()
        {
            string[] instances = new string[0];
            try
            {
                DataTable tb = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                // Each row becomes one entry; if an exception occurs after this allocation, the
                // entries not yet filled stay null in the returned array.
                instances = new string[tb.Rows.Count];
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    instances[i] = Convert.ToString(tb.Rows[i]["ServerName"]);
                    if (tb.Rows[i]["InstanceName"] != DBNull.Value && Convert.ToString(tb.Rows[i]["InstanceName"]) != string.Empty)
                    {
                        // A blank or null instance column leaves just the server name, e.g. server
                        // PC1 with instance SQLEXPRESS becomes "PC1\SQLEXPRESS".
                        instances[i] += "\\" + Convert.ToString(tb.Rows[i]["InstanceName"]);
                    }
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("InstanceSearch", ex);
            }
            return instances;
        }

        /// <summary>
        /// InstanceName へ接続できるか。できれば空文字列、できなければエラー内容。
        /// </summary>
        public string SqlServerInstanceCheckString()
        {
            // Connects without a catalog, so success only shows that the instance accepts the sa
            // login, not that the MD8 database exists.
            SqlConnection cn = new SqlConnection(ConnectionInstance() + ";Connection Timeout=" + m_dbtimeout.ndbSettingTimeOut.ToString());
            try
            {
                cn.Open();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                cn.Close();
            }
            return string.Empty;
        }

        #endregion

        #region 欠損情報

        /// <summary>
        /// 最新の収録日付が端末の LastDate と違えば BeforeDate に入れる。同じなら既定値。
        /// </summary>
        public void GetBeforeDate(ExTreeNode terminal, PCData pc)
        {
            // Reset first, so a missing record, a failure, or a latest date equal to LastDate all
            // leave the default value.
            terminal.LogData.BeforeDate = default(DateTime);
            SqlConnection cn = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut));
            try
            {
                cn.Open();
                SqlCommand cm = new SqlCommand("SELECT MAX(日付) FROM 収録データ WHERE 送信器ID = @id", cn);
                cm.Parameters.AddWithValue("@id", terminal.Transmitter.ID);
                cm.CommandTimeout = m_dbtimeout.ndbLogReadTimeOut;
                object obj = cm.ExecuteScalar();
                // MAX returns NULL when the transmitter has no records, which arrives as DBNull
                // and is skipped.
                if (obj != DBNull.Value && Convert.ToDateTime(obj) != terminal.LogData.LastDate)
                {
                    terminal.LogData.BeforeDate = Convert.ToDateTime(obj);
                }
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("GetBeforeDate", ex);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// 端末の最新データと欠損情報を読み込む
        /// </summary>
        public void GetDataLossInfo(ExTreeNode terminal)
        {
            DataLossRead(terminal);
        }

        /// <summary>
        /// 全端末の最新データと欠損情報を読み込む
        /// </summary>
        public void DataLossAllExtract(ExTreeNode[] terminals, PCData pc)
        {
            for (int i = 0; i < terminals.Length; i++)
            {
                // Each terminal is read separately; DataLossRead logs its own failures, so one
                // failing terminal does not stop the rest.
                DataLossRead(terminals[i]);
            }
        }

        /// <summary>
        /// 端末の最新データと欠損情報を読み込む
        /// </summary>
        public void DataLossExtract(ExTreeNode terminal, PCData pc)
        {
            DataLossRead(terminal);
        }

        /// <summary>
        /// 最新の収録データから LastDate と LastSampling を、受信器が保持する範囲
        /// （最新から RECEIVERLOGNUM 収録間隔分）にある欠損行から LossTableSQL、
        /// LossStartDate、LossEnddate を設定する。データが無ければ既定値。
        /// </summary>
        private void DataLossRead(ExTreeNode terminal)
        {
            BufferData.LogData log = terminal.LogData;
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            // All result fields are reset first, so a transmitter with no records ends with
            // default dates and an interval of 0.
            log.LastDate = default(DateTime);
            log.LastSampling.TotalSec = 0;
            log.LossStartDate = default(DateTime);
            log.LossEnddate = default(DateTime);
            try
            {
                SqlCommand cm = new SqlCommand("SELECT TOP 1 * FROM 収録データ WHERE 送信器ID = @id ORDER BY 日付 DESC",
                                               new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbLogReadTimeOut)));
                cm.CommandTimeout = m_dbtimeout.ndbLogReadTimeOut;
                cm.Parameters.AddWithValue("@id", terminal.Transmitter.ID);
                FillLogData(cm, tb);
                if (tb.Rows.Count > 0)
                {
                    log.LastDate = tb[0].日付;
                    if (tb[0]["収録間隔"] != DBNull.Value)
                    {
                        // When the latest record has no interval, TotalSec stays 0 and the window
                        // below starts at LastDate itself.
                        log.LastSampling.TotalSec = tb[0].収録間隔;
                        log.LastSampling.Text = ComMD.SamplingText(tb[0].収録間隔);
                    }
                    tb.Clear();
                    // The window reaches back RECEIVERLOGNUM intervals from the latest date, e.g.
                    // a 60-second interval gives 16000 × 60 = 960000 seconds, about 11.1 days.
                    cm = LogDataCommand("SELECT * FROM 収録データ WHERE 送信器ID = @id AND 日付 >= @start AND CH1 = @loss ORDER BY 日付 ASC",
                                        terminal.Transmitter.ID, log.LastDate.AddSeconds(-(double)RECEIVERLOGNUM * log.LastSampling.TotalSec),
                                        m_dbtimeout.ndbLogReadTimeOut);
                    // Rows whose CH1 holds DATALOSSVALUE (65536) are the loss-marked rows; this
                    // value is added after LogDataCommand supplied @id and @start.
                    cm.Parameters.AddWithValue("@loss", DATALOSSVALUE);
                    FillLogData(cm, tb);
                    if (tb.Rows.Count > 0)
                    {
                        // The rows are sorted ascending, so the first and last give the start and
                        // end of the loss range.
                        log.LossStartDate = tb[0].日付;
                        log.LossEnddate = tb[tb.Rows.Count - 1].日付;
                    }
                }
                // Holds the loss rows when a latest record exists, or an empty table when the
                // transmitter has none; if a query throws, this line is skipped and LossTableSQL
                // keeps its earlier table.
                log.LossTableSQL = tb;
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("DataLossRead", ex);
            }
        }

        #endregion

        #region 収録データ抽出

        /// <summary>
        /// 期間内の全端末の収録データ（日付順）。端末が無ければ全送信器。
        /// </summary>
        public ds.dsLogData.収録データ_SQLServerDataTable LogDataPeriodAllExtractSQLServer(DateTime start, DateTime end, ExTreeNode[] terminals, ref string msg)
        {
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            try
            {
                SqlCommand cm = new SqlCommand();
                cm.Connection = new SqlConnection(ConnectionSQLServer(m_dbtimeout.ndbLogExtractionTimeOut));
                cm.CommandTimeout = m_dbtimeout.ndbLogExtractionTimeOut;
                string sql = "SELECT * FROM 収録データ WHERE 日付 >= @start AND 日付 <= @end";
                cm.Parameters.AddWithValue("@start", start);
                cm.Parameters.AddWithValue("@end", end);
                // Adds one numbered parameter per terminal, e.g. two terminals give " AND (送信器ID =
                // @id0 OR 送信器ID = @id1)".
                for (int i = 0; i < terminals.Length; i++)
                {
                    sql += (i == 0 ? " AND (" : " OR ") + "送信器ID = @id" + i;
                    cm.Parameters.AddWithValue("@id" + i, terminals[i].Transmitter.ID);
                }
                // With no terminals the bracket is never opened, so no transmitter filter applies
                // and every transmitter in the period is returned.
                if (terminals.Length > 0)
                {
                    sql += ")";
                }
                cm.CommandText = sql + " ORDER BY 日付 ASC";
                FillLogData(cm, tb);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataPeriodAllExtractSQLServer", ex);
                // msg is written only on failure; on success it keeps whatever the caller passed
                // in.
                msg = ex.Message;
            }
            return tb;
        }

        /// <summary>
        /// 期間内の1端末の収録データ（日付順）
        /// </summary>
        public ds.dsLogData.収録データ_SQLServerDataTable LogDataPeriodExtractSQLServer(DateTime start, DateTime end, ExTreeNode terminal, ref string msg)
        {
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            try
            {
                SqlCommand cm = LogDataCommand("SELECT * FROM 収録データ WHERE 送信器ID = @id AND 日付 >= @start AND 日付 <= @end ORDER BY 日付 ASC",
                                               terminal.Transmitter.ID, start, m_dbtimeout.ndbLogExtractionTimeOut);
                // LogDataCommand supplies @id and @start, so only @end is added here; both ends of
                // the period are inclusive.
                cm.Parameters.AddWithValue("@end", end);
                FillLogData(cm, tb);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataPeriodExtractSQLServer", ex);
                msg = ex.Message;
            }
            return tb;
        }

        /// <summary>
        /// 期間内の1端末の収録データ 先頭から20000件（日付順）
        /// </summary>
        public ds.dsLogData.収録データ_SQLServerDataTable LogDataPeriod20000Extract(DateTime start, DateTime end, ExTreeNode terminal)
        {
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            try
            {
                // Returns at most the 20000 oldest records in the period, and uses the read
                // timeout rather than the extraction timeout.
                SqlCommand cm = LogDataCommand("SELECT TOP 20000 * FROM 収録データ WHERE 送信器ID = @id AND 日付 >= @start AND 日付 <= @end ORDER BY 日付 ASC",
                                               terminal.Transmitter.ID, start, m_dbtimeout.ndbLogReadTimeOut);
                cm.Parameters.AddWithValue("@end", end);
                FillLogData(cm, tb);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataPeriod20000Extract", ex);
            }
            return tb;
        }

        /// <summary>
        /// 指定日時より前の最後の1件
        /// </summary>
        public ds.dsLogData.収録データ_SQLServerDataTable LogDataBeforeDataSQLServer(int id, DateTime start)
        {
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            try
            {
                // Strictly earlier than start and newest first, so the table holds zero or one
                // row.
                FillLogData(LogDataCommand("SELECT TOP 1 * FROM 収録データ WHERE 送信器ID = @id AND 日付 < @start ORDER BY 日付 DESC",
                                           id, start, m_dbtimeout.ndbLogReadTimeOut), tb);
            }
            catch (Exception ex)
            {
                m_debug.DebugLog("LogDataBeforeDataSQLServer", ex);
            }
            return tb;
        }

        /// <summary>
        /// 受信器設定の取得
        /// </summary>
        public ds.dsLogData.受信器設定DataTable RecieverIdExtract()
        {
            return ReadReciverData();
        }

        /// <summary>
        /// 送信器設定の取得
        /// </summary>
        public ds.dsLogData.送信器設定DataTable TransmitteridIdExtractSQLServer()
        {
            // ReadTransmitterData logs its own failures and returns an empty table in that case.
            return ReadTransmitterData();
        }

        /// <summary>
        /// @id と @start を取る収録データの問い合わせ（接続と命令のタイムアウトは timeout 秒）
        /// </summary>
        private SqlCommand LogDataCommand(string sql, int id, DateTime start, int timeout)
        {
            // Each command gets a new, unopened connection, and the same value is used for the
            // connection and command timeouts.
            SqlCommand cm = new SqlCommand(sql, new SqlConnection(ConnectionSQLServer(timeout)));
            cm.CommandTimeout = timeout;
            cm.Parameters.AddWithValue("@id", id);
            cm.Parameters.AddWithValue("@start", start);
            return cm;
        }

        /// <summary>
        /// 収録データの問い合わせ結果を型付きテーブルに読み込む。Fill が接続を開いて閉じる。
        /// </summary>
        private void FillLogData(SqlCommand cm, ds.dsLogData.収録データ_SQLServerDataTable tb)
        {
            SqlDataAdapter da = new SqlDataAdapter(cm);
            // Fill opens the connection when it is closed and closes it again afterwards; any
            // exception passes up to the caller's catch block.
            da.Fill(tb);
            da.Dispose();
        }

        #endregion
    }
}
