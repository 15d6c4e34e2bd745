using System.Windows.Forms;

namespace AnalysisMD
{
	partial class frmCsvExport
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	    private GroupBox gpPeriod;
        private GroupBox gpSelect;
        private Button btnNottransmitter;
        private Button btnAlltransmitter;
        private Button btnClose;
        private Button btnExport;
        private ProgressBar Prog;
        public DataGridView dgvTransmitterItiran;
        private uc.ucPeriod ucPeriod;
        private ExLabel lblStatus;
        private GroupBox gpGroup;
        public CheckBox chkGroup1;
        public CheckBox chkGroup6;
        public CheckBox chkGroup2;
        public CheckBox chkGroup5;
        public CheckBox chkGroup3;
        public CheckBox chkGroup4;
        private DataGridViewCheckBoxColumn colCheck;
        private DataGridViewTextBoxColumn col送信器名;
        private DataGridViewTextBoxColumn col送信器ID;
        private DataGridViewTextBoxColumn col最新データ時刻;
        private DataGridViewTextBoxColumn col収録データ数;
        private DataGridViewTextBoxColumn colグループ;
        private DataGridViewTextBoxColumn col登録;
        private DataGridViewTextBoxColumn col受信器ID;
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpPeriod = new System.Windows.Forms.GroupBox();
            this.ucPeriod = new AnalysisMD.uc.ucPeriod();
            this.gpSelect = new System.Windows.Forms.GroupBox();
            this.btnNottransmitter = new System.Windows.Forms.Button();
            this.btnAlltransmitter = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.Prog = new System.Windows.Forms.ProgressBar();
            this.dgvTransmitterItiran = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col最新データ時刻 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col収録データ数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colグループ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col登録 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col受信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblStatus = new ExLabel();
            this.gpGroup = new System.Windows.Forms.GroupBox();
            this.chkGroup1 = new System.Windows.Forms.CheckBox();
            this.chkGroup6 = new System.Windows.Forms.CheckBox();
            this.chkGroup2 = new System.Windows.Forms.CheckBox();
            this.chkGroup5 = new System.Windows.Forms.CheckBox();
            this.chkGroup3 = new System.Windows.Forms.CheckBox();
            this.chkGroup4 = new System.Windows.Forms.CheckBox();
            this.gpPeriod.SuspendLayout();
            this.gpSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).BeginInit();
            this.gpGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpPeriod
            // 
            this.gpPeriod.Controls.Add(this.ucPeriod);
            this.gpPeriod.Location = new System.Drawing.Point(12, 302);
            this.gpPeriod.Name = "gpPeriod";
            this.gpPeriod.Size = new System.Drawing.Size(279, 214);
            this.gpPeriod.TabIndex = 22;
            this.gpPeriod.TabStop = false;
            this.gpPeriod.Text = "期間指定";
            // 
            // ucPeriod
            // 
            this.ucPeriod.EndGroupName = "出力終了日時";
            this.ucPeriod.EndGroupNameSize = 9F;
            this.ucPeriod.Location = new System.Drawing.Point(13, 13);
            this.ucPeriod.Name = "ucPeriod";
            this.ucPeriod.Size = new System.Drawing.Size(259, 198);
            this.ucPeriod.StartGroupName = "出力開始日時";
            this.ucPeriod.StartGroupNameSize = 9F;
            this.ucPeriod.TabIndex = 65;
            // 
            // gpSelect
            // 
            this.gpSelect.Controls.Add(this.btnNottransmitter);
            this.gpSelect.Controls.Add(this.btnAlltransmitter);
            this.gpSelect.Location = new System.Drawing.Point(12, 12);
            this.gpSelect.Name = "gpSelect";
            this.gpSelect.Size = new System.Drawing.Size(278, 81);
            this.gpSelect.TabIndex = 20;
            this.gpSelect.TabStop = false;
            this.gpSelect.Text = "読み出し送信器選択";
            // 
            // btnNottransmitter
            // 
            this.btnNottransmitter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNottransmitter.Location = new System.Drawing.Point(140, 27);
            this.btnNottransmitter.Name = "btnNottransmitter";
            this.btnNottransmitter.Size = new System.Drawing.Size(130, 39);
            this.btnNottransmitter.TabIndex = 13;
            this.btnNottransmitter.Text = "全送信器選択解除";
            this.btnNottransmitter.UseVisualStyleBackColor = true;
            this.btnNottransmitter.Click += new System.EventHandler(this.btnNottransmitter_Click);
            // 
            // btnAlltransmitter
            // 
            this.btnAlltransmitter.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAlltransmitter.Location = new System.Drawing.Point(6, 27);
            this.btnAlltransmitter.Name = "btnAlltransmitter";
            this.btnAlltransmitter.Size = new System.Drawing.Size(130, 39);
            this.btnAlltransmitter.TabIndex = 12;
            this.btnAlltransmitter.Text = "全送信器選択";
            this.btnAlltransmitter.UseVisualStyleBackColor = true;
            this.btnAlltransmitter.Click += new System.EventHandler(this.btnAlltransmitter_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(172, 640);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 39);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExport.Location = new System.Drawing.Point(12, 640);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 39);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "出力";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // Prog
            // 
            this.Prog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Prog.Location = new System.Drawing.Point(12, 598);
            this.Prog.Name = "Prog";
            this.Prog.Size = new System.Drawing.Size(266, 25);
            this.Prog.TabIndex = 17;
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
            this.col収録データ数,
            this.colグループ,
            this.col登録,
            this.col受信器ID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTransmitterItiran.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTransmitterItiran.EnableHeadersVisualStyles = false;
            this.dgvTransmitterItiran.Location = new System.Drawing.Point(297, 1);
            this.dgvTransmitterItiran.Name = "dgvTransmitterItiran";
            this.dgvTransmitterItiran.RowHeadersVisible = false;
            this.dgvTransmitterItiran.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvTransmitterItiran.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTransmitterItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvTransmitterItiran.RowTemplate.Height = 26;
            this.dgvTransmitterItiran.Size = new System.Drawing.Size(565, 692);
            this.dgvTransmitterItiran.TabIndex = 23;
            this.dgvTransmitterItiran.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTransmitterItiran_CellMouseClick);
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
            // col収録データ数
            // 
            this.col収録データ数.HeaderText = "収録データ数";
            this.col収録データ数.Name = "col収録データ数";
            this.col収録データ数.ReadOnly = true;
            this.col収録データ数.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colグループ
            // 
            this.colグループ.HeaderText = "グループ";
            this.colグループ.Name = "colグループ";
            this.colグループ.ReadOnly = true;
            this.colグループ.Visible = false;
            // 
            // col登録
            // 
            this.col登録.HeaderText = "登録";
            this.col登録.Name = "col登録";
            this.col登録.ReadOnly = true;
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
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(12, 554);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ProgressNum = 6;
            this.lblStatus.ProgressText = "データ読み込み中";
            this.lblStatus.Size = new System.Drawing.Size(266, 33);
            this.lblStatus.TabIndex = 61;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.gpGroup.Location = new System.Drawing.Point(13, 107);
            this.gpGroup.Name = "gpGroup";
            this.gpGroup.Size = new System.Drawing.Size(277, 182);
            this.gpGroup.TabIndex = 189;
            this.gpGroup.TabStop = false;
            this.gpGroup.Text = "グループ表示設定";
            // 
            // chkGroup1
            // 
            this.chkGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.chkGroup1.Checked = true;
            this.chkGroup1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGroup1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkGroup1.Location = new System.Drawing.Point(19, 20);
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
            this.chkGroup6.Location = new System.Drawing.Point(19, 150);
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
            this.chkGroup2.Location = new System.Drawing.Point(19, 46);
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
            this.chkGroup5.Location = new System.Drawing.Point(19, 124);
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
            this.chkGroup3.Location = new System.Drawing.Point(19, 72);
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
            this.chkGroup4.Location = new System.Drawing.Point(19, 98);
            this.chkGroup4.Name = "chkGroup4";
            this.chkGroup4.Size = new System.Drawing.Size(230, 20);
            this.chkGroup4.TabIndex = 141;
            this.chkGroup4.Text = "グループ4";
            this.chkGroup4.UseVisualStyleBackColor = false;
            this.chkGroup4.CheckedChanged += new System.EventHandler(this.chkGroup4_CheckedChanged);
            // 
            // frmCsvExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(863, 694);
            this.Controls.Add(this.gpSelect);
            this.Controls.Add(this.gpGroup);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgvTransmitterItiran);
            this.Controls.Add(this.gpPeriod);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.Prog);
            this.MinimumSize = new System.Drawing.Size(530, 700);
            this.Name = "frmCsvExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSV出力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCsvExport_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCsvExport_FormClosed);
            this.Load += new System.EventHandler(this.frmCsvExport_Load);
            this.gpPeriod.ResumeLayout(false);
            this.gpSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmitterItiran)).EndInit();
            this.gpGroup.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion


	}
}
