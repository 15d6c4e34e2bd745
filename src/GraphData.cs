/*
 * Holds the settings and data behind one graph view: two measurement targets with decimal
 * positions, auto-range flags and min/max values, boundary-line flags and positions, the logged
 * samples with their max, min, average and sampling interval, e-signature strings, and the
 * transmitters shown. The class and its nested LogValue are marked Serializable, so binary
 * serialization covers all their fields, private ones included. Almost every member is a plain
 * get/set pair. The log samples and transmitters use Get/Set methods that hand over the array
 * reference itself. UnitGroup is the only computation: it collects the distinct non-blank units
 * from a transmitter table's 単位1 and 単位2 columns.
 */
using System;
using System.Linq;
using System.Data;

namespace AnalysisMD
{
    [Serializable]
    public class GraphData
    {
        /// <summary>
        /// まだグラフ表示したことない
        /// </summary>
        private bool m_first = true;

      　/// <summary>
　　 /// まだグラフ表示したことない
　　 /// </summary>
        public bool IsFirst
        {
            // Starts true; nothing in this class clears it, so the caller must set it false after
            // the first display.
            get { return m_first; }
            set { m_first = value; }
        }

        /// <summary>
        /// オーバーフローしたか
        /// </summary>
        private bool m_isoverflow;
        public bool IsOverFlow
        {
            get { return m_isoverflow; }
            set { m_isoverflow = value; }
        }

        /// <summary>
        /// CSV保存のファイル名
        /// </summary>
        private string m_filename = string.Empty;

       　/// <summary>
　　 /// CSV保存のファイル名
　　 /// </summary>
        public string FileName
        {
            // Starts as an empty string rather than null.
            get { return m_filename; }
            set { m_filename = value; }
        }

        /// <summary>
        /// グラフ表示のオンオフ
        /// </summary>
        private bool m_plot = true;

       　/// <summary>
　　 /// グラフ表示のオンオフ
　　 /// </summary>
        public bool IsPlot
        {
            get { return m_plot; }
            set { m_plot = value; }
        }

        /// <summary>
        /// 受信器開始日時
        /// </summary>
        private DateTime m_startDate;

      　/// <summary>
　　 /// 受信器開始日時
　　 /// </summary>
        public DateTime StartDate
        {
            // StartDate and EndDate default to DateTime.MinValue; nothing here checks that EndDate
            // comes after StartDate.
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        /// <summary>
        /// 受信器終了日時
        /// </summary>
        private DateTime m_endDate;
       　/// <summary>
　　 /// 受信器終了日時
　　 /// </summary>
        public DateTime EndDate
        {
            get { return m_endDate; }
            set { m_endDate = value; }
        }

        /// <summary>
        /// 更新周期
        /// </summary>
        private int m_range = 1;

       　/// <summary>
　　 /// 更新周期
　　 /// </summary>
        public int Range
        {
            // Starts at 1; the setter stores zero or negative values unchanged.
            get { return m_range; }
            set { m_range = value; }
        }


        /// <summary>
        /// 測定対象
        /// </summary>
        private string m_measurement1 = "設定無し";

      　/// <summary>
　　 /// 測定対象
　　 /// </summary>
        public string Measurement1
        {
            // Both measurement targets start as the text 設定無し rather than empty.
            get { return m_measurement1; }
            set { m_measurement1 = value; }
        }

        /// <summary>
        /// 測定対象
        /// </summary>
        private string m_measurement2 = "設定無し";

      　/// <summary>
　　 /// 測定対象
　　 /// </summary>
        public string Measurement2
        {
            get { return m_measurement2; }
            set { m_measurement2 = value; }
        }
      
        /// <summary>
        /// 小数点位置
        /// </summary>
        private int m_Decimal1;

      　/// <summary>
　　 /// 小数点位置
　　 /// </summary>
        public int Decimal1
        {
            // Both decimal positions start at 0 and are stored as given, with no range check.
            get { return m_Decimal1; }
            set { m_Decimal1 = value; }
        }

        /// <summary>
        /// 小数点位置
        /// </summary>
        private int m_Decimal2;

       　/// <summary>
　　 /// 小数点位置
　　 /// </summary>
        public int Decimal2
        {
            get { return m_Decimal2; }
            set { m_Decimal2 = value; }
        }

        /// <summary>
        /// 左軸の単位
        /// </summary>
        private bool m_AutoRange1 = true;

       　/// <summary>
　　 /// 左軸の単位
　　 /// </summary>
        public bool AutoRange1
        {
            get { return m_AutoRange1; }
            set { m_AutoRange1 = value; }
        }

       　/// <summary>
　　 /// 右軸の単位
　　 /// </summary>
        private bool m_AutoRange2 = true;

       　/// <summary>
　　 /// 右軸の単位
　　 /// </summary>
        public bool AutoRange2
        {
            get { return m_AutoRange2; }
            set { m_AutoRange2 = value; }
        }

      　/// <summary>
　　 /// 最大値
　　 /// </summary>
        private double m_Max1;

      　/// <summary>
　　 /// 最大値
　　 /// </summary>
        public double Max1
        {
            // Max1, Max2, Min1 and Min2 all start at 0 and are independent; nothing here keeps a
            // minimum below its maximum.
            get { return m_Max1; }
            set { m_Max1 = value; }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        private double m_Max2;

      　/// <summary>
　　 /// 最大値
　　 /// </summary>
        public double Max2
        {
            get { return m_Max2; }
            set { m_Max2 = value; }
        }



        /// <summary>
        /// 最小値
        /// </summary>
        private double m_Min1;

      　/// <summary>
　　 /// 最小値
　　 /// </summary>
        public double Min1
        {
            get { return m_Min1; }
            set { m_Min1 = value; }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        private double m_Min2;

       　/// <summary>
　　 /// 最小値
　　 /// </summary>
        public double Min2
        {
            get { return m_Min2; }
            set { m_Min2 = value; }
        }

        /// <summary>
        /// 境界線の開始位置を描くかどうか
        /// </summary>
        private bool m_isstadardLineStart1 = false;

      　/// <summary>
　　 /// 境界線の開始位置を描くかどうか
　　 /// </summary>
        public bool IsStandardLineStart1
        {
            // Each side has one draw flag and two positions (_1 and _2); the flags start false and
            // the positions at 0.
            get { return m_isstadardLineStart1; }
            set { m_isstadardLineStart1 = value; }
        }

        /// <summary>
        /// 境界線の開始位置
        /// </summary>
        private double m_stadardLineStart1_1;

       　/// <summary>
　　 /// 境界線の開始位置
　　 /// </summary>
        public double StandardLineStart1_1
        {
            get { return m_stadardLineStart1_1; }
            set { m_stadardLineStart1_1 = value; }
        }

        /// <summary>
        /// 境界線の開始位置
        /// </summary>
        private double m_stadardLineStart1_2;

      　/// <summary>
　　 /// 境界線の開始位置
　　 /// </summary>
        public double StandardLineStart1_2
        {
            get { return m_stadardLineStart1_2; }
            set { m_stadardLineStart1_2 = value; }
        }

        /// <summary>
        /// 境界線の開始位置を描くかどうか
        /// </summary>
        private bool m_isstadardLineStart2 = false;

       　/// <summary>
　　 /// 境界線の開始位置を描くかどうか
　　 /// </summary>
        public bool IsStandardLineStart2
        {
            get { return m_isstadardLineStart2; }
            set { m_isstadardLineStart2 = value; }
        }

        /// <summary>
        /// 境界線の開始位置
        /// </summary>
        private double m_stadardLineStart2_1;

      　/// <summary>
　　 /// 境界線の開始位置
　　 /// </summary>
        public double StandardLineStart2_1
        {
            get { return m_stadardLineStart2_1; }
            set { m_stadardLineStart2_1 = value; }
        }

        /// <summary>
        /// 境界線の開始位置
        /// </summary>
        private double m_stadardLineStart2_2;

      　/// <summary>
　　 /// 境界線の開始位置
　　 /// </summary>
        public double StandardLineStart2_2
        {
            get { return m_stadardLineStart2_2; }
            set { m_stadardLineStart2_2 = value; }
        }

        /// <summary>
        /// 測定情報はここに格納
        /// </summary>
        private LogValue[] m_logData = new LogValue[0];

      　/// <summary>
　　 /// 測定情報はここに格納
　　 /// </summary>
        public LogValue[] GetLogData()
        {
            // Returns the stored array itself, not a copy, so element changes made by a caller are
            // seen by every holder of this object and by its clones.
            return this.m_logData;
        }
        
        /// <summary>
        ///測定情報はここに格納
        /// </summary>
        /// <param name="LogData"></param>
        public void SetLogData(LogValue [] LogData)
        {
            // Keeps the caller's array reference; null is accepted, and GetLogData then returns
            // null.
            this.m_logData = LogData;
        }

        /// <summary>
        /// 測定の最大値
        /// </summary>
        private double m_LogMaxValue;

      　/// <summary>
　　 /// 測定の最大値
　　 /// </summary>
        public double LogMaxValue
        {
            // LogMaxValue, LogMinValue and LogAveValue are stored values only; nothing here
            // computes them from the log data, so they stay 0 until set.
            get { return m_LogMaxValue; }
            set { m_LogMaxValue = value; }
        }

        /// <summary>
        /// 測定の最小値
        /// </summary>
        private double m_LogMinValue;

      　/// <summary>
　　 /// 測定の最小値
　　 /// </summary>
        public double LogMinValue
        {
            get { return m_LogMinValue; }
            set { m_LogMinValue = value; }
        }

        /// <summary>
        /// 測定の平均値
        /// </summary>
        private double m_LogAveValue;

       　/// <summary>
　　 /// 測定の平均値
　　 /// </summary>
        public double LogAveValue
        {
            get { return m_LogAveValue; }
            set { m_LogAveValue = value; }
        }

        /// <summary>
        /// サンプリング周期
        /// </summary>
        private TimeSpan m_LogSamplingInterval;

       　/// <summary>
　　 /// サンプリング周期
　　 /// </summary>
        public TimeSpan LogSamplingInterval
        {
            // Defaults to TimeSpan.Zero.
            get { return m_LogSamplingInterval; }
            set { m_LogSamplingInterval = value; }
        }

        /// <summary>
        /// Eサイン情報のService名,ユーザー名,日時,コメント,
        /// </summary>
        private string[] m_Esignature = new string[0];

       　/// <summary>
　　 /// Eサイン情報のService名,ユーザー名,日時,コメント,
　　 /// </summary>
        public string[] Esignature
        {
            // Starts as an empty array; nothing here fixes how many entries it holds or their
            // order.
            get { return m_Esignature; }
            set { m_Esignature = value; }
        }

        /// <summary>
        /// グラフ表示された送信器の情報
        /// </summary>
        private TransmitterData[] m_transmitter = new TransmitterData[0];

       　/// <summary>
　　 /// グラフ表示された送信器の情報を設定
　　 /// </summary>
        public void SetTransmitterData(TransmitterData[] transmitter)
        {
            // Keeps the reference passed in, as SetLogData does.
            this.m_transmitter = transmitter;
        }

       　/// <summary>
　　 /// グラフ表示された送信器の情報を取得
　　 /// </summary>
        public TransmitterData[] GetTransmitterData()
        {
            return this.m_transmitter;
        }

        /// <summary>
        /// Nested serializable record for one sample: a value, its timestamp, and a unit string
        /// that starts empty.
        /// </summary>
        [Serializable]
        public class LogValue
        {
            private double m_logdata;
            private DateTime m_date;
            private string m_unit = string.Empty;
            public double LogData
            {
                get { return m_logdata; }
                set { m_logdata = value; }
            }
            public DateTime LogDate
            {
                get { return m_date; }
                set { m_date = value; }
            }
            public string Unit
            {
                get { return m_unit; }
                set { m_unit = value; }
            }

            /// <summary>
            /// クローン作成
            /// </summary>
            /// <returns>クローン</returns>
            public LogValue Clone()
            {
                // The fields are a double, a DateTime and an immutable string, so this
                // MemberwiseClone yields a fully independent copy.
                return (LogValue)this.MemberwiseClone();
            }
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public GraphData Clone()
        {
            // Shallow copy: scalar settings are copied, but the clone shares the log, e-signature
            // and transmitter arrays. Replacing an array through a setter affects one instance,
            // while editing its elements affects both.
            return (GraphData)this.MemberwiseClone();
        }

       　/// <summary>
　　 /// DataTable単位をグループ化で使用できる形に変更する
　　 /// </summary>
　　 /// <param name="_tb"></param>
　　 /// <returns></returns>
        public System.Data.DataTable UnitGroup(System.Data.DataTable _tb)
        {
            // Returned as is, with no columns at all, when no row passes the filter below.
            System.Data.DataTable newtb = new System.Data.DataTable();

            //送信器データのログデータ数が1つ以上で単位が空欄では無い場合のみ他の処理へ移る
            if (_tb.Select("収録データ数 > '0'").Length == 0) return newtb;

            // The view exposes every row of the input, not only those that passed the filter
            // above.
            DataView dv = new DataView(_tb);
            newtb.Columns.Add("単位");
            // Two passes, for the columns 単位1 and 単位2.
            for (int i = 0; i < 2; i++)
            {
                // ToTable with distinct set to true returns one row per different raw value of
                // that column, before any trimming.
                foreach (DataRow dr in dv.ToTable("送信器グループ", true, new string[] { "単位" + (i + 1).ToString() }).Rows)
                {
                    // Values that are empty or whitespace after trimming are dropped; each kept
                    // value is stored trimmed.
                    if (dr["単位" + (i + 1).ToString()].ToString().Trim() != string.Empty)
                    {
                        newtb.Rows.Add(new object[] { dr["単位" + (i + 1).ToString()].ToString().Trim() });
                    }
                }
            }

            //全単位を一つに
            dv = new DataView(newtb);
            // The second distinct pass merges duplicates across the two columns and those created
            // by trimming. Example: 単位1 values ℃ and "℃ " with 単位2 values % and blank give ℃, ℃, %
            // before this line and ℃, % after it.
            newtb = dv.ToTable("送信器グループ", true, new string[] { "単位" });
            // The result is named 送信器グループ and holds the single column 単位.
            return newtb;
        }
    }
}
