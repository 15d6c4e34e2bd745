namespace AnalysisMD
{
    partial class frmDataTransfer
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
            this.cmbTransferID1 = new AnalysisMD.ctl.ExComboBox();
            this.cmbTransferID2 = new AnalysisMD.ctl.ExComboBox();
            this.gpStart = new System.Windows.Forms.GroupBox();
            this.ucEndTime = new AnalysisMD.uc.ucTime();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.ucStartTime = new AnalysisMD.uc.ucTime();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.dgvLogData = new System.Windows.Forms.DataGridView();
            this.btnTransferPrint = new System.Windows.Forms.Button();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.lblStatus = new ExLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.col日付 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gpStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTransferID1
            // 
            this.cmbTransferID1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferID1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTransferID1.FormattingEnabled = true;
            this.cmbTransferID1.Location = new System.Drawing.Point(19, 23);
            this.cmbTransferID1.Name = "cmbTransferID1";
            this.cmbTransferID1.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbTransferID1.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbTransferID1.pCheckValue = null;
            this.cmbTransferID1.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbTransferID1.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbTransferID1.Size = new System.Drawing.Size(143, 24);
            this.cmbTransferID1.TabIndex = 28;
            this.cmbTransferID1.SelectedIndexChanged += new System.EventHandler(this.cmbTransferID1_SelectedIndexChanged);
            // 
            // cmbTransferID2
            // 
            this.cmbTransferID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferID2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTransferID2.FormattingEnabled = true;
            this.cmbTransferID2.Location = new System.Drawing.Point(19, 22);
            this.cmbTransferID2.Name = "cmbTransferID2";
            this.cmbTransferID2.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbTransferID2.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbTransferID2.pCheckValue = null;
            this.cmbTransferID2.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbTransferID2.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbTransferID2.Size = new System.Drawing.Size(143, 24);
            this.cmbTransferID2.TabIndex = 30;
            this.cmbTransferID2.SelectedIndexChanged += new System.EventHandler(this.cmbTransferID2_SelectedIndexChanged);
            // 
            // gpStart
            // 
            this.gpStart.Controls.Add(this.ucEndTime);
            this.gpStart.Controls.Add(this.label2);
            this.gpStart.Controls.Add(this.dtEnd);
            this.gpStart.Controls.Add(this.ucStartTime);
            this.gpStart.Controls.Add(this.dtStart);
            this.gpStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gpStart.Location = new System.Drawing.Point(12, 8);
            this.gpStart.Name = "gpStart";
            this.gpStart.Size = new System.Drawing.Size(484, 91);
            this.gpStart.TabIndex = 65;
            this.gpStart.TabStop = false;
            this.gpStart.Text = "期間指定";
            // 
            // ucEndTime
            // 
            this.ucEndTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucEndTime.Location = new System.Drawing.Point(268, 54);
            this.ucEndTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucEndTime.Name = "ucEndTime";
            this.ucEndTime.Size = new System.Drawing.Size(188, 31);
            this.ucEndTime.TabIndex = 67;
            this.ucEndTime.SelectedChanged += new AnalysisMD.uc.ucTime.SelectedEventHandler(this.ucEndTime_SelectedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(225, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 21);
            this.label2.TabIndex = 66;
            this.label2.Text = "～";
            // 
            // dtEnd
            // 
            this.dtEnd.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtEnd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(278, 24);
            this.dtEnd.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 59, 0);
            this.dtEnd.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(178, 23);
            this.dtEnd.TabIndex = 66;
            this.dtEnd.ValueChanged += new System.EventHandler(this.dtEnd_ValueChanged);
            // 
            // ucStartTime
            // 
            this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucStartTime.Location = new System.Drawing.Point(15, 54);
            this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
            this.ucStartTime.Name = "ucStartTime";
            this.ucStartTime.Size = new System.Drawing.Size(188, 31);
            this.ucStartTime.TabIndex = 59;
            this.ucStartTime.SelectedChanged += new AnalysisMD.uc.ucTime.SelectedEventHandler(this.ucStartTime_SelectedChanged);
            // 
            // dtStart
            // 
            this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.CustomFormat = "yyyy年MM月dd日";
            this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(25, 24);
            this.dtStart.MaxDate = new System.DateTime(2050, 12, 31, 23, 59, 59, 0);
            this.dtStart.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(178, 23);
            this.dtStart.TabIndex = 58;
            this.dtStart.ValueChanged += new System.EventHandler(this.dtStart_ValueChanged);
            // 
            // dgvLogData
            // 
            this.dgvLogData.AllowUserToAddRows = false;
            this.dgvLogData.AllowUserToDeleteRows = false;
            this.dgvLogData.AllowUserToResizeColumns = false;
            this.dgvLogData.AllowUserToResizeRows = false;
            this.dgvLogData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLogData.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLogData.ColumnHeadersHeight = 24;
            this.dgvLogData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLogData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col日付,
            this.colCH1,
            this.colCH2});
            this.dgvLogData.EnableHeadersVisualStyles = false;
            this.dgvLogData.Location = new System.Drawing.Point(-1, 228);
            this.dgvLogData.Name = "dgvLogData";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogData.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLogData.RowHeadersWidth = 170;
            this.dgvLogData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvLogData.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLogData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvLogData.RowTemplate.Height = 19;
            this.dgvLogData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLogData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLogData.Size = new System.Drawing.Size(693, 383);
            this.dgvLogData.TabIndex = 66;
            // 
            // btnTransferPrint
            // 
            this.btnTransferPrint.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTransferPrint.Location = new System.Drawing.Point(551, 118);
            this.btnTransferPrint.Name = "btnTransferPrint";
            this.btnTransferPrint.Size = new System.Drawing.Size(128, 32);
            this.btnTransferPrint.TabIndex = 68;
            this.btnTransferPrint.Text = "転送元データ表示";
            this.btnTransferPrint.UseVisualStyleBackColor = true;
            this.btnTransferPrint.Click += new System.EventHandler(this.btnTransferPrint_Click);
            // 
            // lblName1
            // 
            this.lblName1.BackColor = System.Drawing.Color.White;
            this.lblName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName1.Location = new System.Drawing.Point(19, 53);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(208, 26);
            this.lblName1.TabIndex = 69;
            this.lblName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName2
            // 
            this.lblName2.BackColor = System.Drawing.Color.White;
            this.lblName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName2.Location = new System.Drawing.Point(19, 52);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(208, 26);
            this.lblName2.TabIndex = 70;
            this.lblName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(257, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 33);
            this.label5.TabIndex = 71;
            this.label5.Text = "⇒";
            // 
            // btnTransfer
            // 
            this.btnTransfer.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTransfer.Location = new System.Drawing.Point(551, 161);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(128, 32);
            this.btnTransfer.TabIndex = 72;
            this.btnTransfer.Text = "転送";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 196);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "ファイル分割中";
            this.lblStatus.Size = new System.Drawing.Size(230, 27);
            this.lblStatus.TabIndex = 73;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTransferID1);
            this.groupBox1.Controls.Add(this.lblName1);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(12, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 89);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "転送元送信器ID";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTransferID2);
            this.groupBox2.Controls.Add(this.lblName2);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(302, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(243, 89);
            this.groupBox2.TabIndex = 75;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "転送先送信器ID";
            // 
            // col日付
            // 
            this.col日付.HeaderText = "日付";
            this.col日付.Name = "col日付";
            this.col日付.ReadOnly = true;
            this.col日付.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日付.Width = 200;
            // 
            // colCH1
            // 
            this.colCH1.HeaderText = "CH1";
            this.colCH1.Name = "colCH1";
            this.colCH1.ReadOnly = true;
            this.colCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH1.Width = 150;
            // 
            // colCH2
            // 
            this.colCH2.HeaderText = "CH2";
            this.colCH2.Name = "colCH2";
            this.colCH2.ReadOnly = true;
            this.colCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH2.Width = 150;
            // 
            // frmDataTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 612);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnTransferPrint);
            this.Controls.Add(this.dgvLogData);
            this.Controls.Add(this.gpStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ転送";
            this.Load += new System.EventHandler(this.frmDataTransfer_Load);
            this.Shown += new System.EventHandler(this.frmDataTransfer_Shown);
            this.gpStart.ResumeLayout(false);
            this.gpStart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AnalysisMD.ctl.ExComboBox cmbTransferID1;
        private AnalysisMD.ctl.ExComboBox cmbTransferID2;
        public System.Windows.Forms.GroupBox gpStart;
        public AnalysisMD.uc.ucTime ucStartTime;
        public System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label2;
        public AnalysisMD.uc.ucTime ucEndTime;
        public System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DataGridView dgvLogData;
        private System.Windows.Forms.Button btnTransferPrint;
        private System.Windows.Forms.Label lblName1;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnTransfer;
        private ExLabel lblStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日付;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2;
    }
}
