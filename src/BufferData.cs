/*
 * Holds the state kept for one transmitter buffer as plain data with no behaviour of its own.
 * BufferData wraps a single LogData, and the nested LogData, MonitorData, WarningData and NearData
 * classes all derive from TransmitterData and add their own fields. Every property is a direct
 * get/set over a private field with no validation, so whatever a caller writes is stored as given.
 * Reference-type members (the insert array, the two tables, the ArrayList, the sampling object)
 * are returned as the same instance, not copied. Each class carries [Serializable], which
 * BinaryFormatter copying such as clsClone.CloneDeep needs on every type in the object graph, base
 * types included.
 */
using System;
using AnalysisMD;

namespace AnalysisMD
{
    /// <summary>
    /// バッファ情報のクラス
    /// </summary>
    [Serializable()]
    public class BufferData
    {
        /// <summary>
        /// ログ情報
        /// </summary>
        [Serializable()]
        public class LogData : AnalysisMD.TransmitterData
        {
            /// <summary>
            /// 親のID
            /// </summary>
            private int m_receiverID;
            /// <summary>
            /// 総数
            /// </summary>
            private int m_totalnum;
            /// <summary>
            /// 通し番号
            /// </summary>
            private int m_Num;
            /// <summary>
            /// リトライ回数
            /// </summary>
            private int m_retry;
            /// <summary>
            /// LogIDのずれ
            /// </summary>
            private bool m_isLogIDMiss;
            /// <summary>
            /// 通信結果
            /// </summary>
            private LogStatusIndex m_logstatus;
            /// <summary>
            /// ログ始端
            /// </summary>
            private int m_starttext;
            /// <summary>
            /// データ長
            /// </summary>
            private int m_dataNum;

            /// <summary>
            /// 通し番号のずれ開始
            /// </summary>
            private int m_LossStartNum;
            /// <summary>
            /// 通し番号の欠損数
            /// </summary>
            private int m_LossNum;

            /// <summary>
            /// 積分値ログの欠損フラグ
            /// </summary>
            private bool m_isenableDeficit = false;
            /// <summary>
            /// 最初のデータ
            /// </summary>
            private bool m_firstdata = true;

            /// <summary>
            /// 00個数
            /// </summary>
            private bool m_00data;

            /// <summary>
            /// 挿入フラグ
            /// </summary>
            private bool[] m_isInsert;

            /// <summary>
            /// ログトリガ
            /// </summary>
            private bool m_isLogTrigger;

            /// <summary>
            /// ログ挿入
            /// </summary>
            private bool m_isLogInsert;

            /// <summary>
            /// 最後の時刻
            /// </summary>
            private DateTime m_Lastdate;
            /// <summary>
            /// 最後のサンプリング値
            /// </summary>
            private TransmitterData.Samplings m_LastSampling = new TransmitterData.Samplings();
            /// <summary>
            /// 欠損table
            /// </summary>
            private AnalysisMD.ds.dsLogData.収録データDataTable m_losstb = new AnalysisMD.ds.dsLogData.収録データDataTable();
            /// <summary>
            /// 欠損table
            /// </summary>
            private AnalysisMD.ds.dsLogData.収録データ_SQLServerDataTable m_losstbsql = new AnalysisMD.ds.dsLogData.収録データ_SQLServerDataTable();



            /// <summary>
            /// 日付記録用配列
            /// </summary>
            private System.Collections.ArrayList m_LogRecordDate = new System.Collections.ArrayList();

            /// <summary>
            /// 前の日付
            /// </summary>
            private DateTime m_BeforeDate;
            /// <summary>
            /// 通し番号の欠損start日時
            /// </summary>
            private DateTime m_LossStartdate;
            /// <summary>
            /// 通し番号の欠損end日時
            /// </summary>
            private DateTime m_LossEnddate;


            /// <summary>
            /// 親のID
            /// </summary>
            public int ReceiverID
            {
                // No range or uniqueness check is made; any int, including zero or a negative
                // value, is stored as given.
                get { return m_receiverID; }
                set { m_receiverID = value; }
            }
            /// <summary>
            /// 総数
            /// </summary>
            public int TotalNum
            {
                // Starts at 0 like every int field here until a caller assigns it; nothing in this
                // class keeps it consistent with Num or MdbTotalNum.
                get { return m_totalnum; }
                set { m_totalnum = value; }
            }
            /// <summary>
            /// 通し番号
            /// </summary>
            public int Num
            {
                // Plain storage; the gap bookkeeping in LossStartNum and LossNum is not updated
                // when this changes, so callers must keep the three in step themselves.
                get { return m_Num; }
                set { m_Num = value; }
            }
            /// <summary>
            /// リトライ回数
            /// </summary>
            public int Retry
            {
                // Nothing here increments or caps the count; callers own both the counting and any
                // limit.
                get { return m_retry; }
                set { m_retry = value; }
            }
            /// <summary>
            /// LogIDのずれ
            /// </summary>
            public bool IsLogIDMiss
            {
                // Defaults to false as a bool field.
                get { return m_isLogIDMiss; }
                set { m_isLogIDMiss = value; }
            }
            /// <summary>
            /// 通信結果
            /// </summary>
            public LogStatusIndex LogStatus
            {
                // Until a caller assigns it, this reads as Com, because an enum field starts at
                // its zero value and Com is 0.
                get { return m_logstatus; }
                set { m_logstatus = value; }
            }
            /// <summary>
            /// ログ始端
            /// </summary>
            public int StartText
            {
                get { return m_starttext; }
                set { m_starttext = value; }
            }
            /// <summary>
            /// データ長
            /// </summary>
            public int DataNum
            {
                get { return m_dataNum; }
                set { m_dataNum = value; }
            }
            /// <summary>
            /// 通し番号のずれ開始
            /// </summary>
            public int LossStartNum
            {
                // Like LossNum below, this is only stored here; it is not derived from Num or
                // TotalNum.
                get { return m_LossStartNum; }
                set { m_LossStartNum = value; }
            }
            /// <summary>
            /// 通し番号の欠損数
            /// </summary>
            public int LossNum
            {
                get { return m_LossNum; }
                set { m_LossNum = value; }
            }
            /// <summary>
            /// 積分値ログの欠損フラグ
            /// </summary>
            public bool IsEnableDeficit
            {
                // Initialised explicitly to false, so a fresh LogData reports no deficit.
                get { return m_isenableDeficit; }
                set { m_isenableDeficit = value; }
            }
            /// <summary>
            /// 最初のデータ
            /// </summary>
            public bool IsFirstData
            {
                // Starts as true on every new LogData and stays true until a caller sets it to
                // false.
                get { return m_firstdata; }
                set { m_firstdata = value; }
            }
            /// <summary>
            /// 00個数
            /// </summary>
            public bool Is00Data
            {
                // Holds only true or false.
                get { return m_00data; }
                set { m_00data = value; }
            }
            /// <summary>
            /// Null until a caller assigns an array, so callers must assign it before indexing. The
            /// getter hands out the same array, so writing an element through the returned
            /// reference changes this object's state.
            /// </summary>
            public bool[] IsInsert
            {
                get { return m_isInsert; }
                set { m_isInsert = value; }
            }

            /// <summary>
            /// ログトリガ
            /// </summary>
            public bool IsLogTrigger {
                // Defaults to false.
                get { return m_isLogTrigger; }
                set { m_isLogTrigger = value; }
            }

            /// <summary>
            /// ログ挿入
            /// </summary>
            public bool IsLogInsert {
                get { return m_isLogInsert; }
                set { m_isLogInsert = value; }
            }


            /// <summary>
            /// 最後の時刻
            /// </summary>
            public DateTime LastDate
            {
                // Reads as DateTime.MinValue until assigned, because that is the default of a
                // DateTime field.
                get { return m_Lastdate; }
                set { m_Lastdate = value; }
            }
            /// <summary>
            /// 最後のサンプリング値
            /// </summary>
            public TransmitterData.Samplings LastSampling
            {
                // Never null on a new LogData, since the field is initialised with a fresh
                // Samplings; the setter accepts null, after which callers reading members through
                // it would throw.
                get { return m_LastSampling; }
                set { m_LastSampling = value; }
            }
            /// <summary>
            /// 欠損table
            /// </summary>
            public AnalysisMD.ds.dsLogData.収録データDataTable LossTable
            {
                // Each LogData starts with its own empty table instance; the getter returns that
                // instance, so rows added by a caller land directly in this object.
                get { return m_losstb; }
                set { m_losstb = value; }
            }
            /// <summary>
            /// 欠損table
            /// </summary>
            public AnalysisMD.ds.dsLogData.収録データ_SQLServerDataTable LossTableSQL
            {
                // Same ownership as LossTable: an empty table created per LogData and shared by
                // reference with whoever reads it.
                get { return m_losstbsql; }
                set { m_losstbsql = value; }
            }

            /// <summary>
            /// 日付記録用配列
            /// </summary>
            public System.Collections.ArrayList LogRecordDate
            {
                // An untyped ArrayList that starts empty; its elements come back as object, so
                // readers must cast to whatever type the writers stored.
                get { return m_LogRecordDate; }
                set { m_LogRecordDate = value; }
            }


            /// <summary>
            /// 前の日付
            /// </summary>
            public DateTime BeforeDate
            {
                // Like the other DateTime fields here, reads as DateTime.MinValue until a caller
                // assigns it.
                get { return m_BeforeDate; }
                set { m_BeforeDate = value; }
            }
            /// <summary>
            /// 通し番号の欠損start日時
            /// </summary>
            public DateTime LossStartDate
            {
                // Starts at DateTime.MinValue; nothing here keeps it before or equal to
                // LossEnddate.
                get { return m_LossStartdate; }
                set { m_LossStartdate = value; }
            }
            /// <summary>
            /// 通し番号の欠損end日時
            /// </summary>
            public DateTime LossEnddate
            {
                // Starts at DateTime.MinValue until assigned.
                get { return m_LossEnddate; }
                set { m_LossEnddate = value; }
            }


            /// <summary>
            /// MDBの総個数
            /// </summary>
            private int m_MdbTotalNum;
            /// <summary>
            /// 終端時刻
            /// </summary>
            private DateTime m_EndDate;

            /// <summary>
            /// MDBの総個数
            /// </summary>
            public int MdbTotalNum
            {
                // Starts at 0; kept apart from TotalNum, and nothing here links the two.
                get { return m_MdbTotalNum; }
                set { m_MdbTotalNum = value; }
            }
            /// <summary>
            /// 終端時刻
            /// </summary>
            public DateTime EndDate
            {
                // Starts at DateTime.MinValue; MonitorData and WarningData each keep their own
                // separate EndDate.
                get { return m_EndDate; }
                set { m_EndDate = value; }
            }



            /// <summary>
            /// 通信結果
            /// </summary>
            public enum LogStatusIndex
            {
                /// <summary>
                /// 書換要求
                /// </summary>
                Com = 0,
                /// <summary>
                /// 成功
                /// </summary>
                Success = 1,
                /// <summary>
                /// 欠損
                /// </summary>
                Deficit = 2,
                /// <summary>
                /// 失敗
                /// </summary>
                Failure = 3,
                /// <summary>
                /// 終端到達
                /// </summary>
                End = 4
            }
        }

        /// <summary>
        /// モニタ情報
        /// </summary>
        [Serializable()]
        public class MonitorData : TransmitterData
        {
            /// <summary>
            /// 値
            /// </summary>
            private double m_value;
            /// <summary>
            /// 値
            /// </summary>
            public double Value
            {
                // Defaults to 0.0.
                get { return m_value; }
                set { m_value = value; }
            }
            /// <summary>
            /// 単位
            /// </summary>
            private string m_Unit;
            /// <summary>
            /// 単位
            /// </summary>
            public string Unit
            {
                // Null until assigned, unlike WarningData.Unit, which starts as string.Empty;
                // callers reading it on a fresh MonitorData must allow for null.
                get { return m_Unit; }
                set { m_Unit = value; }
            }

            /// <summary>
            /// 終端時刻
            /// </summary>
            private DateTime m_EndDate;
            /// <summary>
            /// 終端時刻
            /// </summary>
            public DateTime EndDate
            {
                get { return m_EndDate; }
                set { m_EndDate = value; }
            }
        }

        /// <summary>
        /// 異常情報
        /// </summary>
        [Serializable()]
        public class WarningData : AnalysisMD.TransmitterData
        {
            /// <summary>
            /// 値
            /// </summary>
            private short m_value;
            /// <summary>
            /// 値
            /// </summary>
            public short Value
            {
                // A short, so values outside -32768 to 32767 cannot be stored without a cast.
                get { return m_value; }
                set { m_value = value; }
            }
            /// <summary>
            /// 単位
            /// </summary>
            private string m_Unit = string.Empty;
            /// <summary>
            /// 単位
            /// </summary>
            public string Unit
            {
                // Starts as string.Empty, but the setter also accepts null.
                get { return m_Unit; }
                set { m_Unit = value; }
            }

            /// <summary>
            /// Message
            /// </summary>
            private string m_Message = string.Empty;
            /// <summary>
            /// Message
            /// </summary>
            public string Message
            {
                // Starts as string.Empty; the setter accepts null as well.
                get { return m_Message; }
                set { m_Message = value; }
            }
            /// <summary>
            /// 終端時刻
            /// </summary>
            private DateTime m_EndDate;
            /// <summary>
            /// 終端時刻
            /// </summary>
            public DateTime EndDate
            {
                get { return m_EndDate; }
                set { m_EndDate = value; }
            }

            /// <summary>
            /// 関連項目のチェックワード
            /// </summary>
            private string m_WarningAbnormal = string.Empty;
            /// <summary>
            /// 関連項目のチェックワード
            /// </summary>
            public string WarningAbnormal
            {
                // Starts as string.Empty; stored as given with no format check.
                get { return m_WarningAbnormal; }
                set { m_WarningAbnormal = value; }
            }

            /// <summary>
            /// 関連項目
            /// </summary>
            private int m_warningequ;
            /// <summary>
            /// 関連項目
            /// </summary>
            public int WarningEqu
            {
                // Starts at 0.
                get { return m_warningequ; }
                set { m_warningequ = value; }
            }
        }

        /// <summary>
        /// 接近情報
        /// </summary>
        [Serializable()]
        public class NearData : AnalysisMD.TransmitterData
        {
        }
        /// <summary>
        /// ログ情報
        /// </summary>
        private LogData m_log;
        /// <summary>
        /// ログ情報
        /// </summary>
        public LogData Log
        {
            // The only field of BufferData, and null until assigned; MonitorData, WarningData and
            // NearData are nested types only and are not held by a BufferData instance.
            get { return m_log; }
            set { m_log = value; }
        }
    }
}
