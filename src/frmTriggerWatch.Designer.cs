namespace AnalysisMD
{
    partial class frmTriggerWatch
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.dgvFlag = new AnalysisMD.DispDataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonitor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonitorTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogCollect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWarningUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnusualEquipment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTrigger = new AnalysisMD.ExTextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlag)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFlag
            // 
            this.dgvFlag.AllowUserToAddRows = false;
            this.dgvFlag.AllowUserToDeleteRows = false;
            this.dgvFlag.AllowUserToResizeRows = false;
            this.dgvFlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFlag.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvFlag.ColumnHeadersHeight = 24;
            this.dgvFlag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFlag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colID,
            this.colName,
            this.colMonitor,
            this.colMonitorTimeout,
            this.colLogCollect,
            this.colLogTimeout,
            this.colWarningUpdate,
            this.colUnusualEquipment});
            this.dgvFlag.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvFlag.Location = new System.Drawing.Point(12, 12);
            this.dgvFlag.MultiSelect = false;
            this.dgvFlag.Name = "dgvFlag";
            this.dgvFlag.ReadOnly = true;
            this.dgvFlag.RowHeadersVisible = false;
            this.dgvFlag.RowTemplate.Height = 21;
            this.dgvFlag.Size = new System.Drawing.Size(736, 240);
            this.dgvFlag.TabIndex = 0;
            // 
            // colNo
            // 
            this.colNo.HeaderText = "No";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 40;
            // 
            // colID
            // 
            this.colID.HeaderText = "ID";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Width = 80;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colMonitor
            // 
            this.colMonitor.HeaderText = "モニタ";
            this.colMonitor.Name = "colMonitor";
            this.colMonitor.ReadOnly = true;
            this.colMonitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMonitor.Width = 60;
            // 
            // colMonitorTimeout
            // 
            this.colMonitorTimeout.HeaderText = "モニタTO";
            this.colMonitorTimeout.Name = "colMonitorTimeout";
            this.colMonitorTimeout.ReadOnly = true;
            this.colMonitorTimeout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMonitorTimeout.Width = 70;
            // 
            // colLogCollect
            // 
            this.colLogCollect.HeaderText = "収録収集";
            this.colLogCollect.Name = "colLogCollect";
            this.colLogCollect.ReadOnly = true;
            this.colLogCollect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLogCollect.Width = 70;
            // 
            // colLogTimeout
            // 
            this.colLogTimeout.HeaderText = "収録TO";
            this.colLogTimeout.Name = "colLogTimeout";
            this.colLogTimeout.ReadOnly = true;
            this.colLogTimeout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLogTimeout.Width = 60;
            // 
            // colWarningUpdate
            // 
            this.colWarningUpdate.HeaderText = "警報更新";
            this.colWarningUpdate.Name = "colWarningUpdate";
            this.colWarningUpdate.ReadOnly = true;
            this.colWarningUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWarningUpdate.Width = 70;
            // 
            // colUnusualEquipment
            // 
            this.colUnusualEquipment.HeaderText = "機器異常";
            this.colUnusualEquipment.Name = "colUnusualEquipment";
            this.colUnusualEquipment.ReadOnly = true;
            this.colUnusualEquipment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnusualEquipment.Width = 70;
            // 
            // txtTrigger
            // 
            this.txtTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrigger.BackColor = System.Drawing.Color.White;
            this.txtTrigger.Font = new System.Drawing.Font("MS Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtTrigger.Location = new System.Drawing.Point(12, 262);
            this.txtTrigger.MaxLength = 0;
            this.txtTrigger.Multiline = true;
            this.txtTrigger.Name = "txtTrigger";
            this.txtTrigger.ReadOnly = true;
            this.txtTrigger.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTrigger.Size = new System.Drawing.Size(736, 210);
            this.txtTrigger.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.Location = new System.Drawing.Point(526, 484);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(108, 28);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(640, 484);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmTriggerWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ClientSize = new System.Drawing.Size(760, 524);
            this.Controls.Add(this.dgvFlag);
            this.Controls.Add(this.txtTrigger);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Name = "frmTriggerWatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通信トリガ監視";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AnalysisMD.DispDataGridView dgvFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonitorTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogCollect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWarningUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnusualEquipment;
        private AnalysisMD.ExTextBox txtTrigger;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
    }
}
