namespace AnalysisMD {
    using System.Data.OleDb;
    using System.Windows.Forms;

    /// <summary>
    /// Accessデータベースに接続するクラス
    /// </summary>
    public class clsAccessMdb {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public clsAccessMdb()
        {
        }        /// <summary>
        /// connection変数
        /// </summary>
        private OleDbConnection _con;        /// <summary>
        /// transaction変数
        /// </summary>
        private OleDbTransaction _trn;

        /// <summary>
        /// プロバイダ名
        /// </summary>
        private const string Provider = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";//mdb利用時のバージョンを4.0に指定

        /// <summary>
        /// 接続
        /// </summary>
        /// <param name="dsn">接続文字列</param>
        /// <param name="passward">パスワード</param>
        /// <param name="tot">Timeout</param>
        /// <returns></returns>
        public OleDbConnection Connect(string dsn, string passward, int tot) {
            return Connect(dsn, passward, tot, false);
        }

        /// <summary>
        /// MDBファイル作成
        /// </summary>
        /// <param name="dsn">ファイルパス</param>
        public void Create(string dsn)
        {
            // ADOX is reached by its ProgID at run time, so no interop assembly is referenced.
            // Where ADOX is not registered (any non-Windows system) this throws.
            object catalog = System.Activator.CreateInstance(System.Type.GetTypeFromProgID("ADOX.Catalog", true));
            try
            {
                // Create returns the open ADO connection to the new file; it is closed so the file
                // is free for Connect.
                object con = catalog.GetType().InvokeMember("Create", System.Reflection.BindingFlags.InvokeMethod, null, catalog, new object[] { Provider + dsn });
                con.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, con, null);
                FinalReleaseComObject(con);
            }
            finally
            {
                FinalReleaseComObject(catalog);
            }
        }

        /// <summary>
        /// メモリ解放
        /// </summary>
        /// <param name="obj"></param>
        private static void FinalReleaseComObject(object obj)
        {
            // Release is repeated until the COM reference count reaches zero.
            while (System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) > 0)
            {
            }
        }

        /// <summary>
        /// 接続
        /// </summary>
        /// <param name="dsn">接続文字列</param>
        /// <param name="passward">パスワード</param>
        /// <param name="tot">Timeout</param>
        /// <param name="ispassward">パスワード使用有無</param>
        /// <returns></returns>
        public OleDbConnection Connect(string dsn, string passward, int tot, bool ispassward) {
            // One connection is reused; calling Connect while it is open throws when the
            // connection string is set.
            if (_con == null) {
                _con = new OleDbConnection();
            }

            string connectionString = "";
            connectionString = connectionString + Provider + dsn;
            // The password is added only when the flag is set and the password is not empty.
            if (ispassward && passward != string.Empty) {
                connectionString = connectionString + ";Jet OLEDB:Database Password=" + passward;
            }            if (tot > -1) {
                connectionString = connectionString + ";Connect Timeout=" + tot.ToString();
            }            if (ispassward) {
                // With the password flag the database is opened exclusively, so other processes
                // cannot open it until disconnect.
                connectionString += ";Mode=Share Exclusive;";
            }
            _con.ConnectionString = connectionString;
            _con.Open();
            return _con;
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            if (_con != null)
            {
                _con.Close();
            }
        }

        /// <summary>
        /// SQL実行
        /// </summary>
        /// <param name="sql">実行するＳＱＬ</param>
        /// <param name="tot">Timeout</param>
        /// <returns></returns>
        public bool ExecuteSql(string sql, int tot) {
            bool ret = false;
            // Commands join the current transaction, if any; BeginTransaction requires an open
            // connection.
            OleDbCommand cmd = new OleDbCommand(sql, _con, _trn);
            if (tot > -1)
            {
                cmd.CommandTimeout = tot;
            }
            // Success means exactly one row affected; updates of zero or several rows return
            // false.
            if (cmd.ExecuteNonQuery() == 1)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            cmd.Dispose();
            return ret;
        }

        /// <summary>
        /// SQL取得
        /// </summary>
        /// <param name="sql">検索ＳＱＬ</param>
        public void SelectSql(string sql, int tot) {
            // This overload fills a local table that is then discarded.
            System.Data.DataTable tb = new System.Data.DataTable();
            this.SelectSql(sql, tot, ref tb);
        }

        /// <summary>
        /// SQL取得
        /// </summary>
        /// <param name="sql">検索ＳＱＬ</param>
        public void SelectSql(string sql, int tot, ref System.Data.DataTable dt)
        {
            OleDbCommand cmd = new OleDbCommand(sql, _con, _trn);
            if (tot > -1)
            {
                cmd.CommandTimeout = tot;
            }
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(dt);
            da.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// トランザクションの開始
        /// </summary>
        public void BeginTransaction()
        {
            _trn = _con.BeginTransaction();
        }

        /// <summary>
        /// トランザクションの確定
        /// </summary>
        public void CommitTransaction()
        {
            if (_trn != null)
            {
                _trn.Commit();
            }
            // The transaction is cleared even when none was active.
            _trn = null;
        }

        /// <summary>
        /// トランザクションのリセット
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                if (_trn != null)
                {
                    _trn.Rollback();
                }
            }
            catch (System.Exception ex)
            {
                DebugLog("RollbackTransaction Error", ex);
            }
            finally
            {
                // Rollback errors are logged and shown, and the transaction is always cleared.
                _trn = null;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~clsAccessMdb()
        {
            try
            {
                Disconnect();
            }
            catch (System.Exception ex)
            {
                DebugLog("clsAccessMdb", ex);
            }
        }

        /// <summary>
        /// 共通エラーハンドラ
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="ex">エラーオブジェクト</param>
        public void DebugLog(string title, System.Exception ex)
        {

            // Each error is written to the log file and then shown to the user.
            string str = string.Empty;
            AnalysisMD.clsLogFile cf = new AnalysisMD.clsLogFile();

            str = "【エラー内容】\n" + ex.Message + "\r\n"; //エラー内容
            str = str + "【スタックトレース】\r\n" + ex.StackTrace + "\r\n"; //スタック トレース
            str = str + "【ソース】\r\n" + ex.Source + "\r\n"; //ソース

            cf.LogWrite(title, str);

            MessageBox.Show(title + " \n――――――――\n\nエラーが発生しました。開発元にお知らせください\n\n" + str);



        }


    }
}
