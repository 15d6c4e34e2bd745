/*
 * Builds rows for the summary log. Each method fills Date, Name, CHName, Value, Unit and Contents
 * on this same instance and passes it to WriteSummaryData of a new SettingData. That happens once
 * for a message, once for the unit plus once per channel for a warning report, and once for a
 * data-loss alarm.
 */
using System;

namespace AnalysisMD
{
    public class SummaryData
    {
        private System.DateTime m_Date;
        private string m_chName;
        private string m_value;
        private string m_Unit;
        private string m_Contents;
        private string m_Name = string.Empty;

        public System.DateTime Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }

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

        public string CHName
        {
            get
            {
                return m_chName;
            }
            set
            {
                m_chName = value;
            }
        }

        public string Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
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

        public string Contents
        {
            get
            {
                return m_Contents;
            }
            set
            {
                m_Contents = value;
            }
        }


        public void MessageWrite(string msg)
        {
            // A new SettingData is created on every call.
            SettingData settingData = new SettingData();

            Date = DateTime.Now;
            Name = string.Empty;
            CHName = string.Empty;
            Value = string.Empty;
            Unit = string.Empty;
            Contents = msg;
            settingData.WriteSummaryData(this);
        }

        public void MessageWrite(string name, string msg)
        {
            SettingData settingData = new SettingData();

            Date = DateTime.Now;
            Name = name;
            CHName = string.Empty;
            Value = string.Empty;
            Unit = string.Empty;
            Contents = msg;
            settingData.WriteSummaryData(this);
        }

        public void WarningWrite(BufferData.WarningData warning)
        {
            SettingData settingData = new SettingData();
            CHData[] ch = warning.GetChs();
            frmCsvExport csvExport = new frmCsvExport();

            // The row date is the warning's end time, not the current time.
            Date = warning.EndDate;
            Name = warning.Name;
            if (warning.WarningAbnormal != string.Empty)
            {
                Contents = warning.WarningAbnormal + "更新";
            }
            else
            {
                Contents = "機器異常無し";
            }
            // The unit-level row is written with CHName, Value and Unit cleared.
            CHName = string.Empty;
            Value = string.Empty;
            Unit = string.Empty;
            // The instance is reused for the channel rows that follow, so each write has to take
            // the field values before they are overwritten.
            settingData.WriteSummaryData(this);
            for (int i = 0; i < ch.Length; i++)
            {
                // Rows are written only for indexes below both the array length and warning.ChNum.
                // With ChNum 1 and two channels, only channel 1 is written.
                if (i < warning.ChNum)
                {
                    // Channel names are 1-based numbers; Date and Name stay as set for the unit
                    // row.
                    CHName = (i + 1).ToString();

                    // The value shown is the last element of Data; an empty list writes an empty
                    // Value.
                    if (ch[i].Data.Count > 0)
                        Value = csvExport.DBParametersChange(Convert.ToSingle(ch[i].Data[ch[i].Data.Count - 1]));
                    else
                        Value = string.Empty;
                    Unit = ch[i].Unit;

                    if (ch[i].WarningType != string.Empty)
                    {
                        Contents = ch[i].WarningType + "更新";
                    }
                    else
                    {
                        Contents = "測定警報無し";
                    }
                    settingData.WriteSummaryData(this);

                }
            }
        }

        public void DataLossWrite(TransmitterData _transmitter, bool iswarning)
        {

            SettingData settingData = new SettingData();

            // Only Date, Name and Contents are set. CHName, Value and Unit keep whatever an
            // earlier call on this instance left, or null on a new instance.
            Date = System.DateTime.Now;
            Name = _transmitter.Name;
            Contents = "データ欠損警報";
            // The flag decides whether the alarm text is recorded as raised or cleared.
            if (iswarning)
                Contents += "発生";
            else
                Contents += "解除";
            settingData.WriteSummaryData(this);
        }

    }
}
