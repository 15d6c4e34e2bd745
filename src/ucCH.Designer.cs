namespace AnalysisMD
{
    partial class ucCH
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDownDev = new System.Windows.Forms.CheckBox();
            this.lblunit6 = new System.Windows.Forms.Label();
            this.lblunit1 = new System.Windows.Forms.Label();
            this.chkHiHi = new System.Windows.Forms.CheckBox();
            this.pnPulus = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPulseValue = new NumTextBox();
            this.cmbPulseUnit = new AnalysisMD.ctl.ExComboBox();
            this.lblPulse = new System.Windows.Forms.Label();
            this.lblOffsetunit = new System.Windows.Forms.Label();
            this.lblOffset = new System.Windows.Forms.Label();
            this.pnZeroSpan = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSpanValue = new NumTextBox();
            this.lblspanunit = new System.Windows.Forms.Label();
            this.txtSpanVolt = new NumTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtZeroValue = new NumTextBox();
            this.cmbZeroSpanUnit = new AnalysisMD.ctl.ExComboBox();
            this.lblzerounit = new System.Windows.Forms.Label();
            this.txtZeroVolt = new NumTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblAdddf = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblAddLow = new System.Windows.Forms.Label();
            this.chkAddition = new System.Windows.Forms.CheckBox();
            this.cmbAddition = new System.Windows.Forms.ComboBox();
            this.lblunit4 = new System.Windows.Forms.Label();
            this.chkLow = new System.Windows.Forms.CheckBox();
            this.lblunit2 = new System.Windows.Forms.Label();
            this.chkHi = new System.Windows.Forms.CheckBox();
            this.lblunit5 = new System.Windows.Forms.Label();
            this.chkUpDev = new System.Windows.Forms.CheckBox();
            this.lblUpDownNum = new System.Windows.Forms.Label();
            this.lblUpDownUnit = new System.Windows.Forms.Label();
            this.chkLowLow = new System.Windows.Forms.CheckBox();
            this.lblunit3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numWarningNum = new ExNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLow = new NumTextBox();
            this.txtHi = new NumTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtUpDev = new NumTextBox();
            this.txtDownDev = new NumTextBox();
            this.numUpDown = new ExNumericUpDown();
            this.txtLowLow = new NumTextBox();
            this.txtAddition = new NumTextBox();
            this.txtAdditiondf = new NumTextBox();
            this.txtOffset = new NumTextBox();
            this.txtHiHi = new NumTextBox();
            this.pnPulus.SuspendLayout();
            this.pnZeroSpan.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDownDev
            // 
            this.chkDownDev.AutoSize = true;
            this.chkDownDev.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkDownDev.Location = new System.Drawing.Point(9, 40);
            this.chkDownDev.Name = "chkDownDev";
            this.chkDownDev.Size = new System.Drawing.Size(107, 20);
            this.chkDownDev.TabIndex = 19;
            this.chkDownDev.Text = "下降変化率";
            this.chkDownDev.UseVisualStyleBackColor = true;
            this.chkDownDev.CheckedChanged += new System.EventHandler(this.chkDownDev_CheckedChanged);
            // 
            // lblunit6
            // 
            this.lblunit6.AutoSize = true;
            this.lblunit6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit6.Location = new System.Drawing.Point(244, 41);
            this.lblunit6.Name = "lblunit6";
            this.lblunit6.Size = new System.Drawing.Size(24, 16);
            this.lblunit6.TabIndex = 165;
            this.lblunit6.Text = "℃";
            this.lblunit6.UseMnemonic = false;
            // 
            // lblunit1
            // 
            this.lblunit1.AutoSize = true;
            this.lblunit1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit1.Location = new System.Drawing.Point(245, 10);
            this.lblunit1.Name = "lblunit1";
            this.lblunit1.Size = new System.Drawing.Size(24, 16);
            this.lblunit1.TabIndex = 152;
            this.lblunit1.Text = "℃";
            this.lblunit1.UseMnemonic = false;
            // 
            // chkHiHi
            // 
            this.chkHiHi.AutoSize = true;
            this.chkHiHi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHiHi.Location = new System.Drawing.Point(10, 5);
            this.chkHiHi.Name = "chkHiHi";
            this.chkHiHi.Size = new System.Drawing.Size(107, 20);
            this.chkHiHi.TabIndex = 14;
            this.chkHiHi.Text = "上上限警報";
            this.chkHiHi.UseVisualStyleBackColor = true;
            this.chkHiHi.CheckedChanged += new System.EventHandler(this.chkHiHi_CheckedChanged);
            // 
            // pnPulus
            // 
            this.pnPulus.Controls.Add(this.label1);
            this.pnPulus.Controls.Add(this.txtPulseValue);
            this.pnPulus.Controls.Add(this.cmbPulseUnit);
            this.pnPulus.Controls.Add(this.lblPulse);
            this.pnPulus.Location = new System.Drawing.Point(294, 370);
            this.pnPulus.Name = "pnPulus";
            this.pnPulus.Size = new System.Drawing.Size(232, 36);
            this.pnPulus.TabIndex = 227;
            this.pnPulus.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(77, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 224;
            this.label1.Text = "→";
            // 
            // txtPulseValue
            // 
            this.txtPulseValue.Enabled = false;
            this.txtPulseValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPulseValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPulseValue.Location = new System.Drawing.Point(106, 7);
            this.txtPulseValue.Name = "txtPulseValue";
            this.txtPulseValue.pMaxNum = 2147483647;
            this.txtPulseValue.pMinNum = 0;
            this.txtPulseValue.pMinus = true;
            this.txtPulseValue.Size = new System.Drawing.Size(64, 23);
            this.txtPulseValue.TabIndex = 11;
            this.txtPulseValue.Text = "---";
            this.txtPulseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbPulseUnit
            // 
            this.cmbPulseUnit.Enabled = false;
            this.cmbPulseUnit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPulseUnit.FormattingEnabled = true;
            this.cmbPulseUnit.Items.AddRange(new object[] {
            "",
            "℃",
            "%RH",
            "mV",
            "V",
            "ppm",
            "%O2",
            "kWh",
            "Wh"});
            this.cmbPulseUnit.Location = new System.Drawing.Point(176, 6);
            this.cmbPulseUnit.Name = "cmbPulseUnit";
            this.cmbPulseUnit.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbPulseUnit.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbPulseUnit.pCheckValue = null;
            this.cmbPulseUnit.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbPulseUnit.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbPulseUnit.Size = new System.Drawing.Size(53, 24);
            this.cmbPulseUnit.TabIndex = 222;
            // 
            // lblPulse
            // 
            this.lblPulse.BackColor = System.Drawing.Color.White;
            this.lblPulse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPulse.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPulse.Location = new System.Drawing.Point(5, 8);
            this.lblPulse.Name = "lblPulse";
            this.lblPulse.Size = new System.Drawing.Size(64, 20);
            this.lblPulse.TabIndex = 223;
            this.lblPulse.Text = "1パルス";
            // 
            // lblOffsetunit
            // 
            this.lblOffsetunit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOffsetunit.AutoSize = true;
            this.lblOffsetunit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOffsetunit.Location = new System.Drawing.Point(510, 213);
            this.lblOffsetunit.Name = "lblOffsetunit";
            this.lblOffsetunit.Size = new System.Drawing.Size(24, 16);
            this.lblOffsetunit.TabIndex = 225;
            this.lblOffsetunit.Text = "℃";
            this.lblOffsetunit.UseMnemonic = false;
            // 
            // lblOffset
            // 
            this.lblOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOffset.AutoSize = true;
            this.lblOffset.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOffset.Location = new System.Drawing.Point(373, 215);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(64, 16);
            this.lblOffset.TabIndex = 224;
            this.lblOffset.Text = "オフセット";
            // 
            // pnZeroSpan
            // 
            this.pnZeroSpan.Controls.Add(this.label3);
            this.pnZeroSpan.Controls.Add(this.txtSpanValue);
            this.pnZeroSpan.Controls.Add(this.lblspanunit);
            this.pnZeroSpan.Controls.Add(this.txtSpanVolt);
            this.pnZeroSpan.Controls.Add(this.label20);
            this.pnZeroSpan.Controls.Add(this.label18);
            this.pnZeroSpan.Controls.Add(this.txtZeroValue);
            this.pnZeroSpan.Controls.Add(this.cmbZeroSpanUnit);
            this.pnZeroSpan.Controls.Add(this.lblzerounit);
            this.pnZeroSpan.Controls.Add(this.txtZeroVolt);
            this.pnZeroSpan.Controls.Add(this.label26);
            this.pnZeroSpan.Location = new System.Drawing.Point(299, 265);
            this.pnZeroSpan.Name = "pnZeroSpan";
            this.pnZeroSpan.Size = new System.Drawing.Size(232, 93);
            this.pnZeroSpan.TabIndex = 226;
            this.pnZeroSpan.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(82, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 16);
            this.label3.TabIndex = 225;
            this.label3.Text = "→";
            // 
            // txtSpanValue
            // 
            this.txtSpanValue.Enabled = false;
            this.txtSpanValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSpanValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSpanValue.Location = new System.Drawing.Point(106, 65);
            this.txtSpanValue.Name = "txtSpanValue";
            this.txtSpanValue.pMaxNum = 2147483647;
            this.txtSpanValue.pMinNum = 0;
            this.txtSpanValue.pMinus = true;
            this.txtSpanValue.Size = new System.Drawing.Size(64, 23);
            this.txtSpanValue.TabIndex = 10;
            this.txtSpanValue.Text = "---";
            this.txtSpanValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblspanunit
            // 
            this.lblspanunit.AutoSize = true;
            this.lblspanunit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblspanunit.Location = new System.Drawing.Point(69, 68);
            this.lblspanunit.Name = "lblspanunit";
            this.lblspanunit.Size = new System.Drawing.Size(19, 16);
            this.lblspanunit.TabIndex = 224;
            this.lblspanunit.Text = "Ｖ";
            // 
            // txtSpanVolt
            // 
            this.txtSpanVolt.Enabled = false;
            this.txtSpanVolt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSpanVolt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSpanVolt.Location = new System.Drawing.Point(5, 65);
            this.txtSpanVolt.Name = "txtSpanVolt";
            this.txtSpanVolt.pMaxNum = 2147483647;
            this.txtSpanVolt.pMinNum = 0;
            this.txtSpanVolt.pMinus = true;
            this.txtSpanVolt.Size = new System.Drawing.Size(64, 23);
            this.txtSpanVolt.TabIndex = 9;
            this.txtSpanVolt.Text = "---";
            this.txtSpanVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label20.Location = new System.Drawing.Point(82, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(24, 16);
            this.label20.TabIndex = 223;
            this.label20.Text = "→";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(4, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 16);
            this.label18.TabIndex = 222;
            this.label18.Text = "スパン";
            // 
            // txtZeroValue
            // 
            this.txtZeroValue.Enabled = false;
            this.txtZeroValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtZeroValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtZeroValue.Location = new System.Drawing.Point(106, 22);
            this.txtZeroValue.Name = "txtZeroValue";
            this.txtZeroValue.pMaxNum = 2147483647;
            this.txtZeroValue.pMinNum = 0;
            this.txtZeroValue.pMinus = true;
            this.txtZeroValue.Size = new System.Drawing.Size(64, 23);
            this.txtZeroValue.TabIndex = 8;
            this.txtZeroValue.Text = "---";
            this.txtZeroValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbZeroSpanUnit
            // 
            this.cmbZeroSpanUnit.Enabled = false;
            this.cmbZeroSpanUnit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbZeroSpanUnit.FormattingEnabled = true;
            this.cmbZeroSpanUnit.Items.AddRange(new object[] {
            "",
            "℃",
            "%RH",
            "mV",
            "V",
            "ppm",
            "%O2",
            "kWh",
            "Wh"});
            this.cmbZeroSpanUnit.Location = new System.Drawing.Point(176, 21);
            this.cmbZeroSpanUnit.Name = "cmbZeroSpanUnit";
            this.cmbZeroSpanUnit.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbZeroSpanUnit.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbZeroSpanUnit.pCheckValue = null;
            this.cmbZeroSpanUnit.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbZeroSpanUnit.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbZeroSpanUnit.Size = new System.Drawing.Size(53, 24);
            this.cmbZeroSpanUnit.TabIndex = 217;
            // 
            // lblzerounit
            // 
            this.lblzerounit.AutoSize = true;
            this.lblzerounit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblzerounit.Location = new System.Drawing.Point(69, 25);
            this.lblzerounit.Name = "lblzerounit";
            this.lblzerounit.Size = new System.Drawing.Size(19, 16);
            this.lblzerounit.TabIndex = 220;
            this.lblzerounit.Text = "Ｖ";
            // 
            // txtZeroVolt
            // 
            this.txtZeroVolt.Enabled = false;
            this.txtZeroVolt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtZeroVolt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtZeroVolt.Location = new System.Drawing.Point(5, 22);
            this.txtZeroVolt.Name = "txtZeroVolt";
            this.txtZeroVolt.pMaxNum = 2147483647;
            this.txtZeroVolt.pMinNum = 0;
            this.txtZeroVolt.pMinus = true;
            this.txtZeroVolt.Size = new System.Drawing.Size(64, 23);
            this.txtZeroVolt.TabIndex = 7;
            this.txtZeroVolt.Text = "---";
            this.txtZeroVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.Location = new System.Drawing.Point(2, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(33, 16);
            this.label26.TabIndex = 221;
            this.label26.Text = "ゼロ";
            // 
            // lblAdddf
            // 
            this.lblAdddf.AutoSize = true;
            this.lblAdddf.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAdddf.Location = new System.Drawing.Point(245, 243);
            this.lblAdddf.Name = "lblAdddf";
            this.lblAdddf.Size = new System.Drawing.Size(24, 16);
            this.lblAdddf.TabIndex = 247;
            this.lblAdddf.Text = "℃";
            this.lblAdddf.UseMnemonic = false;
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAdd.Location = new System.Drawing.Point(26, 241);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(88, 16);
            this.lblAdd.TabIndex = 253;
            this.lblAdd.Text = "積算基準値";
            // 
            // lblAddLow
            // 
            this.lblAddLow.AutoSize = true;
            this.lblAddLow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddLow.Location = new System.Drawing.Point(245, 210);
            this.lblAddLow.Name = "lblAddLow";
            this.lblAddLow.Size = new System.Drawing.Size(24, 16);
            this.lblAddLow.TabIndex = 255;
            this.lblAddLow.Text = "℃";
            this.lblAddLow.UseMnemonic = false;
            // 
            // chkAddition
            // 
            this.chkAddition.AutoSize = true;
            this.chkAddition.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAddition.Location = new System.Drawing.Point(10, 209);
            this.chkAddition.Name = "chkAddition";
            this.chkAddition.Size = new System.Drawing.Size(107, 20);
            this.chkAddition.TabIndex = 254;
            this.chkAddition.Text = "積算警報値";
            this.chkAddition.UseVisualStyleBackColor = true;
            this.chkAddition.CheckedChanged += new System.EventHandler(this.chkAddition_CheckedChanged);
            // 
            // cmbAddition
            // 
            this.cmbAddition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddition.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAddition.FormattingEnabled = true;
            this.cmbAddition.Items.AddRange(new object[] {
            "Lo",
            "Hi"});
            this.cmbAddition.Location = new System.Drawing.Point(116, 207);
            this.cmbAddition.Name = "cmbAddition";
            this.cmbAddition.Size = new System.Drawing.Size(48, 24);
            this.cmbAddition.TabIndex = 260;
            this.cmbAddition.SelectedIndexChanged += new System.EventHandler(this.cmbAddition_SelectedIndexChanged);
            // 
            // lblunit4
            // 
            this.lblunit4.AutoSize = true;
            this.lblunit4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit4.Location = new System.Drawing.Point(243, 41);
            this.lblunit4.Name = "lblunit4";
            this.lblunit4.Size = new System.Drawing.Size(24, 16);
            this.lblunit4.TabIndex = 161;
            this.lblunit4.Text = "℃";
            this.lblunit4.UseMnemonic = false;
            // 
            // chkLow
            // 
            this.chkLow.AutoSize = true;
            this.chkLow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLow.Location = new System.Drawing.Point(8, 40);
            this.chkLow.Name = "chkLow";
            this.chkLow.Size = new System.Drawing.Size(91, 20);
            this.chkLow.TabIndex = 17;
            this.chkLow.Text = "下限警報";
            this.chkLow.UseVisualStyleBackColor = true;
            this.chkLow.CheckedChanged += new System.EventHandler(this.chkLow_CheckedChanged);
            // 
            // lblunit2
            // 
            this.lblunit2.AutoSize = true;
            this.lblunit2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit2.Location = new System.Drawing.Point(243, 12);
            this.lblunit2.Name = "lblunit2";
            this.lblunit2.Size = new System.Drawing.Size(24, 16);
            this.lblunit2.TabIndex = 155;
            this.lblunit2.Text = "℃";
            this.lblunit2.UseMnemonic = false;
            // 
            // chkHi
            // 
            this.chkHi.AutoSize = true;
            this.chkHi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkHi.Location = new System.Drawing.Point(8, 7);
            this.chkHi.Name = "chkHi";
            this.chkHi.Size = new System.Drawing.Size(91, 20);
            this.chkHi.TabIndex = 15;
            this.chkHi.Text = "上限警報";
            this.chkHi.UseVisualStyleBackColor = true;
            this.chkHi.CheckedChanged += new System.EventHandler(this.chkHi_CheckedChanged);
            // 
            // lblunit5
            // 
            this.lblunit5.AutoSize = true;
            this.lblunit5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit5.Location = new System.Drawing.Point(244, 12);
            this.lblunit5.Name = "lblunit5";
            this.lblunit5.Size = new System.Drawing.Size(24, 16);
            this.lblunit5.TabIndex = 251;
            this.lblunit5.Text = "℃";
            this.lblunit5.UseMnemonic = false;
            // 
            // chkUpDev
            // 
            this.chkUpDev.AutoSize = true;
            this.chkUpDev.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkUpDev.Location = new System.Drawing.Point(9, 7);
            this.chkUpDev.Name = "chkUpDev";
            this.chkUpDev.Size = new System.Drawing.Size(107, 20);
            this.chkUpDev.TabIndex = 249;
            this.chkUpDev.Text = "上昇変化率";
            this.chkUpDev.UseVisualStyleBackColor = true;
            this.chkUpDev.CheckedChanged += new System.EventHandler(this.chkUpDev_CheckedChanged);
            // 
            // lblUpDownNum
            // 
            this.lblUpDownNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpDownNum.AutoSize = true;
            this.lblUpDownNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpDownNum.Location = new System.Drawing.Point(284, 23);
            this.lblUpDownNum.Name = "lblUpDownNum";
            this.lblUpDownNum.Size = new System.Drawing.Size(152, 16);
            this.lblUpDownNum.TabIndex = 253;
            this.lblUpDownNum.Text = "変化率警報成立条件";
            // 
            // lblUpDownUnit
            // 
            this.lblUpDownUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpDownUnit.AutoSize = true;
            this.lblUpDownUnit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpDownUnit.Location = new System.Drawing.Point(510, 23);
            this.lblUpDownUnit.Name = "lblUpDownUnit";
            this.lblUpDownUnit.Size = new System.Drawing.Size(24, 16);
            this.lblUpDownUnit.TabIndex = 254;
            this.lblUpDownUnit.Text = "回";
            // 
            // chkLowLow
            // 
            this.chkLowLow.AutoSize = true;
            this.chkLowLow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLowLow.Location = new System.Drawing.Point(10, 107);
            this.chkLowLow.Name = "chkLowLow";
            this.chkLowLow.Size = new System.Drawing.Size(107, 20);
            this.chkLowLow.TabIndex = 248;
            this.chkLowLow.Text = "下下限警報";
            this.chkLowLow.UseVisualStyleBackColor = true;
            this.chkLowLow.CheckedChanged += new System.EventHandler(this.chkLowLow_CheckedChanged);
            // 
            // lblunit3
            // 
            this.lblunit3.AutoSize = true;
            this.lblunit3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblunit3.Location = new System.Drawing.Point(245, 110);
            this.lblunit3.Name = "lblunit3";
            this.lblunit3.Size = new System.Drawing.Size(24, 16);
            this.lblunit3.TabIndex = 250;
            this.lblunit3.Text = "℃";
            this.lblunit3.UseMnemonic = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.numWarningNum);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.chkHi);
            this.panel1.Controls.Add(this.txtLow);
            this.panel1.Controls.Add(this.chkLow);
            this.panel1.Controls.Add(this.txtHi);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblunit4);
            this.panel1.Controls.Add(this.lblunit2);
            this.panel1.Location = new System.Drawing.Point(1, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(547, 68);
            this.panel1.TabIndex = 263;
            // 
            // numWarningNum
            // 
            this.numWarningNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWarningNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numWarningNum.Location = new System.Drawing.Point(434, 21);
            this.numWarningNum.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWarningNum.Name = "numWarningNum";
            this.numWarningNum.Size = new System.Drawing.Size(73, 23);
            this.numWarningNum.TabIndex = 233;
            this.numWarningNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(331, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 16);
            this.label7.TabIndex = 234;
            this.label7.Text = "警報遅延回数";
            // 
            // txtLow
            // 
            this.txtLow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLow.Location = new System.Drawing.Point(168, 38);
            this.txtLow.MaxLength = 7;
            this.txtLow.Name = "txtLow";
            this.txtLow.pDecimal = true;
            this.txtLow.pMaxNum = 30000;
            this.txtLow.pMinNum = -30000;
            this.txtLow.pMinus = true;
            this.txtLow.Size = new System.Drawing.Size(73, 23);
            this.txtLow.TabIndex = 3;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHi
            // 
            this.txtHi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHi.Location = new System.Drawing.Point(168, 5);
            this.txtHi.MaxLength = 7;
            this.txtHi.Name = "txtHi";
            this.txtHi.pDecimal = true;
            this.txtHi.pMaxNum = 30000;
            this.txtHi.pMinNum = -30000;
            this.txtHi.pMinus = true;
            this.txtHi.ShortcutsEnabled = false;
            this.txtHi.Size = new System.Drawing.Size(73, 23);
            this.txtHi.TabIndex = 2;
            this.txtHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(509, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 16);
            this.label9.TabIndex = 235;
            this.label9.Text = "回";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtUpDev);
            this.panel2.Controls.Add(this.chkUpDev);
            this.panel2.Controls.Add(this.txtDownDev);
            this.panel2.Controls.Add(this.lblUpDownNum);
            this.panel2.Controls.Add(this.chkDownDev);
            this.panel2.Controls.Add(this.lblUpDownUnit);
            this.panel2.Controls.Add(this.numUpDown);
            this.panel2.Controls.Add(this.lblunit5);
            this.panel2.Controls.Add(this.lblunit6);
            this.panel2.Location = new System.Drawing.Point(0, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 68);
            this.panel2.TabIndex = 264;
            // 
            // txtUpDev
            // 
            this.txtUpDev.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUpDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUpDev.Location = new System.Drawing.Point(169, 6);
            this.txtUpDev.MaxLength = 7;
            this.txtUpDev.Name = "txtUpDev";
            this.txtUpDev.pDecimal = true;
            this.txtUpDev.pMaxNum = 0;
            this.txtUpDev.pMinNum = -30000;
            this.txtUpDev.Size = new System.Drawing.Size(73, 23);
            this.txtUpDev.TabIndex = 247;
            this.txtUpDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDownDev
            // 
            this.txtDownDev.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDownDev.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDownDev.Location = new System.Drawing.Point(169, 38);
            this.txtDownDev.MaxLength = 7;
            this.txtDownDev.Name = "txtDownDev";
            this.txtDownDev.pDecimal = true;
            this.txtDownDev.pMaxNum = 0;
            this.txtDownDev.pMinNum = -30000;
            this.txtDownDev.Size = new System.Drawing.Size(73, 23);
            this.txtDownDev.TabIndex = 6;
            this.txtDownDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numUpDown
            // 
            this.numUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numUpDown.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numUpDown.Location = new System.Drawing.Point(436, 19);
            this.numUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(73, 23);
            this.numUpDown.TabIndex = 252;
            this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLowLow
            // 
            this.txtLowLow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLowLow.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLowLow.Location = new System.Drawing.Point(170, 105);
            this.txtLowLow.MaxLength = 7;
            this.txtLowLow.Name = "txtLowLow";
            this.txtLowLow.pDecimal = true;
            this.txtLowLow.pMaxNum = 30000;
            this.txtLowLow.pMinNum = -30000;
            this.txtLowLow.pMinus = true;
            this.txtLowLow.Size = new System.Drawing.Size(73, 23);
            this.txtLowLow.TabIndex = 246;
            this.txtLowLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAddition
            // 
            this.txtAddition.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAddition.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAddition.Location = new System.Drawing.Point(170, 207);
            this.txtAddition.MaxLength = 7;
            this.txtAddition.Name = "txtAddition";
            this.txtAddition.pDecimal = true;
            this.txtAddition.pMaxNum = 5000;
            this.txtAddition.pMinNum = 0;
            this.txtAddition.pMinus = true;
            this.txtAddition.Size = new System.Drawing.Size(73, 23);
            this.txtAddition.TabIndex = 256;
            this.txtAddition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAdditiondf
            // 
            this.txtAdditiondf.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAdditiondf.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAdditiondf.Location = new System.Drawing.Point(170, 238);
            this.txtAdditiondf.MaxLength = 7;
            this.txtAdditiondf.Name = "txtAdditiondf";
            this.txtAdditiondf.pDecimal = true;
            this.txtAdditiondf.pMaxNum = 0;
            this.txtAdditiondf.pMinNum = -30000;
            this.txtAdditiondf.pMinus = true;
            this.txtAdditiondf.Size = new System.Drawing.Size(73, 23);
            this.txtAdditiondf.TabIndex = 248;
            this.txtAdditiondf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOffset
            // 
            this.txtOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOffset.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOffset.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOffset.Location = new System.Drawing.Point(436, 209);
            this.txtOffset.MaxLength = 7;
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.pDecimal = true;
            this.txtOffset.pMaxNum = 10;
            this.txtOffset.pMinNum = -10;
            this.txtOffset.pMinus = true;
            this.txtOffset.Size = new System.Drawing.Size(72, 23);
            this.txtOffset.TabIndex = 12;
            this.txtOffset.Text = "0";
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHiHi
            // 
            this.txtHiHi.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtHiHi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHiHi.Location = new System.Drawing.Point(170, 3);
            this.txtHiHi.MaxLength = 7;
            this.txtHiHi.Name = "txtHiHi";
            this.txtHiHi.pDecimal = true;
            this.txtHiHi.pMaxNum = 30000;
            this.txtHiHi.pMinNum = -30000;
            this.txtHiHi.pMinus = true;
            this.txtHiHi.Size = new System.Drawing.Size(73, 23);
            this.txtHiHi.TabIndex = 1;
            this.txtHiHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ucCH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtLowLow);
            this.Controls.Add(this.chkLowLow);
            this.Controls.Add(this.cmbAddition);
            this.Controls.Add(this.txtAddition);
            this.Controls.Add(this.chkAddition);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.txtAdditiondf);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.txtHiHi);
            this.Controls.Add(this.chkHiHi);
            this.Controls.Add(this.pnZeroSpan);
            this.Controls.Add(this.pnPulus);
            this.Controls.Add(this.lblOffsetunit);
            this.Controls.Add(this.lblunit3);
            this.Controls.Add(this.lblAddLow);
            this.Controls.Add(this.lblAdddf);
            this.Controls.Add(this.lblunit1);
            this.Name = "ucCH";
            this.Size = new System.Drawing.Size(551, 282);
            this.Load += new System.EventHandler(this.ucCH_Load);
            this.pnPulus.ResumeLayout(false);
            this.pnPulus.PerformLayout();
            this.pnZeroSpan.ResumeLayout(false);
            this.pnZeroSpan.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarningNum)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.CheckBox chkDownDev;
        public System.Windows.Forms.Label lblunit6;
        public NumTextBox txtDownDev;
        public System.Windows.Forms.Label lblunit1;
        public NumTextBox txtHiHi;
        public System.Windows.Forms.CheckBox chkHiHi;
        public System.Windows.Forms.Panel pnPulus;
        public System.Windows.Forms.Label label1;
        public NumTextBox txtPulseValue;
        public AnalysisMD.ctl.ExComboBox cmbPulseUnit;
        public System.Windows.Forms.Label lblPulse;
        public System.Windows.Forms.Label lblOffsetunit;
        public NumTextBox txtOffset;
        public System.Windows.Forms.Label lblOffset;
        public System.Windows.Forms.Panel pnZeroSpan;
        public System.Windows.Forms.Label label3;
        public NumTextBox txtSpanValue;
        public System.Windows.Forms.Label lblspanunit;
        public NumTextBox txtSpanVolt;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label label18;
        public NumTextBox txtZeroValue;
        public AnalysisMD.ctl.ExComboBox cmbZeroSpanUnit;
        public System.Windows.Forms.Label lblzerounit;
        public NumTextBox txtZeroVolt;
        public System.Windows.Forms.Label label26;
        public NumTextBox txtAdditiondf;
        public System.Windows.Forms.Label lblAdddf;
        public System.Windows.Forms.Label lblAdd;
        public NumTextBox txtAddition;
        public System.Windows.Forms.Label lblAddLow;
        public System.Windows.Forms.CheckBox chkAddition;
        public System.Windows.Forms.ComboBox cmbAddition;
        public System.Windows.Forms.Label lblunit4;
        public NumTextBox txtLow;
        public System.Windows.Forms.CheckBox chkLow;
        public System.Windows.Forms.Label lblunit2;
        public NumTextBox txtHi;
        public System.Windows.Forms.CheckBox chkHi;
        public NumTextBox txtUpDev;
        public System.Windows.Forms.Label lblunit5;
        public System.Windows.Forms.CheckBox chkUpDev;
        public System.Windows.Forms.Label lblUpDownNum;
        public System.Windows.Forms.Label lblUpDownUnit;
        public ExNumericUpDown numUpDown;
        public NumTextBox txtLowLow;
        public System.Windows.Forms.CheckBox chkLowLow;
        public System.Windows.Forms.Label lblunit3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public ExNumericUpDown numWarningNum;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label7;
    }
}
