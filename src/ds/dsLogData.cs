/*
 * Defines a typed DataSet whose tables are built at run time from short column specification
 * strings, not from per-column code. TypedTable parses a specification into DataColumns with type,
 * default value, null rule, auto-increment and primary key. It makes NewRow produce the table's
 * own row class through GetRowType and NewRowFromBuilder. TypedRow gives each property a Get and a
 * Set that use the property name as the column name, so property and column names must stay
 * identical. Each table below is a pair: a table class that passes its specification and a row
 * class with typed properties.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace AnalysisMD.ds
{
    /// <summary>
    /// 型付きデータセット（LogDataDb.CreateSqlTable の CREATE TABLE と同じ列・型・主キー）
    /// </summary>
    public partial class dsLogData : DataSet
    {
        /// <summary>
        /// 型付きテーブルの共通部分。列は "名前 型[=既定値][!][+]" をカンマで並べて渡す（型は System の型名、
        /// ! = NOT NULL、+ = IDENTITY(1,1)、既定値は CREATE TABLE の DEFAULT）。key は主キー列（カンマ区切り、null なら主キーなし）。
        /// </summary>
        [Serializable]
        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
        {
            /// <summary>
            /// Examples: "No Int32+" becomes a nullable System.Int32 auto-increment column. "グループ番号
            /// Byte=1" becomes a System.Byte column whose default is Convert.ChangeType("1", Byte),
            /// that is 1.
            /// </summary>
            protected TypedTable(string name, string columns, string key) : base(name)
            {
                // Each entry must be exactly a name and a type separated by one space, so column
                // names cannot contain spaces or commas.
                foreach (string spec in columns.Split(','))
                {
                    string[] part = spec.Trim().Split(' ');
                    // Only trailing ! and + are stripped, so the flags must come after any
                    // default, as in "Int32=0!".
                    string type = part[1].TrimEnd('!', '+');
                    int eq = type.IndexOf('=');
                    // The "System." prefix limits types to core library names such as Int32,
                    // Int16, Byte, Single, String, DateTime and Boolean.
                    DataColumn column = Columns.Add(part[0], Type.GetType("System." + (eq < 0 ? type : type.Substring(0, eq))));
                    // The default text is converted to the column type. "False" becomes false,
                    // "15" becomes byte 15, and "管理者" stays a string.
                    if (eq >= 0)
                        column.DefaultValue = Convert.ChangeType(type.Substring(eq + 1), column.DataType);
                    // Only ! controls nulls here. Key columns become non-null anyway once
                    // PrimaryKey is set below.
                    column.AllowDBNull = !part[1].Contains("!");
                    if (part[1].Contains("+"))
                    {
                        // IDENTITY 列：未保存の行には負の仮番号を振る
                        column.AutoIncrement = true;
                        // Counting down from -1 keeps these numbers apart from the positive values
                        // of loaded rows, so a loaded row and a new one never share a key.
                        column.AutoIncrementSeed = -1;
                        column.AutoIncrementStep = -1;
                    }
                }
                // Key names are looked up exactly as written, so no space may follow a comma.
                // Setting PrimaryKey also makes the key unique, so adding a duplicate row throws
                // ConstraintException.
                if (key != null)
                    PrimaryKey = Array.ConvertAll(key.Split(','), k => Columns[k]);
            }

            /// <summary>
            /// The deserialization constructor: columns come from the serialized data rather than
            /// from a specification.
            /// </summary>
            protected TypedTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            /// <summary>
            /// GetRowType tells the DataTable which row class its rows are, and it must agree with
            /// NewRowFromBuilder in every subclass.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }

            /// <summary>
            /// Clone and Copy use CreateInstance. It runs the actual subclass's public
            /// parameterless constructor, which rebuilds the columns from its specification.
            /// </summary>
            protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }
        }

        /// <summary>
        /// 型付き行の共通部分。プロパティ名と同じ名前の列を読み書きし、DBNull の列を型付きで読むと StrongTypingException(文字列列は空文字列)
        /// </summary>
        public abstract class TypedRow : DataRow
        {
            protected TypedRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// CallerMemberName fills column with the calling property's name, so the property
            /// 設定値int reads the column 設定値int. Renaming one without the other breaks the mapping.
            /// </summary>
            protected T Get<T>([CallerMemberName] string column = null)
            {
                object value = this[column];
                // 文字列列の NullValue は (Empty)：DBNull を空文字列として読む
                if (value == DBNull.Value && typeof(T) == typeof(string))
                    return (T)(object)string.Empty;
                if (value == DBNull.Value)
                    throw new StrongTypingException("テーブル '" + Table.TableName + "' にある列 '" + column + "' の値は DBNull です。", null);
                // This is an unboxing cast, so T must match the column type exactly: a Single
                // column read as float works, but read as double it throws.
                return (T)value;
            }

            /// <summary>
            /// Writes through the indexer to the column named after the calling property, where the
            /// column's type and null rules are applied.
            /// </summary>
            protected void Set(object value, [CallerMemberName] string column = null) { this[column] = value; }
        }

        // 収録データ・結合データの列
        const string LOGCOLUMNS = "日付 DateTime!, 送信器ID Int32!, CH1 Single, 単位1 String, CH2 Single, 単位2 String, 収録間隔 Int32, 警報 Boolean=False";

        #region 設定データ
        /// <summary>
        /// All columns allow nulls and none has a default. Reading 設定値int, 設定値bool or 設定値DateTime
        /// before it is set throws, while the string columns read as empty.
        /// </summary>
        public class 設定データDataTable : TypedTable<設定データRow>
        {
            // 主キーなし（行は 項目名称 で識別する）
            public 設定データDataTable() : base("設定データ", "項目名称 String, 設定値string String, 設定値int Int32, 設定値bool Boolean, 設定値DateTime DateTime", null) { }
            /// <summary>
            /// NewRow calls NewRowFromBuilder to build each row, so every table returns its own row
            /// class here.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 設定データRow(builder); }
            /// <summary>
            /// The cast works only because NewRowFromBuilder returns this table's row type.
            /// </summary>
            public 設定データRow New設定データRow() { return (設定データRow)NewRow(); }
            public void Add設定データRow(設定データRow row) { Rows.Add(row); }
        }
        public class 設定データRow : TypedRow
        {
            internal 設定データRow(DataRowBuilder rb) : base(rb) { }
            public string 項目名称 { get => Get<string>(); set => Set(value); }
            public string 設定値string { get => Get<string>(); set => Set(value); }
            public int 設定値int { get => Get<int>(); set => Set(value); }
            public bool 設定値bool { get => Get<bool>(); set => Set(value); }
            public DateTime 設定値DateTime { get => Get<DateTime>(); set => Set(value); }
        }
        #endregion

        #region 収録データ_SQLServer（SQLServer の 収録データ）
        /// <summary>
        /// [Serializable] together with the deserialization constructor lets this table be
        /// serialized, which most tables here do not declare.
        /// </summary>
        [Serializable]
        public class 収録データ_SQLServerDataTable : TypedTable<収録データ_SQLServerRow>
        {
            /// <summary>
            /// Uses the shared LOGCOLUMNS spec with a composite key of 日付 and 送信器ID, so one sender
            /// has at most one row per instant.
            /// </summary>
            public 収録データ_SQLServerDataTable() : base("収録データ_SQLServer", LOGCOLUMNS, "日付,送信器ID") { }
            protected 収録データ_SQLServerDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 収録データ_SQLServerRow(builder); }
            /// <summary>
            /// Positional access to a typed row. It does not look up by key.
            /// </summary>
            public 収録データ_SQLServerRow this[int index] { get { return (収録データ_SQLServerRow)Rows[index]; } }
            public 収録データ_SQLServerRow New収録データ_SQLServerRow() { return (収録データ_SQLServerRow)NewRow(); }
            public void Add収録データ_SQLServerRow(収録データ_SQLServerRow row) { Rows.Add(row); }
        }
        public class 収録データ_SQLServerRow : TypedRow
        {
            internal 収録データ_SQLServerRow(DataRowBuilder rb) : base(rb) { }
            public DateTime 日付 { get => Get<DateTime>(); set => Set(value); }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// A Single column, so it maps to float. A null value throws instead of reading as 0.
            /// </summary>
            public float CH1 { get => Get<float>(); set => Set(value); }
            public string 単位1 { get => Get<string>(); set => Set(value); }
            public float CH2 { get => Get<float>(); set => Set(value); }
            public string 単位2 { get => Get<string>(); set => Set(value); }
            public int 収録間隔 { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// 警報 defaults to false, so it reads false on new rows until it is set.
            /// </summary>
            public bool 警報 { get => Get<bool>(); set => Set(value); }
        }
        #endregion

        #region 収録データ（旧 Access の .mdb）
        /// <summary>
        /// The same measurement columns as the SQL Server table minus 警報, with no NOT NULL flags.
        /// Only the key makes 日付 and 送信器ID non-null.
        /// </summary>
        [Serializable]
        public class 収録データDataTable : TypedTable<収録データRow>
        {
            // LogDataDb.History.cs の Access 用 CREATE TABLE（主キーは ChangedPassward で付く）
            public 収録データDataTable() : base("収録データ", "日付 DateTime, 送信器ID Int32, CH1 Single, 単位1 String, CH2 Single, 単位2 String, 収録間隔 Int32", "日付,送信器ID") { }
            protected 収録データDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 収録データRow(builder); }
        }
        /// <summary>
        /// No typed properties, so values are reached only through the DataRow indexer.
        /// </summary>
        public class 収録データRow : TypedRow
        {
            internal 収録データRow(DataRowBuilder rb) : base(rb) { }
        }
        #endregion

        #region 送信器設定
        /// <summary>
        /// One row per 送信器ID. A new row starts with グループ番号 1 and 収録データ数 0, and the other columns
        /// stay null until set.
        /// </summary>
        public class 送信器設定DataTable : TypedTable<送信器設定Row>
        {
            public 送信器設定DataTable() : base("送信器設定", "送信器ID Int32!, 送信器名称 String, グループ番号 Byte=1, 単位1 String, 単位2 String, 最新日付 DateTime, 最古日付 DateTime, 収録間隔 Int32, 収録データ数 Int32=0", "送信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 送信器設定Row(builder); }
            /// <summary>
            /// Count mirrors Rows.Count so that callers can loop with the positional indexer below.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            public 送信器設定Row this[int index] { get { return (送信器設定Row)Rows[index]; } }
            public 送信器設定Row New送信器設定Row() { return (送信器設定Row)NewRow(); }
            public void Add送信器設定Row(送信器設定Row row) { Rows.Add(row); }
        }
        public class 送信器設定Row : TypedRow
        {
            internal 送信器設定Row(DataRowBuilder rb) : base(rb) { }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public string 送信器名称 { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// A Byte column, so values range from 0 to 255 and the getter must use byte.
            /// </summary>
            public byte グループ番号 { get => Get<byte>(); set => Set(value); }
            public string 単位1 { get => Get<string>(); set => Set(value); }
            public string 単位2 { get => Get<string>(); set => Set(value); }
            public DateTime 最新日付 { get => Get<DateTime>(); set => Set(value); }
            public DateTime 最古日付 { get => Get<DateTime>(); set => Set(value); }
            public int 収録間隔 { get => Get<int>(); set => Set(value); }
            public int 収録データ数 { get => Get<int>(); set => Set(value); }
        }
        #endregion

        #region 受信器設定
        /// <summary>
        /// Only 受信器ID is required. 受信器名称 reads as an empty string when null.
        /// </summary>
        public class 受信器設定DataTable : TypedTable<受信器設定Row>
        {
            public 受信器設定DataTable() : base("受信器設定", "受信器ID Int32!, 受信器名称 String", "受信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 受信器設定Row(builder); }
            public 受信器設定Row New受信器設定Row() { return (受信器設定Row)NewRow(); }
            public void Add受信器設定Row(受信器設定Row row) { Rows.Add(row); }
        }
        public class 受信器設定Row : TypedRow
        {
            internal 受信器設定Row(DataRowBuilder rb) : base(rb) { }
            public int 受信器ID { get => Get<int>(); set => Set(value); }
            public string 受信器名称 { get => Get<string>(); set => Set(value); }
        }
        #endregion

        #region 警報履歴
        /// <summary>
        /// Keyed on 発生日時 and 送信器ID, so one sender cannot have two alarms at the same instant. 警報内容
        /// has no typed property and is reached only through the indexer.
        /// </summary>
        public class 警報履歴DataTable : TypedTable<警報履歴Row>
        {
            public 警報履歴DataTable() : base("警報履歴", "発生日時 DateTime!, 送信器ID Int32!, 送信器名 String, 警報内容 String, 機器異常警報 Int32, データ欠損警報 Int32, CH1測定警報 Int32, CH1 Single, 単位1 String, CH2測定警報 Int32, CH2 Single, 単位2 String", "発生日時,送信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 警報履歴Row(builder); }
            public 警報履歴Row New警報履歴Row() { return (警報履歴Row)NewRow(); }
            public void Add警報履歴Row(警報履歴Row row) { Rows.Add(row); }
        }
        public class 警報履歴Row : TypedRow
        {
            internal 警報履歴Row(DataRowBuilder rb) : base(rb) { }
            public DateTime 発生日時 { get => Get<DateTime>(); set => Set(value); }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public string 送信器名 { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// The alarm columns here are Int32, unlike the String columns of the same names in
            /// 一覧データ.
            /// </summary>
            public int 機器異常警報 { get => Get<int>(); set => Set(value); }
            public int データ欠損警報 { get => Get<int>(); set => Set(value); }
            public int CH1測定警報 { get => Get<int>(); set => Set(value); }
            public float CH1 { get => Get<float>(); set => Set(value); }
            public string 単位1 { get => Get<string>(); set => Set(value); }
            public int CH2測定警報 { get => Get<int>(); set => Set(value); }
            public float CH2 { get => Get<float>(); set => Set(value); }
            public string 単位2 { get => Get<string>(); set => Set(value); }
        }
        #endregion

        #region 操作履歴
        /// <summary>
        /// No is auto-numbered, so new rows get -1, -2 and so on. The other columns allow nulls and
        /// have no typed properties.
        /// </summary>
        public class 操作履歴DataTable : TypedTable<操作履歴Row>
        {
            public 操作履歴DataTable() : base("操作履歴", "No Int32+, 日時 DateTime, ユーザーID String, フルネーム String, 分類 String, 操作内容 String, コメント String, 詳細情報 String", "No") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 操作履歴Row(builder); }
        }
        public class 操作履歴Row : TypedRow
        {
            internal 操作履歴Row(DataRowBuilder rb) : base(rb) { }
        }
        #endregion

        #region トレンドグラフ単位一覧
        public class トレンドグラフ単位一覧DataTable : TypedTable<トレンドグラフ単位一覧Row>
        {
            /// <summary>
            /// NO defaults to 1 and 少数点位置 to 0 on new rows. Only ID is required.
            /// </summary>
            public トレンドグラフ単位一覧DataTable() : base("トレンドグラフ単位一覧", "ID Int32!, NO Int32=1, 単位 String, 少数点位置 Int32=0", "ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new トレンドグラフ単位一覧Row(builder); }
            public トレンドグラフ単位一覧Row Newトレンドグラフ単位一覧Row() { return (トレンドグラフ単位一覧Row)NewRow(); }
            public void Addトレンドグラフ単位一覧Row(トレンドグラフ単位一覧Row row) { Rows.Add(row); }
        }
        public class トレンドグラフ単位一覧Row : TypedRow
        {
            internal トレンドグラフ単位一覧Row(DataRowBuilder rb) : base(rb) { }
            public int ID { get => Get<int>(); set => Set(value); }
            public int NO { get => Get<int>(); set => Set(value); }
            public string 単位 { get => Get<string>(); set => Set(value); }
            public int 少数点位置 { get => Get<int>(); set => Set(value); }
        }
        #endregion

        #region 一覧データ
        public class 一覧データDataTable : TypedTable<一覧データRow>
        {
            /// <summary>
            /// Keyed on 送信器ID alone, so the table holds at most one row per sender. データ欠損警報 is
            /// Int16 with no default, so its getter throws on a new row until it is set.
            /// </summary>
            public 一覧データDataTable() : base("一覧データ", "送信器ID Int32!, 日付 DateTime!, 端末番号 Byte=0, CH1 Single, 単位1 String, CH1少数点位置 Byte=0, CH2 Single, 単位2 String, CH2少数点位置 Byte=0, CH1測定警報 String, CH2測定警報 String, CH1積算データ Single, CH2積算データ Single, 機器異常警報 String, データ欠損警報 Int16, 収録状態 Int16=0, 電波強度 Int16=0, 電池 Int16=0, グループ Byte=1, バージョン Byte=0", "送信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 一覧データRow(builder); }
            public 一覧データRow New一覧データRow() { return (一覧データRow)NewRow(); }
            public void Add一覧データRow(一覧データRow row) { Rows.Add(row); }
        }
        public class 一覧データRow : TypedRow
        {
            internal 一覧データRow(DataRowBuilder rb) : base(rb) { }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public DateTime 日付 { get => Get<DateTime>(); set => Set(value); }
            public byte 端末番号 { get => Get<byte>(); set => Set(value); }
            public float CH1 { get => Get<float>(); set => Set(value); }
            public string 単位1 { get => Get<string>(); set => Set(value); }
            public byte CH1少数点位置 { get => Get<byte>(); set => Set(value); }
            public float CH2 { get => Get<float>(); set => Set(value); }
            public string 単位2 { get => Get<string>(); set => Set(value); }
            public byte CH2少数点位置 { get => Get<byte>(); set => Set(value); }
            /// <summary>
            /// The alarm columns here are strings, so a null reads as an empty string rather than
            /// throwing.
            /// </summary>
            public string CH1測定警報 { get => Get<string>(); set => Set(value); }
            public string CH2測定警報 { get => Get<string>(); set => Set(value); }
            public float CH1積算データ { get => Get<float>(); set => Set(value); }
            public float CH2積算データ { get => Get<float>(); set => Set(value); }
            public string 機器異常警報 { get => Get<string>(); set => Set(value); }
            public short データ欠損警報 { get => Get<short>(); set => Set(value); }
            public short 収録状態 { get => Get<short>(); set => Set(value); }
            public short 電波強度 { get => Get<short>(); set => Set(value); }
            public short 電池 { get => Get<short>(); set => Set(value); }
            public byte グループ { get => Get<byte>(); set => Set(value); }
            public byte バージョン { get => Get<byte>(); set => Set(value); }
        }
        #endregion

        #region ユーザー一覧
        public class ユーザー一覧DataTable : TypedTable<ユーザー一覧Row>
        {
            /// <summary>
            /// A new user gets 権限 管理者, 画像番号 1, 電子署名権限 15 and 入力失敗回数 0. The two date columns stay
            /// null, so their getters throw until set.
            /// </summary>
            public ユーザー一覧DataTable() : base("ユーザー一覧", "ユーザーID String!, フルネーム String, パスワード String, 権限 String=管理者, 画像番号 Byte=1, 電子署名権限 Byte=15, 入力失敗回数 Byte=0, パスワード作成日時 DateTime, ロックアウト日時 DateTime", "ユーザーID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ユーザー一覧Row(builder); }
            public ユーザー一覧Row Newユーザー一覧Row() { return (ユーザー一覧Row)NewRow(); }
            public void Addユーザー一覧Row(ユーザー一覧Row row) { Rows.Add(row); }
        }
        public class ユーザー一覧Row : TypedRow
        {
            internal ユーザー一覧Row(DataRowBuilder rb) : base(rb) { }
            public string ユーザーID { get => Get<string>(); set => Set(value); }
            public string フルネーム { get => Get<string>(); set => Set(value); }
            public string パスワード { get => Get<string>(); set => Set(value); }
            public string 権限 { get => Get<string>(); set => Set(value); }
            public byte 画像番号 { get => Get<byte>(); set => Set(value); }
            public byte 電子署名権限 { get => Get<byte>(); set => Set(value); }
            public byte 入力失敗回数 { get => Get<byte>(); set => Set(value); }
            public DateTime パスワード作成日時 { get => Get<DateTime>(); set => Set(value); }
            public DateTime ロックアウト日時 { get => Get<DateTime>(); set => Set(value); }
        }
        #endregion

        #region 送信器単位一覧
        public class 送信器単位一覧DataTable : TypedTable<送信器単位一覧Row>
        {
            /// <summary>
            /// Both columns are required and together form the key, so each unit appears at most
            /// once per sender.
            /// </summary>
            public 送信器単位一覧DataTable() : base("送信器単位一覧", "送信器ID Int32!, 単位 String!", "送信器ID,単位") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 送信器単位一覧Row(builder); }
            public 送信器単位一覧Row New送信器単位一覧Row() { return (送信器単位一覧Row)NewRow(); }
            public void Add送信器単位一覧Row(送信器単位一覧Row row) { Rows.Add(row); }
        }
        public class 送信器単位一覧Row : TypedRow
        {
            internal 送信器単位一覧Row(DataRowBuilder rb) : base(rb) { }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public string 単位 { get => Get<string>(); set => Set(value); }
        }
        #endregion

        #region メールアドレス設定
        public class メールアドレス設定DataTable : TypedTable<メールアドレス設定Row>
        {
            /// <summary>
            /// No is auto-numbered. The six group flags default to true and 収録データ欠損時 to false, but
            /// 送信先アドレス送信可否 has no default, so its getter throws until it is set.
            /// </summary>
            public メールアドレス設定DataTable() : base("メールアドレス設定", "No Int32+, 送信先アドレス送信可否 Boolean, 送信先アドレス String, 送信先グループ1 Boolean=True, 送信先グループ2 Boolean=True, 送信先グループ3 Boolean=True, 送信先グループ4 Boolean=True, 送信先グループ5 Boolean=True, 送信先グループ6 Boolean=True, 収録データ欠損時 Boolean=False", "No") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new メールアドレス設定Row(builder); }
            public メールアドレス設定Row Newメールアドレス設定Row() { return (メールアドレス設定Row)NewRow(); }
            public void Addメールアドレス設定Row(メールアドレス設定Row row) { Rows.Add(row); }
        }
        public class メールアドレス設定Row : TypedRow
        {
            internal メールアドレス設定Row(DataRowBuilder rb) : base(rb) { }
            public int No { get => Get<int>(); set => Set(value); }
            public bool 送信先アドレス送信可否 { get => Get<bool>(); set => Set(value); }
            public string 送信先アドレス { get => Get<string>(); set => Set(value); }
            public bool 送信先グループ1 { get => Get<bool>(); set => Set(value); }
            public bool 送信先グループ2 { get => Get<bool>(); set => Set(value); }
            public bool 送信先グループ3 { get => Get<bool>(); set => Set(value); }
            public bool 送信先グループ4 { get => Get<bool>(); set => Set(value); }
            public bool 送信先グループ5 { get => Get<bool>(); set => Set(value); }
            public bool 送信先グループ6 { get => Get<bool>(); set => Set(value); }
            public bool 収録データ欠損時 { get => Get<bool>(); set => Set(value); }
        }
        #endregion

        #region パスワード履歴
        public class パスワード履歴DataTable : TypedTable<パスワード履歴Row>
        {
            /// <summary>
            /// Keyed on user ID and No together, so No needs to be unique only within one user.
            /// </summary>
            public パスワード履歴DataTable() : base("パスワード履歴", "ユーザーID String!, No Int32!, パスワード String", "ユーザーID,No") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new パスワード履歴Row(builder); }
            public パスワード履歴Row this[int index] { get { return (パスワード履歴Row)Rows[index]; } }
            public パスワード履歴Row Newパスワード履歴Row() { return (パスワード履歴Row)NewRow(); }
            public void Addパスワード履歴Row(パスワード履歴Row row) { Rows.Add(row); }
        }
        public class パスワード履歴Row : TypedRow
        {
            internal パスワード履歴Row(DataRowBuilder rb) : base(rb) { }
            public string ユーザーID { get => Get<string>(); set => Set(value); }
            public int No { get => Get<int>(); set => Set(value); }
            public string パスワード { get => Get<string>(); set => Set(value); }
        }
        #endregion

        #region ユーザーID履歴
        public class ユーザーID履歴DataTable : TypedTable<ユーザーID履歴Row>
        {
            /// <summary>
            /// No is a required plain Int32 here, not auto-numbered, so every new row needs its own
            /// value before Add.
            /// </summary>
            public ユーザーID履歴DataTable() : base("ユーザーID履歴", "No Int32!, ユーザーID String", "No") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ユーザーID履歴Row(builder); }
            public ユーザーID履歴Row this[int index] { get { return (ユーザーID履歴Row)Rows[index]; } }
            public ユーザーID履歴Row NewユーザーID履歴Row() { return (ユーザーID履歴Row)NewRow(); }
            public void AddユーザーID履歴Row(ユーザーID履歴Row row) { Rows.Add(row); }
        }
        public class ユーザーID履歴Row : TypedRow
        {
            internal ユーザーID履歴Row(DataRowBuilder rb) : base(rb) { }
            public int No { get => Get<int>(); set => Set(value); }
            public string ユーザーID { get => Get<string>(); set => Set(value); }
        }
        #endregion

        #region スケーリング設定
        public class スケーリング設定DataTable : TypedTable<スケーリング設定Row>
        {
            /// <summary>
            /// x1 defaults to 0 and x2 to 1 on new rows.
            /// </summary>
            public スケーリング設定DataTable() : base("スケーリング設定", "送信器ID Int32!, x1 Single=0, x2 Single=1", "送信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new スケーリング設定Row(builder); }
            public スケーリング設定Row this[int index] { get { return (スケーリング設定Row)Rows[index]; } }
            public スケーリング設定Row Newスケーリング設定Row() { return (スケーリング設定Row)NewRow(); }
            public void Addスケーリング設定Row(スケーリング設定Row row) { Rows.Add(row); }
        }
        public class スケーリング設定Row : TypedRow
        {
            internal スケーリング設定Row(DataRowBuilder rb) : base(rb) { }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public float x1 { get => Get<float>(); set => Set(value); }
            public float x2 { get => Get<float>(); set => Set(value); }
        }
        #endregion

        #region グループ設定
        public class グループ設定DataTable : TypedTable<グループ設定Row>
        {
            /// <summary>
            /// グループColor is stored as Int32 with no default, so reading it before it is set throws.
            /// </summary>
            public グループ設定DataTable() : base("グループ設定", "グループ番号 Byte!, グループ名称 String, グループColor Int32", "グループ番号") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new グループ設定Row(builder); }
            public グループ設定Row Newグループ設定Row() { return (グループ設定Row)NewRow(); }
            public void Addグループ設定Row(グループ設定Row row) { Rows.Add(row); }
        }
        public class グループ設定Row : TypedRow
        {
            internal グループ設定Row(DataRowBuilder rb) : base(rb) { }
            public byte グループ番号 { get => Get<byte>(); set => Set(value); }
            public string グループ名称 { get => Get<string>(); set => Set(value); }
            public int グループColor { get => Get<int>(); set => Set(value); }
        }
        #endregion

        #region 結合データ（インポート用の作業テーブル）
        public class 結合データDataTable : TypedTable<結合データRow>
        {
            /// <summary>
            /// Shares LOGCOLUMNS and the 日付, 送信器ID key with 収録データ_SQLServer, so rows of both tables
            /// have the same columns, types and key.
            /// </summary>
            public 結合データDataTable() : base("結合データ", LOGCOLUMNS, "日付,送信器ID") { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new 結合データRow(builder); }
            public 結合データRow New結合データRow() { return (結合データRow)NewRow(); }
            public void Add結合データRow(結合データRow row) { Rows.Add(row); }
        }
        public class 結合データRow : TypedRow
        {
            internal 結合データRow(DataRowBuilder rb) : base(rb) { }
            public DateTime 日付 { get => Get<DateTime>(); set => Set(value); }
            public int 送信器ID { get => Get<int>(); set => Set(value); }
            public float CH1 { get => Get<float>(); set => Set(value); }
            public string 単位1 { get => Get<string>(); set => Set(value); }
            public float CH2 { get => Get<float>(); set => Set(value); }
            public string 単位2 { get => Get<string>(); set => Set(value); }
            public int 収録間隔 { get => Get<int>(); set => Set(value); }
            public bool 警報 { get => Get<bool>(); set => Set(value); }
        }
        #endregion
    }
}
