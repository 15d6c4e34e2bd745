/*
 * Splits recorded data for one transmitter, from a chosen start time onward, into an encrypted
 * .md8 file, and can delete the exported records afterwards. InitForm and TransmitterInfoSetting
 * fill the grid from m_data.PC.TbTrn, order it by registration rank and preset the start date and
 * time from the newest record. The group check boxes and the column-0 handlers then decide which
 * rows are visible and which one is picked. btnExport_Click reads the picked, visible rows and the
 * start fields, asks p_MenuForm to count and then dump the data to temp.csv under
 * DEFAULT_SETTINGPATH, names the output from that CSV's first and last data lines, encrypts it
 * into the chosen folder and removes the CSV. While it runs, p_MenuForm.p_IsExport is true and the
 * inputs are disabled; its finally block restores both on every exit path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace AnalysisMD
{

	public partial class frmExport : AnalysisMD.ctl.ChildForm
	{
		/// <summary>
		/// Name of the working CSV that btnExport_Click reads back from DEFAULT_SETTINGPATH after
		/// ExportTerminalsDataBase; it deletes any copy before that call and again in its finally
		/// block, so the file does not outlast one export.
		/// </summary>
		public const string CSVFILE_NAME = "temp.csv";


		/// <summary>ログデータベースクラスオブジェクト</summary>
		public LogDataDb p_Log
		{
			get { return this.m_log; }
			set { this.m_log = value; }
		}
		private LogDataDb m_log = new LogDataDb();
		/// <summary>
		/// Transmitter table the grid is built from; InitForm replaces it with m_data.PC.TbTrn each
		/// time it runs, so changes to that table show up on the next InitForm.
		/// </summary>
		private DataTable m_tb = new DataTable();		
		public frmExport()
		{
			this.InitializeComponent();
		}

		/// <summary>フォームのロード時に実行されます。</summary>
		/// <param name="sender">イベント発生モトのオブジェクト</param>
		/// <param name="e">発生したイベント情報</param>
		/// <remarks></remarks>
		private void frmExport_Load(object sender, EventArgs e)
		{

			// Set before InitForm because InitForm may show its no-data message through m_msg.
			this.m_msg.p_Ownerform = this;
			this.InitForm();

		}
		private void chkReg_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void chkNoReg_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void chkGroup1_CheckedChanged(object sender, EventArgs e)
		{
			// Each group check box passes its own number 1–6, which GroupRowsVisible matches
			// against the group stored in hidden column 5.
			this.GroupRowsVisible(this.chkGroup1.Checked, 1);
		}


		private void chkGroup2_CheckedChanged(object sender, EventArgs e)
		{
			this.GroupRowsVisible(this.chkGroup2.Checked, 2);
		}

		private void chkGroup3_CheckedChanged(object sender, EventArgs e)
		{
			this.GroupRowsVisible(this.chkGroup3.Checked, 3);
		}

		private void chkGroup4_CheckedChanged(object sender, EventArgs e)
		{
			this.GroupRowsVisible(this.chkGroup4.Checked, 4);
		}

		private void chkGroup5_CheckedChanged(object sender, EventArgs e)
		{
			this.GroupRowsVisible(this.chkGroup5.Checked, 5);
		}

		private void chkGroup6_CheckedChanged(object sender, EventArgs e)
		{
			this.GroupRowsVisible(this.chkGroup6.Checked, 6);
		}


		/// <summary>
		/// エクスポートボタンクリック
		/// </summary>
		/// <param name="sender">イベント発生モトのオブジェクト</param>
		/// <param name="e">発生したイベント情報</param>
		/// <remarks></remarks>
		private void btnExport_Click(object sender, EventArgs e)
		{

			//データファイルパス
			string strFilePath = string.Empty;

			Message msg = new Message();
			
			clsCommonKey enckey = new clsCommonKey();

			AnalysisMD.clsFolderDialog clsFolder = new AnalysisMD.clsFolderDialog();

			//ファイル保存場所
			string strFolder = string.Empty;

			string strExportList = string.Empty;

			SettingData settingData = new SettingData();

			try
			{
				settingData.CreateFolder();

				// The control box is hidden and the inputs are disabled so the form cannot be
				// closed or changed during the export. The finally block turns them back on,
				// including after the early returns below.
				this.ControlBox = false;

				this.gpGroup.Enabled = false;
				this.btnExport.Enabled = false;
				this.btnClose.Enabled = false;
				this.gpPeriod.Enabled = false;
				this.groupBox2.Enabled = false;

				this.dgvTransmitterItiran.Enabled = false;



				//フォーム間の連携をセット
				this.p_MenuForm.p_IsExport = true;


				//エクスポート開始時刻を取得
				string[] strDate = { dtStart.Value.Date.ToString("yyyy/MM/dd "), ucStartTime.cmbHour.Text, ":", ucStartTime.cmbMin.Text, ":00" };

				// ExportStart is built from the date part of dtStart plus the hour and minute
				// combo texts, with seconds fixed at zero: hour "09" and minute "30" give that day
				// at 09:30:00, and any seconds in dtStart.Value are dropped. A non-numeric combo
				// text makes DateTime.Parse throw into the outer catch.
				DateTime ExportStart = DateTime.Parse(string.Concat(strDate));

				//変換対象一覧を作成
				List<ExTreeNode> lstExportList = new List<ExTreeNode>();

				//CSVへ出力する端末を取得
				for (int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
				{
					// Only rows that are both checked and visible are taken, so a checked
					// transmitter in a hidden group is left out. Convert.ToBoolean turns an unset
					// (null) cell into false.
					if (Convert.ToBoolean(this.dgvTransmitterItiran.Rows[i].Cells[0].Value) && this.dgvTransmitterItiran.Rows[i].Visible)
					{
						// Column 2 holds the ID as uppercase hex, so it is parsed back in base 16;
						// for example "1A2B" becomes 6699.
						ExTreeNode tmpNode = new ExTreeNode();
	
						//送信機ID4バイトを取得
						tmpNode.Transmitter.ID = Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells[2].Value.ToString(), 16);


						strExportList = strExportList + "送信器ID：" + tmpNode.Transmitter.ID.ToString("X").PadRight(8)
							+ "　送信器名称：" + this.dgvTransmitterItiran.Rows[i].Cells[1].Value.ToString();

						lstExportList.Add(tmpNode);
					}
				}

				if (lstExportList.Count == 0)
				{
					m_msg.MessageShow(Message.Select.TransmitterNoSelect, "収録データファイルの分割");
					return;
				}

				
				//ファイル保存場所を選択
				strFolder = string.Empty;

				clsFolder.p_Title = "エクスポート先のフォルダを選択して下さい。";
				clsFolder.p_SelectedPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				// An empty result means no folder was chosen, and the export stops without
				// changing the status label.
				strFolder = clsFolder.fnc_OpenFolder();

				if (strFolder == string.Empty) return;

				//メッセージ表示
				this.ExportStatus((int)enExportStatus.Export);



				//エクスポートデータ件数チェック
				int returnCnt = 0;
				int overidId = 0;

				// ExportDataNumCheck returns a count and, through overidId, the transmitter ID it
				// reports. A negative count is treated as a timeout and anything above 1,000,000
				// as too much data; both end with the Cancel status.
				returnCnt = p_MenuForm.ExportDataNumCheck(ExportStart, lstExportList.ToArray(), ref overidId);
				if (returnCnt < 0)
				{
					m_msg.MessageShowDefault1(this, "分割データの取得がタイムアウトしました。\r\n分割開始日時を変更して下さい。", "収録データファイル分割",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.ExportStatus((int)enExportStatus.Cancel);
					return;
				}

				if (returnCnt > 1000000)
				{
					m_msg.MessageShowDefault1(this, "送信器ID:" + overidId.ToString("X") + " の分割データが1,000,000件を超えています。" + "\r\n" +
						"分割データが1,000,000件以内になるよう分割開始日時を指定して下さい。", "収録データファイル分割",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.ExportStatus((int)enExportStatus.Cancel);
					return;
				}

				strFilePath = m_data.PC.DEFAULT_SETTINGPATH + "/" + CSVFILE_NAME;

				// A leftover temp.csv is removed first so the lines read below come from this
				// run's ExportTerminalsDataBase call.
				if (System.IO.File.Exists(strFilePath))
				{
					FileInfo fi = new FileInfo(strFilePath);
					fi.Delete();
				}

				returnCnt = p_MenuForm.ExportTerminalsDataBase(m_data.PC.DEFAULT_SETTINGPATH, ExportStart, lstExportList.ToArray());

				// CSVファイルを開く
				StreamReader sr = new StreamReader(strFilePath, Encoding.GetEncoding("Shift_JIS"));

				// The reader skips the first line, keeps the second as strStartCSV and overwrites
				// strEndCSV with each later line, so strEndCSV ends as the last line. Lines
				// header, A, B, C give A and C; lines header, A give A and an empty end.
				string strStartCSV = string.Empty;
				string strEndCSV = string.Empty;
				int imsg = 0;

				try
				{
					while (sr.Peek() >= 0)
					{
						string Stream = sr.ReadLine();

						if (imsg == 1)
						{
							strStartCSV = Stream + Environment.NewLine;
						}
						else if (imsg > 0)
						{
							strEndCSV = Stream + Environment.NewLine;
						}

						imsg += 1;
					}
				}
				catch (Exception ex)
				{
					// A read failure reports the exception, sets Cancel and returns. The inner
					// finally still closes the reader before the outer finally deletes the CSV.
					msg.MessageShowDefault1(this, ex.Message, "収録データの分割",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.ExportStatus((int)enExportStatus.Cancel);
					return;
				}
				finally
				{
					sr.Close();
				}

				// An empty strStartCSV means the CSV had no data line, which is reported as
				// Without.
				if (strStartCSV != string.Empty)
				{

					string[] tmpName0;

					tmpName0 = strStartCSV.Split(',');

					//pureデータの先頭1行目から開始日時を抽出
					DateTime dtPureFirst = new DateTime();

					DateTime dtLast = new DateTime();

					// The first comma-separated field of the first data line must parse as a date,
					// otherwise the result is Without. When the last line is missing or its first
					// field does not parse, the range collapses to the start time.
					if (DateTime.TryParse(tmpName0[0], out dtPureFirst))
					{
						tmpName0 = strEndCSV.Split(',');

						if (strEndCSV == string.Empty || !(DateTime.TryParse(tmpName0[0], out dtLast)))
						{
							dtLast = dtPureFirst;
						}
						

						string FileNameCenter = ".md8";
						// The output name is the first listed transmitter's hex ID, then the first
						// and last times as yyyyMMddHHmm joined by ～, placed in the chosen folder.
						string FileName = strFolder + "\\" + lstExportList[0].Transmitter.ID.ToString("X")
							+ "_" + dtPureFirst.ToString("yyyyMMddHHmm")
							+ "～" + dtLast.ToString("yyyyMMddHHmm");

						imsg = 0;

						// Up to 100 checks look for a free name. Each clash appends "_" and the
						// running count to the name as it stands, so the tries go …_1, then …_1_2,
						// then …_1_2_3.
						for (int i = 0; i < 100; i++)
						{
							if (!File.Exists(FileName + FileNameCenter))
							{
								break;
							}
							else
							{
								imsg += 1;
								FileName = FileName + "_" + imsg.ToString();
							}
						}

						//CSVを暗号化
						enckey.EncryptFile(strFilePath, FileName + FileNameCenter, "ENCRYPTION_KEY_PLACEHOLDER");


						//CSVを破棄
						FileInfo fi = new FileInfo(strFilePath);
						// EncryptFile has already written the .md8 from temp.csv, so the plain CSV
						// is deleted here and the finally block's check finds nothing left.
						fi.Delete();


						//既存データベース削除にチェックする場合
						if (this.rdoDelete.Checked)
						{
							// With 削除する chosen, records are deleted through ExportDataBaseDelete
							// using the same start time and transmitter list. Terminal data is
							// then reloaded, and the menu form's CSV, data-read and database
							// checks are refreshed before InitForm rebuilds the grid.
							p_MenuForm.ExportDataBaseDelete(ExportStart, lstExportList.ToArray(), this.m_data.PC);


							//メモリにデータ再取り込み
							p_MenuForm.UpdateTerminalsData(this.m_data.Terminals);


							p_MenuForm.UpdateCSV(true);
							p_MenuForm.UpdateDataRead(true);
							p_MenuForm.SQLDBCheck(this, false);
						}

						// InitForm runs whether or not data was deleted; it rebuilds the grid and
						// keeps the picked row by its position.
						this.InitForm();
						this.ExportStatus((int)enExportStatus.Completion);

						//クラスの初期化
						using (LogDataDb tmplog = new LogDataDb())
						{

							// The history entry's kind follows the radio choice: 分割 when records
							// were deleted, 複製 when they were kept. The using block disposes the
							// temporary log object.
							string strKind = string.Empty;
							if (this.rdoDelete.Checked)
							{
								strKind = "収録データファイルの分割";
							}
							else
							{
								strKind = "収録データファイルの複製";
							}

							//ログデータへの書き込み
							tmplog.InsertOperationHistory( m_data.User.UserID, m_data.User.FullName, "収録データファイル分割",
								strKind, string.Empty, string.Empty);
						}
					}
					else
					{
						this.ExportStatus((int)enExportStatus.Without);
					}
				}
				else
				{
					this.ExportStatus((int)enExportStatus.Without);
				}

			}
			catch (System.Exception ex)
			{
				// Any other exception, such as an unparsable start time or a failure inside the
				// menu-form calls, is shown and marked Cancel.
				msg.MessageShowDefault1(this, ex.Message, "収録データの分割", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.ExportStatus((int)enExportStatus.Cancel);
				return;
			}
			finally
			{
				// Runs on every exit from the try, including the early returns, so temp.csv is
				// removed and the form is unlocked even after a cancel or an error.
				if (System.IO.File.Exists(strFilePath))
				{
					FileInfo fi = new FileInfo(strFilePath);

					fi.Delete();
				}

				this.p_MenuForm.p_IsExport = false;

				this.ControlBox = true;

				this.gpGroup.Enabled = true;
				this.btnExport.Enabled = true;
				this.btnClose.Enabled = true;
				this.gpPeriod.Enabled = true;
				this.groupBox2.Enabled = true;

				this.dgvTransmitterItiran.Enabled = true;
			}
		}



		/// <summary>フォームクローズボタン押下時に実行されます。</summary>
		/// <param name="sender">イベント発生モトのオブジェクト</param>
		/// <param name="e">発生したイベント情報</param>
		/// <remarks></remarks>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		//全送信器を選択します。
		private void btnAlltransmitter_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
			{
				// Checking each row here fires CellValueChanged, which unchecks the others, so
				// only the last row stays checked.
				this.dgvTransmitterItiran.Rows[i].Cells[0].Value = true;

    
			}
		}

		//全送信器を未選択にします。
		private void btnNottransmitter_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
			{
				// ReadOnly is cleared as well, because CellValueChanged locks a checked cell and
				// it would otherwise stay uneditable.
				this.dgvTransmitterItiran.Rows[i].Cells[0].Value = false;
				this.dgvTransmitterItiran.Rows[i].Cells[0].ReadOnly = false;

			}
		}

		private void frmImportExport_FormClosed(object sender, FormClosedEventArgs e)
		{

		}

		private void dgvTransmitterItiran_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// チェックを1回クリックで反転できるようにCommitします。
			if (this.dgvTransmitterItiran.IsCurrentCellDirty)
			{
				// Committing on each dirty change makes CellValueChanged fire as soon as a check
				// cell is clicked, not when the cell loses focus.
				this.dgvTransmitterItiran.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		//選択を1送信器だけにします。
		private void dgvTransmitterItiran_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Makes column 0 a single choice. Checking a row unchecks every other checked row and
			// frees it for editing, and the newly checked cell becomes read-only so clicking it
			// again cannot clear it. The nested changes to false re-enter this handler but skip
			// the loop.
			if (e.ColumnIndex == 0)
			{
				if ((bool)dgvTransmitterItiran[e.ColumnIndex, e.RowIndex].Value)
				{
					for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
					{
						object val = dgvTransmitterItiran.Rows[i].Cells[e.ColumnIndex].Value;
						if (val != null && i != e.RowIndex && (bool)val)
						{
							dgvTransmitterItiran[0, i].Value = false;
							dgvTransmitterItiran[0, i].ReadOnly = false;
						}
					}
					dgvTransmitterItiran[e.ColumnIndex, e.RowIndex].ReadOnly = true;
				}
			}
		}
  
		private void dgvTransmitterItiran_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{

			//自動設定
			if (e.ColumnIndex == 3 && e.RowIndex >= 0)
			{
				// Clicking a time in column 3 copies it into the start fields. Empty cells, which
				// are shown for transmitters with no newest date, are ignored.
				object val = dgvTransmitterItiran.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				if (val != null && val.ToString() != string.Empty)
				{
					DateTime dtDate = Convert.ToDateTime(val);
					switch (e.ColumnIndex)
					{
						case 3:
							//最新データ時刻を翌時刻に補正
							if (dtDate.Second > 0)
							{
								// A time with seconds is rounded up to the next minute: 12:34:56
								// puts 12 and 35 into the combo boxes, while 12:34:00 stays 12:34.
								dtDate = dtDate.AddMinutes(1);
							}
							//取得日時+1分をセット
							dtStart.Value = dtDate;
							ucStartTime.cmbHour.Text = dtDate.Hour.ToString("00");
							ucStartTime.cmbMin.Text = dtDate.Minute.ToString("00");
							break;
					}
				}

			}
		}

		/// <summary>
		/// DataGridViewをペイントする
		/// </summary>
		/// <param name="sender">イベント発生モトのオブジェクト</param>
		/// <param name="e">発生したイベント情報</param>
		/// <remarks></remarks>
		private void dgvTransmitterItiran_Paint(object sender, PaintEventArgs e)
		{

		}


		private void dgvTransmitterItiran_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex > -1)
			{
				// Column-0 cells are drawn as radio buttons over the normal background to match
				// the single-choice rule; other cells paint as usual.
				bool isSelected = Convert.ToBoolean(e.State & DataGridViewElementStates.Selected);
				e.PaintBackground(e.CellBounds, isSelected);

				Rectangle r = e.CellBounds;
				// The glyph area is 16 pixels high and centred vertically; in a 26-pixel row it
				// moves down 5 pixels.
				r.Offset(0, r.Height / 2 - 8);
				r.Height = 16;

				object val = e.Value;
				if (val != null)
				{
					if ((bool)val)
					{
						ControlPaint.DrawRadioButton(e.Graphics,
							r,
							ButtonState.Checked);
					}
					else
					{
						ControlPaint.DrawRadioButton(e.Graphics,
							r,
							ButtonState.Normal);
					}
				}
				else
				{
					ControlPaint.DrawRadioButton(e.Graphics,
						 r,
						 ButtonState.Normal);
				}

				// Handled stops the grid from drawing its own check box over the radio button.
				e.Handled = true;
			}
		}

		/// <summary>
		/// 登録済/未登録送信器受信ﾎﾞﾀﾝ
		/// </summary>
		/// <param name="isreg">表示指示</param>
		/// <param name="reg">0:未登録 1:登録済</param>
		private void RegRowsVisible(bool isreg, short reg)
		{
			for (int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
			{

				//登録済/未登録送信器を判断
				if (Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells[6].Value) == reg)
				{
					if (!isreg)
					{
						//非表示
						this.dgvTransmitterItiran.Rows[i].Visible = false;
					}
					else
					{

						bool bGroupVisible = false;

						//グループを判断
						switch (Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells[5].Value))
						{
							case 1:
								bGroupVisible = this.chkGroup1.Checked;
								break;
							case 2:
								bGroupVisible = this.chkGroup2.Checked;
								break;
							case 3:
								bGroupVisible = this.chkGroup3.Checked;
								break;
							case 4:
								bGroupVisible = this.chkGroup4.Checked;
								break;
							case 5:
								bGroupVisible = this.chkGroup5.Checked;
								break;
							case 6:
								bGroupVisible = this.chkGroup6.Checked;
								break;
						}

						if (bGroupVisible)
						{
							//表示
							this.dgvTransmitterItiran.Rows[i].Visible = true;
							this.dgvTransmitterItiran.CurrentCell = this.dgvTransmitterItiran.Rows[i].Cells[0];
						}
					}
				}
			}
		}


		/// <summary>
		/// Shows or hides each row whose hidden group column equals group. A shown row also becomes
		/// the current cell, so after a group is shown the current cell is that group's last row.
		/// </summary>
		private void GroupRowsVisible(bool ongroup, short group)
		{
			for (int i = 0; i < this.dgvTransmitterItiran.RowCount; i++)
			{

				//グループを判断
				if (Convert.ToInt32(this.dgvTransmitterItiran.Rows[i].Cells[5].Value) == group)
				{
					if (!ongroup)
					{
						//非表示
						this.dgvTransmitterItiran.Rows[i].Visible = false;
					}
					else
					{
							//表示
							this.dgvTransmitterItiran.Rows[i].Visible = true;
							this.dgvTransmitterItiran.CurrentCell = this.dgvTransmitterItiran.Rows[i].Cells[0];
					}
				}
			}
		}


		/// <summary>
		/// 保存するフォルダを取得
		/// </summary>
		/// <param name="InitDir">初期フォルダ</param>
		/// <returns></returns>
		/// <remarks></remarks>
		private string FolderSelectDialog(string InitDir)
		{
			AnalysisMD.clsFolderDialog clsFolder = new AnalysisMD.clsFolderDialog();
			//タイトルを設定します
			clsFolder.p_Title = "エクスポート先フォルダを選択して下さい。";

			//最初に選択するディレクトリを指定します
			clsFolder.p_SelectedPath = InitDir;


			//ダイアログを表示する
			return clsFolder.fnc_OpenFolder();

		}

		/// <summary>
		/// 読み込むファイルを取得
		/// </summary>
		/// <param name="InitDir">初期フォルダ</param>
		/// <returns></returns>
		/// <remarks></remarks>
		private string FileSelectDialog(string InitDir)
		{
			AnalysisMD.clsFileDialog clsFile = new AnalysisMD.clsFileDialog();

			//フォームのタイトルを設定する
			clsFile.p_Title = "インポートするファイルを選択して下さい。";

			clsFile.p_InitialDirectory = InitDir;

			//「ファイルの種類」に表示される選択肢を指定する
			clsFile.p_Filter = "mdbファイル|*.mdb";


			return clsFile.fnc_strOpenFile();

		}


		/// <summary>
		/// Refreshes group labels and colours from m_data.Group, then rebuilds the grid from
		/// m_data.PC.TbTrn while keeping the position of the currently checked row.
		/// </summary>
		private void InitForm()
		{
			//グループ名取得
			this.chkGroup1.Text = m_data.Group.GroupName1;
			this.chkGroup2.Text = m_data.Group.GroupName2;
			this.chkGroup3.Text = m_data.Group.GroupName3;
			this.chkGroup4.Text = m_data.Group.GroupName4;
			this.chkGroup5.Text = m_data.Group.GroupName5;
			this.chkGroup6.Text = m_data.Group.GroupName6;
			this.chkGroup1.BackColor = m_data.Group.GroupColor1;
			this.chkGroup2.BackColor = m_data.Group.GroupColor2;
			this.chkGroup3.BackColor = m_data.Group.GroupColor3;
			this.chkGroup4.BackColor = m_data.Group.GroupColor4;
			this.chkGroup5.BackColor = m_data.Group.GroupColor5;
			this.chkGroup6.BackColor = m_data.Group.GroupColor6;


			//送信器テーブルのみ作成したDataTable
			this.m_tb = this.m_data.PC.TbTrn;


			//指すデータが無い場合
			if (m_tb.Rows.Count == 0)
			{
				// With no transmitter rows, the grid is cleared, the inputs are disabled and a
				// message is shown instead of building the list.
				this.gpSelect.Enabled = false;
				this.gpGroup.Enabled = false;
				this.gpPeriod.Enabled = false;
				this.btnExport.Enabled = false;

				this.dgvTransmitterItiran.Rows.Clear();

				m_msg.MessageShowDefault1(this, "分割可能なデータがありません。", "収録データファイル分割",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				return;
			}

			//送信器一覧を設定
			int nselect = -1;

			//選択する行を設定
			if (dgvTransmitterItiran.Rows.Count > 0)
			{
				// The first checked row is found before the grid is cleared. Its index, not its
				// transmitter, is reselected after the rebuild and sort; -1 means nothing was
				// checked, as on first load.
				for (int i = 0; i < dgvTransmitterItiran.Rows.Count; i++)
				{
					if( Convert.ToBoolean(dgvTransmitterItiran.Rows[i].Cells[0].Value))
					{
						nselect = i;
						break;
					}
				}
			}

			this.TransmitterInfoSetting(nselect);

			this.dgvTransmitterItiran.Refresh();


		}


		/// <summary>
		/// 送信器情報 DataGridView作成
		/// </summary>
		/// <param name="nselect">選択する行</param>
		/// <remarks></remarks>
		private void TransmitterInfoSetting(int nselect)
		{
			// Each DataRow becomes one grid row in table order. Hidden columns 5 and 6 hold the
			// group number and a registration rank, used for filtering and sorting.
			DataRow[] myRows = this.m_tb.Select();


			//シートのデータをクリア
			this.dgvTransmitterItiran.Rows.Clear();


			for (int i = 0; i < myRows.Length; i++)
			{
				// 列内容の設定
				this.dgvTransmitterItiran.Rows.Add();

				// 値を代入します
				this.dgvTransmitterItiran.Rows[i].Cells[1].Value = myRows[i]["送信器名称"];

				// The ID is shown in uppercase hex without padding (255 becomes FF), and
				// btnExport_Click parses it back in base 16.
				this.dgvTransmitterItiran.Rows[i].Cells[2].Value = string.Format("{0:X}"
									, Convert.ToInt32(myRows[i]["送信器ID"]));

				if (myRows[i]["最新日付"] != System.DBNull.Value)
				{
					this.dgvTransmitterItiran.Rows[i].Cells[3].Value = Convert.ToDateTime(myRows[i]["最新日付"]).ToString("yyyy/MM/dd HH:mm:ss");
				}
				else
				{
					this.dgvTransmitterItiran.Rows[i].Cells[3].Value = string.Empty;
				}

				// N0 adds thousands separators, so 1234567 becomes 1,234,567.
				this.dgvTransmitterItiran.Rows[i].Cells[4].Value = Convert.ToInt32(myRows[i]["収録データ数"]).ToString("N0");

				//グループ色を設定

				int group = Convert.ToInt32(myRows[i]["グループ番号"]);
				// Groups 1 to 6 colour the whole row; any other number keeps the default colour.
				switch (group)
				{
					case 1:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor1;
						break;
					case 2:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor2;
						break;
					case 3:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor3;
						break;
					case 4:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor4;
						break;
					case 5:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor5;
						break;
					case 6:
						this.dgvTransmitterItiran.Rows[i].DefaultCellStyle.BackColor = this.m_data.Group.GroupColor6;
						break;
				}

				this.dgvTransmitterItiran.Rows[i].Cells[5].Value = group;

				//登録済最上表示
				this.dgvTransmitterItiran.Rows[i].Cells[6].Value = 0;

				// The registration rank stays 0 for transmitters not found in m_data.Terminals.
				// This ID comparison parses the table value as decimal, unlike the hex text in
				// column 2.
				ExTreeNode[] tmpNode = this.m_data.Terminals;

				for (int j = 0; j < tmpNode.Length; j++)
				{
					//登録済/未登録を判断
					if (tmpNode[j].Transmitter.ID == Convert.ToInt32(myRows[i]["送信器ID"].ToString()))
					{

						// 登録済
						this.dgvTransmitterItiran.Rows[i].Cells[0].Style.BackColor = Color.Aqua;
						// A transmitter found at index j gets rank Length - j and an aqua check
						// cell; with three terminals the first gets 3 and the last 1. The
						// descending sort on column 6 then lists registered transmitters in
						// Terminals order ahead of unregistered ones.
						this.dgvTransmitterItiran.Rows[i].Cells[6].Value = tmpNode.Length - j;

						break;
					}
				}
			}


			//登録済/未登録を判断
			dgvTransmitterItiran.Sort(this.dgvTransmitterItiran.Columns[6], ListSortDirection.Descending);


			//送信器を自動選択
			if (this.dgvTransmitterItiran.Rows.Count > nselect && nselect > -1)
			{
				// Setting the value fires CellValueChanged, which locks this cell and clears any
				// other check.
				this.dgvTransmitterItiran.Rows[nselect].Cells[0].Value = true;
				this.dgvTransmitterItiran.Rows[nselect].Cells[0].Selected = true;
			}

			//最終データ以降を取得
			DataRow[] rows = m_tb.Select("", "最新日付 DESC");

			// The newest 最新日付 across the whole table presets the start fields. If the top row
			// after the DESC sort is DBNull, the fields are left unchanged.
			if (rows.Length == 0)
			{
				//何もしない

			}
			else
			{
				if (rows[0]["最新日付"] == System.DBNull.Value)
				{
					return;
				}

				DateTime tmpDateTime = new DateTime();

				tmpDateTime = DateTime.Parse(rows[0]["最新日付"].ToString());

				//最新データ時刻を翌時刻に補正
				if (tmpDateTime.Second > 0)
				{
						// Same rounding as a column-3 click: any seconds push the start to the
						// next minute.
						tmpDateTime = tmpDateTime.AddMinutes(1);
				}

				//取得日時+1分をセット
				this.dtStart.Value = tmpDateTime;
				this.ucStartTime.cmbHour.Text = tmpDateTime.Hour.ToString("00");
				this.ucStartTime.cmbMin.Text = tmpDateTime.Minute.ToString("00");
			}
		}
  
		//ｽﾃｰﾀｽﾒｯｾｰｼﾞｾｯﾄ
		/// <summary>
		/// エクスポートステータスをセットします。
		/// </summary>
		/// <param name="index"></param>
		/// <remarks></remarks>
		private void ExportStatus(int index)
		{
			// Maps a status to the label's text and colour. Only Export calls StartWatch, with
			// 500, and each other case calls StopWatch. Export also switches the alignment to
			// MiddleLeft, which the other cases leave as is.
			switch (index)
			{
				case (int)enExportStatus.Export:

					this.lblStatus.Text = "ファイル分割中";
					this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
					this.lblStatus.BackColor = Color.Orange;

					this.lblStatus.StartWatch(500);

					break;
				case (int)enExportStatus.Completion:
					this.lblStatus.Text = "ファイル分割を完了しました";
					this.lblStatus.BackColor = Color.DodgerBlue;
					this.lblStatus.StopWatch();
					break;
				case (int)enExportStatus.Without:
					this.lblStatus.Text = "収録データがありませんでした";
					this.lblStatus.BackColor = Color.Yellow;
					this.lblStatus.StopWatch();
					break;
				case (int)enExportStatus.Cancel:
					this.lblStatus.Text = "ファイル分割中止";
					this.lblStatus.BackColor = Color.Yellow;
					this.lblStatus.StopWatch();
					break;
				default:
					this.lblStatus.Text = string.Empty;
					this.lblStatus.BackColor = Color.White;
					this.lblStatus.StopWatch();
					break;
			}
		}
  
		/// <summary>
		/// No has the value 0 and matches no case, so it falls to ExportStatus's default branch,
		/// which blanks the label.
		/// </summary>
		private enum enExportStatus : int
		{
			No,
			Export,
			Completion,
			Without,
			Cancel
		}

	}
}
