using System;
using System.Collections;
using AnalysisMD.ds;

namespace AnalysisMD
{
    /// <summary>
    /// DB読み込みのパラメーター用クラス
    /// </summary>
    public class DataBaseData : IDisposable
    {
        #region -- メンバー変数 --
        /// <summary>
        /// サーバーインスタンス群
        /// </summary>
        private string[] m_instances = new string[0];
        /// <summary>
        /// サーバーインスタンス
        /// </summary>
        private string m_instance = ".\\MD8DATA";
        /// <summary>
        /// 保存先パス
        /// </summary>
        private string m_imporexporttpath = string.Empty;
        /// <summary>
        /// インポート、エクスポートの件数
        /// </summary>
        private int m_importexportCount = 0;
        /// <summary>
        /// インポート可否
        /// </summary>
        private bool m_isimportdis = false;
        /// <summary>
        /// サイズオーバーフラグ
        /// </summary>
        private bool m_isoversize = false;
        /// <summary>
        /// 警報中フラグ
        /// </summary>
        private bool m_iswarningStart = false;
        /// <summary>
        /// ログデータ読み込みパラメータ用_章、総合地震波、LSI用
        /// </summary>
        private BufferData.LogData m_LogData = new BufferData.LogData();
        /// <summary>
        /// 端末配列
        /// </summary>
        private ExTreeNode[] m_terminals = null;
        /// <summary>
        /// 端末選択ノード
        /// </summary>
        private ExTreeNode m_terminal = null;
        /// <summary>
        /// 期間接続の判定
        /// </summary>
        private bool m_isperiod = false;
        /// <summary>
        /// 送信機選択ノードID
        /// </summary>
        private int m_id = 0;
        /// <summary>
        /// 開始日
        /// </summary>
        private DateTime m_dtstart;
        /// <summary>
        /// 終了日
        /// </summary>
        private DateTime m_dtend;
        /// <summary>
        /// 機能名
        /// </summary>
        private DataBaseData.Database m_DataBase = 0;
        /// <summary>
        /// ファイル名を含んだファイルパス
        /// </summary>
        private string m_filepath = string.Empty;
        /// <summary>
        /// バックアップ保存先パス
        /// </summary>
        private string m_savepath = string.Empty;
        /// <summary>
        /// 操作履歴用、ユーザーデータクラス
        /// </summary>
        private UserData m_user = new UserData();
        /// <summary>
        /// 操作履歴用、グラフクラス
        /// </summary>
        private GraphData m_graph = new GraphData();
        /// <summary>
        /// 操作履歴用、機能分類
        /// </summary>
        private string m_Class = string.Empty;
        /// <summary>
        /// 操作履歴用、コメント
        /// </summary>
        private string m_comment = string.Empty;
        /// <summary>
        /// 操作履歴用、表示ファイル名
        /// </summary>
        private string m_content = string.Empty;
        /// <summary>
        /// 操作履歴用、ファイルパス
        /// </summary>
        private string m_detail = string.Empty;
        /// <summary>
        /// 収録データ記憶領域
        /// </summary>
        private dsLogData.収録データ_SQLServerDataTable m_tbSQL = new dsLogData.収録データ_SQLServerDataTable();
        /// <summary>
        /// 受信機設定記憶領域
        /// </summary>
        private dsLogData.受信器設定DataTable m_tbRcv = new dsLogData.受信器設定DataTable();
        /// <summary>
        /// 送信機設定記憶領域
        /// </summary>
        private dsLogData.送信器設定DataTable m_tbTrn = new dsLogData.送信器設定DataTable();
        /// <summary>
        /// 一覧データ記憶領域
        /// </summary>
        private dsLogData.一覧データDataTable m_tbItiran = new dsLogData.一覧データDataTable();
        /// <summary>
        /// グループ設定パラメータ用クラス
        /// </summary>
        private GroupData m_group = new GroupData();
        /// <summary>
        /// DB削除用ID記憶領域
        /// </summary>
        private ArrayList m_delID = new ArrayList();
        /// <summary>
        /// エラーメッセージ記憶領域
        /// </summary>
        private string m_strErrMsg = string.Empty;
        /// <summary>
        /// MDデータ用PC設定パラメータ用クラス
        /// </summary>
        private PCData m_pc = new PCData();
        #endregion

        #region -- プロパティー --
        /// <summary>
        /// インスタンス群取得用プロパティ
        /// </summary>
        public string[] p_Instances
        {
            // Filled by the INSTANCE job; starts as an empty array, not null, so callers can
            // enumerate it before any search has run.
            get { return m_instances; }
            set { m_instances = value; }
        }
        /// <summary>
        /// インスタンス名用プロパティ
        /// </summary>
        public string p_Instance
        {
            // Passed to LogDataDb.InstanceName by the data-read and settings workers only; the
            // operation-history worker does not use it.
            get { return m_instance; }
            set { m_instance = value; }
        }
        /// <summary>
        /// 保存先パス用プロパティ
        /// </summary>
        public string p_ImportExportpath
        {
            get { return m_imporexporttpath; }
            set { m_imporexporttpath = value; }
        }
        /// <summary>
        /// インポート、エクスポートの件数取得用プロパティ
        /// </summary>
        public int p_ImportExportCount
        {
            // Holds the result count of LOGIMPORT, LOGEXPORT, LOGALLEXPORT and LOGEXPORTNUM; the
            // workers overwrite it, so read it only after the call returns.
            get { return m_importexportCount; }
            set { m_importexportCount = value; }
        }
        /// <summary>
        /// インポート可否取得用プロパティ
        /// </summary>
        public bool p_IsImportDis
        {
            get { return m_isimportdis; }
            set { m_isimportdis = value; }
        }
        /// <summary>
        /// サイズオーバーフラグ用プロパティ
        /// </summary>
        public bool p_IsOverSize
        {
            get { return m_isoversize; }
            set { m_isoversize = value; }
        }
        /// <summary>
        /// 警報発生中判定用プロパティ
        /// </summary>
        public bool p_IsWarningStart
        {
            get { return m_iswarningStart; }
            set { m_iswarningStart = value; }
        }
        /// <summary>
        /// 端末配列用プロパティ
        /// </summary>
        public ExTreeNode[] p_Terminals
        {
            get { return m_terminals; }
            set { m_terminals = value; }
        }
        /// <summary>
        /// 端末選択ノード用プロパティ
        /// </summary>
        public ExTreeNode p_Terminal
        {
            // The LOGEXPORTNUM job replaces this with a new node that carries only the last
            // transmitter ID, so any node set by the caller is lost after that call.
            get { return m_terminal; }
            set { m_terminal = value; }
        }
        /// <summary>
        /// ログデータ読み込みパラメータ用_章、総合地震波、LSI用クラスのプロパティ
        /// </summary>
        public BufferData.LogData p_LogData
        {
            get { return m_LogData; }
            set { m_LogData = value; }
        }
        /// <summary>
        /// 期間指定の接続判定用プロパティ
        /// </summary>
        public bool p_IsPeriod
        {
            get { return m_isperiod; }
            set { m_isperiod = value; }
        }
        /// <summary>
        /// 送信機ID、最新データリフレッシュ用プロパティ
        /// </summary>
        public int p_ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        /// <summary>
        /// 開始日用プロパティ
        /// </summary>
        public DateTime p_dtStart
        {
            get { return m_dtstart; }
            set { m_dtstart = value; }
        }
        /// <summary>
        /// 終了日用プロパティ
        /// </summary>
        public DateTime p_dtEnd
        {
            get { return m_dtend; }
            set { m_dtend = value; }
        }
        /// <summary>
        /// 処理識別子用、バックアップ保存先パス用プロパティ
        /// </summary>
        public string p_FilePath
        {
            get { return m_filepath; }
            set { m_filepath = value; }
        }
        /// <summary>
        /// バックアップファイル存在パス用プロパティ
        /// </summary>
        public string p_SavePath
        {
            get { return m_savepath; }
            set { m_savepath = value; }
        }
        /// <summary>
        /// ユーザーデータ保持用クラスプロパティ
        /// </summary>
        public UserData p_User
        {
            get { return m_user; }
            set { m_user = value; }
        }
        /// <summary>
        /// グラフ保持用クラスプロパティ
        /// </summary>
        public GraphData p_Graph
        {
            get { return m_graph; }
            set { m_graph = value; }
        }
        /// <summary>
        /// 機能分類プロパティ
        /// </summary>
        public string p_Class
        {
            get { return m_Class; }
            set { m_Class = value; }
        }
        /// <summary>
        /// コメントプロパティ
        /// </summary>
        public string p_Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }
        /// <summary>
        /// 表示ファイル名プロパティ
        /// </summary>
        public string p_Content
        {
            get { return m_content; }
            set { m_content = value; }
        }
        /// <summary>
        /// ファイルパスプロパティ
        /// </summary>
        public string p_Detail
        {
            get { return m_detail; }
            set { m_detail = value; }
        }
        /// <summary>
        /// 収録データ
        /// </summary>
        public dsLogData.収録データ_SQLServerDataTable p_TableSQL
        {
            get { return m_tbSQL; }
            set { m_tbSQL = value; }
        }
        /// <summary>
        /// 受信機設定プロパティ
        /// </summary>
        public dsLogData.受信器設定DataTable p_TbRcv
        {
            get { return m_tbRcv; }
            set { m_tbRcv = value; }
        }
        /// <summary>
        /// 　送信機設定プロパティ
        /// </summary>
        public dsLogData.送信器設定DataTable p_TbTrn
        {
            get { return m_tbTrn; }
            set { m_tbTrn = value; }
        }
        /// <summary>
        /// 一覧データのプロパティ
        /// </summary>
        public dsLogData.一覧データDataTable p_Itiran
        {
            get { return m_tbItiran; }
            set { m_tbItiran = value; }
        }
        /// <summary>
        /// グループ設定パラメータ用クラスプロパティ
        /// </summary>
        public GroupData p_Group
        {
            get { return m_group; }
            set { m_group = value; }
        }
        /// <summary>
        /// 削除用ID取得用プロパティ
        /// </summary>
        public ArrayList p_DelID
        {
            // Passed to UpdateALLSettingData along with the receiver and transmitter tables during
            // SETTINGUPDATEDB.
            get { return m_delID; }
            set { m_delID = value; }
        }
        /// <summary>
        /// エラーメッセージ用プロパティ
        /// </summary>
        public string p_strErrMsg
        {
            // Empty means success. SETTINGUPDATEDB sets a single space on failure, so test for
            // empty rather than for whitespace.
            get { return m_strErrMsg; }
            set { m_strErrMsg = value; }
        }
        /// <summary>
        /// MDデータ用PC設定パラメータ用クラスプロパティ
        /// </summary>
        public PCData p_pc
        {
            get { return m_pc; }
            set { m_pc = value; }
        }
        /// <summary>
        /// 機能指定用プロパティ
        /// </summary>
        public DataBaseData.Database p_DataBase
        {
            // Starts as 0, which is not a member of Database, so no DoWork switch matches it and a
            // worker started with it does nothing.
            get { return m_DataBase; }
            set { m_DataBase = value; }
        }
        #endregion

        #region -- enum --
        /// <summary>
        /// DBへの処理分類
        /// </summary>
        public enum Database
        {
            /// <summary>
            /// 機能：期間内の全端末のデータ
            /// </summary>
            LOGPERIODALL = 1,
            /// <summary>
            /// 機能：期間内のデータ
            /// </summary>
            LOGPERIOD,
            /// <summary>
            /// 機能：期間内の20000件ずつのデータ
            /// </summary>
            LOGPERIOD20000,
            /// <summary>
            /// 機能：送信器ID
            /// </summary>
            TRANSMITTER_ID,
            /// <summary>
            /// 機能：期間内の1個前のデータ
            /// </summary>
            LOGDATABEFOREMDB,
            /// <summary>
            /// 機能：PC設定送信器設定読み込み
            /// </summary>
            GETTRANSMITTERDB = 9,
            /// <summary>
            /// 機能：PC設定更新
            /// </summary>
            SETTINGUPDATEDB,
            /// <summary>
            /// 機能：グループ設定情報取得
            /// </summary>
            GETGROUPDB,
            /// <summary>
            /// 機能：グループ設定更新
            /// </summary>
            GROUPUPDATEDB,
            /// <summary>
            /// 機能：データ数出力単位更新
            /// </summary>
            TRANSMITTER_NUMUNIT,
            /// <summary>
            /// 機能：単位設定リスト取得
            /// </summary>
            TRANSMITTER_UNIT,
            /// <summary>
            /// 機能：一覧データ
            /// </summary>
            ITIRAN = 16,
            /// <summary>
            /// 機能：一覧データ削除
            /// </summary>
            ITIRANDELETE,
            /// <summary>
            /// 機能：一覧データ読み込み
            /// </summary>
            ITIRANREAD,
            /// <summary>
            /// 機能：データ参照
            /// </summary>
            LOGSAVEMDB = 20,
            /// <summary>
            /// 機能：サーバーインスタンス取得
            /// </summary>
            INSTANCE,
            /// <summary>
            /// 機能：接続テスト
            /// </summary>
            CONNECT,
            /// <summary>
            /// 機能：データ結合
            /// </summary>
            LOGIMPORT = 25,
            /// <summary>
            /// 機能：データ分割
            /// </summary>
            LOGEXPORTNUM = 27,
            /// <summary>
            /// 機能：端末指定
            /// </summary>
            LOGEXPORT = 28,
            /// <summary>
            /// 機能：全端末
            /// </summary>
            LOGALLEXPORT = 29,
            /// <summary>
            /// 機能：エクスポートデータ削除
            /// </summary>
            LOGEXPORTDELETE = 30,
            /// <summary>
            /// 機能：操作履歴
            /// </summary>
            OPERATION,
            /// <summary>
            /// 機能：バックアップ
            /// </summary>
            BACKUP = 33,
            /// <summary>
            /// 機能：欠損データ情報
            /// </summary>
            DATALOSS,
            /// <summary>
            /// 機能：モニタリング
            /// </summary>
            DATALOSSALL,
        };
        #endregion

        /// <summary>
        /// Disposeメソッドを呼び出します。
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 複製を返す
        /// </summary>
        /// <returns></returns>
        public DataBaseData Clone()
        {
            // Shallow copy: the data tables, ArrayList, UserData, GraphData, GroupData, PCData,
            // LogData and terminal array are shared with the original, so filling a table through
            // the clone also changes it for the original.
            return (DataBaseData)this.MemberwiseClone();
        }
    }
}
