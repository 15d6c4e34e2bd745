namespace AnalysisMD.uc
{
    partial class ucMonitor
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are freed only when called from Dispose(), not from a finalizer.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvPoling = new AnalysisMD.DispDataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col時間 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbMonitorValue = new AnalysisMD.ctl.ExComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 20);
            this.label3.TabIndex = 101;
            this.label3.Text = "モニタリング周期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvPoling
            // 
            this.dgvPoling.AllowUserToAddRows = false;
            this.dgvPoling.AllowUserToDeleteRows = false;
            this.dgvPoling.AllowUserToResizeColumns = false;
            this.dgvPoling.AllowUserToResizeRows = false;
            this.dgvPoling.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPoling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPoling.ColumnHeadersHeight = 25;
            this.dgvPoling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPoling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colNO,
            this.col送信器名,
            this.col時間});
            this.dgvPoling.EnableHeadersVisualStyles = false;
            this.dgvPoling.Location = new System.Drawing.Point(3, 36);
            this.dgvPoling.MultiSelect = false;
            this.dgvPoling.Name = "dgvPoling";
            this.dgvPoling.ReadOnly = true;
            this.dgvPoling.RowHeadersVisible = false;
            this.dgvPoling.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvPoling.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPoling.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvPoling.RowTemplate.Height = 23;
            this.dgvPoling.Size = new System.Drawing.Size(314, 347);
            this.dgvPoling.TabIndex = 0;
            this.dgvPoling.TabStop = false;
            // 
            // colID
            // 
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 2;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colID.Visible = false;
            this.colID.Width = 2;
            // 
            // colNO
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNO.DefaultCellStyle = dataGridViewCellStyle3;
            this.colNO.HeaderText = "No";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 50;
            // 
            // col送信器名
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col送信器名.DefaultCellStyle = dataGridViewCellStyle4;
            this.col送信器名.HeaderText = "送信器名称";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 240;
            // 
            // col時間
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col時間.DefaultCellStyle = dataGridViewCellStyle5;
            this.col時間.HeaderText = "時間(min)";
            this.col時間.Name = "col時間";
            this.col時間.ReadOnly = true;
            this.col時間.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col時間.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col時間.Visible = false;
            // 
            // cmbMonitorValue
            // 
            this.cmbMonitorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonitorValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMonitorValue.FormattingEnabled = true;
            this.cmbMonitorValue.Location = new System.Drawing.Point(131, 4);
            this.cmbMonitorValue.Name = "cmbMonitorValue";
            this.cmbMonitorValue.pCangingBackColor = System.Drawing.Color.Yellow;
            this.cmbMonitorValue.pCangingForeColor = System.Drawing.Color.Black;
            this.cmbMonitorValue.pCheckValue = null;
            this.cmbMonitorValue.pDefaultBackColor = System.Drawing.Color.Empty;
            this.cmbMonitorValue.pDefaultForeColor = System.Drawing.Color.Empty;
            this.cmbMonitorValue.pMaxByteLength = 2;
            this.cmbMonitorValue.pNumMode = true;
            this.cmbMonitorValue.Size = new System.Drawing.Size(129, 24);
            this.cmbMonitorValue.TabIndex = 102;
            this.cmbMonitorValue.SelectedIndexChanged += new System.EventHandler(this.cmbMonitorValue_SelectedIndexChanged);
            this.cmbMonitorValue.TextChanged += new System.EventHandler(this.cmbMonitorValue_TextChanged);
            // 
            // ucMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbMonitorValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgvPoling);
            this.Name = "ucMonitor";
            this.Size = new System.Drawing.Size(325, 387);
            this.Load += new System.EventHandler(this.ucMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPoling)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public AnalysisMD.ctl.ExComboBox cmbMonitorValue;
        public System.Windows.Forms.Label label3;
        public DispDataGridView dgvPoling;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        /// <summary>
        /// col時間 is the fourth column added to the grid, so code reaches it as Columns[3]. Changing
        /// the column order breaks that index.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn col時間;
    }
}
