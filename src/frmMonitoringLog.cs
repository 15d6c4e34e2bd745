/*
 * Shows monitoring readings for up to five terminals in side-by-side text boxes, each with an ID
 * label and a save check box. On load it walks m_data.Terminals and fills the first five slots in
 * order, and UpdateMonitor later appends one line per reading to a slot chosen by a 1-based index.
 * Controls are fetched by building a field name such as "txtTerminal3" and looking it up by
 * reflection, so the designer field names and slot numbers must stay in step. The save button
 * writes each checked slot's text to its own file.
 */
using System;
using System.Windows.Forms;


namespace AnalysisMD
{
    /// <summary>
    /// モニタリングログ
    /// </summary>
    public partial class frmMonitoringLog : AnalysisMD.ctl.ChildForm
    {
        #region コンストラクタ
        public frmMonitoringLog()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region フォームイベント

        private void frmMonitorLog_Load(object sender, EventArgs e)
        {
            int i = 0;
            // Slot number is i + 1, so the first terminal fills chkTerminal1, lblTerminal1 and
            // txtTerminal1; terminals past the fifth get no slot.
            foreach (var terminal in m_data.Terminals)
            {
                if (i >= 5)
                    break;
                var chk = (CheckBox)FindControlByFieldName(this, "chkTerminal" + (i + 1).ToString());
                chk.Checked = true;

                var lbl = (Label)FindControlByFieldName(this, "lblTerminal" + (i + 1).ToString());
                var txtbox = (TextBox)FindControlByFieldName(this, "txtTerminal" + (i + 1).ToString());
                // The ID is shown in hexadecimal, e.g. 255 becomes "ID:FF"; saving strips "ID:" to
                // reuse that text in the default file name.
                lbl.Text = "ID:" + terminal.Transmitter.ID.ToString("X");
                txtbox.Text += "         日付         |     CH1    |     CH2    |\r\n";
                i++;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsFileDialog fd = new clsFileDialog();
            string fileName = string.Empty;
            fd.p_InitialDirectory = @"C:\";
            fd.p_Filter = "テキストファイル|*.txt";
            fd.p_CheckFileExists = false;     // 存在するファイルを指定してくださいのチェック  


            int i = 0;
            // Walks the terminals in the same order as on load, so index i still points at the
            // slot that terminal was given; unchecked slots are skipped.
            foreach (var terminal in m_data.Terminals)
            {
                if (i >= 5)
                    break;
                if (((CheckBox)FindControlByFieldName(this, "chkTerminal" + (i + 1).ToString())).Checked)
                {
                    var lbl = (Label)FindControlByFieldName(this, "lblTerminal" + (i + 1).ToString());
                    var txtbox = (TextBox)FindControlByFieldName(this, "txtTerminal" + (i + 1).ToString());

                    fd.p_FileName = "モニタリングデータログ_" + lbl.Text.Replace("ID:", "");
                    fileName = fd.fnc_strSaveFile();

                    // An empty result from the dialog writes nothing for this slot and moves on.
                    if (fileName != string.Empty)
                    {
                        Environment.CurrentDirectory = Application.StartupPath;

                        clsFile file = new clsFile();

                        file.FilePath = fileName;
                        file.FileWrite(txtbox.Text);
                    }
                }
                i++;
            }
            // Shown once after the loop, whether or not any file was written.
            MessageBox.Show("ファイルに保存しました。");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// モニタリングデータをテキストボックスに挿入
        /// （istimeout = true でタイムアウトになった場合）
        /// </summary>
        /// <param name="_monitor"></param>
        /// <param name="_index"></param>
        /// <param name="istimeout"></param>
        public void UpdateMonitor(BufferData.MonitorData _monitor, int _index, bool istimeout)
        {
            // _index is the 1-based slot number used as the field-name suffix, so 1 to 5 address
            // the five text boxes.
            if (_index > 5)
                return;
            CHData[] ch = _monitor.GetChs();

            var _text = (TextBox)FindControlByFieldName(this, "txtTerminal" + _index.ToString());
            string inserttext = string.Empty;
            if (!istimeout)
            {
                // The formatted date is already 14 characters, so PadLeft(6) adds nothing; each
                // enabled channel then takes a 12-character right-aligned column, and disabled
                // channels add no column.
                inserttext += _monitor.EndDate.ToString("MM/dd HH:mm:ss").PadLeft(6);
                for (int i = 0; i < ch.Length; i++)
                {
                    if (ch[i].Enabled)
                        inserttext += p_MenuForm.ParametersChange(ch[i].NearValue, ch[i].Decimal, ch[i].Unit).PadLeft(12);
                }
            }
            else
            {
                // Uses the current time with the year, not the reading's EndDate.
                inserttext += DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " TimeOut";
            }
            inserttext += "\r\n";
            _text.AppendText(inserttext);
        }


        /// <summary>
        /// DeclaredOnly limits the search to fields declared on frm's own runtime type, so fields
        /// inherited from a base form are not found and yield null.
        /// </summary>
        public static object FindControlByFieldName(Form frm, string name)
        {
            System.Reflection.FieldInfo fieldInfo =
                frm.GetType().GetField(name,
                System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.DeclaredOnly);
            if (fieldInfo == null)
                return null;
            return fieldInfo.GetValue(frm);
        }
    }
}
