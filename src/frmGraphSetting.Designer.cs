using AnalysisMD.ctl;

namespace AnalysisMD
{
    partial class frmGraphSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvGraph = new System.Windows.Forms.DataGridView();
            this.col時刻 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col機種ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録未登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRangeSetting = new System.Windows.Forms.Button();
            this.txtRange = new NumTextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.ucPeriod = new AnalysisMD.uc.ucPeriod();
            this.chkGroup1 = new System.Windows.Forms.CheckBox();
            this.chkGroup2 = new System.Windows.Forms.CheckBox();
            this.chkGroup3 = new System.Windows.Forms.CheckBox();
            this.chkGroup4 = new System.Windows.Forms.CheckBox();
            this.chkGroup5 = new System.Windows.Forms.CheckBox();
            this.chkGroup6 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucStandardLline1 = new AnalysisMD.uc.ucStandardLline();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMeasurement1 = new AnalysisMD.ctl.ExComboBox();
            this.ucGraphRange1 = new AnalysisMD.uc.ucGraphRange();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ucStandardLline2 = new AnalysisMD.uc.ucStandardLline();
            this.ucGraphRange2 = new AnalysisMD.uc.ucGraphRange();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMeasurement2 = new AnalysisMD.ctl.ExComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoPlotOff = new System.Windows.Forms.RadioButton();
            this.rdoPlotOn = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraph)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGraph
            // 
            this.dgvGraph.AllowUserToAddRows = false;
            this.dgvGraph.AllowUserToDeleteRows = false;
            this.dgvGraph.AllowUserToResizeColumns = false;
            this.dgvGraph.AllowUserToResizeRows = false;
            this.dgvGraph.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGraph.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGraph.ColumnHeadersHeight = 30;
            this.dgvGraph.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGraph.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col時刻,
            this.col送信器名,
            this.col機種ID,
            this.col最新データ時刻,
            this.colグループ,
            this.col登録未登録,
            this.col受信器ID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGraph.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGraph.EnableHeadersVisualStyles = false;
            this.dgvGraph.Location = new System.Drawing.Point(279, 12);
            this.dgvGraph.Name = "dgvGraph";
            this.dgvGraph.RowHeadersVisible = false;
            this.dgvGraph.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvGraph.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGraph.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvGraph.RowTemplate.Height = 21;
            this.dgvGraph.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGraph.Size = new System.Drawing.Size(475, 335);
            this.dgvGraph.TabIndex = 24;
            this.dgvGraph.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGraph_CellMouseClick);
            this.dgvGraph.Leave += new System.EventHandler(this.dgvGraph_Leave);
            this.dgvGraph.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGraph_CurrentCellDirtyStateChanged);
            this.dgvGraph.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGraph_CellContentClick);
            // 
            // col時刻
            // 
            this.col時刻.HeaderText = "";
            this.col時刻.Name = "col時刻";
            this.col時刻.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col時刻.Width = 30;
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 170;
            // 
            // col機種ID
            // 
            this.col機種ID.HeaderText = "送信器ID";
            this.col機種ID.Name = "col機種ID";
            this.col機種ID.ReadOnly = true;
            this.col機種ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col機種ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col最新データ時刻
            // 
            this.col最新データ時刻.HeaderText = "最新データ時刻";
            this.col最新データ時刻.Name = "col最新データ時刻";
            this.col最新データ時刻.ReadOnly = true;
            this.col最新データ時刻.Width = 150;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.Visible = false;
            // 
            // col登録未登録
            // 
            this.col登録未登録.HeaderText = "登録未登録";
            this.col登録未登録.Name = "col登録未登録";
            this.col登録未登録.Visible = false;
            // 
            // col受信器ID
            // 
            this.col受信器ID.HeaderText = "受信器ID";
            this.col受信器ID.Name = "col受信器ID";
            this.col受信器ID.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.ucPeriod);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(12, 356);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 288);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "範囲指定";
            // 
            // btnRangeSetting
            // 
            this.btnRangeSetting.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRangeSetting.Location = new System.Drawing.Point(156, 25);
            this.btnRangeSetting.Name = "btnRangeSetting";
            this.btnRangeSetting.Size = new System.Drawing.Size(55, 24);
            this.btnRangeSetting.TabIndex = 186;
            this.btnRangeSetting.Text = "適用";
            this.btnRangeSetting.UseVisualStyleBackColor = true;
            this.btnRangeSetting.Click += new System.EventHandler(this.btnRangeSetting_Click);
            // 
            // txtRange
            // 
            this.txtRange.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRange.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRange.Location = new System.Drawing.Point(41, 25);
            this.txtRange.MaxLength = 3;
            this.txtRange.Name = "txtRange";
            this.txtRange.pDecimalLength = 0;
            this.txtRange.pMaxNum = 366D;
            this.txtRange.pMinNum = 1D;
            this.txtRange.Size = new System.Drawing.Size(61, 23);
            this.txtRange.TabIndex = 188;
            this.txtRange.Text = "1";
            this.txtRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRange
            // 
            this.lblRange.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRange.Location = new System.Drawing.Point(108, 27);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(42, 19);
            this.lblRange.TabIndex = 187;
            this.lblRange.Text = "日間";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPeriod
            // 
            this.ucPeriod.EndGroupNameSize = 12F;
            this.ucPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucPeriod.Location = new System.Drawing.Point(3, 16);
            this.ucPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.ucPeriod.Name = "ucPeriod";
            this.ucPeriod.Size = new System.Drawing.Size(257, 198);
            this.ucPeriod.StartGroupNameSize = 12F;
            this.ucPeriod.TabIndex = 2;
            // 
            // chkGroup1
            // 
            this.chkGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.chkGroup1.Checked = true;
            this.chkGroup1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup1.Location = new System.Drawing.Point(11, 24);
            this.chkGroup1.Name = "chkGroup1";
            this.chkGroup1.Size = new System.Drawing.Size(230, 20);
            this.chkGroup1.TabIndex = 138;
            this.chkGroup1.Text = "グループ1";
            this.chkGroup1.UseVisualStyleBackColor = false;
            this.chkGroup1.CheckedChanged += new System.EventHandler(this.chkGroup1_CheckedChanged);
            // 
            // chkGroup2
            // 
            this.chkGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.chkGroup2.Checked = true;
            this.chkGroup2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup2.Location = new System.Drawing.Point(11, 50);
            this.chkGroup2.Name = "chkGroup2";
            this.chkGroup2.Size = new System.Drawing.Size(230, 20);
            this.chkGroup2.TabIndex = 139;
            this.chkGroup2.Text = "グループ2";
            this.chkGroup2.UseVisualStyleBackColor = false;
            this.chkGroup2.CheckedChanged += new System.EventHandler(this.chkGroup2_CheckedChanged);
            // 
            // chkGroup3
            // 
            this.chkGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkGroup3.Checked = true;
            this.chkGroup3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup3.Location = new System.Drawing.Point(11, 76);
            this.chkGroup3.Name = "chkGroup3";
            this.chkGroup3.Size = new System.Drawing.Size(230, 20);
            this.chkGroup3.TabIndex = 140;
            this.chkGroup3.Text = "グループ3";
            this.chkGroup3.UseVisualStyleBackColor = false;
            this.chkGroup3.CheckedChanged += new System.EventHandler(this.chkGroup3_CheckedChanged);
            // 
            // chkGroup4
            // 
            this.chkGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.chkGroup4.Checked = true;
            this.chkGroup4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup4.Location = new System.Drawing.Point(11, 102);
            this.chkGroup4.Name = "chkGroup4";
            this.chkGroup4.Size = new System.Drawing.Size(230, 20);
            this.chkGroup4.TabIndex = 141;
            this.chkGroup4.Text = "グループ4";
            this.chkGroup4.UseVisualStyleBackColor = false;
            this.chkGroup4.CheckedChanged += new System.EventHandler(this.chkGroup4_CheckedChanged);
            // 
            // chkGroup5
            // 
            this.chkGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.chkGroup5.Checked = true;
            this.chkGroup5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup5.Location = new System.Drawing.Point(11, 128);
            this.chkGroup5.Name = "chkGroup5";
            this.chkGroup5.Size = new System.Drawing.Size(230, 20);
            this.chkGroup5.TabIndex = 142;
            this.chkGroup5.Text = "グループ5";
            this.chkGroup5.UseVisualStyleBackColor = false;
            this.chkGroup5.CheckedChanged += new System.EventHandler(this.chkGroup5_CheckedChanged);
            // 
            // chkGroup6
            // 
            this.chkGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chkGroup6.Checked = true;
            this.chkGroup6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup6.Location = new System.Drawing.Point(11, 154);
            this.chkGroup6.Name = "chkGroup6";
            this.chkGroup6.Size = new System.Drawing.Size(230, 20);
            this.chkGroup6.TabIndex = 143;
            this.chkGroup6.Text = "グループ6";
            this.chkGroup6.UseVisualStyleBackColor = false;
            this.chkGroup6.CheckedChanged += new System.EventHandler(this.chkGroup6_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkGroup1);
            this.groupBox1.Controls.Add(this.chkGroup6);
            this.groupBox1.Controls.Add(this.chkGroup2);
            this.groupBox1.Controls.Add(this.chkGroup5);
            this.groupBox1.Controls.Add(this.chkGroup3);
            this.groupBox1.Controls.Add(this.chkGroup4);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 182);
            this.groupBox1.TabIndex = 144;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "グループ表示設定";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(657, 611);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 33);
            this.btnCancel.TabIndex = 146;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(540, 611);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 33);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "設定適用";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ucStandardLline1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbMeasurement1);
            this.groupBox3.Controls.Add(this.ucGraphRange1);
            this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(292, 356);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(217, 243);
            this.groupBox3.TabIndex = 183;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "左軸設定";
            // 
            // ucStandardLline1
            // 
            this.ucStandardLline1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucStandardLline1.Location = new System.Drawing.Point(6, 146);
            this.ucStandardLline1.Margin = new System.Windows.Forms.Padding(4);
            this.ucStandardLline1.Name = "ucStandardLline1";
            this.ucStandardLline1.Size = new System.Drawing.Size(210, 90);
            this.ucStandardLline1.TabIndex = 184;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 182;
            this.label1.Text = "測定種";
            // 
            // cmbMeasurement1
            // 
            this.cmbMeasurement1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeasurement1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMeasurement1.FormattingEnabled = true;
            this.cmbMeasurement1.Location = new System.Drawing.Point(79, 25);
            this.cmbMeasurement1.Name = "cmbMeasurement1";
            this.cmbMeasurement1.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMeasurement1.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMeasurement1.pCheckValue = null;
            this.cmbMeasurement1.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMeasurement1.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMeasurement1.Size = new System.Drawing.Size(102, 24);
            this.cmbMeasurement1.TabIndex = 179;
            this.cmbMeasurement1.SelectedIndexChanged += new System.EventHandler(this.cmbMeasurement1_SelectedIndexChanged);
            // 
            // ucGraphRange1
            // 
            this.ucGraphRange1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGraphRange1.Location = new System.Drawing.Point(6, 56);
            this.ucGraphRange1.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraphRange1.Name = "ucGraphRange1";
            this.ucGraphRange1.Size = new System.Drawing.Size(210, 90);
            this.ucGraphRange1.TabIndex = 183;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ucStandardLline2);
            this.groupBox4.Controls.Add(this.ucGraphRange2);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cmbMeasurement2);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(525, 356);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(217, 243);
            this.groupBox4.TabIndex = 184;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "右軸設定";
            // 
            // ucStandardLline2
            // 
            this.ucStandardLline2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucStandardLline2.Location = new System.Drawing.Point(5, 146);
            this.ucStandardLline2.Margin = new System.Windows.Forms.Padding(4);
            this.ucStandardLline2.Name = "ucStandardLline2";
            this.ucStandardLline2.Size = new System.Drawing.Size(211, 90);
            this.ucStandardLline2.TabIndex = 184;
            // 
            // ucGraphRange2
            // 
            this.ucGraphRange2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGraphRange2.Location = new System.Drawing.Point(5, 56);
            this.ucGraphRange2.Margin = new System.Windows.Forms.Padding(4);
            this.ucGraphRange2.Name = "ucGraphRange2";
            this.ucGraphRange2.Size = new System.Drawing.Size(210, 90);
            this.ucGraphRange2.TabIndex = 183;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(17, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 182;
            this.label2.Text = "測定種";
            // 
            // cmbMeasurement2
            // 
            this.cmbMeasurement2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeasurement2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMeasurement2.FormattingEnabled = true;
            this.cmbMeasurement2.Location = new System.Drawing.Point(79, 25);
            this.cmbMeasurement2.Name = "cmbMeasurement2";
            this.cmbMeasurement2.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMeasurement2.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMeasurement2.pCheckValue = null;
            this.cmbMeasurement2.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMeasurement2.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMeasurement2.Size = new System.Drawing.Size(102, 24);
            this.cmbMeasurement2.TabIndex = 179;
            this.cmbMeasurement2.SelectedIndexChanged += new System.EventHandler(this.cmbMeasurement2_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdoPlotOff);
            this.groupBox5.Controls.Add(this.rdoPlotOn);
            this.groupBox5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(12, 285);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(250, 62);
            this.groupBox5.TabIndex = 185;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "プロット表示";
            // 
            // rdoPlotOff
            // 
            this.rdoPlotOff.AutoSize = true;
            this.rdoPlotOff.Location = new System.Drawing.Point(133, 31);
            this.rdoPlotOff.Name = "rdoPlotOff";
            this.rdoPlotOff.Size = new System.Drawing.Size(97, 20);
            this.rdoPlotOff.TabIndex = 187;
            this.rdoPlotOff.TabStop = true;
            this.rdoPlotOff.Text = "表示しない";
            this.rdoPlotOff.UseVisualStyleBackColor = true;
            // 
            // rdoPlotOn
            // 
            this.rdoPlotOn.AutoSize = true;
            this.rdoPlotOn.Location = new System.Drawing.Point(22, 31);
            this.rdoPlotOn.Name = "rdoPlotOn";
            this.rdoPlotOn.Size = new System.Drawing.Size(84, 20);
            this.rdoPlotOn.TabIndex = 186;
            this.rdoPlotOn.TabStop = true;
            this.rdoPlotOn.Text = "表示する";
            this.rdoPlotOn.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnRangeSetting);
            this.groupBox6.Controls.Add(this.txtRange);
            this.groupBox6.Controls.Add(this.lblRange);
            this.groupBox6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox6.Location = new System.Drawing.Point(3, 220);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(247, 62);
            this.groupBox6.TabIndex = 186;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "範囲の初期値";
            // 
            // frmGraphSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 656);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvGraph);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGraphSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフ設定";
            this.Load += new System.EventHandler(this.frmGraphSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGraph)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.CheckBox chkGroup1;
        public System.Windows.Forms.CheckBox chkGroup2;
        public System.Windows.Forms.CheckBox chkGroup3;
        public System.Windows.Forms.CheckBox chkGroup4;
        public System.Windows.Forms.CheckBox chkGroup5;
        public System.Windows.Forms.CheckBox chkGroup6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label label1;
        private AnalysisMD.ctl.ExComboBox cmbMeasurement1;
        private AnalysisMD.uc.ucStandardLline ucStandardLline1;
        private AnalysisMD.uc.ucGraphRange ucGraphRange1;
        private System.Windows.Forms.GroupBox groupBox4;
        private AnalysisMD.uc.ucStandardLline ucStandardLline2;
        private AnalysisMD.uc.ucGraphRange ucGraphRange2;
        public System.Windows.Forms.Label label2;
        private AnalysisMD.ctl.ExComboBox cmbMeasurement2;
        public System.Windows.Forms.DataGridView dgvGraph;
        private AnalysisMD.uc.ucPeriod ucPeriod;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdoPlotOn;
        private System.Windows.Forms.RadioButton rdoPlotOff;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col機種ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col最新データ時刻;
        private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
        private System.Windows.Forms.DataGridViewTextBoxColumn col登録未登録;
        private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
        public System.Windows.Forms.Label lblRange;
        public NumTextBox txtRange;
        private System.Windows.Forms.Button btnRangeSetting;
        private System.Windows.Forms.GroupBox groupBox6;
    }
}
