/*
 * Holds the latest status of one transmitter. It has signal, displayed signal, battery and
 * recording values, an AC connection flag, alarm type text for channels 1 and 2, and a
 * device-abnormal text, plus a shallow Clone.
 */
namespace AnalysisMD
{
    public class TransmitterInfo
    {
        /// <summary>
        /// These short status values hold -1 instead of 0 until assigned.
        /// </summary>
        private short m_Denpa = -1;
        public short Denpa
        {
            get { return m_Denpa; }
            set { m_Denpa = value; }
        }
        private short m_DispDenpa = -1;
        public short DispDenpa
        {
            get { return m_DispDenpa; }
            set { m_DispDenpa = value; }
        }
        private short m_Battery = -1;
        public short Battery
        {
            get { return m_Battery; }
            set { m_Battery = value; }
        }
        private bool m_ACConn = false;   // AC接続
        public bool IsACConn
        {
            get { return m_ACConn; }
            set { m_ACConn = value; }
        }
        private short m_Recording = -1;
        public short Recording
        {
            get { return m_Recording; }
            set { m_Recording = value; }
        }

        private string m_warningTypeCH1 = ""; //警報種別(CH-1警報状態)          
        public string WarningTypeCH1
        {
            get { return m_warningTypeCH1; }
            set { m_warningTypeCH1 = value; }
        }
        private string m_warningTypeCH2 = ""; //警報種別(CH-2警報状態)          
        public string WarningTypeCH2
        {
            get { return m_warningTypeCH2; }
            set { m_warningTypeCH2 = value; }
        }
        private string m_WarningAbnormal = ""; //機器異常          
        public string WarningAbnormal
        {
            get { return m_WarningAbnormal; }
            set { m_WarningAbnormal = value; }
        }
        /// <summary>
        /// MemberwiseClone copies every field. All of them are shorts, a bool or strings, so the
        /// copy shares nothing that can be changed in place.
        /// </summary>
        public TransmitterInfo Clone()
        {
            return (TransmitterInfo)MemberwiseClone();
        }
    }
}
