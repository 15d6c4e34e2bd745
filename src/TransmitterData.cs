/*
 * Holds one transmitter's settings and collected state. That covers identification, grouping and
 * naming, recording title and start date, sampling interval, alarm watch times and weekdays,
 * routing and polling position, calculation flags, record dates and its channels. Plain properties
 * store the values. The channel array is reachable only through GetChs and SetChs, which copy the
 * array but not the CHData objects in it. The constructor starts with two channels, and Clone
 * hands the object to clsClone.CloneDeep.
 */
using System;

namespace AnalysisMD
{
    [Serializable]
    public class TransmitterData
    {
        private byte  m_Type;                        // 動作テーブル情報種別
        /// <summary>
        /// new int() and new byte() are simply 0.
        /// </summary>
        private int   m_ID        = new int();       // ID
        private byte  m_Version   = new byte();      // 動作テーブル情報バージョン
        private string  m_GroupName;                 // グループ名(見出し)
        private string  m_Syuroku;                   // 集録タイトル
        private System.DateTime m_startdate;         // 記録開始日時
        private Samplings m_sampling = new Samplings();        // サンプリング間隔
        private bool    m_OutWarning     ;           // 警報データ出力
        private bool    m_TerminalBlock  ;           // 端末送信ブロック化
        private bool    m_KeyLock        ;           // キーボードロック
        private bool    m_WatchAlways    ;           // 常時監視
        /// <summary>
        /// Stored as full DateTime values; this class does not limit them to the hour range in the
        /// comments.
        /// </summary>
        private System.DateTime m_WarninWatchTime1;  // 警報監視時間1 0～23時
        private System.DateTime m_WarninWatchTime2;  // 警報監視時間2 0～23時
        private short   m_WarninWatchWeek        ;   // 警報監視曜日 日～土 ビット
        private short   m_Rooting        ;           // ルーティング
        private short   m_ParentsRouteNo ;           // 親機経路番号
        private int     m_PolingOrder  = 0;           // ポーリング順序(0は全体のトップから始まる)
        private bool    m_Terminal     = false;       // 末端送信機
        private int     m_TerminalNo   = 0;           // 末端通し番号
        /// <summary>
        /// Starts at 1, while the other counters start at 0.
        /// </summary>
        private int     m_GroupNo      = 1;           // グループ番号
        private string  m_Name         = string.Empty;// 名前
        private TotalFlag m_totalFlag  = new TotalFlag();                // 演算フラグ
        /// <summary>
        /// Empty arrays rather than null; the constructor replaces m_ch with two channels.
        /// </summary>
        private DateTime[] m_RecordDate = new DateTime[0];               // 記録開始日時
        private CHData[] m_ch = new CHData[0];                           // チャンネルデータ
        /// <summary>
        /// Independent of m_ch.Length, and nothing here keeps the two in step.
        /// SummaryData.WarningWrite bounds its channel loop by both.
        /// </summary>
        private int m_chnum=0;                                           // チャンネル数
        private int m_BufferUniqueID=0;                                  // 一意の番号
        private int m_bufferNum = 0;                                     // バッファーに保持するデータ数


        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        public byte Type
        {
            get
            {
                return m_Type;
            }

            set
            {
                m_Type = value;
            }
        }

        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                m_ID = value;
            }
        }

        public byte Version
        {
            get
            {
                return m_Version;
            }

            set
            {
                m_Version = value;
            }
        }

        public string GroupName
        {
            get
            {
                return m_GroupName;
            }

            set
            {
                m_GroupName = value;
            }
        }

        public string Syuroku
        {
            get
            {
                return m_Syuroku;
            }

            set
            {
                m_Syuroku = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return m_startdate;
            }

            set
            {
                m_startdate = value;
            }
        }

        /// <summary>
        /// Created with each instance; the setter can replace it with another Samplings, or with
        /// null.
        /// </summary>
        public Samplings Sampling
        {
            get
            {
                return m_sampling;
            }

            set
            {
                m_sampling = value;
            }
        }

        public bool OutWarning
        {
            get
            {
                return m_OutWarning;
            }

            set
            {
                m_OutWarning = value;
            }
        }

        public bool TerminalBlock
        {
            get
            {
                return m_TerminalBlock;
            }

            set
            {
                m_TerminalBlock = value;
            }
        }

        public bool KeyLock
        {
            get
            {
                return m_KeyLock;
            }

            set
            {
                m_KeyLock = value;
            }
        }

        public bool WatchAlways
        {
            get
            {
                return m_WatchAlways;
            }

            set
            {
                m_WatchAlways = value;
            }
        }

        public DateTime WarninWatchTime1
        {
            get
            {
                return m_WarninWatchTime1;
            }

            set
            {
                m_WarninWatchTime1 = value;
            }
        }

        public DateTime WarninWatchTime2
        {
            get
            {
                return m_WarninWatchTime2;
            }

            set
            {
                m_WarninWatchTime2 = value;
            }
        }

        public short WarninWatchWeek
        {
            get
            {
                return m_WarninWatchWeek;
            }

            set
            {
                m_WarninWatchWeek = value;
            }
        }

        public short Rooting
        {
            get
            {
                return m_Rooting;
            }

            set
            {
                m_Rooting = value;
            }
        }

        public short ParentsRouteNo
        {
            get
            {
                return m_ParentsRouteNo;
            }

            set
            {
                m_ParentsRouteNo = value;
            }
        }

        public int PolingOrder
        {
            get
            {
                return m_PolingOrder;
            }

            set
            {
                m_PolingOrder = value;
            }
        }

        public bool Terminal
        {
            get
            {
                return m_Terminal;
            }

            set
            {
                m_Terminal = value;
            }
        }

        public int TerminalNo
        {
            get
            {
                return m_TerminalNo;
            }

            set
            {
                m_TerminalNo = value;
            }
        }

        public int GroupNo
        {
            get
            {
                return m_GroupNo;
            }

            set
            {
                m_GroupNo = value;
            }
        }


        public TotalFlag TotalFlag
        {
            get
            {
                return m_totalFlag;
            }

            set
            {
                m_totalFlag = value;
            }
        }

        public int ChNum
        {
            get
            {
                return m_chnum;
            }

            set
            {
                m_chnum = value;
            }
        }

        public int BufferUniqueID
        {
            get
            {
                return m_BufferUniqueID;
            }

            set
            {
                m_BufferUniqueID = value;
            }
        }

        public int BufferNum
        {
            get
            {
                return m_bufferNum;
            }

            set
            {
                m_bufferNum = value;
            }
        }

        /// <summary>
        /// Returned and stored as the array itself, unlike the channels. Changing an element
        /// through this property changes this object.
        /// </summary>
        public DateTime[] RecordDate
        {
            get
            {
                return m_RecordDate;
            }

            set
            {
                m_RecordDate =value;
            }
        }

        /// <summary>
        /// Array.Clone makes a new array holding the same CHData references. Replacing an element
        /// of the result leaves this object unchanged, but editing a channel's properties changes
        /// the stored channel.
        /// </summary>
        public CHData[] GetChs()
        {
            return (CHData[])m_ch.Clone();
        }

        /// <summary>
        /// Stores a new array holding the caller's CHData references, so later reassignments in the
        /// caller's array are not seen here. A null argument throws NullReferenceException.
        /// </summary>
        public void SetChs(CHData[] ch)
        {
            m_ch = (CHData[])ch.Clone();
        }

        /// <summary>
        /// Also marked Serializable, which serializing the owner requires because the owner holds a
        /// Samplings field.
        /// </summary>
        [Serializable]
        public class Samplings
        {
            private string m_Text;       // ポップアップ表示用
            /// <summary>
            /// Whole seconds; for example, 300 stands for five minutes.
            /// </summary>
            private int m_TotalSec;      // サンプリング間隔を秒で設定

            public string Text
            {
                get
                {
                    return m_Text;
                }

                set
                {
                    m_Text = value;
                }
            }

            public int TotalSec
            {
                get
                {
                    return m_TotalSec;
                }

                set
                {
                    m_TotalSec = value;
                }
            }
        }

        public TransmitterData()
        {
            // Each transmitter starts with two default CHData objects, while ChNum stays 0 until
            // assigned.
            m_ch= new CHData[2];
            for (int i = 0; i < m_ch.Length; i++)
            {
                m_ch[i] = new CHData();
            }
        }

        public TransmitterData Clone()
        {
            // Returns what clsClone.CloneDeep builds from this object. ExTreeNode.Clone uses it to
            // give a copied node its own transmitter data.
            return clsClone.CloneDeep(this); 
        }

    }
}
