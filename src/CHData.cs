/*
 * Holds the settings and running values of one analog measurement channel. These cover the scaling
 * coefficients and inputs, unit and offset, the enable flags and thresholds of several alarm
 * kinds, the alarm state, graph data, log file numbers and the list of measured values. Every
 * value sits in a private field behind a plain get/set property, so nothing is checked or derived
 * on assignment. Copy moves a fixed subset of settings from another channel, and Clone hands the
 * whole object to clsClone.CloneDeep. GetDecimalData turns a raw integer reading into a float by
 * putting a decimal point a given number of digits from the right.
 */
using System;
using System.Collections;

namespace AnalysisMD
{

    /// <summary>
    /// アナログ変換値を格納する構造体(インスタンスで配列として定義)
    /// </summary>

    [Serializable]
    public class CHData
    {
        private bool m_enabled;                //チャンネル有効
        /// <summary>
        /// Empty by default. SummaryData.WarningWrite treats any other value as an alarm type and
        /// writes it with a suffix; an empty value gives a fixed no-alarm text.
        /// </summary>
        private string m_warningType = "";     //警報種別                 
        /// <summary>
        /// Two int counters that only pass through WarningMea and UpWarningMea; nothing in this
        /// class changes them.
        /// </summary>
        private int m_warningmea=0;            //警報メール送信407
        private int m_upwarningmea = 0;        //警報終了メール送信408

        private bool m_iswarning;              //ch警報中
        /// <summary>
        /// Coefficients A and B each have a separate short that holds a decimal digit count. Copy
        /// moves A and B but not the decimal counts.
        /// </summary>
        private float m_CoefficientA;          //変換係数A
        private short m_CoefficientADecimal;   //変換係数A小数
        private float m_CoefficientB;          //変換係数B
        private short m_CoefficientBDecimal;   //変換係数B小数
        /// <summary>
        /// x1 and x2 are stored as given; no scaling is done with them in this class.
        /// </summary>
        private float m_x1;                    //アナログ入力値x1
        private float m_x2;                    //アナログ入力値x2
        private string  m_ScalingUnit;         //単位
        private int     m_Preheat;             //プリヒート
        private bool    m_LowerLimitZero;      //下限ゼロ
        private int     m_PulseValue;          //パルス値
        private string  m_PulseUnit;           //単位(データ単位)
        private float   m_Offset;              //オフセット
        /// <summary>
        /// Each alarm kind is a bool enable flag paired with a float threshold: HiHi, Hi, Low,
        /// LowLow, the up/down deviation pair and the addition high/low pair. This class only
        /// stores them and never compares readings against them.
        /// </summary>
        private bool    m_HiHiChk;
        private float   m_HiHiValue;           //精密警報_上上
        private bool    m_HiChk;               //精密警報_上方
        private float   m_HiValue;             //精密警報_上
        private bool    m_LowChk;              //精密警報_下
        private float   m_LowValue;
        private bool    m_LowLowChk;
        private float   m_LowLowValue;
        private bool    m_UpDevChk;            //24時間警報_上方値
        private float   m_UpDevValue;          //24時間警報_上
        private bool    m_DownDevChk;          //24時間警報_下方値
        private float   m_DownDevValue;        //24時間警報_下
        /// <summary>
        /// Copy does not move the addition alarm settings, AdditionRefValue, NearValue or
        /// AdditionValue.
        /// </summary>
        private bool    m_AdditionHighChk;     //加算警報_上下
        private float   m_AdditionHighValue;   //加算警報_上下値
        private bool    m_AdditionLowChk;
        private float   m_AdditionLowValue;
        private float   m_AdditionRefValue;    //加算基準値
        private float     m_nearvalue;          //近傍比較
        private float     m_AdditionValue;          //加算値
        /// <summary>
        /// Short counters that are only stored here; any updating happens outside this class.
        /// </summary>
        private short   m_WarningNum;          //24時間警報用変数
        private short   m_UpandDownNum;        //24時間警報用変数
        /// <summary>
        /// Created with each instance, so Graph is not null unless a caller assigns null. Copy
        /// replaces it with a clone of the source's graph.
        /// </summary>
        private GraphData m_graph = new GraphData(); //グラフデータ
        private int m_LogDataNum = 0;      //表示ログ・地中変位【測定データ値】ログファイル番号
        private int m_LogErrorNum = 0;     //異常ログファイル番号
        private string m_Unit = "";        //単位
        /// <summary>
        /// Display decimal places for the channel, 0 by default; Copy does not move it.
        /// </summary>
        private short m_Decimal = 0;       //小数点桁数
        private string m_LogData = string.Empty; //ログデータ


        public bool Enabled
        {
            get
            {
                return m_enabled;
            }

            set
            {
                m_enabled = value;
            }
        }

        public string WarningType
        {
            get
            {
                return m_warningType;
            }

            set
            {
                m_warningType = value;
            }
        }

        public int WarningMea
        {
            get
            {
                return m_warningmea;
            }

            set
            {
                m_warningmea = value;
            }
        }

        public bool IsWarning
        {
            get
            {
                return m_iswarning;
            }

            set
            {
                m_iswarning = value;
            }
        }

        public float CoefficientA
        {
            get
            {
                return m_CoefficientA;
            }

            set
            {
                m_CoefficientA = value;
            }
        }

        public short CoefficientADecimal
        {
            get
            {
                return m_CoefficientADecimal;
            }

            set
            {
                m_CoefficientADecimal = value;
            }
        }

        public float CoefficientB
        {
            get
            {
                return m_CoefficientB;
            }

            set
            {
                m_CoefficientB = value;
            }
        }

        public short CoefficientBDecimal
        {
            get
            {
                return m_CoefficientBDecimal;
            }

            set
            {
                m_CoefficientBDecimal = value;
            }
        }

        public float x1
        {
            get
            {
                return m_x1;
            }

            set
            {
                m_x1 = value;
            }
        }

        public float x2
        {
            get
            {
                return m_x2;
            }

            set
            {
                m_x2 = value;
            }
        }

        public string ScalingUnit
        {
            get
            {
                return m_ScalingUnit;
            }

            set
            {
                m_ScalingUnit = value;
            }
        }

        public int Preheat
        {
            get
            {
                return m_Preheat;
            }

            set
            {
                m_Preheat = value;
            }
        }

        public bool LowerLimitZero
        {
            get
            {
                return m_LowerLimitZero;
            }

            set
            {
                m_LowerLimitZero = value;
            }
        }

        public int PulseValue
        {
            get
            {
                return m_PulseValue;
            }

            set
            {
                m_PulseValue = value;
            }
        }

        public string PulseUnit
        {
            get
            {
                return m_PulseUnit;
            }

            set
            {
                m_PulseUnit = value;
            }
        }

        public float Offset
        {
            get
            {
                return m_Offset;
            }

            set
            {
                m_Offset = value;
            }
        }

        public bool HiHiChk
        {
            get
            {
                return m_HiHiChk;
            }

            set
            {
                m_HiHiChk = value;
            }
        }

        public float HiHiValue
        {
            get
            {
                return m_HiHiValue;
            }

            set
            {
                m_HiHiValue = value;
            }
        }

        public bool HiChk
        {
            get
            {
                return m_HiChk;
            }

            set
            {
                m_HiChk = value;
            }
        }

        public float HiValue
        {
            get
            {
                return m_HiValue;
            }

            set
            {
                m_HiValue = value;
            }
        }

        public bool LowChk
        {
            get
            {
                return m_LowChk;
            }

            set
            {
                m_LowChk = value;
            }
        }

        public float LowValue
        {
            get
            {
                return m_LowValue;
            }

            set
            {
                m_LowValue = value;
            }
        }

        public bool LowLowChk
        {
            get
            {
                return m_LowLowChk;
            }

            set
            {
                m_LowLowChk = value;
            }
        }

        public float LowLowValue
        {
            get
            {
                return m_LowLowValue;
            }

            set
            {
                m_LowLowValue = value;
            }
        }

        public bool UpDevChk
        {
            get
            {
                return m_UpDevChk;
            }

            set
            {
                m_UpDevChk = value;
            }
        }

        public float UpDevValue
        {
            get
            {
                return m_UpDevValue;
            }

            set
            {
                m_UpDevValue = value;
            }
        }

        public bool DownDevChk
        {
            get
            {
                return m_DownDevChk;
            }

            set
            {
                m_DownDevChk = value;
            }
        }

        public float DownDevValue
        {
            get
            {
                return m_DownDevValue;
            }

            set
            {
                m_DownDevValue = value;
            }
        }

        public bool AdditionHighChk
        {
            get
            {
                return m_AdditionHighChk;
            }

            set
            {
                m_AdditionHighChk = value;
            }
        }

        public float AdditionHighValue
        {
            get
            {
                return m_AdditionHighValue;
            }

            set
            {
                m_AdditionHighValue = value;
            }
        }

        public bool AdditionLowChk
        {
            get
            {
                return m_AdditionLowChk;
            }

            set
            {
                m_AdditionLowChk = value;
            }
        }

        public float AdditionLowValue
        {
            get
            {
                return m_AdditionLowValue;
            }

            set
            {
                m_AdditionLowValue = value;
            }
        }

        public float AdditionRefValue
        {
            get
            {
                return m_AdditionRefValue;
            }

            set
            {
                m_AdditionRefValue = value;
            }
        }

        public float NearValue
        {
            get
            {
                return m_nearvalue;
            }

            set
            {
                m_nearvalue = value;
            }
        }

        public float AdditionValue
        {
            get
            {
                return m_AdditionValue;
            }

            set
            {
                m_AdditionValue = value;
            }
        }

        public short WarningNum
        {
            get
            {
                return m_WarningNum;
            }

            set
            {
                m_WarningNum = value;
            }
        }

        public short UpandDownNum
        {
            get
            {
                return m_UpandDownNum;
            }

            set
            {
                m_UpandDownNum = value;
            }
        }

        /// <summary>
        /// The setter takes any reference, including null. Copy dereferences the source's Graph, so
        /// a null here makes this object unusable as a Copy source.
        /// </summary>
        public GraphData Graph
        {
            get
            {
                return m_graph;
            }

            set
            {
                m_graph = value;
            }
        }

        public int LogDataNum
        {
            get
            {
                return m_LogDataNum;
            }

            set
            {
                m_LogDataNum = value;
            }
        }

        public int LogErrorNum
        {
            get
            {
                return m_LogErrorNum;
            }

            set
            {
                m_LogErrorNum = value;
            }
        }

        public string Unit
        {
            get
            {
                return m_Unit;
            }

            set
            {
                m_Unit = value;
            }
        }

        /// <summary>
        /// チャンネル表示小数点
        /// </summary>
        public short Decimal
        {
            get
            {
                return m_Decimal;
            }

            set
            {
                m_Decimal = value;
            }
        }

        /// <summary>
        /// Measured values of the channel. SummaryData.WarningWrite converts the last element with
        /// Convert.ToSingle, so entries must convert to float and the newest value is read from the
        /// end.
        /// </summary>
        private ArrayList m_data = new ArrayList();

        /// <summary>
        /// The setter stores the given list itself. After Data = other.Data both objects share one
        /// ArrayList, and an Add through either is seen by both.
        /// </summary>
        public ArrayList Data
        {
            get
            {
                return m_data;
            }

            set
            {
                m_data = value;
            }
        }

        public string LogData
        {
            get
            {
                return m_LogData;
            }

            set
            {
                m_LogData = value;
            }
        }

        public int UpWarningMea
        {
            get
            {
                return m_upwarningmea;
            }

            set
            {
                m_upwarningmea = value;
            }
        }

        private ArrayList m_UnitList = new ArrayList();

        public ArrayList UnitList
        {
            get
            {
                return m_UnitList;
            }

            set
            {
                m_UnitList = value;
            }
        }

        /// <summary>
        /// Returns the result of clsClone.CloneDeep for this instance. Copy is the alternative that
        /// overwrites chosen members of an existing object instead.
        /// </summary>
        public CHData Clone()
        {
            return clsClone.CloneDeep(this);
        }

        /// <summary>
        /// Leaves every field at its initializer: empty WarningType, Unit and LogData, a new
        /// GraphData, empty lists, numbers 0 and bools false. ScalingUnit and PulseUnit stay null.
        /// </summary>
        public CHData()
        {

        }

        /// <summary>
        /// Overwrites scaling, pulse, offset, the HiHi/Hi/Low/LowLow and deviation alarm settings,
        /// Unit, Data and Graph from Ch. Every other field keeps its current value, including
        /// Enabled, the alarm state and mail counters, the coefficient decimal counts, Preheat,
        /// LowerLimitZero, the addition settings, Decimal and the log numbers. Ch and Ch.Graph must
        /// not be null.
        /// </summary>
        public void Copy(CHData Ch)
        {
            CoefficientA = Ch.CoefficientA;
            CoefficientB = Ch.CoefficientB;
            x1 = Ch.x1;
            x2 = Ch.x2;
            ScalingUnit = Ch.ScalingUnit;
            PulseValue = Ch.PulseValue;
            PulseUnit = Ch.PulseUnit;
            Offset = Ch.Offset;
            HiHiChk = Ch.HiHiChk;
            HiHiValue = Ch.HiHiValue;
            HiChk = Ch.HiChk;
            HiValue = Ch.HiValue;
            LowChk = Ch.LowChk;
            LowValue = Ch.LowValue;
            LowLowChk = Ch.LowLowChk;
            LowLowValue = Ch.LowLowValue;
            UpDevChk = Ch.UpDevChk;
            UpDevValue = Ch.UpDevValue;
            DownDevChk = Ch.DownDevChk;
            DownDevValue = Ch.DownDevValue;
            Unit = Ch.Unit;
            // The measurement list is shared by reference, not copied, while Graph below gets its
            // own clone.
            Data = Ch.Data;
            Graph = Ch.Graph.Clone();
        }

        /// <summary>
        /// Widens the int to long and uses the long overload, so both overloads give the same
        /// result.
        /// </summary>
        public float GetDecimalData(int data, short pos)
        {
            return GetDecimalData(Convert.ToInt64(data), pos);
        }
        /// <summary>
        /// Puts a decimal point pos digits from the right of the decimal text of data, then parses
        /// that text with Convert.ToSingle using the current culture. Example: data 12345 with pos
        /// 2 gives "123.45", which is 123.45.
        /// </summary>
        public float GetDecimalData(long data, short pos)
        {
            string num = data.ToString();
            float Result = data;
            // This branch handles text no longer than pos characters, minus sign included, so the
            // digits must be padded with leading zeros after "0.".
            if (num.Length - pos <= 0)
            {
                if (pos != 0)
                {
                    string sum = "0.";
                    // Counts the zeros needed between the point and the digits. For data 5 and pos
                    // 3, range is 2, sum becomes "0.00" and num "0.005", so Result is 0.005.
                    int range = pos - num.Replace("-", "").Length;
                    for (int i = 0; i < range; i++)
                    {
                        sum += "0";
                    }
                    // A negative value keeps its sign in front: data -5 with pos 3 becomes
                    // "-0.005".
                    if (num.IndexOf('-') < 0)
                        num = sum + num;
                    else
                        num = "-" + sum + num.Replace("-", "");
                    Result = Convert.ToSingle(num);
                }
            }
            else
            {
                // Reached when the text is longer than pos. The minus sign counts in that length,
                // so data -12 with pos 2 gives "-.12", which parses as -0.12.
                if (pos > 0 && num.Length >= pos)
                {
                    num = num.Substring(0, num.Length - pos) + "." + num.Substring(num.Length - pos, pos);
                }
                else
                {
                    // For pos 0 or a negative pos the text is the plain integer, so Result equals
                    // data.
                    num = data.ToString();
                }
                Result = Convert.ToSingle(num);
            }
            return Result;
        }
    }
}
