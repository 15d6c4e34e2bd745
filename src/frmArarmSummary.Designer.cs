namespace AnalysisMD
{
    partial class frmArarmSummary
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvArarm = new AnalysisMD.DispDataGridView();
            this.col発生日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col機器異常警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colデータ欠損警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1測定警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2測定警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArarm)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvArarm
            // 
            this.dgvArarm.AllowUserToAddRows = false;
            this.dgvArarm.AllowUserToDeleteRows = false;
            this.dgvArarm.AllowUserToResizeRows = false;
            this.dgvArarm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvArarm.AutoGenerateColumns = false;
            this.dgvArarm.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvArarm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvArarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col発生日時,
            this.col送信器ID,
            this.col送信器名,
            this.col機器異常警報,
            this.colデータ欠損警報,
            this.colCH1測定警報,
            this.colCH1,
            this.col単位1,
            this.colCH2測定警報,
            this.colCH2,
            this.col単位2});
            this.dgvArarm.Location = new System.Drawing.Point(12, 12);
            this.dgvArarm.MultiSelect = false;
            this.dgvArarm.Name = "dgvArarm";
            this.dgvArarm.ReadOnly = true;
            this.dgvArarm.RowHeadersVisible = false;
            this.dgvArarm.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvArarm.RowTemplate.Height = 21;
            this.dgvArarm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvArarm.Size = new System.Drawing.Size(958, 544);
            this.dgvArarm.TabIndex = 0;
            this.dgvArarm.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvArarm_CellFormatting);
            // 
            // col発生日時
            // 
            this.col発生日時.DataPropertyName = "発生日時";
            this.col発生日時.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
            this.col発生日時.HeaderText = "発生日時";
            this.col発生日時.Name = "col発生日時";
            this.col発生日時.ReadOnly = true;
            this.col発生日時.Width = 140;
            // 
            // col送信器ID
            // 
            this.col送信器ID.DataPropertyName = "送信器ID";
            this.col送信器ID.HeaderText = "送信器ID";
            this.col送信器ID.Name = "col送信器ID";
            this.col送信器ID.ReadOnly = true;
            this.col送信器ID.Width = 70;
            // 
            // col送信器名
            // 
            this.col送信器名.DataPropertyName = "送信器名";
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Width = 125;
            // 
            // col機器異常警報
            // 
            this.col機器異常警報.DataPropertyName = "機器異常警報";
            this.col機器異常警報.HeaderText = "機器異常警報";
            this.col機器異常警報.Name = "col機器異常警報";
            this.col機器異常警報.ReadOnly = true;
            this.col機器異常警報.Width = 100;
            // 
            // colデータ欠損警報
            // 
            this.colデータ欠損警報.DataPropertyName = "データ欠損警報";
            this.colデータ欠損警報.HeaderText = "データ欠損警報";
            this.colデータ欠損警報.Name = "colデータ欠損警報";
            this.colデータ欠損警報.ReadOnly = true;
            this.colデータ欠損警報.Width = 100;
            // 
            // colCH1測定警報
            // 
            this.colCH1測定警報.DataPropertyName = "CH1測定警報";
            this.colCH1測定警報.HeaderText = "CH1測定警報";
            this.colCH1測定警報.Name = "colCH1測定警報";
            this.colCH1測定警報.ReadOnly = true;
            this.colCH1測定警報.Width = 100;
            // 
            // colCH1
            // 
            this.colCH1.DataPropertyName = "CH1";
            this.colCH1.HeaderText = "CH1";
            this.colCH1.Name = "colCH1";
            this.colCH1.ReadOnly = true;
            this.colCH1.Width = 65;
            // 
            // col単位1
            // 
            this.col単位1.DataPropertyName = "単位1";
            this.col単位1.HeaderText = "単位1";
            this.col単位1.Name = "col単位1";
            this.col単位1.ReadOnly = true;
            this.col単位1.Width = 45;
            // 
            // colCH2測定警報
            // 
            this.colCH2測定警報.DataPropertyName = "CH2測定警報";
            this.colCH2測定警報.HeaderText = "CH2測定警報";
            this.colCH2測定警報.Name = "colCH2測定警報";
            this.colCH2測定警報.ReadOnly = true;
            this.colCH2測定警報.Width = 100;
            // 
            // colCH2
            // 
            this.colCH2.DataPropertyName = "CH2";
            this.colCH2.HeaderText = "CH2";
            this.colCH2.Name = "colCH2";
            this.colCH2.ReadOnly = true;
            this.colCH2.Width = 65;
            // 
            // col単位2
            // 
            this.col単位2.DataPropertyName = "単位2";
            this.col単位2.HeaderText = "単位2";
            this.col単位2.Name = "col単位2";
            this.col単位2.ReadOnly = true;
            this.col単位2.Width = 45;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(622, 564);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(108, 28);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(742, 564);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(862, 564);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmArarmSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(982, 600);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvArarm);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmArarmSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "警報履歴";
            this.Load += new System.EventHandler(this.frmArarmSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvArarm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AnalysisMD.DispDataGridView dgvArarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn col発生日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col機器異常警報;
        private System.Windows.Forms.DataGridViewTextBoxColumn colデータ欠損警報;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1測定警報;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2測定警報;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
