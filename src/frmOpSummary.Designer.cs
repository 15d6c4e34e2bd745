namespace AnalysisMD
{
    partial class frmOpSummary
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
            this.dgvOp = new AnalysisMD.DispDataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日時 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colユーザーID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colフルネーム = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col分類 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col操作内容 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colコメント = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col詳細情報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOp)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvOp
            // 
            this.dgvOp.AllowUserToAddRows = false;
            this.dgvOp.AllowUserToDeleteRows = false;
            this.dgvOp.AllowUserToResizeRows = false;
            this.dgvOp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOp.AutoGenerateColumns = false;
            this.dgvOp.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.col日時,
            this.colユーザーID,
            this.colフルネーム,
            this.col分類,
            this.col操作内容,
            this.colコメント,
            this.col詳細情報});
            this.dgvOp.Location = new System.Drawing.Point(12, 12);
            this.dgvOp.MultiSelect = false;
            this.dgvOp.Name = "dgvOp";
            this.dgvOp.ReadOnly = true;
            this.dgvOp.RowHeadersVisible = false;
            this.dgvOp.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvOp.RowTemplate.Height = 21;
            this.dgvOp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOp.Size = new System.Drawing.Size(958, 544);
            this.dgvOp.TabIndex = 0;
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "No";
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 60;
            // 
            // col日時
            // 
            this.col日時.DataPropertyName = "日時";
            this.col日時.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
            this.col日時.HeaderText = "日時";
            this.col日時.Name = "col日時";
            this.col日時.ReadOnly = true;
            this.col日時.Width = 140;
            // 
            // colユーザーID
            // 
            this.colユーザーID.DataPropertyName = "ユーザーID";
            this.colユーザーID.HeaderText = "ユーザーID";
            this.colユーザーID.Name = "colユーザーID";
            this.colユーザーID.ReadOnly = true;
            this.colユーザーID.Width = 100;
            // 
            // colフルネーム
            // 
            this.colフルネーム.DataPropertyName = "フルネーム";
            this.colフルネーム.HeaderText = "フルネーム";
            this.colフルネーム.Name = "colフルネーム";
            this.colフルネーム.ReadOnly = true;
            this.colフルネーム.Width = 110;
            // 
            // col分類
            // 
            this.col分類.DataPropertyName = "分類";
            this.col分類.HeaderText = "分類";
            this.col分類.Name = "col分類";
            this.col分類.ReadOnly = true;
            this.col分類.Width = 150;
            // 
            // col操作内容
            // 
            this.col操作内容.DataPropertyName = "操作内容";
            this.col操作内容.HeaderText = "操作内容";
            this.col操作内容.Name = "col操作内容";
            this.col操作内容.ReadOnly = true;
            this.col操作内容.Width = 200;
            // 
            // colコメント
            // 
            this.colコメント.DataPropertyName = "コメント";
            this.colコメント.HeaderText = "コメント";
            this.colコメント.Name = "colコメント";
            this.colコメント.ReadOnly = true;
            this.colコメント.Width = 130;
            // 
            // col詳細情報
            // 
            this.col詳細情報.DataPropertyName = "詳細情報";
            this.col詳細情報.HeaderText = "詳細情報";
            this.col詳細情報.Name = "col詳細情報";
            this.col詳細情報.ReadOnly = true;
            this.col詳細情報.Width = 200;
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
            // frmOpSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(982, 600);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvOp);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "frmOpSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "操作履歴";
            this.Load += new System.EventHandler(this.frmOpSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AnalysisMD.DispDataGridView dgvOp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日時;
        private System.Windows.Forms.DataGridViewTextBoxColumn colユーザーID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colフルネーム;
        private System.Windows.Forms.DataGridViewTextBoxColumn col分類;
        private System.Windows.Forms.DataGridViewTextBoxColumn col操作内容;
        private System.Windows.Forms.DataGridViewTextBoxColumn colコメント;
        private System.Windows.Forms.DataGridViewTextBoxColumn col詳細情報;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
