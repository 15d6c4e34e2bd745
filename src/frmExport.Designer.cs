namespace AnalysisMD
{
	partial class frmExport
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExport));
			this.btnExport = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.ucStartTime = new AnalysisMD.uc.ucTime();
			this.dtStart = new System.Windows.Forms.DateTimePicker();
			this.gpPeriod = new System.Windows.Forms.GroupBox();
			this.lblStatus = new ExLabel();
			this.dgvTransmitterItiran = new System.Windows.Forms.DataGridView();
			this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col総データ数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gpGroup = new System.Windows.Forms.GroupBox();
			this.chkGroup1 = new System.Windows.Forms.CheckBox();
			this.chkGroup6 = new System.Windows.Forms.CheckBox();
			this.chkGroup2 = new System.Windows.Forms.CheckBox();
			this.chkGroup5 = new System.Windows.Forms.CheckBox();
			this.chkGroup3 = new System.Windows.Forms.CheckBox();
			this.chkGroup4 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rdoNotDelete = new System.Windows.Forms.RadioButton();
			this.rdoDelete = new System.Windows.Forms.RadioButton();
			this.btnAlltransmitter = new System.Windows.Forms.Button();
			this.btnNottransmitter = new System.Windows.Forms.Button();
			this.gpSelect = new System.Windows.Forms.GroupBox();
			this.gpPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).BeginInit();
			this.gpGroup.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gpSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnExport.Location = new System.Drawing.Point(19, 603);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(111, 39);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "分割";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnClose.Location = new System.Drawing.Point(179, 603);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(111, 39);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ucStartTime
			// 
			this.ucStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.ucStartTime.Location = new System.Drawing.Point(43, 59);
			this.ucStartTime.Margin = new System.Windows.Forms.Padding(4);
			this.ucStartTime.Name = "ucStartTime";
			this.ucStartTime.Size = new System.Drawing.Size(188, 31);
			this.ucStartTime.TabIndex = 61;
			// 
			// dtStart
			// 
			this.dtStart.CalendarFont = new System.Drawing.Font("MS UI Gothic", 12F);
			this.dtStart.CustomFormat = "yyyy年MM月dd日";
			this.dtStart.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtStart.Location = new System.Drawing.Point(52, 22);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(178, 23);
			this.dtStart.TabIndex = 60;
			// 
			// gpPeriod
			// 
			this.gpPeriod.Controls.Add(this.dtStart);
			this.gpPeriod.Controls.Add(this.ucStartTime);
			this.gpPeriod.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
			this.gpPeriod.Location = new System.Drawing.Point(17, 200);
			this.gpPeriod.Name = "gpPeriod";
			this.gpPeriod.Size = new System.Drawing.Size(277, 98);
			this.gpPeriod.TabIndex = 64;
			this.gpPeriod.TabStop = false;
			this.gpPeriod.Text = "分割開始日時";
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblStatus.BackColor = System.Drawing.Color.White;
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblStatus.Location = new System.Drawing.Point(19, 538);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.ProgressNum = 8;
			this.lblStatus.ProgressText = "ファイル分割中";
			this.lblStatus.Size = new System.Drawing.Size(271, 44);
			this.lblStatus.TabIndex = 65;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgvTransmitterItiran
			// 
			this.dgvTransmitterItiran.AllowUserToAddRows = false;
			this.dgvTransmitterItiran.AllowUserToDeleteRows = false;
			this.dgvTransmitterItiran.AllowUserToResizeColumns = false;
			this.dgvTransmitterItiran.AllowUserToResizeRows = false;
			this.dgvTransmitterItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTransmitterItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTransmitterItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvTransmitterItiran.ColumnHeadersHeight = 35;
			this.dgvTransmitterItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvTransmitterItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colCheck,
			this.col送信器名,
			this.col送信器ID,
			this.col最新データ時刻,
			this.col総データ数,
			this.colグループ,
			this.col登録,
			this.col受信器ID});
			this.dgvTransmitterItiran.EnableHeadersVisualStyles = false;
			this.dgvTransmitterItiran.Location = new System.Drawing.Point(314, 1);
			this.dgvTransmitterItiran.MultiSelect = false;
			this.dgvTransmitterItiran.Name = "dgvTransmitterItiran";
			this.dgvTransmitterItiran.RowHeadersVisible = false;
			this.dgvTransmitterItiran.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvTransmitterItiran.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvTransmitterItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.dgvTransmitterItiran.RowTemplate.Height = 26;
			this.dgvTransmitterItiran.Size = new System.Drawing.Size(562, 659);
			this.dgvTransmitterItiran.TabIndex = 103;
			this.dgvTransmitterItiran.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransmitterItiran_CellMouseClick);
			this.dgvTransmitterItiran.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTransmitterItiran_CellPainting);
			this.dgvTransmitterItiran.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTransmitterItiran_CellValueChanged);
			this.dgvTransmitterItiran.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTransmitterItiran_CurrentCellDirtyStateChanged);
			this.dgvTransmitterItiran.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvTransmitterItiran_Paint);
			// 
			// colCheck
			// 
			this.colCheck.HeaderText = "";
			this.colCheck.Name = "colCheck";
			this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colCheck.Width = 30;
			// 
			// col送信器名
			// 
			this.col送信器名.HeaderText = "送信器名";
			this.col送信器名.Name = "col送信器名";
			this.col送信器名.ReadOnly = true;
			this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.col送信器名.Width = 160;
			// 
			// col送信器ID
			// 
			this.col送信器ID.HeaderText = "送信器ID";
			this.col送信器ID.Name = "col送信器ID";
			this.col送信器ID.ReadOnly = true;
			this.col送信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col送信器ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col最新データ時刻
			// 
			this.col最新データ時刻.HeaderText = "最新データ時刻";
			this.col最新データ時刻.Name = "col最新データ時刻";
			this.col最新データ時刻.ReadOnly = true;
			this.col最新データ時刻.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col最新データ時刻.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.col最新データ時刻.Width = 150;
			// 
			// col総データ数
			// 
			this.col総データ数.HeaderText = "収録データ数";
			this.col総データ数.Name = "col総データ数";
			this.col総データ数.ReadOnly = true;
			this.col総データ数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colグループ
			// 
			this.colグループ.HeaderText = "グループ";
			this.colグループ.Name = "colグループ";
			this.colグループ.Visible = false;
			// 
			// col登録
			// 
			this.col登録.HeaderText = "登録";
			this.col登録.Name = "col登録";
			this.col登録.Visible = false;
			// 
			// col受信器ID
			// 
			this.col受信器ID.HeaderText = "受信器ID";
			this.col受信器ID.Name = "col受信器ID";
			this.col受信器ID.ReadOnly = true;
			this.col受信器ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col受信器ID.Visible = false;
			this.col受信器ID.Width = 160;
			// 
			// gpGroup
			// 
			this.gpGroup.Controls.Add(this.chkGroup1);
			this.gpGroup.Controls.Add(this.chkGroup6);
			this.gpGroup.Controls.Add(this.chkGroup2);
			this.gpGroup.Controls.Add(this.chkGroup5);
			this.gpGroup.Controls.Add(this.chkGroup3);
			this.gpGroup.Controls.Add(this.chkGroup4);
			this.gpGroup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.gpGroup.Location = new System.Drawing.Point(13, 10);
			this.gpGroup.Name = "gpGroup";
			this.gpGroup.Size = new System.Drawing.Size(277, 182);
			this.gpGroup.TabIndex = 191;
			this.gpGroup.TabStop = false;
			this.gpGroup.Text = "グループ表示設定";
			// 
			// chkGroup1
			// 
			this.chkGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.chkGroup1.Checked = true;
			this.chkGroup1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroup1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkGroup1.Location = new System.Drawing.Point(25, 22);
			this.chkGroup1.Name = "chkGroup1";
			this.chkGroup1.Size = new System.Drawing.Size(230, 20);
			this.chkGroup1.TabIndex = 138;
			this.chkGroup1.Text = "グループ1";
			this.chkGroup1.UseVisualStyleBackColor = false;
			this.chkGroup1.CheckedChanged += new System.EventHandler(this.chkGroup1_CheckedChanged);
			// 
			// chkGroup6
			// 
			this.chkGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.chkGroup6.Checked = true;
			this.chkGroup6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroup6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkGroup6.Location = new System.Drawing.Point(25, 152);
			this.chkGroup6.Name = "chkGroup6";
			this.chkGroup6.Size = new System.Drawing.Size(230, 20);
			this.chkGroup6.TabIndex = 143;
			this.chkGroup6.Text = "グループ6";
			this.chkGroup6.UseVisualStyleBackColor = false;
			this.chkGroup6.CheckedChanged += new System.EventHandler(this.chkGroup6_CheckedChanged);
			// 
			// chkGroup2
			// 
			this.chkGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.chkGroup2.Checked = true;
			this.chkGroup2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroup2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkGroup2.Location = new System.Drawing.Point(25, 48);
			this.chkGroup2.Name = "chkGroup2";
			this.chkGroup2.Size = new System.Drawing.Size(230, 20);
			this.chkGroup2.TabIndex = 139;
			this.chkGroup2.Text = "グループ2";
			this.chkGroup2.UseVisualStyleBackColor = false;
			this.chkGroup2.CheckedChanged += new System.EventHandler(this.chkGroup2_CheckedChanged);
			// 
			// chkGroup5
			// 
			this.chkGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.chkGroup5.Checked = true;
			this.chkGroup5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroup5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkGroup5.Location = new System.Drawing.Point(25, 126);
			this.chkGroup5.Name = "chkGroup5";
			this.chkGroup5.Size = new System.Drawing.Size(230, 20);
			this.chkGroup5.TabIndex = 142;
			this.chkGroup5.Text = "グループ5";
			this.chkGroup5.UseVisualStyleBackColor = false;
			this.chkGroup5.CheckedChanged += new System.EventHandler(this.chkGroup5_CheckedChanged);
			// 
			// chkGroup3
			// 
			this.chkGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.chkGroup3.Checked = true;
			this.chkGroup3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGroup3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkGroup3.Location = new System.Drawing.Point(25, 74);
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
			this.chkGroup4.Location = new System.Drawing.Point(25, 100);
			this.chkGroup4.Name = "chkGroup4";
			this.chkGroup4.Size = new System.Drawing.Size(230, 20);
			this.chkGroup4.TabIndex = 141;
			this.chkGroup4.Text = "グループ4";
			this.chkGroup4.UseVisualStyleBackColor = false;
			this.chkGroup4.CheckedChanged += new System.EventHandler(this.chkGroup4_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rdoNotDelete);
			this.groupBox2.Controls.Add(this.rdoDelete);
			this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
			this.groupBox2.Location = new System.Drawing.Point(19, 311);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(277, 70);
			this.groupBox2.TabIndex = 65;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "分割したデータの削除";
			// 
			// rdoNotDelete
			// 
			this.rdoNotDelete.AutoSize = true;
			this.rdoNotDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rdoNotDelete.Location = new System.Drawing.Point(152, 34);
			this.rdoNotDelete.Name = "rdoNotDelete";
			this.rdoNotDelete.Size = new System.Drawing.Size(97, 20);
			this.rdoNotDelete.TabIndex = 195;
			this.rdoNotDelete.Text = "削除しない";
			this.rdoNotDelete.UseVisualStyleBackColor = true;
			// 
			// rdoDelete
			// 
			this.rdoDelete.AutoSize = true;
			this.rdoDelete.Checked = true;
			this.rdoDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.rdoDelete.Location = new System.Drawing.Point(27, 34);
			this.rdoDelete.Name = "rdoDelete";
			this.rdoDelete.Size = new System.Drawing.Size(84, 20);
			this.rdoDelete.TabIndex = 194;
			this.rdoDelete.TabStop = true;
			this.rdoDelete.Text = "削除する";
			this.rdoDelete.UseVisualStyleBackColor = true;
			// 
			// btnAlltransmitter
			// 
			this.btnAlltransmitter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnAlltransmitter.Location = new System.Drawing.Point(5, 26);
			this.btnAlltransmitter.Name = "btnAlltransmitter";
			this.btnAlltransmitter.Size = new System.Drawing.Size(130, 39);
			this.btnAlltransmitter.TabIndex = 12;
			this.btnAlltransmitter.Text = "全送信器選択";
			this.btnAlltransmitter.UseVisualStyleBackColor = true;
			this.btnAlltransmitter.Click += new System.EventHandler(this.btnAlltransmitter_Click);
			// 
			// btnNottransmitter
			// 
			this.btnNottransmitter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnNottransmitter.Location = new System.Drawing.Point(142, 26);
			this.btnNottransmitter.Name = "btnNottransmitter";
			this.btnNottransmitter.Size = new System.Drawing.Size(130, 39);
			this.btnNottransmitter.TabIndex = 13;
			this.btnNottransmitter.Text = "全送信器選択解除";
			this.btnNottransmitter.UseVisualStyleBackColor = true;
			this.btnNottransmitter.Click += new System.EventHandler(this.btnNottransmitter_Click);
			// 
			// gpSelect
			// 
			this.gpSelect.Controls.Add(this.btnNottransmitter);
			this.gpSelect.Controls.Add(this.btnAlltransmitter);
			this.gpSelect.Location = new System.Drawing.Point(19, 420);
			this.gpSelect.Name = "gpSelect";
			this.gpSelect.Size = new System.Drawing.Size(278, 81);
			this.gpSelect.TabIndex = 104;
			this.gpSelect.TabStop = false;
			this.gpSelect.Text = "読み出し送信器選択";
			this.gpSelect.Visible = false;
			// 
			// frmExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(877, 662);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gpGroup);
			this.Controls.Add(this.gpSelect);
			this.Controls.Add(this.dgvTransmitterItiran);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.gpPeriod);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnExport);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(530, 645);
			this.Name = "frmExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "収録データファイルの分割";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmImportExport_FormClosed);
			this.Load += new System.EventHandler(this.frmExport_Load);
			this.gpPeriod.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).EndInit();
			this.gpGroup.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.gpSelect.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnClose;
		public AnalysisMD.uc.ucTime ucStartTime;
		public System.Windows.Forms.DateTimePicker dtStart;
		private System.Windows.Forms.GroupBox gpPeriod;
		private ExLabel lblStatus;
		public System.Windows.Forms.DataGridView dgvTransmitterItiran;
		private System.Windows.Forms.GroupBox gpGroup;
		public System.Windows.Forms.CheckBox chkGroup1;
		public System.Windows.Forms.CheckBox chkGroup6;
		public System.Windows.Forms.CheckBox chkGroup2;
		public System.Windows.Forms.CheckBox chkGroup5;
		public System.Windows.Forms.CheckBox chkGroup3;
		public System.Windows.Forms.CheckBox chkGroup4;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
		private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
		private System.Windows.Forms.DataGridViewTextBoxColumn col最新データ時刻;
		private System.Windows.Forms.DataGridViewTextBoxColumn col総データ数;
		private System.Windows.Forms.DataGridViewTextBoxColumn colグループ;
		private System.Windows.Forms.DataGridViewTextBoxColumn col登録;
		private System.Windows.Forms.DataGridViewTextBoxColumn col受信器ID;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rdoNotDelete;
		private System.Windows.Forms.RadioButton rdoDelete;
		private System.Windows.Forms.Button btnAlltransmitter;
		private System.Windows.Forms.Button btnNottransmitter;
		private System.Windows.Forms.GroupBox gpSelect;
	}
}
