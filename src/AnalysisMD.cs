/*
 * Backs up, restores, drops and maintains a SQL Server database, and shows the program's message
 * boxes. BackupDB writes a full backup to a file and then encrypts that file to a second path.
 * RestoreDB and DeleteDB both call KillUser first to end sessions on the database before they
 * restore or drop it. RestoreDB uses DataDirectoryCheck to find where the data and log files
 * should go. Message maps each Select value to fixed text, caption, buttons and icon, and routes
 * every box through one MessageShow overload that decides how the box is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.CompilerServices;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// Returns true only if both the backup and the encryption finish without an exception. Any
        /// failure is logged and gives false, and the connection is closed in every case.
        /// </summary>
        public bool BackupDB(string filepath, string savepath)
        {
            SqlCommand sqlCommand = new SqlCommand();
            SqlConnection sqlConnection = new SqlConnection();
            clsCommonKey clsCommonKey = new clsCommonKey();
            bool result = false;
            bool result2;
            try
            {
                // The connection string comes from ConnectionSQLServer, while the database name
                // and the encryption password come from shared members read just below.
                sqlConnection.ConnectionString = this.ConnectionSQLServer();
                sqlConnection.Open();
                string databaseName = SQLSERVERDATABASE;
                string pss = PasswardSQLServer;

                // WITH FORMAT writes a new media header, so any backup sets already in the file at
                // filepath are overwritten rather than appended. The database name is joined into
                // the SQL text, and only the file path is passed as a parameter.
                sqlCommand = new SqlCommand("BACKUP DATABASE " + databaseName + " TO DISK = @filepath WITH FORMAT,NAME = 'BackupMD8';", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@filepath", (object)filepath ?? DBNull.Value);
                // CommandTimeout is in seconds, so a backup may run for up to one hour before the
                // command is abandoned.
                sqlCommand.CommandTimeout = 3600;
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                DataTable dataTable = new DataTable();
                // Fill is used only to execute the BACKUP statement. The statement returns no
                // rows, so dataTable stays empty and is never read.
                sqlDataAdapter.Fill(dataTable);

                // Runs only after the backup succeeded. It reads the plain backup at filepath and
                // writes the encrypted copy to savepath, keyed by the SQL Server password read
                // above.
                clsCommonKey.EncryptFile(filepath, savepath, pss);

                sqlDataAdapter.Dispose();
                sqlCommand.Dispose();
                result = true;
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("BackupDB", exception);
                result = false;
            }
            finally
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            result2 = result;
            return result2;
        }

        /// <summary>
        /// Returns false if any step throws, with the error logged. The finally block still closes
        /// the connection before that false is returned, and true is returned only after the
        /// restore command has run.
        /// </summary>
        public bool RestoreDB(string filepath)
        {
            SqlCommand sqlCommand = new SqlCommand();
            SqlConnection sqlConnection = new SqlConnection();
            bool result;
            try
            {
                string str = string.Empty;
                string catalog = string.Empty;
                catalog = SQLSERVERDATABASE;
                // Builds its own connection string with no initial catalog, instead of using
                // ConnectionSQLServer, and points it at a named local instance.
                str = "User ID=sa;Password=" + PasswardSQLServer + ";Data Source=.\\MD8DATA";
                // Connection Timeout is in seconds and only limits how long opening the connection
                // may wait, not the restore itself.
                sqlConnection.ConnectionString = "Persist Security Info=False;Connection Timeout=3600;" + str;
                sqlConnection.Open();

                // Strips the local-server prefix so only the instance name is left; for example
                // ".\\ABC" becomes "ABC". That name is used to build the data directory path.
                string instance = SQLSERVERINSTANCE.Replace(".\\", "");
                string text = this.DataDirectoryCheck(instance);

                // The directory returned by DataDirectoryCheck ends in a separator, so the
                // configured file names can be appended directly.
                string str2 = text + SQLSERVERMDFFILENAME;
                string str3 = text + SQLSERVERLOGFILENAME;

                // The MOVE clauses place the logical files 'MD8Database' and 'MyDatabase_Log' at
                // the paths built above. The restore fails if the backup's logical file names
                // differ. STATS = 1 asks the server to report progress at every percent.
                sqlCommand = new SqlCommand("RESTORE DATABASE " + catalog + " FROM DISK = @filepath WITH RECOVERY, STATS = 1, " + "MOVE 'MD8Database' TO '" + str2 + "', MOVE 'MyDatabase_Log' TO '" + str3 + "'", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@filepath", (object)filepath ?? DBNull.Value);

                // The timeout is in seconds, about 2.8 hours.
                sqlCommand.CommandTimeout = 10000;

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                // Ends every session on the 'MD8' database before the restore is executed, since
                // RESTORE needs the database free of other users.
                this.KillUser(sqlConnection);

                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                sqlDataAdapter.Dispose();
                sqlCommand.Dispose();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("RestoreDB", exception);
                result = false;
                return result;
            }
            finally
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            result = true;
            return result;
        }

        /// <summary>
        /// Returns the first existing SQL Server DATA directory for the instance, trying several
        /// major-version folders. The first candidate is fixed on the C: drive. Later candidates
        /// use the root of the system drive, for example "C:\\" when Environment.SystemDirectory is
        /// "C:\\Windows\\system32".
        /// </summary>
        private string DataDirectoryCheck(string _instance)
        {
            string pathRoot = Path.GetPathRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar);
            string result = "C:\\Program Files\\Microsoft SQL Server\\MSSQL11." + _instance + "\\MSSQL\\DATA\\";
            string[] array = new string[] { "MSSQL11.", "MSSQL15.", "MSSQL14.", "MSSQL12.", "MSSQL10.", };

            foreach (string str2 in array)
            {
                // The check comes before the assignment, so each path is tested on the next pass.
                // If none of the tested directories exists, the MSSQL10 path built on the last
                // pass is returned without being checked.
                if (Directory.Exists(result))
                {
                    break;
                }
                result = pathRoot + "Program Files\\Microsoft SQL Server\\" + str2 + _instance + "\\MSSQL\\DATA\\";
            }
            return result;
        }

        /// <summary>
        /// Finds every server process whose database is named 'MD8' by joining sysprocesses to
        /// sysdatabases, then issues KILL for each spid in turn on the caller's connection. The
        /// connection must already be open, and any SQL error propagates to the caller.
        /// </summary>
        private void KillUser(SqlConnection _conn)
        {
            SqlCommand sqlCommand = new SqlCommand();
            SqlCommand sqlCommand2 = new SqlCommand();
            sqlCommand = new SqlCommand("SELECT spid FROM master..sysprocesses,master..sysdatabases WHERE master..sysprocesses.dbid = master..sysdatabases.dbid AND name = 'MD8';", _conn);
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
            DataTable dataTable = new DataTable();
            sqlDataAdapter.Fill(dataTable);
            sqlDataAdapter.Dispose();
            sqlCommand.Dispose();
            int num = 0;
            // Walks the rows from 0 to Count - 1. When no session is found, the loop body never
            // runs.
            while (num <= dataTable.Rows.Count - 1)
            {
                // The spid comes straight from the query result and is joined into the KILL text.
                sqlCommand2 = new SqlCommand("KILL " + dataTable.Rows[num][0], _conn);
                SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter(sqlCommand2);
                DataTable dataTable2 = new DataTable();
                sqlDataAdapter2.Fill(dataTable2);
                sqlDataAdapter2.Dispose();
                sqlCommand2.Dispose();
                num++;
            }
        }

        /// <summary>
        /// Inserts a row named 'test' with an empty varbinary value into the recording data file
        /// table, then reads the FILESTREAM path of its Chart column. Errors are logged and not
        /// rethrown, and the command and connection are released in finally.
        /// </summary>
        public void FileInsertSQLServer()
        {
            string text = string.Empty;
            SqlCommand sqlCommand = new SqlCommand();
            SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = this.ConnectionSQLServer();
            try
            {
                sqlConnection.Open();
                sqlCommand = new SqlCommand("INSERT INTO dbo.収録データファイル VALUES (newid(), 'test', CAST ('' as varbinary(max)))", sqlConnection);
                sqlCommand.ExecuteNonQuery();
                // The lookup is by filename 'test', so if more than one such row exists,
                // ExecuteScalar returns the path from the first row only.
                sqlCommand.CommandText = "SELECT Chart.PathName() FROM dbo.収録データファイル WHERE filename = 'test'";
                object obj = sqlCommand.ExecuteScalar();
                // A NULL path raises an exception, which the catch below logs.
                if (obj != DBNull.Value)
                {
                    text = (string)obj;
                }
                else
                {
                    throw new Exception("Chart.PathName() failed to read the path name  for the Chart column.");
                }
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction("mainTranaction");
                sqlCommand.Transaction = sqlTransaction;
                sqlCommand.CommandText = "SELECT GET_FILESTREAM_TRANSACTION_CONTEXT()";
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("FileInsertSQLServer", exception);
            }
            finally
            {
                sqlCommand.Dispose();
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// Ends all sessions on 'MD8' and then drops the database named by m_DataBaseName. It uses
        /// ConnectionInstance rather than ConnectionSQLServer. Failures are only logged, and the
        /// caller gets no result.
        /// </summary>
        public void DeleteDB()
        {
            SqlCommand sqlCommand = new SqlCommand();
            SqlConnection sqlConnection = new SqlConnection();
            try
            {
                sqlConnection.ConnectionString = this.ConnectionInstance();
                sqlConnection.Open();
                this.KillUser(sqlConnection);
                sqlCommand = new SqlCommand("DROP DATABASE " + this.m_DataBaseName, sqlConnection);
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeleteDB", exception);
            }
            finally
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// Resets the identity seed of the named table to 0. For a table that has held rows, with
        /// an increment of 1, the next inserted row gets identity 1. Errors are logged and
        /// swallowed.
        /// </summary>
        private void AutoNumReNumbered(string tablename)
        {
            SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = this.ConnectionSQLServer();
            try
            {
                SqlCommand sqlCommand = new SqlCommand();
                sqlConnection.Open();
                // The table name is passed as a parameter, and DBCC CHECKIDENT accepts it as its
                // table argument.
                sqlCommand = new SqlCommand("DBCC CHECKIDENT (@tablename,RESEED ,0)", sqlConnection);
                sqlCommand.Parameters.AddWithValue("@tablename", (object)tablename ?? DBNull.Value);
                sqlCommand.ExecuteNonQuery();
                // The connection is already closed here on success. The finally block checks the
                // state again, so it does not close twice.
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("AutoNumReNumbered", exception);
            }
            finally
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
            }
        }
    }

    public class Message
    {
        /// <summary>
        /// Owner form used by every Select-based MessageShow call. Whether it is null decides
        /// whether the box is modal and returns the user's choice, or is shown asynchronously.
        /// </summary>
        public System.Windows.Forms.Form p_Ownerform
        {
            get { return this.m_Ownerform; }
            set { this.m_Ownerform = value; }
        }

        // MessageShow
        public System.Windows.Forms.DialogResult MessageShow(Select st)
        {
            // Shows the box for st with empty message and caption. Only the cases that take a
            // fixed text display something meaningful this way.
            return this.MessageShow(st, string.Empty, string.Empty);
        }

        // MessageShow
        public System.Windows.Forms.DialogResult MessageShow(Select st, string title)
        {
            return this.MessageShow(st, string.Empty, title);
        }

        // MessageShow
        public System.Windows.Forms.DialogResult MessageShow(Select st, string msg, string title)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            switch (st)
            {
                case Select.PortError:
                    this.MessageShowDefault1(this.m_Ownerform, "USBポートが開いていません。\nUSBポートを再設定して下さい。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.PortSearchError:
                    this.MessageShowDefault1(this.m_Ownerform, "通信可能なUSBポートがありません。\nUSBポートを再設定して下さい。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.ComTrigger:
                    this.MessageShowDefault1(this.m_Ownerform, "現在通信中のため通信できません。\n", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.ComError:
                    this.MessageShowDefault1(this.m_Ownerform, "通信エラーが発生しました\n受信器を再起動またはリセットして下さい。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.ComCrcError:
                    this.MessageShowDefault1(this.m_Ownerform, "通信エラーが発生しました(CRCエラー)", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.ComException:
                    this.MessageShowDefault1(this.m_Ownerform, "例外エラーが発生しました。\n", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.SetTimeOut:
                    result = this.MessageShowDefault1(this.m_Ownerform, "無線通信がタイムアウトしました。\n設定が書き込まれない可能性があります。", "送信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.WarningCheck:
                    result = this.MessageShowDefault1(this.m_Ownerform, "警報を解除してよろしいですか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.WarningMailNG:
                    // WarningMailNG, Exception and ERROR display the caller's msg and title
                    // instead of fixed text. ERROR differs from the other two only by using the
                    // Hand icon.
                    this.MessageShowDefault1(this.m_Ownerform, msg, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.SaveOK:
                    this.MessageShowDefault1(this.m_Ownerform, "保存しました。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
                case Select.ReceiverSetting:
                    this.MessageShowDefault1(this.m_Ownerform, "受信器の設定を適用しました", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
                case Select.ReceiverPont:
                    this.MessageShowDefault1(this.m_Ownerform, "接点1、接点2の警報種が同じです。", "受信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.TransmitterSetting:
                    result = this.MessageShowDefault1(this.m_Ownerform, "送信器設定情報が書き変わりますがよろしいですか？", "送信器設定", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.ChangeSampling:
                    result = this.MessageShowDefault1(this.m_Ownerform, "収録間隔が変更されています。\n収録データが初期化されますがよろしいですか？", "送信器設定", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.TransmitterIDError:
                    result = this.MessageShowDefault1(this.m_Ownerform, "取得したデータが選択した送信器のデータではありません。\n再度設定値を読み込んで下さい。", "送信器設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.GroupChange:
                    result = this.MessageShowDefault1(this.m_Ownerform, "グループが変更されていますが、変更を保存しないで終了してよろしいですか？", "グループ設定", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.TreeChange:
                    result = this.MessageShowDefault1(this.m_Ownerform, "無線経路が変更されていますが、終了してよろしいですか？", "ツリー", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.LogSaveNG:
                    this.MessageShowDefault1(this.m_Ownerform, "収録データが保存できませんでした。", "収録データ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.LogDataNG:
                    this.MessageShowDefault1(this.m_Ownerform, "収録データファイルパスが存在しません。", "収録データ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.CSVNG1:
                    this.MessageShowDefault1(this.m_Ownerform, "現在の条件でCSV出力可能なデータはありませんでした。", "CSV出力", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.TransmitterNoSelect:
                    this.MessageShowDefault1(this.m_Ownerform, "送信器が選択されていません。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.CSVOK:
                    this.MessageShowDefault1(this.m_Ownerform, "CSV出力完了しました。", "CSV出力", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
                case Select.GraphNg1:
                    this.MessageShowDefault1(this.m_Ownerform, "送信器が選択されていません。", "トレンドグラフ設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.GraphNg2:
                    this.MessageShowDefault1(this.m_Ownerform, "系列1と系列2は違う測定種を選択してください。", "トレンドグラフ設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.GraphNg3:
                    this.MessageShowDefault1(this.m_Ownerform, "グラフ表示可能なデータがありませんでした。", "トレンドグラフ設定", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.PasswardReinputNG:
                    this.MessageShowDefault1(this.m_Ownerform, "パスワードと再入力が違います。", title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.UserNameNG:
                    this.MessageShowDefault1(this.m_Ownerform, "ユーザーIDが違います。", "ログイン", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.PasswardNG:
                    this.MessageShowDefault1(this.m_Ownerform, "パスワードが違います。", "ログイン", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.SUMMARYSAVEOK:
                    this.MessageShowDefault1(this.m_Ownerform, "操作履歴を保存しました", "操作履歴を保存", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
                case Select.SUMMARYDELCHECK:
                    // This is the only case that goes through MessageShowDefault2, so No is the
                    // default button and pressing Enter does not confirm the delete.
                    result = this.MessageShowDefault2(this.m_Ownerform, "操作履歴を削除してよろしいですか？", "操作履歴を削除", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    break;
                case Select.SUMMARYDELOK:
                    this.MessageShowDefault1(this.m_Ownerform, "操作履歴を削除しました", "操作履歴を削除", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    break;
                case Select.Exception:
                    this.MessageShowDefault1(this.m_Ownerform, msg, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    break;
                case Select.ERROR:
                    this.MessageShowDefault1(this.m_Ownerform, msg, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    break;
                default:
                    break;
            }
            return result;
        }

        #region 共通メソッド
        /// <summary>
        /// Shows the box with the first button as the default.
        /// </summary>
        public System.Windows.Forms.DialogResult MessageShowDefault1(System.Windows.Forms.Form _ownerform, string msg, string title, System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi)
        {
            return this.MessageShow(_ownerform, msg, title, msgb, msgi, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows the box with the second button as the default, which for YesNo is No.
        /// </summary>
        public System.Windows.Forms.DialogResult MessageShowDefault2(System.Windows.Forms.Form _ownerform, string msg, string title, System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi)
        {
            return this.MessageShow(_ownerform, msg, title, msgb, msgi, System.Windows.Forms.MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        public System.Windows.Forms.DialogResult MessageShow(System.Windows.Forms.Form _ownerform, string msg, string title, System.Windows.Forms.MessageBoxButtons msgb, System.Windows.Forms.MessageBoxIcon msgi, System.Windows.Forms.MessageBoxDefaultButton defbtn)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            if (_ownerform != null)
            {
                _ownerform.TopMost = true;
                result = System.Windows.Forms.MessageBox.Show(_ownerform, msg, title, msgb, msgi, defbtn);
                _ownerform.TopMost = false;
            }
            else
            {
                MessageBoxDelegate callback = new MessageBoxDelegate(System.Windows.Forms.MessageBox.Show);
                // No callback or state is passed, and EndInvoke is never called, so the button the
                // user presses is not seen by the caller.
                callback.BeginInvoke(msg, title, msgb, msgi, defbtn, null, null);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Backing field for p_Ownerform. It is null until set, which selects the asynchronous
        /// path.
        /// </summary>
        private System.Windows.Forms.Form m_Ownerform;

        /// <summary>
        /// Identifies which predefined message MessageShow displays. The switch matches by name, so
        /// the order of members here does not have to match the order of the cases.
        /// </summary>
        public enum Select
        {
            PortError,
            PortSearchError,
            ComError,
            ComTrigger,
            ComCrcError,
            ComException,
            SetTimeOut,
            WarningCheck,
            WarningMailNG,
            SaveOK,
            ReceiverSetting,
            ReceiverPont,
            TransmitterSetting,
            ChangeSampling,
            TransmitterIDError,
            TreeChange,
            GroupChange,
            LogSaveNG,
            LogDataNG,
            CSVOK,
            CSVNG1,
            TransmitterNoSelect,
            GraphNg1,
            GraphNg2,
            GraphNg3,
            PasswardReinputNG,
            UserNameNG,
            PasswardNG,
            SUMMARYSAVEOK,
            SUMMARYDELCHECK,
            SUMMARYDELOK,
            Exception,
            ERROR
        }

        /// <summary>
        /// Matches the MessageBox.Show overload without an owner, so that call can be started
        /// through BeginInvoke.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult MessageBoxDelegate(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton dfbtn);
    }
}

namespace AnalysisMD
{
    // 機能コード
    internal class FuncCode
    {
        /// <summary>
        /// Function codes identify the request type, and each matching error code equals the
        /// request code plus 128, which sets the high bit. For example, DigitalRead 1 gives
        /// DigitalReadError 129, and MultiAnalogueWrite 16 gives 144.
        /// </summary>
        public const int DigitalRead = 1;

        public const int DigitalInputRead = 2;

        public const int AnalogueRead = 3;

        public const int AnalogueInputRead = 4;

        public const int DigitalWrite = 5;

        public const int AnalogueWrite = 6;

        public const int LoopBack = 8;

        public const int MultiDigitalWrite = 15;

        public const int MultiAnalogueWrite = 16;

        /// <summary>
        /// Its error value is 66 + 128 = 194, held in EEPROMAcsess_RError below.
        /// </summary>
        public const int EEPROMAcsess_R = 66;

        /// <summary>
        /// Codes 70 to 73 are four separate read requests. Following the plus-128 rule, 71 to 73
        /// map to 199 to 201 below.
        /// </summary>
        public const int AnalogueInputRead1 = 70;

        public const int AnalogueInputRead2 = 71;

        public const int AnalogueInputRead3 = 72;

        public const int AnalogueInputRead4 = 73;

        /// <summary>
        /// Bare value of the high bit alone, with no function code added.
        /// </summary>
        public const int Error = 128;

        public const int DigitalReadError = 129;

        public const int DigitalInputReadError = 130;

        public const int AnalogueReadError = 131;

        public const int AnalogueInputReadError = 132;

        /// <summary>
        /// 71 + 128 = 199.
        /// </summary>
        public const int AnalogueInputRead2Error = 199;

        public const int AnalogueInputRead3Error = 200;

        /// <summary>
        /// 73 + 128 = 201.
        /// </summary>
        public const int AnalogueInputRead4Error = 201;

        public const int DigitalWriteError = 133;

        public const int AnalogueWriteError = 134;

        public const int LoopBackError = 136;

        public const int MultiDigitalWriteError = 143;

        public const int MultiAnalogueWriteError = 144;

        /// <summary>
        /// Equals 70 + 128, the value the plus-128 rule would give for AnalogueInputRead1.
        /// </summary>
        public const int FloatingReadError = 198;

        /// <summary>
        /// Holds 199, the same value as AnalogueInputRead2Error.
        /// </summary>
        public const int FloatingWriteError = 199;

        /// <summary>
        /// 66 + 128 = 194, the error form of EEPROMAcsess_R.
        /// </summary>
        public const int EEPROMAcsess_RError = 194;
    }
}
