/*
 * Builds the SQL Server schema for logged data, alarms, operations, users and settings, copies
 * logged rows from an OleDb (MDB) source, and writes, reads and rewrites the key/value settings
 * table. CreateSqlTable creates the tables. ChangeDataBase and InsertALLData then fill the
 * settings tables through the Insert methods. The Update methods load the whole 設定データ table,
 * change entries by name and send it back through its table adapter. GetALLSettingData goes the
 * other way: it loads settings into m_data.PC and registers each recording transmitter's units
 * before the unit tables are read. Where a method catches an exception, it logs it through
 * m_debug.DebugLog and does not rethrow.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace AnalysisMD
{
	/// <summary>
	/// LogData の概要の説明です
	/// </summary>
	public partial class LogDataDb : IDisposable
	{
		/// <summary>
		/// SQLServerにテーブルを作成
		/// </summary>
		/// <returns></returns>
		bool CreateSqlTable()
		{
			// cn and cm are created outside the try so that the finally block can always reach
			// them. cm is reassigned for every statement, so the finally block disposes only the
			// last command built.
			SqlConnection cn = new SqlConnection();
			SqlCommand cm = new SqlCommand();

			try
			{
                // SQLServerの接続文字列を作成
                cn.ConnectionString = ConnectionSQLServer();

				// Becomes true as soon as any one of the listed tables is found to exist, not only
				// when all of them do. It then makes the method return false and skip the five
				// settings tables below.
				bool bAllTable = false;

				// テーブルの名称
				string[] tbName = new string[]{"'dbo.収録データ'",		// 0
											"'dbo.警報履歴'",			// 1
											"'dbo.操作履歴'",			// 2
											"'dbo.結合データ'",		// 3
											"'dbo.ユーザー一覧'",		// 4
											"'dbo.パスワード履歴'",	// 5
											"'dbo.ユーザーID履歴'",	// 6
											"'dbo.スケーリング設定'",	// 7
											"'dbo.トレンドグラフ単位一覧'",	// 8
											"'dbo.送信器単位一覧'",	// 9
											"'dbo.一覧データ'"		// 10
										};
				// テーブル数
				int num;
				// Each name carries its own single quotes because it is pasted straight into
				// OBJECT_ID(...) as a string literal. The array index is also the switch case
				// number below, so adding or reordering names means renumbering the cases to
				// match.
				num = tbName.Length;

				for(int i = 0;i < num;i ++)
				{
					// コネクションを開く
					if(cn.State == ConnectionState.Open)
						cn.Close();
					// The connection is closed and reopened on every pass. Closing it also ends
					// the reader left open by the previous pass, which would otherwise block the
					// next command on the same connection.
					cn.Open();

					// Executeにより、選択したクエリーを実行
					cm = new SqlCommand("SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID("+tbName[i]+")", cn);
					// The query yields one row whose single value is 1 when the named object
					// exists and 0 when it does not.
					SqlDataReader dr = cm.ExecuteReader();

					int iNum = 0;
				
					// テーブルが存在するか確認
					if(dr.Read())
					{
						// The count is read through its string form. If no row comes back, iNum
						// stays 0 and the table is treated as missing.
						iNum = Convert.ToInt32(dr[0].ToString());
					}
					
					if(0 >= iNum)
					{
						if(cn.State == ConnectionState.Open)
							cn.Close();
						// The existence reader is still open on cn at this point, so the
						// connection is reopened to release it before ExecuteNonQuery runs.
						cn.Open();
						// テーブルの作成
						switch(i)
						{
							case 0:		// 収録データ
								// The table is created first and the primary key is added by a
								// separate ALTER. The composite key allows one row per timestamp
								// per transmitter, so a second insert with the same 日付 and 送信器ID
								// is rejected.
								cm = new SqlCommand("CREATE TABLE 収録データ (日付 datetime2 NOT NULL, 送信器ID int NOT NULL, CH1 real, 単位1 varchar(4), CH2 real, 単位2 varchar(4), 収録間隔 int, 警報 bit DEFAULT 0)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 収録データ add primary key (日付, 送信器ID)",cn);
								cm.ExecuteNonQuery();
									
								break;
							case 1:		// 警報履歴テーブル
								cm = new SqlCommand("CREATE TABLE 警報履歴 (発生日時 datetime2 NOT NULL, 送信器ID int NOT NULL, 送信器名 varchar(256),警報内容  varchar(256), 機器異常警報 int, データ欠損警報 int, CH1測定警報 int,CH1 real, 単位1 varchar(4), CH2測定警報 int, CH2 real, 単位2 varchar(4))",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 警報履歴 add primary key (発生日時, 送信器ID)",cn);
								cm.ExecuteNonQuery();

								break;
							case 2:		// 操作履歴テーブル
								// IDENTITY(1,1) has the server number 操作履歴 rows 1, 2, 3 and
								// onward. That generated No is the only key column.
								cm = new SqlCommand("CREATE TABLE 操作履歴 (No int IDENTITY(1,1), 日時 datetime2, ユーザーID varchar(256) COLLATE Japanese_CS_AS_KS_WS,フルネーム varchar(256), 分類  varchar(256), 操作内容 varchar(256), コメント nvarchar(256),詳細情報 varchar(max))",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 操作履歴 add primary key (No)",cn);
								cm.ExecuteNonQuery();

								break;
							case 3:		// 結合データ
								// Uses the same columns and key as 収録データ, so rows can move between
								// the two tables without conversion.
								cm = new SqlCommand("CREATE TABLE 結合データ (日付 datetime2 NOT NULL, 送信器ID int NOT NULL, CH1 real, 単位1 varchar(4), CH2 real, 単位2 varchar(4), 収録間隔 int, 警報 bit DEFAULT 0)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 結合データ add primary key (日付, 送信器ID)",cn);
								cm.ExecuteNonQuery();
									
								break;
							case 4:		// ユーザー一覧データ
								// The case-, accent-, kana- and width-sensitive collation makes ID
								// and password comparisons exact, so "abc" and "ABC" are two
								// different user IDs. The DEFAULT values apply to rows inserted
								// without those columns.
								cm = new SqlCommand("CREATE TABLE ユーザー一覧 (ユーザーID varchar(256) COLLATE Japanese_CS_AS_KS_WS NOT NULL, フルネーム varchar(256),パスワード varchar(256) COLLATE Japanese_CS_AS_KS_WS,権限 varchar(256) DEFAULT '管理者', 画像番号 tinyint DEFAULT 1, 電子署名権限 tinyint DEFAULT 15,入力失敗回数 tinyint DEFAULT 0, パスワード作成日時 datetime2, ロックアウト日時 datetime2)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE ユーザー一覧 add primary key (ユーザーID)",cn);
								cm.ExecuteNonQuery();
									
								break;
							case 5:		//  パスワード履歴
								// The composite key allows several numbered history entries per
								// user, but each (ユーザーID, No) pair only once.
								cm = new SqlCommand("CREATE TABLE パスワード履歴 (ユーザーID varchar(256) COLLATE Japanese_CS_AS_KS_WS NOT NULL, No int NOT NULL,パスワード varchar(256))",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE パスワード履歴 add primary key (ユーザーID, No)",cn);
								cm.ExecuteNonQuery();
									
								break;
							case 6:		// ユーザーID履歴
								cm = new SqlCommand("CREATE TABLE ユーザーID履歴 (No int NOT NULL, ユーザーID varchar(256) COLLATE Japanese_CS_AS_KS_WS)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE ユーザーID履歴 add primary key (No)",cn);
								cm.ExecuteNonQuery();
									
								break;
							case 7:		// スケーリング設定
								cm = new SqlCommand("CREATE TABLE スケーリング設定 (送信器ID int NOT NULL, x1 real DEFAULT 0, x2 real DEFAULT 1)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE スケーリング設定 add primary key (送信器ID)",cn);
								cm.ExecuteNonQuery();

								break;
							case 8:		// トレンドグラフ単位一覧
								cm = new SqlCommand("CREATE TABLE トレンドグラフ単位一覧 (ID int NOT NULL, NO int DEFAULT 01, 単位 varchar(4), 少数点位置 int DEFAULT 0)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE トレンドグラフ単位一覧 add primary key (ID)",cn);
								cm.ExecuteNonQuery();

								break;
							case 9:		// 送信器単位一覧
								// Both columns form the key, so one transmitter may list several
								// units, but each unit only once.
								cm = new SqlCommand("CREATE TABLE 送信器単位一覧 (送信器ID int NOT NULL, 単位 varchar(4) NOT NULL)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 送信器単位一覧 add primary key (送信器ID, 単位)",cn);
								cm.ExecuteNonQuery();

								break;
							case 10:		// 一覧データ
								// The key is 送信器ID alone, so this table holds at most one summary
								// row per transmitter.
								cm = new SqlCommand("CREATE TABLE 一覧データ (送信器ID int NOT NULL, 日付 datetime2 NOT NULL, 端末番号 tinyint DEFAULT 0, CH1 real, 単位1 varchar(4), CH1少数点位置 tinyint DEFAULT 0, CH2 real, 単位2 varchar(4), CH2少数点位置 tinyint DEFAULT 0, CH1測定警報 varchar(256),  CH2測定警報 varchar(256), CH1積算データ real, CH2積算データ real, 機器異常警報 varchar(256), データ欠損警報 smallint, 収録状態 smallint DEFAULT 0, 電波強度 smallint DEFAULT 0, 電池 smallint DEFAULT 0, グループ tinyint DEFAULT 1, バージョン tinyint DEFAULT 0)",cn);
								cm.ExecuteNonQuery();

								// 主キーの設定
								cm = new SqlCommand("ALTER TABLE 一覧データ add primary key (送信器ID)",cn);
								cm.ExecuteNonQuery();

								break;
						}

					}
					else
					{
						bAllTable = true;
					}
				}
				// 既にテーブルが存在していれば
				if(bAllTable)
					return false;

				// 設定用のテーブルの作成
				// 設定データ
				cm = new SqlCommand("CREATE TABLE 設定データ (項目名称 varchar(max), 設定値string varchar(max), 設定値int int, 設定値bool bit, 設定値DateTime datetime2)",cn);
				// Reached only when all eleven tables were created in this call. The last pass
				// reopened cn with no reader attached, so these statements run directly on it.
				// Nothing checks whether these tables already exist, and 設定データ gets no primary
				// key.
				cm.ExecuteNonQuery();
				// 受信器設定
				cm = new SqlCommand("CREATE TABLE 受信器設定 (受信器ID int NOT NULL, 受信器名称 varchar(256))",cn);
				cm.ExecuteNonQuery();
				cm = new SqlCommand("ALTER TABLE 受信器設定 add primary key (受信器ID)",cn);
				cm.ExecuteNonQuery();
				// 送信器設定
				cm = new SqlCommand("CREATE TABLE 送信器設定 (送信器ID int NOT NULL, 送信器名称 varchar(256), グループ番号 tinyint DEFAULT 1,単位1 varchar(4), 単位2 varchar(4), 最新日付 datetime2, 最古日付 datetime2, 収録間隔 int,収録データ数 int DEFAULT 0)",cn);
				cm.ExecuteNonQuery();
				cm = new SqlCommand("ALTER TABLE 送信器設定 add primary key (送信器ID)",cn);
				cm.ExecuteNonQuery();
				// グループ設定
				cm = new SqlCommand("CREATE TABLE グループ設定 (グループ番号 tinyint NOT NULL, グループ名称 varchar(256), グループColor int)",cn);
				cm.ExecuteNonQuery();
				cm = new SqlCommand("ALTER TABLE グループ設定 add primary key (グループ番号)",cn);
				cm.ExecuteNonQuery();
				// メールアドレス設定
				cm = new SqlCommand("CREATE TABLE メールアドレス設定 (No int IDENTITY(1,1), 送信先アドレス送信可否 bit, 送信先アドレス varchar(max),送信先グループ1 bit DEFAULT 1, 送信先グループ2 bit DEFAULT 1,送信先グループ3 bit DEFAULT 1, 送信先グループ4 bit DEFAULT 1,送信先グループ5 bit DEFAULT 1, 送信先グループ6 bit DEFAULT 1,収録データ欠損時 bit DEFAULT 0)",cn);
				cm.ExecuteNonQuery();
				cm = new SqlCommand("ALTER TABLE メールアドレス設定 add primary key (No)",cn);
				cm.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				// After logging, control falls through to return true. The caller therefore sees
				// true both on full success and when a statement fails partway; false comes only
				// from the early return above.
				m_debug.DebugLog("CreateSqlTable",ex);
			}
			finally
			{
				// This block also runs on the early return false, so the connection is closed on
				// every exit path.
				cm.Dispose();
				
				// SQLServerの接続文字列を閉じる
				if(cn.State == ConnectionState.Open)
					cn.Close();
			}
			return true;
		}


		/// <summary>
		/// 数据库变更
		/// </summary>
		public void ChangeDataBase()
		{

			// 本データベースを変数に格納
			ConnectionSQLServer();

			// 旧データベースを別の変数に格納
			if(m_isMDBExist)
			{
				// Logged rows are copied only when m_isMDBExist is set. InsertLogData reads
				// through m_ta収録データ's OleDb connection, and it is called after ConnectionMDB.
				ConnectionMDB();
				InsertLogData();
			}

			// SQLServer
			// 設定データ
			InsertSettingData();
			// 受信器設定
			InsertReciverData();
			// 送信器設定
			InsertTransmitterData();
			// グループ設定
			InsertGroupData();
			// メールアドレス設定
			InsertMailAddress();

			// The flag is cleared only after the log copy and all five settings inserts have
			// returned.
			m_isUpdateStartStop = false;
		}


		/// <summary>
		/// SQLServerへ収録データ全てを配列に格納する
		/// </summary>
		void InsertLogData()
		{
			// The typed table serves as an in-memory buffer. Rows added to it are in the Added
			// state, so taData.Update turns each one into an insert.
			ds.dsLogData.収録データ_SQLServerDataTable tbDBData = new AnalysisMD.ds.dsLogData.収録データ_SQLServerDataTable();
			ds.dsLogData.収録データ_SQLServerRow drDBData = null;

			// テーブルアダプタを取得
			ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter taData = new AnalysisMD.ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();

			// SQLServer
			SqlConnection cn = new SqlConnection();
			// The adapter gets its own SqlConnection, separate from the OleDb source.
			// ChangeTimeout(300) is applied before any Update is issued.
			cn.ConnectionString = ConnectionSQLServer();
			taData.Connection = cn;
			taData.ChangeTimeout(300);
			try
			{
				// MDBからデータの取得
				System.Data.OleDb.OleDbCommand cm = m_ta収録データ.Connection.CreateCommand();
				// The whole source table is read in one forward-only pass. Memory use is bounded
				// by the batching below, not by the query.
				cm.CommandText = "SELECT * FROM 収録データ";
				m_ta収録データ.Connection.Open();
				System.Data.OleDb.OleDbDataReader dr = cm.ExecuteReader();
				cm.Dispose();

				// 配列格納開始
				int iCnt = 0;
				while (dr.Read())
				{
					drDBData = tbDBData.New収録データ_SQLServerRow();
					// Each value is converted through its string form. A non-null value that does
					// not parse throws, which ends the copy through the catch.
					drDBData.日付 = Convert.ToDateTime(dr["日付"].ToString());
					drDBData.送信器ID = Convert.ToInt32(dr["送信器ID"].ToString());

					// Null source columns are left unset, so they stay null in the target row. 警報
					// is always written as false, whatever the source holds.
					if (dr["CH1"] != System.DBNull.Value)
						drDBData.CH1 = Convert.ToSingle(dr["CH1"].ToString());
					if (dr["単位1"] != System.DBNull.Value)
						drDBData.単位1 = (dr["単位1"].ToString());
					if (dr["CH2"] != System.DBNull.Value)
						drDBData.CH2 = Convert.ToSingle(dr["CH2"].ToString());
					if (dr["単位2"] != System.DBNull.Value)
						drDBData.単位2 = (dr["単位2"].ToString());
					if (dr["収録間隔"] != System.DBNull.Value)
						drDBData.収録間隔 = Convert.ToInt32(dr["収録間隔"].ToString());
					drDBData.警報 = false;
					tbDBData.Add収録データ_SQLServerRow(drDBData);
					iCnt++;

					// 100000点単位でDBに保存
					if(iCnt >= 100000)
					{
						taData.Update(tbDBData);
						// Clearing after each flush keeps the same rows from being sent again and
						// frees the buffer. iCnt restarts the count for the next batch.
						tbDBData.Clear();
						iCnt = 0;
					}
				}

				// SQLServerに読込んだ配列を格納する。
				dr.Close();
				// The final Update is skipped when the buffer is empty. For example, exactly
				// 200000 rows leave nothing here after the second batch flush.
				if(tbDBData.Rows.Count > 0)
					taData.Update(tbDBData);
			}
			catch(Exception ex)
			{
				// Batches already flushed stay in SQL Server, while rows still buffered are
				// dropped, so a failure leaves a partial copy.
				m_debug.DebugLog("InsertLogData",ex);
			}
			finally
			{
				// OleDbのコネクションを閉じます
				if(m_ta収録データ.Connection.State == ConnectionState.Open)
					m_ta収録データ.Connection.Close();
				// SQLServerのコネクションを閉じます
				cn.Close();

				// taData was bound to cn above; cn is closed before the adapter is disposed.
				taData.Dispose();
			}
		}


		/// <summary>
		/// 各情報をSQLServerに格納する
		/// </summary>
		public void InsertALLData()
		{
			// SQLServer接続
			ConnectionSQLServer();

			// 設定データ
			InsertSettingData();
			// 受信器設定
			InsertReciverData();
			// 送信器設定
			InsertTransmitterData();
			// グループ設定
			InsertGroupData();
			// メールアドレス設定
			InsertMailAddress();
		}



		/// <summary>
		/// 設定変更後にデータベースを更新し、送信器が変化する場合はアイテムを追加する
		/// </summary>
		/// <returns></returns>
		public bool UpdateALLSettingData(PCData pc, ds.dsLogData.受信器設定DataTable tbrcv, ds.dsLogData.送信器設定DataTable tbtrn, ArrayList delid)
		{
			// 接続文字列を作成
			ConnectionSQLServer();

			// 設定データ
			UpdateSettingData(pc);
			// 受信器設定
			UpdateReciverData(tbrcv);
			// 送信器設定
			bool blog = UpdateTransmitterData(tbtrn, delid);
			// メールアドレス設定
			UpdateMailAddress(pc);

			// The result comes only from UpdateTransmitterData, so failures in the settings,
			// receiver or mail updates do not change it. Group settings are not written by this
			// method.
			return blog;
		}

		/// <summary>
		/// グループカラー及び名称変更データの保存
		/// </summary>
		public void UpdateALLGroupData(GroupData group, ds.dsLogData.送信器設定DataTable tbtrn)
		{
			// 接続文字列を作成
			ConnectionSQLServer();

			// グループ設定
			UpdateGroupData(group);

			// 送信器設定
			ArrayList a = new ArrayList();
			// 送信器用データのみを格納（削除される送信器IDは存在しない）
			UpdateTransmitterData(tbtrn, a);
		}



		/// <summary>
		/// 設定用情報を取得する
		/// </summary>
		public void GetALLSettingData()
		{
			// 時間情報の取得
			ReadDBTimeOutData();

			// 設定情報を保存しているDataTBL
			ReadSettingData();

			// 受信器設定を保存しているDataTBL
			m_data.PC.TbRcv = ReadReciverData();

			// 送信器設定を保存しているDataTBL
			m_data.PC.TbTrn = ReadTransmitterData();

			// Select() with no filter returns every transmitter row, which is cast to the typed
			// row array.
			ds.dsLogData.送信器設定Row[] rows = (ds.dsLogData.送信器設定Row[])m_data.PC.TbTrn.Select();
			// Only transmitters with at least one recorded point register units. Because TbTrUnit
			// is read after this loop, it already includes units inserted here.
			for(int i = 0;i < rows.Length;i ++)
			{
				// 測定データがある場合
				if(rows[i].収録データ数 > 0)
				{
					// 送信器の単位1を格納
					if(rows[i].単位1 != string.Empty)
						InsertUnit(rows[i].送信器ID, rows[i].単位1);
					// 単位1が"V"以外の場合
					if (rows[i].単位1 != "V")
					{
						// 送信器の単位2を格納
						if (rows[i].単位2 != string.Empty)
							InsertUnit(rows[i].送信器ID, rows[i].単位2);
					}
					else
					{
						// When 単位1 is "V", 単位2 is inserted even if it is empty, so ("V", "") calls
						// InsertUnit(id, ""). An empty 単位1 is not "V", so the branch above still
						// checks 単位2 for emptiness.
						InsertUnit(rows[i].送信器ID, rows[i].単位2);
					}
				}

			}
			// 送信器単位データの取得
			m_data.PC.TbTrUnit = ReadUnit();

			// トレンドのプルダウン用単位格納
			m_data.PC.TbUnit = ReadUnitListData();

			// グループカラーの設定を取得する
			ReadGroupData();

			// メールアドレスの設定を取得する
			ReadMailAddress();
		}




		/// <summary>
		/// 設定データをSQLServerに格納する
		/// </summary>
		public void InsertSettingData()
		{
			// The table starts empty and every row added below is in the Added state, so Update
			// inserts them all. No existing rows are read or removed, so each call adds another
			// full set of rows with the same 項目名称 values. The overload of SettingInsertData is
			// chosen by each property's compile-time type.
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
			try
			{
				SqlConnection cn = new SqlConnection();
				// The connection string is built with the settings timeout held in
				// m_dbtimeout.ndbSettingTimeOut.
				cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

				taSetting.Connection = cn;

				// インターフェースを文字列で格納
				SettingInsertData(tbSetting, "インターフェース", m_data.PC.Interface);
				// 自動ポート指定を文字列で格納
				SettingInsertData(tbSetting, "ポート自動設定", m_data.PC.AutoPort);
				// シリアルポートを文字列で格納
				SettingInsertData(tbSetting, "シリアルポート", m_data.PC.SerialPort);
				// ボーレートを文字列で格納
				SettingInsertData(tbSetting, "ボーレート", m_data.PC.BaudRate);
				// F:警報フラッシング
				SettingInsertData(tbSetting, "警報フラッシング", m_data.PC.IsWarningFlush);
				// S:警報サウンド
				SettingInsertData(tbSetting, "警報サウンド", m_data.PC.IsWarningSound);
				// 警報メール
				SettingInsertData(tbSetting, "警報メール", m_data.PC.IsWarningMail);
				// M:メールインターバル
				SettingInsertData(tbSetting, "メールインターバル", m_data.PC.MailInterval);
				// 収録データ欠損警報数
				SettingInsertData(tbSetting, "収録データ欠損警報数", m_data.PC.DataLoss);
				// 収録データ収集周期
				SettingInsertData(tbSetting, "収録データ収集周期", m_data.PC.LogCycle);
				// 収録データ収集日付格納
				SettingInsertData(tbSetting, "収録データ収集日付", m_data.PC.LogDay);
				// 収録データ収集時間格納
				SettingInsertData(tbSetting, "収録データ収集時間", m_data.PC.LogTime);
				// 時計同期の設定
				SettingInsertData(tbSetting, "時計同期設定", m_data.PC.ClockSync);
				// SMTPサーバー名を文字列で格納
				SettingInsertData(tbSetting, "SMTPサーバー名", m_data.PC.SmtpServer);
				// SMTPポート番号を文字列で格納
				SettingInsertData(tbSetting, "SMTPポート番号", m_data.PC.SmtpPort);
				// SMTP送信時認証を文字列で格納
				SettingInsertData(tbSetting, "SMTP送信時認証", m_data.PC.SmtpAuth);
				// SMTP認証ユーザーIDを文字列で格納
				SettingInsertData(tbSetting, "SMTP認証ユーザーID", m_data.PC.SmtpUserName);
				// SMTP認証パスワードを文字列で格納
				SettingInsertData(tbSetting, "SMTP認証パスワード", m_data.PC.SmtpPassward);
				// POPbeforeSMTP認証有無を文字列で格納
				SettingInsertData(tbSetting, "POP beore SMTP有無", m_data.PC.PopbeforeSmtp);
				// POPサーバーを文字列で格納
				SettingInsertData(tbSetting, "POPサーバー名", m_data.PC.PopServer);
				// POPユーザーIDを文字列で格納
				SettingInsertData(tbSetting, "POPユーザーID", m_data.PC.PopUserID);
				// POPパスワードを文字列で格納
				SettingInsertData(tbSetting, "POPパスワード", m_data.PC.PopPassword);
				// POP3ポート番号を文字列で格納
				SettingInsertData(tbSetting, "POPポート番号", m_data.PC.PopPort);
				// SSL/TSLを文字列で格納
				SettingInsertData(tbSetting, "SSL/TSL", m_data.PC.SSLTSL);
				// SMTP認証在り、無し
				SettingInsertData(tbSetting, "SMTP-AUTH LOGIN", m_data.PC.IsSmtpAuthLogin);
				SettingInsertData(tbSetting, "SMTP-AUTH PLAIN", m_data.PC.IsSmtpAuthPlain);
				SettingInsertData(tbSetting, "SMTP-AUTH CRAM-MD5", m_data.PC.IsSmtpAuthCramMd5);
				// Popin-SMTPの待ち時間設定値
				SettingInsertData(tbSetting, "SMTPWaitTime", m_data.PC.SmtpWaitTime);
				// SMTPの応答時間の待ち時間
				SettingInsertData(tbSetting, "SMTPTimeOut", m_data.PC.SmtpTimeOut);
				// SMTPサーバーのSSLを信頼する
				SettingInsertData(tbSetting, "SMTPSSLPermit", m_data.PC.IsSSLPermit);
				// 全ラインのモニタリングデータを送信する
				SettingInsertData(tbSetting, "SMTPAllLine", m_data.PC.IsAllLine);
				// 送信電子メールアドレスの追加
				SettingInsertData(tbSetting, "送信電子メールアドレス", m_data.PC.FromAddress);
				// CSV自動保存の可否
				SettingInsertData(tbSetting, "CSV自動保存の可否", m_data.PC.IsCSVAuto);
				// CSV自動保存パス
				SettingInsertData(tbSetting, "CSV自動保存パス", m_data.PC.CsvAutoPath);
				// CSV自動保存時間
				SettingInsertData(tbSetting, "CSV自動保存時間", m_data.PC.CSVAutoSaveTime);
				// CSV自動保存範囲時間
				SettingInsertData(tbSetting, "CSV自動保存範囲時間", m_data.PC.dtCSVEnd);
				// 収録データ自動収集範囲
				SettingInsertData(tbSetting, "収録データ自動収集時間", m_data.PC.dtLogAutoTime);
				// モニタリングデータメール送信
				SettingInsertData(tbSetting, "モニタリングデータメール送信", m_data.PC.MonitorMail);
				// モニタリングデータメール送信周期
				SettingInsertData(tbSetting, "モニタリングデータメール送信周期", m_data.PC.MonitorMailTime);
				// モニタリングデータメール送信時間
				SettingInsertData(tbSetting, "モニタリングデータメール送信時間", m_data.PC.dtMonitorMailTime);
				// 警報SOUND
				SettingInsertData(tbSetting, "警報サウンド選択", m_data.PC.SoundSelect);
				// 標準品パスワード
				SettingInsertData(tbSetting, "標準品パスワード", m_data.PC.Passward);
				// パスワードの有効期間数格納
				SettingInsertData(tbSetting, "パスワード有効期間", m_data.Security.PassPeriod);
				// パスワードを変える前履歴数
				SettingInsertData(tbSetting, "パスワード履歴", m_data.Security.PassHistory);
				// TimeOut時間数格納
				SettingInsertData(tbSetting, "操作タイムアウト", m_data.Security.TimeOut);
				SettingInsertData(tbSetting, "ユーザーロック回数", m_data.Security.UserLockNum);
				SettingInsertData(tbSetting, "ユーザーロック期間", m_data.Security.UserLockPeriod);
				// パスワードの文字数格納
				SettingInsertData(tbSetting, "パスワードの長さ", m_data.Security.PassNum);
				// パスワードの複雑さ格納
				SettingInsertData(tbSetting,"パスワードの複雑さ", m_data.Security.PassComplexity);
				// パスワードの長さ and パスワードの複雑さ are written here, but UpdateSecurityData does not rewrite
				// them later.
				SettingInsertData(tbSetting,"ユーザー履歴", m_data.Security.UserHistory);
				// ユーザーID表示
				SettingInsertData(tbSetting, "電子署名の表示", m_data.Security.IsUserIDView);
				// テーブルのレベル高名称
				SettingInsertData(tbSetting, "レベル高名称", m_data.Security.HighLevel);
				SettingInsertData(tbSetting, "レベル高有無", m_data.Security.IsHighLevel);
				SettingInsertData(tbSetting, "レベル中名称", m_data.Security.MiddleLevel);
				SettingInsertData(tbSetting, "レベル中有無", m_data.Security.IsMiddleLevel);
				SettingInsertData(tbSetting, "レベル低名称", m_data.Security.LowLevel);
				SettingInsertData(tbSetting, "レベル低有無", m_data.Security.IsLowLevel);
				SettingInsertData(tbSetting, "作成者名称", m_data.Security.Author);
				SettingInsertData(tbSetting, "作成者有無", m_data.Security.IsAuthor);

				// One Update call sends every row built above to the 設定データ table.
				taSetting.Update(tbSetting);
			}
			catch(Exception ex)
			{
				m_debug.DebugLog("InsertSettingData",ex);
			}
			finally
			{
				// SQLServerのコネクションを閉じます
				if(taSetting.Connection.State == ConnectionState.Open)
					taSetting.Connection.Close();
			}

		}

		/// <summary>
		/// 設定テーブルのレコードを挿入する　文字列
		/// </summary>
		void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, string data)
		{
			// Each row holds a name plus one typed value. The string overload fills only 設定値string
			// and leaves 設定値int, 設定値bool and 設定値DateTime null, so a reader has to look in the
			// column that matches the type that was written.
			ds.dsLogData.設定データRow dr = null;
			dr = tbsetting.New設定データRow();
			dr.項目名称 = name;
			dr.設定値string = data;
			tbsetting.Add設定データRow(dr);
		}

		/// <summary>
		/// 設定テーブルのレコードを挿入する　数字
		/// </summary>
		void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, int data)
		{
			ds.dsLogData.設定データRow dr = null;
			dr = tbsetting.New設定データRow();
			dr.項目名称 = name;
			// Integer entries land only in 設定値int; the other value columns stay null.
			dr.設定値int = data;
			tbsetting.Add設定データRow(dr);
		}

		/// <summary>
		/// 設定テーブルのレコードを挿入する　真偽値
		/// </summary>
		void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, bool data)
		{
			ds.dsLogData.設定データRow dr = null;
			dr = tbsetting.New設定データRow();
			dr.項目名称 = name;
			// Boolean entries land in the bit column 設定値bool.
			dr.設定値bool = data;
			tbsetting.Add設定データRow(dr);
		}


		/// <summary>
		/// 設定テーブルのレコードを挿入する　日時
		/// </summary>
		void SettingInsertData(ds.dsLogData.設定データDataTable tbsetting, string name, DateTime data)
		{
			ds.dsLogData.設定データRow dr = null;
			dr = tbsetting.New設定データRow();
			dr.項目名称 = name;
			// DateTime entries keep both date and time in the datetime2 column 設定値DateTime.
			dr.設定値DateTime = data;
			tbsetting.Add設定データRow(dr);
		}

		/// <summary>
		/// SQLServerの設定テーブルを変更する　一部
		/// </summary>
		public void UpdateSettingData(string name, string data)
		{
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
			SqlConnection cn = new SqlConnection();
			cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

			try
			{
				taSetting.Connection = cn;
			}
			catch(Exception ex)
			{
				m_debug.DebugLog("UpdateSettingData",ex);
			}
		}

		/// <summary>
		/// SQLServerの設定テーブルを変更する　一部
		/// </summary>
		public void UpdateSettingData(Security security)
		{
			// SQLServer
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
		}


		/// <summary>
		/// SQLServerの設定テーブルを変更する
		/// </summary>
		public void UpdateSettingData(PCData pc)
		{
			// SQLServer設定データテーブルを取得して更新
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
			try
			{
				// SQLServer書き込みのコネクションストリンクを作成
				SqlConnection cn = new SqlConnection();
				cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

				taSetting.Connection = cn;

				// GetData replaces the empty table created above with all current rows. The calls
				// below then edit entries by name, and Update writes back only the rows whose
				// state changed.
				tbSetting = taSetting.GetData();

				// インターフェース
				SettingUpdateData(tbSetting, "インターフェース", pc.Interface);
				// 自動ポート指定
				SettingUpdateData(tbSetting, "ポート自動設定", pc.AutoPort);
				// シリアルポート
				SettingUpdateData(tbSetting, "シリアルポート", pc.SerialPort);
				// ボーレート
				SettingUpdateData(tbSetting, "ボーレート", pc.BaudRate);
				// 警報フラッシング
				SettingUpdateData(tbSetting, "警報フラッシング", pc.IsWarningFlush);
				// 警報サウンド
				SettingUpdateData(tbSetting, "警報サウンド", pc.IsWarningSound);
				// 警報メール
				SettingUpdateData(tbSetting, "警報メール", pc.IsWarningMail);
				// メールインターバル
				SettingUpdateData(tbSetting, "メールインターバル", pc.MailInterval);
				// 収録データ欠損警報数
				SettingUpdateData(tbSetting, "収録データ欠損警報数", pc.DataLoss);
				// 収録データ収集周期
				SettingUpdateData(tbSetting, "収録データ収集周期", pc.LogCycle);
				// 収録データ収集日付
				SettingUpdateData(tbSetting, "収録データ収集日付", pc.LogDay);
				// 収録データ収集時間
				SettingUpdateData(tbSetting, "収録データ収集時間", pc.LogTime);
				// 時計同期設定
				SettingUpdateData(tbSetting, "時計同期設定", pc.ClockSync);
				// SMTP認証あり、無し
				SettingUpdateData(tbSetting, "SMTP認証有無", pc.IsSmtpPop);
				// SMTPサーバー名
				SettingUpdateData(tbSetting, "SMTPサーバー名", pc.SmtpServer);
				// SMTPポート番号
				SettingUpdateData(tbSetting, "SMTPポート番号", pc.SmtpPort);
				// SMTP送信時認証設定
				SettingUpdateData(tbSetting, "SMTP送信時認証", pc.SmtpAuth);
				// SMTP認証ユーザーID
				SettingUpdateData(tbSetting, "SMTP認証ユーザーID", pc.SmtpUserName);
				// SMTP認証パスワード
				SettingUpdateData(tbSetting, "SMTP認証パスワード", pc.SmtpPassward);
				// POPbeforeSMTP認証有無
				SettingUpdateData(tbSetting, "POP beore SMTP有無", pc.PopbeforeSmtp);
				// POPサーバー名
				SettingUpdateData(tbSetting, "POPサーバー名", pc.PopServer);
				// POPユーザーID
				SettingUpdateData(tbSetting, "POPユーザーID", pc.PopUserID);
				// POPパスワード
				SettingUpdateData(tbSetting, "POPパスワード", pc.PopPassword);
				// POP3ポート番号
				SettingUpdateData(tbSetting, "POPポート番号", pc.PopPort);
				// SSL/TSL
				SettingUpdateData(tbSetting, "SSL/TSL", pc.SSLTSL);
				// SMTP-AUTH LOGIN
				SettingUpdateData(tbSetting, "SMTP-AUTH LOGIN", pc.IsSmtpAuthLogin);
				// SMTP-AUTH PLAIN
				SettingUpdateData(tbSetting, "SMTP-AUTH PLAIN", pc.IsSmtpAuthPlain);
				// SMTP-AUTH CRAM-MD5
				SettingUpdateData(tbSetting, "SMTP-AUTH CRAM-MD5", pc.IsSmtpAuthCramMd5);
				// SMTPWaitTime
				SettingUpdateData(tbSetting, "SMTPWaitTime", pc.SmtpWaitTime);
				// SMTPTimeOut
				SettingUpdateData(tbSetting, "SMTPTimeOut", pc.SmtpTimeOut);
				// SMTPSSLPermit
				SettingUpdateData(tbSetting, "SMTPSSLPermit", pc.IsSSLPermit);
				// SMTPAllLine
				SettingUpdateData(tbSetting, "SMTPAllLine", pc.IsAllLine);
				// AutoSSLTLS
				SettingUpdateData(tbSetting, "AutoSSLTLS", pc.IsAutoSSLTLS);
				// SMTPSSL2
				SettingUpdateData(tbSetting, "SSL2", pc.IsSSL2);
				// SMTPSSL3
				SettingUpdateData(tbSetting, "SSL3", pc.IsSSL3);
				// SMTPTLS1_0
				SettingUpdateData(tbSetting, "TLS1_0", pc.IsTLS1_0);
				// SMTPTLS1_1
				SettingUpdateData(tbSetting, "TLS1_1", pc.IsTLS1_1);
				// SMTPTLS1_2
				SettingUpdateData(tbSetting, "TLS1_2", pc.IsTLS1_2);
				// 送信電子メールアドレス
				SettingUpdateData(tbSetting, "送信電子メールアドレス", pc.FromAddress);
				// CSV自動保存の可否
				SettingUpdateData(tbSetting, "CSV自動保存の可否", pc.IsCSVAuto);
				// CSV自動保存パス
				SettingUpdateData(tbSetting, "CSV自動保存パス", pc.CsvAutoPath);
				// CSV自動保存時間
				SettingUpdateData(tbSetting, "CSV自動保存時間", pc.CSVAutoSaveTime);
				// CSV自動保存範囲時間
				SettingUpdateData(tbSetting, "CSV自動保存範囲時間", pc.dtCSVEnd);
				// 収録データ自動収集時間
				SettingUpdateData(tbSetting, "収録データ自動収集時間", pc.dtLogAutoTime);
				// モニタリングデータメール送信
				SettingUpdateData(tbSetting, "モニタリングデータメール送信", pc.MonitorMail);
				// モニタリングデータメール送信周期
				SettingUpdateData(tbSetting, "モニタリングデータメール送信周期", pc.MonitorMailTime);
				// モニタリングデータメール送信時間
				SettingUpdateData(tbSetting, "モニタリングデータメール送信時間", pc.dtMonitorMailTime);
				// 標準品パスワード
				SettingUpdateData(tbSetting, "標準品パスワード", pc.Passward);
				// 収録データ収集のトリガ数
				SettingUpdateData(tbSetting, "収録データ収集トリガ数", pc.LogTriggerNum);
				// モニタリングのキャンセル
				SettingUpdateData(tbSetting, "モニタリングキャンセル", pc.IsMonitorCancel);
				// SMTP認証有無, AutoSSLTLS, SSL2 through TLS1_2, 収録データ収集トリガ数, モニタリングキャンセル and this
				// wait entry are names that InsertSettingData does not create.
				SettingUpdateData(tbSetting, "モニタリングキャンセルウェイト", pc.MonitorWait);
				SettingUpdateData(tbSetting, "警報サウンド選択", pc.SoundSelect);

				taSetting.Update(tbSetting);
			}
			catch(Exception ex)
			{
				m_debug.DebugLog("UpdateSettingData",ex);
				// The method returns after logging, and the finally block still closes the
				// connection.
				return;
			}
			finally
			{
				// SQLServerのコネクションを閉じます
				if(taSetting.Connection.State == ConnectionState.Open)
					taSetting.Connection.Close();
			}

		}



		/// <summary>
		/// 自動ポート検索でポートを特定した際のシリアルポートの保存
		/// </summary>
		public void UpdateSerilPort(string serialPort)
		{

			// SQLServerの設定値テーブルを更新
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
			try
			{
				// SQLServerの書き込みストリンク作成
				SqlConnection cn = new SqlConnection();
				cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);

				taSetting.Connection = cn;

				// 設定データを取得
				tbSetting = taSetting.GetData();

				// Only the シリアルポート entry is edited. Update therefore sends at most that one
				// changed row, and all other settings stay as loaded.
				SettingUpdateData(tbSetting, "シリアルポート", serialPort);

				taSetting.Update(tbSetting);
			}
			catch(Exception ex)
			{
				m_debug.DebugLog("UpdateSerilPort",ex);
				return;
			}
			finally
			{
				// SQLServerのコネクションを閉じます
				if(taSetting.Connection.State == ConnectionState.Open)
					taSetting.Connection.Close();
			}

		}

		/// <summary>
		/// セキュリティ初期化時のデータの保存
		/// </summary>
		/// <returns></returns>
		public bool UpdateSecurityData(Security security)
		{
			// SQLServerの設定値テーブルを更新
			ds.dsLogDataTableAdapters.設定データTableAdapter taSetting = new AnalysisMD.ds.dsLogDataTableAdapters.設定データTableAdapter();
			ds.dsLogData.設定データDataTable tbSetting = new AnalysisMD.ds.dsLogData.設定データDataTable();
			SqlConnection cn = new SqlConnection();
			// The connection string is built outside the try, so an exception here reaches the
			// caller instead of producing false.
			cn.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbSettingTimeOut);
			try
			{
				taSetting.Connection = cn;

				// 設定データを取得
				tbSetting = taSetting.GetData();

				// Rewrites the security entries by name in the loaded table. The names match the
				// keys InsertSettingData writes from m_data.Security.
				SettingUpdateData(tbSetting, "パスワード有効期間", security.PassPeriod);
				SettingUpdateData(tbSetting,"パスワード履歴", security.PassHistory);
				SettingUpdateData(tbSetting, "操作タイムアウト", security.TimeOut);
				SettingUpdateData(tbSetting, "ユーザーロック回数", security.UserLockNum);
				SettingUpdateData(tbSetting, "ユーザーロック期間", security.UserLockPeriod);
				SettingUpdateData(tbSetting, "ユーザー履歴", security.UserHistory);
				SettingUpdateData(tbSetting, "電子署名の表示", security.IsUserIDView);
				SettingUpdateData(tbSetting, "レベル高名称", security.HighLevel);
				SettingUpdateData(tbSetting, "レベル高有無", security.IsHighLevel);
				SettingUpdateData(tbSetting, "レベル中名称", security.MiddleLevel);
				SettingUpdateData(tbSetting, "レベル中有無", security.IsMiddleLevel);
				SettingUpdateData(tbSetting, "レベル低名称", security.LowLevel);
				SettingUpdateData(tbSetting, "レベル低有無", security.IsLowLevel);
				SettingUpdateData(tbSetting, "作成者名称", security.Author);
				SettingUpdateData(tbSetting, "作成者有無", security.IsAuthor);

				taSetting.Update(tbSetting);

			}
			catch(Exception ex)
			{
				m_debug.DebugLog("UpdateSecurityData",ex);
				// false covers a failure in loading, editing or writing the table; reaching the
				// end means Update completed and the method returns true.
				return false;
			}
			return true;
		}
	}
}
