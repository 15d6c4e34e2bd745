/*
 * Shows logged readings for each transmitter in a grid, pairing its two channels by timestamp.
 * Showing the form starts DataDisplay on a background thread, which reads the GraphData held in
 * p_Graph and builds one LogMatrix array per transmitter. For each transmitter it adds three grid
 * columns through a blocking Invoke. After all transmitters are processed, it fills every row with
 * a single BeginInvoke while advancing the progress bar. FormClosing sets m_closing, which each
 * UI-thread delegate checks before touching the grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
	public class frmGraphDataDisplay : ctl.ChildForm
	{
        private IContainer components;
        private DataGridView dgvGraphData;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar progGraphData;

		public frmGraphDataDisplay()
		{
			InitializeComponent();
		}

        /// <summary>
        /// DataDisplay reads this on the worker thread when Shown fires, so assign it before the
        /// form is shown.
        /// </summary>
        public GraphData p_Graph
        {
            get
            {
                return m_graph;
            }
            set
            {
                this.m_graph = value;
            }
        }

        private void frmGraphDataDisplay_Load(object sender, EventArgs e)
		{
			
		}

        private void frmGraphDataDisplay_Shown(object sender,EventArgs e)
		{
            statusStrip1.Visible = true;
            // The worker is a background thread, so it does not keep the process alive; the status
            // strip stays visible until the row fill hides it.
            new System.Threading.Thread(new System.Threading.ThreadStart(this.DataDisplay)) { IsBackground=true }.Start();
		}

        private void frmGraphDataDisplay_FormClosing(object sender,FormClosingEventArgs e)
		{
            // Set before the grid is cleared, so that any delegate still queued from DataDisplay
            // returns early when it runs on the UI thread.
            m_closing = true;
            dgvGraphData.Rows.Clear();
            dgvGraphData.Dispose();
		}

        /// <summary>
        /// Indexes channels 0 and 1 of every transmitter directly. The longer channel supplies one
        /// row per entry, and the other channel's value is matched to it by an exact timestamp.
        /// </summary>
        private void DataDisplay()
		{
            TransmitterData[] _transmitter = this.m_graph.GetTransmitterData();
			LogMatrix[] _lm;
			ArrayList _al = new ArrayList();
			ArrayList _ar = new ArrayList();
			frmCsvExport _fce = new frmCsvExport();

			clsCulc clsCulc = new clsCulc();
			// Largest row count over all transmitters; it sets both the number of grid rows and
			// the progress bar maximum.
			int iMaxLoopCount = 0;//No。の最大値取得

			//トレンドグラフデータ取得開始
			for(int index=0;index < _transmitter.Length;index++)
			{
				//送信機のCHデータ数取得
				CHData[] _cd = _transmitter[index].GetChs();
				// Example: channel 0 has 5 entries and channel 1 has 3, so there are 5 rows, _dt1
				// is channel 0 and ch1first is true. When the counts are equal, channel 0 leads.
				int possiblecount = _cd[0].Graph.GetLogData().Length;
				int possiblecountsub = _cd[1].Graph.GetLogData().Length;
				bool ch1first = false;
				GraphData.LogValue[] _dt1;
				GraphData.LogValue[] _dt2;

				//送信機の最大データ数取得
				if(possiblecount >= possiblecountsub)
				{
					_lm = new LogMatrix[possiblecount];
					_dt1 = _cd[0].Graph.GetLogData();
					_dt2 = _cd[1].Graph.GetLogData();
					ch1first = true;
				}
				else
				{
					_lm = new LogMatrix[possiblecountsub];
					_dt1 = _cd[1].Graph.GetLogData();
					_dt2 = _cd[0].Graph.GetLogData();
					ch1first = false;
				}
				if(_lm.Length > iMaxLoopCount)
				{
					iMaxLoopCount = _lm.Length;
				}

				// Timestamps of the shorter channel, kept for the IndexOf lookup below.
				DateTime[] _dtDates = new DateTime[_dt2.Length];
				for(int j=0;j<_dt2.Length;j++)
				{
					_dtDates[j] = _dt2[j].LogDate;
				}

				//データが入っている方を最大個数分ループ
				for(int i=0;i < _dt1.Length;i++)
				{
					DateTime dt = new DateTime();
					string _strVal = string.Empty;

					dt = _dt1[i].LogDate;

					// The value is formatted by DBParametersChange, and the unit is appended only
					// when the result is numeric.
					float _f = Convert.ToSingle(_dt1[i].LogData);
					_strVal = _fce.DBParametersChange(_f);
					
					if(clsCulc.IsNumeric(_strVal))
					{
						_strVal = _strVal + _dt1[i].Unit;
					}
					
					_lm[i] = new LogMatrix();
					_lm[i].LogDate = dt;
					if(ch1first)
					{
						_lm[i].CH1LogData = _strVal;
					}
					else
					{
						_lm[i].CH2LogData = _strVal;
					}

					//配列のうち探している要素が格納されているインデックス番号
					int _chk = Array.IndexOf(_dtDates,dt);
					if(_chk >= 0)
					{
						string _strValue = string.Empty;

						float _f_Value = Convert.ToSingle(_dt2[_chk].LogData);
						_strValue = _fce.DBParametersChange(_f_Value);
						
						if(clsCulc.IsNumeric(_strValue))
						{
							_strValue = _strValue + _dt2[_chk].Unit;
						}

						if(ch1first)
						{
							_lm[i].CH2LogData = _strValue;
						}
						else
						{
							_lm[i].CH1LogData = _strValue;
						}
					}

					Application.DoEvents();
				}
				_al.Add(_transmitter[index].ID);
				// The order of _ar fixes the column groups: the matrix at position j fills cells
				// j*3 to j*3+2.
				_ar.Add(_lm);

				//非同期になるため、ここで列数分ループ
				try
				{
				// Invoke waits until the columns exist. If the form's handle is gone, it throws
				// InvalidOperationException and the work stops.
				this.Invoke((MethodInvoker)delegate()
				{
					if(m_closing) return;
					// Only CH1 and CH2 are gathered, so one column is added for each of them.
					for(int j=0;j<2;j++)
					{
						DataGridViewTextBoxColumn _dgvc = new DataGridViewTextBoxColumn();
						string _strHeader = string.Empty;

						// The date column, headed with the transmitter name, is added only at j ==
						// 0, so each transmitter gets exactly three columns: date, CH1 and CH2.
						if (j == 0) 
						{
							_dgvc.Name = "coldate" + j.ToString();
							_strHeader = _transmitter[index].Name;
						    _dgvc.HeaderText = _strHeader;
							_dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
						    _dgvc.ReadOnly = true;
						    _dgvc.Width = 120;
						    dgvGraphData.Columns.Add(_dgvc);
						}

						_dgvc = new DataGridViewTextBoxColumn();
						_dgvc.Name = "coltransmitter" + j.ToString();
                        _dgvc.HeaderText = "CH" + (j + 1).ToString();
						_dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
				        _dgvc.ReadOnly = true;
				        _dgvc.Width = 70;
						dgvGraphData.Columns.Add(_dgvc);
					}
				});
				}
				catch(InvalidOperationException)
				{
					return;
				}
			}

			try
			{
			// Queued once, after every transmitter has its columns, so the cell indexes below are
			// valid.
			this.BeginInvoke((MethodInvoker)delegate()
            {
                if(m_closing) return;
                progGraphData.Minimum = 0;
                progGraphData.Maximum = iMaxLoopCount;
                for(int i=0;i<iMaxLoopCount;i++)
				{
					dgvGraphData.Rows.Add();
					dgvGraphData.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dgvGraphData.Rows[i].HeaderCell.Value = (i+1).ToString();
					for(int j=0;j<_ar.Count;j++)
					{
						LogMatrix[] _lmRow = (LogMatrix[])_ar[j];
						// Transmitters with fewer rows than iMaxLoopCount leave the rest of their
						// cells blank.
						if(i < _lmRow.Length)
						{
							// Example: for the second transmitter (j = 1), date, CH1 and CH2 go to
							// cells 3, 4 and 5.
							dgvGraphData.Rows[i].Cells[(j*3)].Value = _lmRow[i].LogDate.ToString("yyyy/MM/dd HH:mm:ss");
							dgvGraphData.Rows[i].Cells[(j*3)+1].Value = _lmRow[i].CH1LogData;
							dgvGraphData.Rows[i].Cells[(j*3)+2].Value = _lmRow[i].CH2LogData;
						}
					}
                    progGraphData.Value = i + 1;
				}

                //一番下のスクロールバーを表示
                if(dgvGraphData.Rows.Count > 0)
                {
                    // Scrolls so the last, latest-numbered row is in view.
                    dgvGraphData.FirstDisplayedScrollingRowIndex = dgvGraphData.Rows.Count-1;
                }
                statusStrip1.Visible = false;
				this.Focus();
            });
			}
			catch(InvalidOperationException)
			{
			}
		}

        private GraphData m_graph = new GraphData();
        /// <summary>
        /// Written in FormClosing and checked at the start of each delegate that DataDisplay sends
        /// to the UI thread.
        /// </summary>
        private volatile bool m_closing = false;

        /// <summary>
        /// One grid row for one transmitter: its timestamp and the two formatted channel strings,
        /// which default to empty.
        /// </summary>
        private class LogMatrix
        {
            private string m_ch1logdata = string.Empty;
            private string m_ch2logdata = string.Empty;
            private DateTime m_date;

            public LogMatrix() { }

            public string CH1LogData
            {
                get
                {
                    return m_ch1logdata;
                }
                set
                {
                    m_ch1logdata = value;
                }
            }

            public string CH2LogData
            {
                get
                {
                    return m_ch2logdata;
                }
                set
                {
                    m_ch2logdata = value;
                }
            }

            public DateTime LogDate
            {
                get
                {
                    return m_date;
                }
                set
                {
                    m_date = value;
                }
            }
        }
        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// The status strip starts hidden, and users cannot add, delete or resize rows and columns.
        /// Load, Shown and FormClosing are wired here, and Shown is what starts the data load.
        /// </summary>
        private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dgvGraphData = new DataGridView();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.progGraphData = new ToolStripProgressBar();
            (( System.ComponentModel.ISupportInitialize)(this.dgvGraphData)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGraphData
            // 
            this.dgvGraphData.AllowUserToAddRows = false;
            this.dgvGraphData.AllowUserToDeleteRows = false;
            this.dgvGraphData.AllowUserToResizeColumns = false;
            this.dgvGraphData.AllowUserToResizeRows = false;
            this.dgvGraphData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvGraphData.BackgroundColor = SystemColors.ControlLight;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvGraphData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGraphData.ColumnHeadersHeight = 30;
            this.dgvGraphData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGraphData.EnableHeadersVisualStyles = false;
            this.dgvGraphData.Location = new Point(0, 0);
            this.dgvGraphData.Name = "dgvGraphData";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvGraphData.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGraphData.RowHeadersWidth = 87;
            this.dgvGraphData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvGraphData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvGraphData.RowTemplate.DefaultCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.dgvGraphData.RowTemplate.Height = 18;
            this.dgvGraphData.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvGraphData.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvGraphData.Size = new Size(890, 621);
            this.dgvGraphData.TabIndex = 29;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.progGraphData});
            this.statusStrip1.Location = new Point(0, 592);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(891, 28);
            this.statusStrip1.TabIndex = 30;
            this.statusStrip1.Text = "収録データ表示中...";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(178, 23);
            this.toolStripStatusLabel1.Text = "トレンドグラフデータ表示中";
            // 
            // progGraphData
            // 
            this.progGraphData.Font = new Font("メイリオ", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.progGraphData.Name = "progGraphData";
            this.progGraphData.Size = new Size(100, 22);
            // 
            // frmGraphDataDisplay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(891, 620);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgvGraphData);
            this.Name = "frmGraphDataDisplay";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "トレンドグラフデータの表示";
            this.Load += new EventHandler(this.frmGraphDataDisplay_Load);
            this.Shown += new EventHandler(this.frmGraphDataDisplay_Shown);
            this.FormClosing += new FormClosingEventHandler(this.frmGraphDataDisplay_FormClosing);
            (( System.ComponentModel.ISupportInitialize)(this.dgvGraphData)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
