/*
 * Provides SQL Server table adapters for the typed dsLogData tables. Each adapter class passes a
 * table name, an optional key list and its own SQL strings to TableAdapterBase. The base class
 * turns argument lists into @p0, @p1 … parameters, fills or creates typed tables, and runs
 * non-query statements. It also builds INSERT, UPDATE and DELETE commands from the typed table's
 * columns to write changed rows back. Connections are created lazily from the static strings in
 * TableAdapterConnection, so those strings must be assigned before an adapter's Connection is
 * first read, unless a connection is set explicitly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using T = AnalysisMD.ds.dsLogData;

namespace AnalysisMD.ds.dsLogDataTableAdapters
{
    /// <summary>
    /// Connection を設定しないで使うときの接続文字列（LogDataDb.ConnectionSQLServer() / ConnectionMDB() が設定する）
    /// </summary>
    public static class TableAdapterConnection
    {
        /// <summary>
        /// Read only when an adapter's Connection getter first creates its connection; changing it
        /// afterwards does not affect connections already created.
        /// </summary>
        public static string SqlServer = string.Empty;
        public static string AccessMdb = string.Empty;
    }

    /// <summary>
    /// テーブルアダプタの共通部分。SQL の値は @p0, @p1 … のパラメータで渡す
    /// </summary>
    public abstract class TableAdapterBase<TTable> : Component where TTable : DataTable, new()
    {
        /// <summary>
        /// Created on the first read of Connection and kept for the adapter's lifetime, so each
        /// adapter instance has its own connection unless one is assigned through the setter.
        /// </summary>
        private SqlConnection m_connection;
        /// <summary>
        /// コマンドのタイムアウト（秒）
        /// </summary>
        protected int m_timeout = 30;
        /// <summary>
        /// データベース上のテーブル名
        /// </summary>
        private string m_dbtable;
        /// <summary>
        /// 更新・削除で行を特定する列（null なら型付きテーブルの主キー）
        /// </summary>
        private string[] m_key;

        /// <summary>
        /// dbtable is put directly into the SQL that UpdateTable generates. key is a
        /// comma-separated column list split without trimming, so "A,B" gives ["A", "B"]; null
        /// defers to the typed table's primary key.
        /// </summary>
        protected TableAdapterBase(string dbtable, string key)
        {
            m_dbtable = dbtable;
            m_key = key == null ? null : key.Split(',');
        }

        public SqlConnection Connection
        {
            // Because creation is lazy, the first query on this adapter fixes its connection
            // string.
            get { return m_connection ?? (m_connection = new SqlConnection(TableAdapterConnection.SqlServer)); }
            set { m_connection = value; }
        }

        private SqlCommand Command(string sql, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, Connection);
            // The timeout is copied when the command is built, so ChangeTimeout only affects
            // commands created after it is called.
            command.CommandTimeout = m_timeout;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>
        /// SELECT の結果を table に読み込む（主キーが同じ行は上書き）
        /// </summary>
        protected int FillBy(TTable table, string sql, params object[] values)
        {
            // SqlDataAdapter.Fill opens a closed connection and closes it again itself, so no
            // explicit open is needed here. It returns the number of rows added or refreshed.
            using (SqlDataAdapter adapter = new SqlDataAdapter(Command(sql, values)))
                return adapter.Fill(table);
        }

        /// <summary>
        /// Always returns a new table, which is empty rather than null when the query matches no
        /// rows.
        /// </summary>
        protected TTable GetBy(string sql, params object[] values)
        {
            TTable table = new TTable();
            FillBy(table, sql, values);
            return table;
        }

        /// <summary>
        /// INSERT / UPDATE / DELETE を実行して、変更した行数を返す
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            SqlCommand command = Command(sql, values);
            // Remembers whether the caller already had the connection open, so a connection opened
            // outside this method is left open afterwards.
            bool open = command.Connection.State == ConnectionState.Open;
            if (!open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                // Closes only a connection that this method opened, and does so even when
                // ExecuteNonQuery throws.
                if (!open)
                    command.Connection.Close();
            }
        }

        /// <summary>
        /// 追加・変更・削除された行をデータベースに書き込む（row を指定すればその行だけ）
        /// </summary>
        protected int UpdateTable(DataTable table, DataRow row)
        {
            // 型付きテーブルで宣言した列だけを書く（集計クエリが足した列は書かない）
            TTable schema = new TTable();
            // Key columns come from the constructor's list or, when that is null, from the typed
            // table's primary key. They are used only in the WHERE clauses of UPDATE and DELETE.
            string[] key = m_key ?? Array.ConvertAll(schema.PrimaryKey, c => c.ColumnName);
            string cols = string.Empty, vals = string.Empty, sets = string.Empty, where = string.Empty;
            // The three commands start with empty text and share this adapter's connection and
            // timeout. Their text is assigned only after the loops below have built the column
            // lists.
            SqlCommand insert = Command(string.Empty, new object[0]);
            SqlCommand update = Command(string.Empty, new object[0]);
            SqlCommand delete = Command(string.Empty, new object[0]);
            foreach (DataColumn column in schema.Columns)
            {
                // Auto-increment columns are left out of both INSERT and SET, so their values are
                // never sent.
                if (column.AutoIncrement)
                    continue;
                // The name comes from the insert parameter count rather than the column index, so
                // skipped columns leave no gaps. For columns No (auto-increment), A and B this
                // yields cols "A, B", vals "@p0, @p1" and sets "A = @p0, B = @p1".
                string p = "@p" + insert.Parameters.Count;
                cols += (cols.Length > 0 ? ", " : "") + column.ColumnName;
                vals += (vals.Length > 0 ? ", " : "") + p;
                sets += (sets.Length > 0 ? ", " : "") + column.ColumnName + " = " + p;
                // SourceColumn ties each parameter to a row column; with the default source
                // version the adapter takes the row's current value.
                insert.Parameters.Add(new SqlParameter { ParameterName = p, SourceColumn = column.ColumnName });
                update.Parameters.Add(new SqlParameter { ParameterName = p, SourceColumn = column.ColumnName });
            }
            for (int i = 0; i < key.Length; i++)
            {
                where += (i > 0 ? " AND " : "") + key[i] + " = @k" + i;
                // Key parameters read the Original version, so an UPDATE or DELETE finds the row
                // as it was loaded, even if the key column was edited or the row was deleted. With
                // key ["No"] the clause is "No = @k0".
                update.Parameters.Add(new SqlParameter { ParameterName = "@k" + i, SourceColumn = key[i], SourceVersion = DataRowVersion.Original });
                delete.Parameters.Add(new SqlParameter { ParameterName = "@k" + i, SourceColumn = key[i], SourceVersion = DataRowVersion.Original });
            }
            insert.CommandText = "INSERT INTO " + m_dbtable + " (" + cols + ") VALUES (" + vals + ")";
            update.CommandText = "UPDATE " + m_dbtable + " SET " + sets + " WHERE " + where;
            delete.CommandText = "DELETE FROM " + m_dbtable + " WHERE " + where;
            // DataAdapter.Update runs the insert, update or delete command for each row according
            // to its RowState and skips unchanged rows. It accepts changes on success and returns
            // the number of rows written; when row is given, only that row is considered.
            using (SqlDataAdapter adapter = new SqlDataAdapter { InsertCommand = insert, UpdateCommand = update, DeleteCommand = delete })
                return row == null ? adapter.Update(table) : adapter.Update(new DataRow[] { row });
        }
    }

    public class 設定データTableAdapter : TableAdapterBase<T.設定データDataTable>
    {
        // 設定データには主キーがないので 項目名称 で行を特定する
        public 設定データTableAdapter() : base("設定データ", "項目名称") { }
        /// <summary>
        /// Because update and delete match rows by 項目名称, that column's original value has to
        /// identify a single row.
        /// </summary>
        public T.設定データDataTable GetData() { return GetBy("SELECT * FROM 設定データ"); }
        public int Update(T.設定データDataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class 収録データ_SQLServerTableAdapter : TableAdapterBase<T.収録データ_SQLServerDataTable>
    {
        // 送信器ごとの最新日付（日付）、最古日付、総データ数と、最新日付の行の単位・収録間隔
        const string SUMMARY = "SELECT s.送信器ID, s.日付, s.最古日付, s.総データ数, d.CH1, d.単位1, d.CH2, d.単位2, d.収録間隔, d.警報 FROM "
            + "(SELECT 送信器ID, MAX(日付) AS 日付, MIN(日付) AS 最古日付, COUNT(*) AS 総データ数 FROM 収録データ {0} GROUP BY 送信器ID) s "
            + "LEFT JOIN 収録データ d ON d.送信器ID = s.送信器ID AND d.日付 = s.日付";

        /// <summary>
        /// A null key means UpdateTable matches rows by the typed table's primary key.
        /// </summary>
        public 収録データ_SQLServerTableAdapter() : base("収録データ", null) { }
        /// <summary>
        /// Affects only commands created afterwards, that is, later queries on this same adapter.
        /// </summary>
        public void ChangeTimeout(int timeout) { m_timeout = timeout; }
        /// <summary>
        /// An empty filter makes the summary cover every transmitter, giving one row per 送信器ID.
        /// </summary>
        public T.収録データ_SQLServerDataTable GetDataByTotalDataNum() { return GetBy(string.Format(SUMMARY, "")); }
        /// <summary>
        /// The filter goes inside the grouped subquery, so the minimum, maximum and count cover
        /// this transmitter only. The result is an empty table when it has no rows.
        /// </summary>
        public T.収録データ_SQLServerDataTable GetDataByMinMaxCountData(int id) { return GetBy(string.Format(SUMMARY, "WHERE 送信器ID = @p0"), id); }
        public T.収録データ_SQLServerDataTable GetDataByOneData(int id, DateTime date) { return GetBy("SELECT * FROM 収録データ WHERE 送信器ID = @p0 AND 日付 = @p1", id, date); }
        public T.収録データ_SQLServerDataTable GetDataByPeriodAll(int id, DateTime from, DateTime to) { return GetBy("SELECT * FROM 収録データ WHERE 送信器ID = @p0 AND 日付 >= @p1 AND 日付 <= @p2 ORDER BY 日付", id, from, to); }
        // 指定日時の直前・直後の1件
        public T.収録データ_SQLServerDataTable GetDataByBeforeDate(int id, DateTime date) { return GetBy("SELECT TOP 1 * FROM 収録データ WHERE 送信器ID = @p0 AND 日付 < @p1 ORDER BY 日付 DESC", id, date); }
        /// <summary>
        /// This query uses a strict "after", while GetDataByBeforeDate uses a strict "before".
        /// Together they give the neighbours on either side of date, and each table is empty when
        /// there is no such row.
        /// </summary>
        public T.収録データ_SQLServerDataTable GetDataByAfterDate(int id, DateTime date) { return GetBy("SELECT TOP 1 * FROM 収録データ WHERE 送信器ID = @p0 AND 日付 > @p1 ORDER BY 日付", id, date); }
        // 指定日時までのデータ数（列 データ数）
        public T.収録データ_SQLServerDataTable GetDataByGroupBeforeDaysCount(int id, DateTime end) { return GetBy("SELECT 送信器ID, MAX(日付) AS 日付, COUNT(*) AS データ数 FROM 収録データ WHERE 送信器ID = @p0 AND 日付 <= @p1 GROUP BY 送信器ID", id, end); }
        // 単位1・単位2 のどちらかにその単位を使う行が残っているか
        public T.収録データ_SQLServerDataTable GetDataByIDUnit(int id, string unit1, string unit2) { return GetBy("SELECT TOP 1 * FROM 収録データ WHERE 送信器ID = @p0 AND (単位1 = @p1 OR 単位2 = @p2)", id, unit1, unit2); }
        /// <summary>
        /// Deletes every row of the transmitter up to and including end, and returns the deleted
        /// count.
        /// </summary>
        public int DeleteQuery(int id, DateTime end) { return Execute("DELETE FROM 収録データ WHERE 送信器ID = @p0 AND 日付 <= @p1", id, end); }
        // 指定日時の欠損データ（CH1 と、CH2 があれば CH2 も欠損値）の削除
        public int DeleteQueryDataLoss(int id, DateTime date, float ch1, float ch2) { return Execute("DELETE FROM 収録データ WHERE 送信器ID = @p0 AND 日付 = @p1 AND CH1 = @p2 AND (CH2 = @p3 OR CH2 IS NULL)", id, date, ch1, ch2); }
        public int Update(T.収録データ_SQLServerDataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    /// <summary>
    /// 旧 Access（.mdb）の収録データ。移行のときだけ使うので接続は使う時に作る
    /// （Mono の OleDbConnection は生成で例外になる）
    /// </summary>
    public class 収録データTableAdapter : Component
    {
        private OleDbConnection m_connection;
        public OleDbConnection Connection
        {
            // Created on first read from the AccessMdb string; no queries run through it in this
            // class.
            get { return m_connection ?? (m_connection = new OleDbConnection(TableAdapterConnection.AccessMdb)); }
            set { m_connection = value; }
        }
    }

    public class 送信器設定TableAdapter : TableAdapterBase<T.送信器設定DataTable>
    {
        public 送信器設定TableAdapter() : base("送信器設定", null) { }
        /// <summary>
        /// Unlike GetData, this adds into the caller's table, so existing rows that are not in the
        /// result stay in it.
        /// </summary>
        public int Fill(T.送信器設定DataTable dataTable) { return FillBy(dataTable, "SELECT * FROM 送信器設定"); }
        public T.送信器設定DataTable GetData() { return GetBy("SELECT * FROM 送信器設定"); }
        public T.送信器設定DataTable GetDataByID(int id) { return GetBy("SELECT * FROM 送信器設定 WHERE 送信器ID = @p0", id); }
        public int Update(T.送信器設定DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class 受信器設定TableAdapter : TableAdapterBase<T.受信器設定DataTable>
    {
        public 受信器設定TableAdapter() : base("受信器設定", null) { }
        public T.受信器設定DataTable GetData() { return GetBy("SELECT * FROM 受信器設定"); }
        public T.受信器設定DataTable GetDataByID(int id) { return GetBy("SELECT * FROM 受信器設定 WHERE 受信器ID = @p0", id); }
        public int Update(T.受信器設定DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class 警報履歴TableAdapter : TableAdapterBase<T.警報履歴DataTable>
    {
        public 警報履歴TableAdapter() : base("警報履歴", null) { }
        public void ChangeTimeout(int timeout) { m_timeout = timeout; }
        // 新しい順に2000件
        public T.警報履歴DataTable GetDataBy2000() { return GetBy("SELECT TOP 2000 * FROM 警報履歴 ORDER BY 発生日時 DESC"); }
        public T.警報履歴DataTable GetDataByKey(DateTime date, int id) { return GetBy("SELECT * FROM 警報履歴 WHERE 発生日時 = @p0 AND 送信器ID = @p1", date, id); }
        /// <summary>
        /// Both ends of the period are inclusive.
        /// </summary>
        public T.警報履歴DataTable GetDataByPeriod(DateTime start, DateTime end) { return GetBy("SELECT * FROM 警報履歴 WHERE 発生日時 >= @p0 AND 発生日時 <= @p1 ORDER BY 発生日時", start, end); }
        public T.警報履歴DataTable GetDataByTransmitterName(string name) { return GetBy("SELECT * FROM 警報履歴 WHERE 送信器名 = @p0 ORDER BY 発生日時", name); }
        public T.警報履歴DataTable GetDataByKeyPeriod(string name, DateTime start, DateTime end) { return GetBy("SELECT * FROM 警報履歴 WHERE 送信器名 = @p0 AND 発生日時 >= @p1 AND 発生日時 <= @p2 ORDER BY 発生日時", name, start, end); }
        /// <summary>
        /// Writes only this row through its own table; other changed rows in that table keep their
        /// pending state.
        /// </summary>
        public int Update(T.警報履歴Row dataRow) { return UpdateTable(dataRow.Table, dataRow); }
    }

    public class 操作履歴TableAdapter : TableAdapterBase<T.操作履歴DataTable>
    {
        public 操作履歴TableAdapter() : base("操作履歴", null) { }
        public void ChangeTimeout(int timeout) { m_timeout = timeout; }
        // 新しい順に2000件
        public T.操作履歴DataTable GetDataBy2000() { return GetBy("SELECT TOP 2000 * FROM 操作履歴 ORDER BY No DESC"); }
        /// <summary>
        /// Results are ordered by No, matching the order used by the other history queries.
        /// </summary>
        public T.操作履歴DataTable GetDataByUserID(string userid) { return GetBy("SELECT * FROM 操作履歴 WHERE ユーザーID = @p0 ORDER BY No", userid); }
        public T.操作履歴DataTable GetDataByPeriod(DateTime start, DateTime end) { return GetBy("SELECT * FROM 操作履歴 WHERE 日時 >= @p0 AND 日時 <= @p1 ORDER BY No", start, end); }
        public T.操作履歴DataTable GetDataByUserIDPeriod(string userid, DateTime start, DateTime end) { return GetBy("SELECT * FROM 操作履歴 WHERE ユーザーID = @p0 AND 日時 >= @p1 AND 日時 <= @p2 ORDER BY No", userid, start, end); }
        public int Insert(DateTime date, string userid, string fullname, string classification, string content, string comment, string detail)
        {
            // No is not in the column list, so its value comes from the database. The method
            // returns the number of inserted rows.
            return Execute("INSERT INTO 操作履歴 (日時, ユーザーID, フルネーム, 分類, 操作内容, コメント, 詳細情報) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                date, userid, fullname, classification, content, comment, detail);
        }
    }

    public class トレンドグラフ単位一覧TableAdapter : TableAdapterBase<T.トレンドグラフ単位一覧DataTable>
    {
        public トレンドグラフ単位一覧TableAdapter() : base("トレンドグラフ単位一覧", null) { }
        public T.トレンドグラフ単位一覧DataTable GetData() { return GetBy("SELECT * FROM トレンドグラフ単位一覧"); }
        public T.トレンドグラフ単位一覧DataTable GetDataByUnit(string unit) { return GetBy("SELECT * FROM トレンドグラフ単位一覧 WHERE 単位 = @p0", unit); }
        public int DeleteQuery(int id) { return Execute("DELETE FROM トレンドグラフ単位一覧 WHERE ID = @p0", id); }
        public int Update(T.トレンドグラフ単位一覧DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class 一覧データTableAdapter : TableAdapterBase<T.一覧データDataTable>
    {
        public 一覧データTableAdapter() : base("一覧データ", null) { }
        public void ChangeTimeout(int timeout) { m_timeout = timeout; }
        public T.一覧データDataTable GetData() { return GetBy("SELECT * FROM 一覧データ"); }
        public int Update(T.一覧データDataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class ユーザー一覧TableAdapter : TableAdapterBase<T.ユーザー一覧DataTable>
    {
        public ユーザー一覧TableAdapter() : base("ユーザー一覧", null) { }
        public T.ユーザー一覧DataTable GetData() { return GetBy("SELECT * FROM ユーザー一覧"); }
        public T.ユーザー一覧DataTable GetDataByUserData(string userid) { return GetBy("SELECT * FROM ユーザー一覧 WHERE ユーザーID = @p0", userid); }
        // 全ユーザーの入力失敗回数を設定し、ロックアウトを解除する
        public int UpdateLockNum(int num) { return Execute("UPDATE ユーザー一覧 SET 入力失敗回数 = @p0, ロックアウト日時 = NULL", num); }
        /// <summary>
        /// Removes the user's row only; the password and ID history rows are handled by their own
        /// adapters.
        /// </summary>
        public int DeleteUserID(string userid) { return Execute("DELETE FROM ユーザー一覧 WHERE ユーザーID = @p0", userid); }
        public int Update(T.ユーザー一覧DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class 送信器単位一覧TableAdapter : TableAdapterBase<T.送信器単位一覧DataTable>
    {
        public 送信器単位一覧TableAdapter() : base("送信器単位一覧", null) { }
        public T.送信器単位一覧DataTable GetData() { return GetBy("SELECT * FROM 送信器単位一覧"); }
        public T.送信器単位一覧DataTable GetDataByID(int id) { return GetBy("SELECT * FROM 送信器単位一覧 WHERE 送信器ID = @p0", id); }
        public T.送信器単位一覧DataTable GetDataByUnit(int id, string unit) { return GetBy("SELECT * FROM 送信器単位一覧 WHERE 送信器ID = @p0 AND 単位 = @p1", id, unit); }
        /// <summary>
        /// Deletes only the row that matches both the transmitter and the unit.
        /// </summary>
        public int Delete(int id, string unit) { return Execute("DELETE FROM 送信器単位一覧 WHERE 送信器ID = @p0 AND 単位 = @p1", id, unit); }
        public int Update(T.送信器単位一覧DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class メールアドレス設定TableAdapter : TableAdapterBase<T.メールアドレス設定DataTable>
    {
        public メールアドレス設定TableAdapter() : base("メールアドレス設定", null) { }
        /// <summary>
        /// Ordered by No, so rows come back in a stable order.
        /// </summary>
        public T.メールアドレス設定DataTable GetData() { return GetBy("SELECT * FROM メールアドレス設定 ORDER BY No"); }
        public int Update(T.メールアドレス設定DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class パスワード履歴TableAdapter : TableAdapterBase<T.パスワード履歴DataTable>
    {
        public パスワード履歴TableAdapter() : base("パスワード履歴", null) { }
        public T.パスワード履歴DataTable GetDataByPassward(string userid, string passward) { return GetBy("SELECT * FROM パスワード履歴 WHERE ユーザーID = @p0 AND パスワード = @p1", userid, passward); }
        public T.パスワード履歴DataTable GetDataByOrderBy(string userid) { return GetBy("SELECT * FROM パスワード履歴 WHERE ユーザーID = @p0 ORDER BY No", userid); }
        // 履歴のあるユーザーごとに1行
        public T.パスワード履歴DataTable GetDataByUseIDGroup() { return GetBy("SELECT ユーザーID, MAX(No) AS No FROM パスワード履歴 GROUP BY ユーザーID"); }
        /// <summary>
        /// Removes one entry, unlike DeleteNo, which removes every No up to the given one.
        /// </summary>
        public int DeleteUserNo(string userid, int no) { return Execute("DELETE FROM パスワード履歴 WHERE ユーザーID = @p0 AND No = @p1", userid, no); }
        // 古い方から No 番までを削除
        public int DeleteNo(string userid, int no) { return Execute("DELETE FROM パスワード履歴 WHERE ユーザーID = @p0 AND No <= @p1", userid, no); }
        public int DeleteUserID(string userid) { return Execute("DELETE FROM パスワード履歴 WHERE ユーザーID = @p0", userid); }
        /// <summary>
        /// Has no WHERE clause, so it clears the history of all users.
        /// </summary>
        public int Delete() { return Execute("DELETE FROM パスワード履歴"); }
        public int Update(T.パスワード履歴DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class ユーザーID履歴TableAdapter : TableAdapterBase<T.ユーザーID履歴DataTable>
    {
        public ユーザーID履歴TableAdapter() : base("ユーザーID履歴", null) { }
        public T.ユーザーID履歴DataTable GetData() { return GetBy("SELECT * FROM ユーザーID履歴"); }
        public T.ユーザーID履歴DataTable GetDataByOrder() { return GetBy("SELECT * FROM ユーザーID履歴 ORDER BY No"); }
        public T.ユーザーID履歴DataTable GetDataByUserHistory(string userid) { return GetBy("SELECT * FROM ユーザーID履歴 WHERE ユーザーID = @p0", userid); }
        // 古い方から No 番までを削除
        public int DeleteNo(int no) { return Execute("DELETE FROM ユーザーID履歴 WHERE No <= @p0", no); }
        /// <summary>
        /// Has no WHERE clause, so it empties the whole table.
        /// </summary>
        public int Delete() { return Execute("DELETE FROM ユーザーID履歴"); }
        public int Update(T.ユーザーID履歴DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class スケーリング設定TableAdapter : TableAdapterBase<T.スケーリング設定DataTable>
    {
        public スケーリング設定TableAdapter() : base("スケーリング設定", null) { }
        public T.スケーリング設定DataTable GetData() { return GetBy("SELECT * FROM スケーリング設定"); }
        public T.スケーリング設定DataTable GetDataByID(int id) { return GetBy("SELECT * FROM スケーリング設定 WHERE 送信器ID = @p0", id); }
        public int Update(T.スケーリング設定DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    public class グループ設定TableAdapter : TableAdapterBase<T.グループ設定DataTable>
    {
        public グループ設定TableAdapter() : base("グループ設定", null) { }
        public T.グループ設定DataTable GetData() { return GetBy("SELECT * FROM グループ設定"); }
        public int Update(T.グループ設定DataTable dataTable) { return UpdateTable(dataTable, null); }
    }

    /// <summary>
    /// インポート用の作業テーブル（LogDataDb は接続だけを使う）
    /// </summary>
    public class 結合データTableAdapter : TableAdapterBase<T.結合データDataTable>
    {
        /// <summary>
        /// Only the constructor is defined, so this adapter adds no query or update methods of its
        /// own.
        /// </summary>
        public 結合データTableAdapter() : base("結合データ", null) { }
    }
}
