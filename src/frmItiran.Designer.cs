namespace AnalysisMD
{
    partial class frmItiran
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を使用し、それ以外で true
        /// が必要になることはありません。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnGroup = new System.Windows.Forms.Panel();
            this.btnGroup3 = new System.Windows.Forms.Button();
            this.btnGroup6 = new System.Windows.Forms.Button();
            this.btnGroup5 = new System.Windows.Forms.Button();
            this.btnGroup4 = new System.Windows.Forms.Button();
            this.btnGroup2 = new System.Windows.Forms.Button();
            this.btnGroup1 = new System.Windows.Forms.Button();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.dgvItiran = new AnalysisMD.DispDataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCHValue = new System.Windows.Forms.Button();
            this.rdoAdd = new System.Windows.Forms.RadioButton();
            this.rdoCH = new System.Windows.Forms.RadioButton();
            this.col送信器名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col日付 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col積算値 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col警報 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col収録状態 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col通信 = new System.Windows.Forms.DataGridViewImageColumn();
            this.col電池 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colGoup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col単位2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnGroup
            // 
            this.pnGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnGroup.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnGroup.Controls.Add(this.btnGroup3);
            this.pnGroup.Controls.Add(this.btnGroup6);
            this.pnGroup.Controls.Add(this.btnGroup5);
            this.pnGroup.Controls.Add(this.btnGroup4);
            this.pnGroup.Controls.Add(this.btnGroup2);
            this.pnGroup.Controls.Add(this.btnGroup1);
            this.pnGroup.Location = new System.Drawing.Point(5, 612);
            this.pnGroup.Name = "pnGroup";
            this.pnGroup.Size = new System.Drawing.Size(637, 65);
            this.pnGroup.TabIndex = 11;
            // 
            // btnGroup3
            // 
            this.btnGroup3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup3.Location = new System.Drawing.Point(215, 3);
            this.btnGroup3.Name = "btnGroup3";
            this.btnGroup3.Size = new System.Drawing.Size(100, 54);
            this.btnGroup3.TabIndex = 6;
            this.btnGroup3.Text = "グループ3";
            this.btnGroup3.UseVisualStyleBackColor = false;
            this.btnGroup3.Click += new System.EventHandler(this.btnGroup3_Click);
            // 
            // btnGroup6
            // 
            this.btnGroup6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnGroup6.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup6.Location = new System.Drawing.Point(529, 3);
            this.btnGroup6.Name = "btnGroup6";
            this.btnGroup6.Size = new System.Drawing.Size(100, 54);
            this.btnGroup6.TabIndex = 9;
            this.btnGroup6.Text = "グループ6";
            this.btnGroup6.UseVisualStyleBackColor = false;
            this.btnGroup6.Click += new System.EventHandler(this.btnGroup6_Click);
            // 
            // btnGroup5
            // 
            this.btnGroup5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGroup5.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup5.Location = new System.Drawing.Point(425, 3);
            this.btnGroup5.Name = "btnGroup5";
            this.btnGroup5.Size = new System.Drawing.Size(100, 54);
            this.btnGroup5.TabIndex = 8;
            this.btnGroup5.Text = "グループ5";
            this.btnGroup5.UseVisualStyleBackColor = false;
            this.btnGroup5.Click += new System.EventHandler(this.btnGroup5_Click);
            // 
            // btnGroup4
            // 
            this.btnGroup4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnGroup4.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup4.Location = new System.Drawing.Point(320, 3);
            this.btnGroup4.Name = "btnGroup4";
            this.btnGroup4.Size = new System.Drawing.Size(100, 54);
            this.btnGroup4.TabIndex = 7;
            this.btnGroup4.Text = "グループ4";
            this.btnGroup4.UseVisualStyleBackColor = false;
            this.btnGroup4.Click += new System.EventHandler(this.btnGroup4_Click);
            // 
            // btnGroup2
            // 
            this.btnGroup2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnGroup2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup2.Location = new System.Drawing.Point(109, 3);
            this.btnGroup2.Name = "btnGroup2";
            this.btnGroup2.Size = new System.Drawing.Size(100, 54);
            this.btnGroup2.TabIndex = 5;
            this.btnGroup2.Text = "グループ2";
            this.btnGroup2.UseVisualStyleBackColor = false;
            this.btnGroup2.Click += new System.EventHandler(this.btnGroup2_Click);
            // 
            // btnGroup1
            // 
            this.btnGroup1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGroup1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnGroup1.Location = new System.Drawing.Point(3, 3);
            this.btnGroup1.Name = "btnGroup1";
            this.btnGroup1.Size = new System.Drawing.Size(100, 54);
            this.btnGroup1.TabIndex = 4;
            this.btnGroup1.Text = "グループ1";
            this.btnGroup1.UseVisualStyleBackColor = false;
            this.btnGroup1.Click += new System.EventHandler(this.btnGroup1_Click);
            // 
            // picRead
            // 
            this.picRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picRead.Location = new System.Drawing.Point(818, 612);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(170, 60);
            this.picRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picRead.TabIndex = 12;
            this.picRead.TabStop = false;
            this.picRead.Paint += new System.Windows.Forms.PaintEventHandler(this.picRead_Paint);
            // 
            // dgvItiran
            // 
            this.dgvItiran.AllowUserToAddRows = false;
            this.dgvItiran.AllowUserToDeleteRows = false;
            this.dgvItiran.AllowUserToResizeColumns = false;
            this.dgvItiran.AllowUserToResizeRows = false;
            this.dgvItiran.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItiran.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItiran.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItiran.ColumnHeadersHeight = 43;
            this.dgvItiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItiran.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col送信器名,
            this.col日付,
            this.colCH1,
            this.colCH2,
            this.col積算値,
            this.col警報,
            this.col収録状態,
            this.col通信,
            this.col電池,
            this.colGoup,
            this.col単位1,
            this.col単位2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItiran.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItiran.EnableHeadersVisualStyles = false;
            this.dgvItiran.Location = new System.Drawing.Point(0, 0);
            this.dgvItiran.MultiSelect = false;
            this.dgvItiran.Name = "dgvItiran";
            this.dgvItiran.ReadOnly = true;
            this.dgvItiran.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvItiran.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItiran.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dgvItiran.RowTemplate.Height = 45;
            this.dgvItiran.Size = new System.Drawing.Size(993, 606);
            this.dgvItiran.TabIndex = 13;
            this.dgvItiran.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.statusStrip1.Location = new System.Drawing.Point(0, 680);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(993, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel1
            // 
            this.statuslabel1.AutoSize = false;
            this.statuslabel1.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.statuslabel1.Name = "statuslabel1";
            this.statuslabel1.Size = new System.Drawing.Size(350, 17);
            this.statuslabel1.Text = "メッセージ1";
            this.statuslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnCHValue);
            this.panel1.Controls.Add(this.rdoAdd);
            this.panel1.Controls.Add(this.rdoCH);
            this.panel1.Location = new System.Drawing.Point(648, 612);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 65);
            this.panel1.TabIndex = 44;
            // 
            // btnCHValue
            // 
            this.btnCHValue.BackColor = System.Drawing.Color.LavenderBlush;
            this.btnCHValue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCHValue.Location = new System.Drawing.Point(26, 3);
            this.btnCHValue.Name = "btnCHValue";
            this.btnCHValue.Size = new System.Drawing.Size(108, 54);
            this.btnCHValue.TabIndex = 10;
            this.btnCHValue.Text = "積算値の表示";
            this.btnCHValue.UseVisualStyleBackColor = false;
            this.btnCHValue.Click += new System.EventHandler(this.btnCHValue_Click);
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoAdd.Location = new System.Drawing.Point(15, 36);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.Size = new System.Drawing.Size(125, 20);
            this.rdoAdd.TabIndex = 1;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "積算値の表示";
            this.rdoAdd.UseVisualStyleBackColor = true;
            this.rdoAdd.Visible = false;
            // 
            // rdoCH
            // 
            this.rdoCH.AutoSize = true;
            this.rdoCH.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoCH.Location = new System.Drawing.Point(15, 7);
            this.rdoCH.Name = "rdoCH";
            this.rdoCH.Size = new System.Drawing.Size(125, 20);
            this.rdoCH.TabIndex = 0;
            this.rdoCH.TabStop = true;
            this.rdoCH.Text = "測定値の表示";
            this.rdoCH.UseVisualStyleBackColor = true;
            this.rdoCH.Visible = false;
            this.rdoCH.CheckedChanged += new System.EventHandler(this.rdoCH_CheckedChanged);
            // 
            // col送信器名
            // 
            this.col送信器名.HeaderText = "送信器名";
            this.col送信器名.Name = "col送信器名";
            this.col送信器名.ReadOnly = true;
            this.col送信器名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col送信器名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col送信器名.Width = 240;
            // 
            // col日付
            // 
            this.col日付.HeaderText = "日付";
            this.col日付.Name = "col日付";
            this.col日付.ReadOnly = true;
            this.col日付.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col日付.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col日付.Width = 120;
            // 
            // colCH1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH1.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCH1.HeaderText = "温度/電圧";
            this.colCH1.Name = "colCH1";
            this.colCH1.ReadOnly = true;
            this.colCH1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH1.Width = 120;
            // 
            // colCH2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCH2.DefaultCellStyle = dataGridViewCellStyle5;
            this.colCH2.HeaderText = "湿度/変換値";
            this.colCH2.Name = "colCH2";
            this.colCH2.ReadOnly = true;
            this.colCH2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCH2.Width = 120;
            // 
            // col積算値
            // 
            this.col積算値.HeaderText = "積算値";
            this.col積算値.Name = "col積算値";
            this.col積算値.ReadOnly = true;
            this.col積算値.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col積算値.Visible = false;
            this.col積算値.Width = 240;
            // 
            // col警報
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.col警報.DefaultCellStyle = dataGridViewCellStyle6;
            this.col警報.HeaderText = "警　報";
            this.col警報.Name = "col警報";
            this.col警報.ReadOnly = true;
            this.col警報.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col警報.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col警報.Width = 160;
            // 
            // col収録状態
            // 
            this.col収録状態.HeaderText = "収録状態";
            this.col収録状態.Name = "col収録状態";
            this.col収録状態.ReadOnly = true;
            this.col収録状態.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col収録状態.Width = 70;
            // 
            // col通信
            // 
            this.col通信.HeaderText = "通　信";
            this.col通信.Name = "col通信";
            this.col通信.ReadOnly = true;
            this.col通信.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col通信.Width = 70;
            // 
            // col電池
            // 
            this.col電池.HeaderText = "電　池";
            this.col電池.Name = "col電池";
            this.col電池.ReadOnly = true;
            this.col電池.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col電池.Width = 70;
            // 
            // colGoup
            // 
            this.colGoup.HeaderText = "グループ";
            this.colGoup.Name = "colGoup";
            this.colGoup.ReadOnly = true;
            this.colGoup.Visible = false;
            // 
            // col単位1
            // 
            this.col単位1.HeaderText = "単位1";
            this.col単位1.Name = "col単位1";
            this.col単位1.ReadOnly = true;
            this.col単位1.Visible = false;
            // 
            // col単位2
            // 
            this.col単位2.HeaderText = "単位2";
            this.col単位2.Name = "col単位2";
            this.col単位2.ReadOnly = true;
            this.col単位2.Visible = false;
            // 
            // frmItiran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(993, 702);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnGroup);
            this.Controls.Add(this.picRead);
            this.Controls.Add(this.dgvItiran);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "frmItiran";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一覧";
            this.Load += new System.EventHandler(this.frmItiran_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItiran_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmItiran_FormClosed);
            this.pnGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItiran)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel pnGroup;
        public System.Windows.Forms.Button btnGroup3;
        public System.Windows.Forms.Button btnGroup6;
        public System.Windows.Forms.Button btnGroup5;
        public System.Windows.Forms.Button btnGroup4;
        public System.Windows.Forms.Button btnGroup2;
        public System.Windows.Forms.Button btnGroup1;
        private System.Windows.Forms.PictureBox picRead;
        private DispDataGridView dgvItiran;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoAdd;
        private System.Windows.Forms.RadioButton rdoCH;
        public System.Windows.Forms.Button btnCHValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn col送信器名;
        private System.Windows.Forms.DataGridViewTextBoxColumn col日付;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col積算値;
        private System.Windows.Forms.DataGridViewTextBoxColumn col警報;
        private System.Windows.Forms.DataGridViewImageColumn col収録状態;
        private System.Windows.Forms.DataGridViewImageColumn col通信;
        private System.Windows.Forms.DataGridViewImageColumn col電池;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoup;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col単位2;
    }
}
