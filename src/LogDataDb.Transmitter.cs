/*
 * Reads and writes the settings tables (transmitter settings, trend-graph units, transmitter
 * units, group names and colours, scaling and mail addresses) through typed table adapters, each
 * given a fresh connection from ConnectionSQLServer with the settings timeout. The public
 * UpdateTransmitterData removes all log records of the listed transmitters in batches, shrinks the
 * log and database, and then saves the settings table. The private overload and
 * UpdateTransmitterDataNumUnit refresh each settings row from per-transmitter summaries of the log
 * table. Group methods map group numbers 1 to 6 onto the six name and colour fields of a
 * GroupData. Most methods log exceptions through m_debug and then return false, an empty table or
 * nothing; each finally block closes the adapter's connection if it is still open.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        /// <summary>
        /// 送信機設定テーブルデータの更新
        /// </summary>
        /// <param name="_tbtrn"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateTransmitterData(AnalysisMD.ds.dsLogData.送信器設定DataTable _tbtrn, ArrayList id)
        {
            // Saves _tbtrn at the end; it shares the connection created below with the log-table
            // adapter.
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ADDAdapter
                = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            try
            {
                // One SqlConnection object is shared by both adapters and the manual commands, so
                // the state checked in the finally block is the state left by the loop.
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                ADDAdapter.Connection = conn;
                // This adapter only lends its connection to the loop and is never used for a query
                // here. Its own timeout of 1500 does not apply to the DELETE commands, which use
                // ndbLogReadTimeOut instead.
                ADDAdapter.ChangeTimeout(1500);
                string query = string.Empty;
                // Batch size for each DELETE statement. Smaller values mean more round trips.
                // Larger values mean longer single statements that must finish within
                // ndbLogReadTimeOut.
                int delnum = 500000;
                bool deletedata = false;
                // Transmitters are handled in list order; an exception at any ID skips the
                // remaining IDs, the compression and the save.
                for (int cnt = 0; cnt < id.Count; cnt++)
                {
                    // Each entry is converted with Convert.ToInt32, so an entry that is not
                    // numeric throws and the method returns false.
                    int parameter = Convert.ToInt32(id[cnt]);
                    // Stays 0 when the transmitter has no settings row, so no delete pass runs for
                    // it.
                    int totalnum = 0;
                    // The connection is opened and closed around each command so that only one
                    // reader or command uses it at a time. The reader from the SELECT is never
                    // closed itself and ends only when the connection is closed.
                    conn.Open();
                    query = "SELECT * FROM dbo.送信器設定 WHERE 送信器ID = '" + parameter.ToString() + "'";
                    SqlCommand comm1 = new SqlCommand(query, conn);
                    // The settings lookup uses the settings timeout, while the delete commands
                    // below use the log-read timeout.
                    comm1.CommandTimeout = this.m_dbtimeout.ndbSettingTimeOut;
                    SqlDataReader Read1 = comm1.ExecuteReader();
                    // A database NULL comes back as DBNull and is skipped, leaving totalnum at 0.
                    if (Read1.Read() && (Read1["収録データ数"] != DBNull.Value))
                    {
                        totalnum = Convert.ToInt32(Read1["収録データ数"]);
                    }
                    conn.Close();
                    // The number of passes comes from the stored 収録データ数 value, not from the rows
                    // the DELETE actually reports. If that stored count is lower than the real row
                    // count, rows for this transmitter remain after the loop ends.
                    while (totalnum > 0)
                    {
                        conn.Open();
                        // Deletes at most delnum (500000) rows per statement, and SET ROWCOUNT 0
                        // restores the session limit so later commands on the pooled connection
                        // are not capped. The row count is then reduced by delnum each pass, e.g.
                        // 1200000 recorded rows takes three passes: 1200000, 700000, 200000.
                        query = @"SET ROWCOUNT " + delnum.ToString() + " "
                              + @"DELETE FROM [dbo].[収録データ]"
                               + "WHERE 送信器ID = '" + parameter.ToString() + "' "
                              + @"SET ROWCOUNT 0";
                        SqlCommand comm = new SqlCommand(query, conn);
                        comm.CommandTimeout = this.m_dbtimeout.ndbLogReadTimeOut;
                        // Each batch runs as its own statement, so batches that finished stay
                        // deleted even if a later batch fails.
                        comm.ExecuteNonQuery();
                        conn.Close();
                        // Set after the first pass that ran, so compression is skipped only when
                        // no listed transmitter had a positive recorded count.
                        deletedata = true;
                        totalnum -= delnum;
                    }
                }
                // The log file and database compression run only when at least one delete pass
                // ran. They also run before the settings table is saved.
                if (deletedata)
                {
                    SqlServerCompressionLogFile();
                    SqlServerCompression();
                }
                // The settings table is saved only after every delete and compression step has
                // succeeded. Any exception returns false without saving, but deletes that have
                // already run stay committed.
                adapter.Update(_tbtrn);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("UpdateTransmitterData", objerror);
                return false;
            }
            finally
            {
                // Closes the shared connection if an exception left it open between Open and Close
                // in the loop.
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                adapter.Dispose();
            }
            // True means every delete pass, both shrink calls and the save ran without an
            // exception; the shrink helpers log their own failures and do not throw.
            return true;
        }

        /// <summary>
        /// 送信機設定テーブルデータの更新
        /// </summary>
        /// <param name="_tbtrn"></param>
        private void UpdateTransmitterData(ds.dsLogData.送信器設定DataTable _tbtrn)
        {
            // Rebuilds each settings row from the log table; it has no return value, so a failure
            // is only logged.
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            try
            {
                ds.dsLogData.収録データ_SQLServerDataTable totaldata = new ds.dsLogData.収録データ_SQLServerDataTable();

                ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter dataadapter
                    = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                dataadapter.Connection = conn;
                // The summary and single-record queries run on this adapter, so they get the
                // log-read timeout instead of the settings timeout.
                dataadapter.ChangeTimeout(this.m_dbtimeout.ndbLogReadTimeOut);
                // Fetches one summary row per transmitter with its latest date, oldest date and
                // total row count. Each of these is copied into the matching settings row below.
                totaldata = dataadapter.GetDataByTotalDataNum();

                adapter.Connection = conn;
                // Only transmitters that appear in the log summary are touched; settings rows for
                // transmitters without records keep their values.
                for (int cnt = 0; cnt < totaldata.Rows.Count; cnt++)
                {
                    // The filter quotes the ID as a string literal. The first matching row is
                    // updated in place, and when there is no match a new row is built and only
                    // added after all its fields are filled.
                    ds.dsLogData.送信器設定Row[] exdata = (ds.dsLogData.送信器設定Row[])_tbtrn.Select("送信器ID = '" + totaldata[cnt].送信器ID + "'");
                    ds.dsLogData.送信器設定Row dr;
                    if (exdata.Length > 0)
                    {
                        dr = exdata[0];
                    }
                    else
                    {
                        dr = _tbtrn.New送信器設定Row();
                        dr.送信器ID = totaldata[cnt].送信器ID;
                        // New settings rows default to group 1, the same default used in
                        // UpdateTransmitterUnit.
                        dr.グループ番号 = 1;
                    }
                    // Units and the recording interval are read from the single record at the
                    // latest date. When the latest date is null they keep their existing values.
                    if (totaldata[cnt]["日付"] != DBNull.Value)
                    {
                        ds.dsLogData.収録データ_SQLServerDataTable data = new ds.dsLogData.収録データ_SQLServerDataTable();
                        // The latest date is stored first and then used as the key to fetch the
                        // one record recorded at that moment.
                        dr.最新日付 = Convert.ToDateTime(totaldata[cnt]["日付"]);
                        data = dataadapter.GetDataByOneData(totaldata[cnt].送信器ID, dr.最新日付);
                        if (data.Rows.Count > 0)
                        {
                            if (data[0]["単位1"] != DBNull.Value)
                            {
                                dr.単位1 = data[0].単位1;
                            }
                            if (data[0]["単位2"] != DBNull.Value)
                            {
                                dr.単位2 = data[0].単位2;
                            }
                            if (data[0]["収録間隔"] != DBNull.Value)
                            {
                                dr.収録間隔 = Convert.ToInt32(data[0]["収録間隔"]);
                            }
                        }
                    }
                    // The oldest date and total count are copied only when not null, so null
                    // summaries leave the old values in place.
                    if (totaldata[cnt]["最古日付"] != DBNull.Value)
                    {
                        dr.最古日付 = Convert.ToDateTime(totaldata[cnt]["最古日付"]);
                    }
                    if (totaldata[cnt]["総データ数"] != DBNull.Value)
                    {
                        // This stored count is what the public UpdateTransmitterData later uses to
                        // decide how many delete passes to run.
                        dr.収録データ数 = Convert.ToInt32(totaldata[cnt]["総データ数"]);
                    }
                    // Adds the row only when it was newly created. A row found by Select is
                    // already in the table and would throw if added a second time.
                    if (exdata.Length == 0)
                    {
                        _tbtrn.Add送信器設定Row(dr);
                    }
                }
                // Writes new rows as inserts and changed rows as updates; rows left unchanged are
                // not sent.
                adapter.Update(_tbtrn);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("UpdateTransmitterData", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 送信機設定テーブルデータの更新(単位2のみ)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unit"></param>
        public void UpdateTransmitterUnit(int id, string unit)
        {
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter
                = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // Loads only the settings row for this transmitter ID, so other rows are not
                // affected by the update.
                ds.dsLogData.送信器設定DataTable tb = adapter.GetDataByID(id);
                ds.dsLogData.送信器設定Row dr;
                if (tb.Rows.Count > 0)
                {
                    dr = tb[0];
                }
                else
                {
                    // The new row is added to tb once its unit is set, so Update inserts it.
                    dr = tb.New送信器設定Row();
                    dr.送信器ID = id;
                    dr.グループ番号 = 1;
                }
                // Only 単位2 changes; the other columns of an existing row keep their stored values.
                dr.単位2 = unit;
                // A row loaded from the database is never Detached, so only the newly built row is
                // added here.
                if (dr.RowState == DataRowState.Detached)
                {
                    tb.Add送信器設定Row(dr);
                }
                adapter.Update(tb);
            }
            catch (Exception objerror)
            {
                // Failures are logged under the title UpdateTransmitterData and are not reported
                // to the caller.
                this.m_debug.DebugLog("UpdateTransmitterData", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 送信機設定テーブルデータのチェック
        /// </summary>
        /// <param name="terminals"></param>
        public void CheckTransmitterData(ExTreeNode[] terminals)
        {
            //伝発送信機設定読み込み
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // This replaces the shared table held in m_data.PC.TbTrn, so other holders of the
                // old table instance will not see these rows.
                this.m_data.PC.TbTrn = adapter.GetData();
                //フォルダ配下の設定
                ds.dsLogData.送信器設定Row dr;
                // Only missing IDs get a new row with an empty name; existing rows are left
                // untouched.
                for (int cnt = 0; cnt < terminals.Length; cnt++)
                {
                    ds.dsLogData.送信器設定Row[] exdataTrn =
                        (ds.dsLogData.送信器設定Row[])this.m_data.PC.TbTrn.Select("送信器ID = '" + terminals[cnt].Transmitter.ID.ToString() + "'");
                    if (exdataTrn.Length == 0)
                    {
                        dr = this.m_data.PC.TbTrn.New送信器設定Row();
                        dr.送信器ID = terminals[cnt].Transmitter.ID;
                        dr.送信器名称 = "";
                        this.m_data.PC.TbTrn.Add送信器設定Row(dr);
                    }
                }
                // Only the added rows are inserted, since rows loaded by GetData are unchanged; if
                // GetData throws, TbTrn keeps its previous table.
                adapter.Update(this.m_data.PC.TbTrn);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("CheckTransmitterData", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// 送信機設定テーブルのデータ取得
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.送信器設定DataTable ReadTransmitterData()
        {
            string strerr = string.Empty;

            // The error text is discarded; callers needing it use the overload with strerror.
            return ReadTransmitterData(ref strerr);
        }

        /// <summary>
        /// 送信機設定テーブルのデータ取得
        /// </summary>
        /// <param name="strerror"></param>
        /// <returns></returns>
        public ds.dsLogData.送信器設定DataTable ReadTransmitterData(ref string strerror)
        {
            ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
            ds.dsLogData.送信器設定DataTable tb = new ds.dsLogData.送信器設定DataTable();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // On failure tb remains the empty table created above, so callers always receive a
                // table and must rely on strerror to tell an error from an empty result.
                tb = adapter.GetData();
            }
            catch (Exception err)
            {
                this.m_debug.DebugLog("ReadTransmitterData", err);
                // strerror is written only on failure and keeps the caller's value on success.
                strerror = err.Message;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                adapter.Dispose();
            }

            return tb;
        }

        /// <summary>
        /// 送信機設定テーブルデータの更新
        /// </summary>
        public void UpdateTransmitterDataNumUnit(PCData pc)
        {
            // Does nothing unless UseDB is 0.
            if (this.m_data.UseDB == 0)
            {
                ds.dsLogDataTableAdapters.送信器設定TableAdapter adapter = new ds.dsLogDataTableAdapters.送信器設定TableAdapter();
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                // These steps are outside any try block, so an exception from Fill passes to the
                // caller instead of being logged here.
                adapter.Connection = conn;
                // Fill merges into pc.TbTrn by primary key, so edits already made in the table may
                // be overwritten by database values.
                adapter.Fill(pc.TbTrn);
                adapter.Dispose();
                // Runs after the fill so the summary pass works on rows that reflect the database.
                UpdateTransmitterData(pc.TbTrn);
            }
        }

        /// <summary>
        /// トレンド単位一覧テーブル読込処理
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData()
        {
            string strerr = string.Empty;

            // The error text is discarded; callers needing it use the overload with strerror.
            return ReadUnitListData(ref strerr);
        }

        /// <summary>
        /// トレンド単位一覧テーブル読込処理
        /// </summary>
        /// <param name="strerror"></param>
        /// <returns></returns>
        public ds.dsLogData.トレンドグラフ単位一覧DataTable ReadUnitListData(ref string strerror)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧DataTable tb = new ds.dsLogData.トレンドグラフ単位一覧DataTable();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // On failure the empty table created above is returned and strerror carries the
                // message.
                tb = adapter.GetData();
            }
            catch (Exception err)
            {
                this.m_debug.DebugLog("ReadUnitListData", err);
                strerror = err.Message;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                adapter.Dispose();
            }

            return tb;
        }

        /// <summary>
        /// トレンド単位一覧テーブル書込処理
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="arunit"></param>
        /// <returns></returns>
        public bool UpdateALLUnitList(ds.dsLogData.トレンドグラフ単位一覧DataTable tb,
            	ArrayList arunit)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();

            // The connection is built before the try block; only the adapter calls below are
            // covered by the catch.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
            adapter.Connection = conn;
            try
            {
                //データベース更新
                adapter.Update(tb);

                //削除対象IDの削除処理
                for (int cnt = 0; cnt < arunit.Count; cnt++)
                {
                    // Each entry is converted with Convert.ToInt32; a failure part way leaves the
                    // earlier deletions done and returns false.
                    adapter.DeleteQuery(Convert.ToInt32(arunit[cnt]));
                }
            }
            catch (Exception err)
            {
                this.m_debug.DebugLog("UpdateALLUnitList", err);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// トレンド単位一覧テーブルの更新処理(単位のみ)
        /// </summary>
        /// <param name="_beforeunit"></param>
        /// <param name="_afterunit"></param>
        /// <param name="_decimal"></param>
        public void UpdateUnitList(string _beforeunit, string _afterunit, int _decimal)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧Row[] dr = null;
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
            adapter.Connection = conn;
            try
            {
                // Loads the rows whose unit equals the old unit; when none match, nothing is
                // changed and no error is raised.
                ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adapter.GetDataByUnit(_beforeunit);
                dr = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();
                if (dr.Length != 0)
                {
                    // Only the first matching row receives the new unit and decimal position.
                    dr[0].単位 = _afterunit;
                    dr[0].少数点位置 = _decimal;

                    adapter.Update(tb);
                }
            }
            catch (Exception Err)
            {
                this.m_debug.DebugLog("UpdateUnitList", Err);
                // The finally block still runs after this return and closes the connection if it
                // is open.
                return;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// トレンド単位一覧テーブルの更新処理(表示順)
        /// </summary>
        /// <param name="_unit"></param>
        /// <param name="no"></param>
        public void UpdateUnitNO(string _unit, int no)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            ds.dsLogData.トレンドグラフ単位一覧Row[] dr = null;
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
            adapter.Connection = conn;
            try
            {
                // Loads the rows for this unit; with no match the method ends without a change.
                ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adapter.GetDataByUnit(_unit);
                dr = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();
                if (dr.Length != 0)
                {
                    // The unit is assigned its own search value, so only the display order NO
                    // actually changes.
                    dr[0].単位 = _unit;
                    dr[0].NO = no;

                    adapter.Update(tb);
                }
            }
            catch (Exception Err)
            {
                // Failures here are logged under the title UpdateUnitList.
                this.m_debug.DebugLog("UpdateUnitList", Err);
                return;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// トレンド単位一覧テーブル追加処理
        /// </summary>
        /// <param name="_unit"></param>
        /// <param name="_decimal"></param>
        /// <returns></returns>
        public bool InsertUnitList(string _unit, int _decimal)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
            adapter.Connection = conn;
            try
            {
                ds.dsLogData.トレンドグラフ単位一覧DataTable tb = adapter.GetDataByUnit(_unit);
                ds.dsLogData.トレンドグラフ単位一覧Row[] dr = (ds.dsLogData.トレンドグラフ単位一覧Row[])tb.Select();
                // A unit that already exists is not inserted again, and the method still returns
                // true.
                if (dr.Length == 0)
                {
                    // This starts at 30 and is used when IDs 0 to 29 are all taken. Because the
                    // check below is id <= 30, a unit is still inserted with ID 30 in that case.
                    int id = 30;
                    string strgetid = "SELECT ID FROM トレンドグラフ単位一覧 WHERE id = ";
                    // Each lookup opens its own connection. The reader is released only by
                    // conn.Close, so the close must run on both the break path and the continue
                    // path.
                    for (int cnt = 0; cnt < 30; cnt++)
                    {
                        conn.Open();
                        SqlCommand cmm = new SqlCommand(strgetid + cnt.ToString(), conn);
                        SqlDataReader reader = cmm.ExecuteReader();
                        if (!reader.Read())
                        {
                            id = cnt;
                            conn.Close();
                            break;
                        }
                        conn.Close();
                    }
                    if (id <= 30)
                    {
                        //MAX表示順取得
                        int NO = 0;
                        conn.Open();
                        SqlCommand cmm = new SqlCommand("SELECT MAX(NO) AS NO FROM トレンドグラフ単位一覧", conn);
                        var reader = cmm.ExecuteReader();
                        // MAX returns NULL on an empty table, so NO stays 0 and the first unit
                        // gets display order 1.
                        if (reader.Read() && reader.GetValue(0) != DBNull.Value)
                        {
                            NO = Convert.ToInt32(reader.GetValue(0));
                        }
                        conn.Close();
                        ds.dsLogData.トレンドグラフ単位一覧Row rowData = null;
                        rowData = tb.Newトレンドグラフ単位一覧Row();
                        rowData.ID = id;
                        rowData.単位 = _unit;
                        // The new unit is placed after all others, e.g. a current maximum of 7
                        // gives display order 8.
                        rowData.NO = NO + 1;
                        rowData.少数点位置 = _decimal;

                        tb.Addトレンドグラフ単位一覧Row(rowData);
                        // The row is inserted only after the ID scan and the maximum lookup have
                        // both closed their readers.
                        adapter.Update(tb);
                    }
                }
            }
            catch (Exception Err)
            {
                this.m_debug.DebugLog("InsertUnitList", Err);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// トレンド単位一覧テーブルの削除処理
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteUnitList(int id)
        {
            ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.トレンドグラフ単位一覧TableAdapter();
            try
            {
                string strget = string.Empty;
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // DeleteQuery returns the number of rows removed, so 0 means no unit had this ID
                // and the result is false.
                if (adapter.DeleteQuery(id) == 0)
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                this.m_debug.DebugLog("DeleteUnitList", err);
                return false;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 伝発単位一覧テーブル読込処理
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.送信器単位一覧DataTable ReadUnit()
        {
            string strerr = string.Empty;

            // The error text is discarded; callers needing it use the overload with strerror.
            return ReadUnit(ref strerr);
        }

        /// <summary>
        /// 伝発単位一覧テーブル読込処理
        /// </summary>
        /// <returns></returns>
        public ds.dsLogData.送信器単位一覧DataTable ReadUnit(ref string strerror)
        {
            ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            ds.dsLogData.送信器単位一覧DataTable tb = new ds.dsLogData.送信器単位一覧DataTable();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // On failure the empty table created above is returned and strerror carries the
                // message.
                tb = adapter.GetData();
            }
            catch (Exception err)
            {
                this.m_debug.DebugLog("ReadUnit", err);
                strerror = err.Message;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
                adapter.Dispose();
            }

            return tb;
        }

        /// <summary>
        /// 伝発単位一覧テーブル追加処理
        /// </summary>
        /// <param name="id"></param>
        /// <param name="_unit"></param>
        public void InsertUnit(int id, string _unit)
        {
            ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter adapter
                = new ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
            adapter.Connection = conn;
            try
            {
                // Loads rows matching both the transmitter ID and the unit, so the same pair is
                // never stored twice by this method.
                ds.dsLogData.送信器単位一覧DataTable tb = adapter.GetDataByUnit(id, _unit);
                ds.dsLogData.送信器単位一覧Row[] dr = (ds.dsLogData.送信器単位一覧Row[])tb.Select();
                if (dr.Length == 0)
                {
                    ds.dsLogData.送信器単位一覧Row rowData = null;
                    rowData = tb.New送信器単位一覧Row();
                    rowData.送信器ID = id;
                    rowData.単位 = _unit;

                    tb.Add送信器単位一覧Row(rowData);
                    // Saves only the single new row; when the pair exists, nothing is written.
                    adapter.Update(tb);
                }
            }
            catch (Exception Err)
            {
                // Failures are logged and not reported to the caller.
                this.m_debug.DebugLog("InsertUnit", Err);
                return;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// グループ名称テーブル書込処理
        /// </summary>
        public void InsertGroupData()
        {
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adapter
                = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();

            // The table starts empty, so every row built below is sent as an insert.
            ds.dsLogData.グループ設定DataTable tb = new ds.dsLogData.グループ設定DataTable();
            ds.dsLogData.グループ設定Row dr = null;

            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                string query = string.Empty;
                // Builds exactly six rows with group numbers 1 to 6 from the names and colours in
                // m_data.Group.
                for (int cnt = 0; cnt < 6; cnt++)
                {
                    dr = tb.Newグループ設定Row();
                    dr.グループ番号 = Convert.ToByte(cnt + 1);
                    switch (cnt)
                    {
                        case 0:
                            dr.グループ名称 = m_data.Group.GroupName1;
                            // Colours are stored as the integer from ToArgb, which ReadGroupData
                            // turns back with FromArgb.
                            dr.グループColor = m_data.Group.GroupColor1.ToArgb();
                            break;
                        case 1:
                            dr.グループ名称 = m_data.Group.GroupName2;
                            dr.グループColor = m_data.Group.GroupColor2.ToArgb();
                            break;
                        case 2:
                            dr.グループ名称 = m_data.Group.GroupName3;
                            dr.グループColor = m_data.Group.GroupColor3.ToArgb();
                            break;
                        case 3:
                            dr.グループ名称 = m_data.Group.GroupName4;
                            dr.グループColor = m_data.Group.GroupColor4.ToArgb();
                            break;
                        case 4:
                            dr.グループ名称 = m_data.Group.GroupName5;
                            dr.グループColor = m_data.Group.GroupColor5.ToArgb();
                            break;
                        case 5:
                            dr.グループ名称 = m_data.Group.GroupName6;
                            dr.グループColor = m_data.Group.GroupColor6.ToArgb();
                            break;
                        default:
                            dr.グループ名称 = m_data.Group.GroupName1;
                            dr.グループColor = m_data.Group.GroupColor1.ToArgb();
                            break;
                    }
                    tb.Addグループ設定Row(dr);
                }
                // All six rows are sent in one Update call; a failure is logged and nothing is
                // returned to the caller.
                adapter.Update(tb);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("InsertGroupName", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// グループ名称テーブル更新処理
        /// </summary>
        /// <param name="group"></param>
        public void UpdateGroupData(GroupData group)
        {
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adapter = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();
            ds.dsLogData.グループ設定DataTable tb = new ds.dsLogData.グループ設定DataTable();

            ds.dsLogData.グループ設定Row[] dr = null;
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // Reads every stored group row; groups with no row are not created here.
                tb = adapter.GetData();
                string query = string.Empty;
                dr = (ds.dsLogData.グループ設定Row[])tb.Select();
                for (int cnt = 0; cnt < dr.Length; cnt++)
                {
                    // Values come from the group argument, not from m_data.Group, so m_data is
                    // left unchanged.
                    switch (dr[cnt].グループ番号)
                    {
                        case 1:
                            dr[cnt].グループ名称 = group.GroupName1;
                            dr[cnt].グループColor = group.GroupColor1.ToArgb();
                            break;
                        case 2:
                            dr[cnt].グループ名称 = group.GroupName2;
                            dr[cnt].グループColor = group.GroupColor2.ToArgb();
                            break;
                        case 3:
                            dr[cnt].グループ名称 = group.GroupName3;
                            dr[cnt].グループColor = group.GroupColor3.ToArgb();
                            break;
                        case 4:
                            dr[cnt].グループ名称 = group.GroupName4;
                            dr[cnt].グループColor = group.GroupColor4.ToArgb();
                            break;
                        case 5:
                            dr[cnt].グループ名称 = group.GroupName5;
                            dr[cnt].グループColor = group.GroupColor5.ToArgb();
                            break;
                        case 6:
                            dr[cnt].グループ名称 = group.GroupName6;
                            dr[cnt].グループColor = group.GroupColor6.ToArgb();
                            break;
                        // Group numbers outside 1 to 6 take the values of group 1 here.
                        // ReadGroupData, by contrast, ignores such rows.
                        default:
                            dr[cnt].グループ名称 = group.GroupName1;
                            dr[cnt].グループColor = group.GroupColor1.ToArgb();
                            break;
                    }
                }
                // Writes back only the rows whose values changed.
                adapter.Update(tb);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("UpdateGroupData", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// グループ名称テーブル読込処理
        /// </summary>
        public void ReadGroupData()
        {
            string strerr = string.Empty;

            // The error text is discarded; callers needing it use the overload with strerror.
            ReadGroupData(ref strerr);
        }

        /// <summary>
        /// グループ名称テーブル読込処理
        /// </summary>
        public void ReadGroupData(ref string strerror)
        {
            ds.dsLogDataTableAdapters.グループ設定TableAdapter adapter = new ds.dsLogDataTableAdapters.グループ設定TableAdapter();
            ds.dsLogData.グループ設定DataTable tb = new ds.dsLogData.グループ設定DataTable();

            ds.dsLogData.グループ設定Row[] dr = null;
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                tb = adapter.GetData();
                dr = (ds.dsLogData.グループ設定Row[])tb.Select();
                for (int cnt = 0; cnt < dr.Length; cnt++)
                {
                    // Copies each stored row into m_data.Group; groups with no row keep their
                    // current names and colours.
                    switch (dr[cnt].グループ番号)
                    {
                        case 1:
                            m_data.Group.GroupName1 = dr[cnt].グループ名称;
                            // FromArgb turns the stored integer back into the colour saved with
                            // ToArgb, including its alpha value.
                            m_data.Group.GroupColor1 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                        case 2:
                            m_data.Group.GroupName2 = dr[cnt].グループ名称;
                            m_data.Group.GroupColor2 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                        case 3:
                            m_data.Group.GroupName3 = dr[cnt].グループ名称;
                            m_data.Group.GroupColor3 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                        case 4:
                            m_data.Group.GroupName4 = dr[cnt].グループ名称;
                            m_data.Group.GroupColor4 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                        case 5:
                            m_data.Group.GroupName5 = dr[cnt].グループ名称;
                            m_data.Group.GroupColor5 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                        case 6:
                            m_data.Group.GroupName6 = dr[cnt].グループ名称;
                            m_data.Group.GroupColor6 = System.Drawing.Color.FromArgb(dr[cnt].グループColor);
                            break;
                    }
                }
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("ReadGroupData", objerror);
                // A failure part way through leaves the groups read so far already copied into
                // m_data.Group.
                strerror = objerror.Message;
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// スケーリングテーブルの更新処理
        /// </summary>
        /// <param name="id"></param>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        public void UpdateScaring(int id, float x1, float x2)
        {
            ds.dsLogDataTableAdapters.スケーリング設定TableAdapter adapter = new ds.dsLogDataTableAdapters.スケーリング設定TableAdapter();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // Loads the scaling row for this transmitter; an existing row is updated and a
                // missing one is inserted.
                ds.dsLogData.スケーリング設定DataTable tb = adapter.GetDataByID(id);
                ds.dsLogData.スケーリング設定Row dr;
                if (tb.Rows.Count > 0)
                {
                    dr = tb[0];
                    dr.x1 = x1;
                    dr.x2 = x2;
                }
                else
                {
                    dr = tb.Newスケーリング設定Row();
                    dr.送信器ID = id;
                    dr.x1 = x1;
                    dr.x2 = x2;
                    tb.Addスケーリング設定Row(dr);
                }
                adapter.Update(tb);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("UpdateScaring", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }

        /// <summary>
        /// スケーリングテーブルの読込処理
        /// </summary>
        public ds.dsLogData.スケーリング設定DataTable ReadScaringData()
        {
            ds.dsLogDataTableAdapters.スケーリング設定TableAdapter adapter
                = new ds.dsLogDataTableAdapters.スケーリング設定TableAdapter();
            ds.dsLogData.スケーリング設定DataTable tb = new ds.dsLogData.スケーリング設定DataTable();
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // On failure the empty table created above is returned and the error is only
                // logged.
                tb = adapter.GetData();
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("ReadScaringData", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
            return tb;
        }

        /// <summary>
        /// メール送信取り込み
        /// </summary>
        public void InsertMailAddress()
        {
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter adapter = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            ds.dsLogData.メールアドレス設定DataTable tb = new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row dr = null;
            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                adapter.Connection = conn;
                // Every entry in m_data.PC.Mails becomes one new row; with an empty array Update
                // has nothing to send.
                MailSetting[] vmailsetting = this.m_data.PC.Mails;
                for (int cnt = 0; cnt < vmailsetting.Length; cnt++)
                {
                    // Rows already stored in the database are neither read nor matched here, so
                    // each call sends the full list as inserts.
                    dr = tb.Newメールアドレス設定Row();
                    dr.送信先アドレス送信可否 = vmailsetting[cnt].IsSendAddress;
                    dr.送信先アドレス = vmailsetting[cnt].SendAddress;
                    dr.送信先グループ1 = vmailsetting[cnt].IsGroup1;
                    dr.送信先グループ2 = vmailsetting[cnt].IsGroup2;
                    dr.送信先グループ3 = vmailsetting[cnt].IsGroup3;
                    dr.送信先グループ4 = vmailsetting[cnt].IsGroup4;
                    dr.送信先グループ5 = vmailsetting[cnt].IsGroup5;
                    dr.送信先グループ6 = vmailsetting[cnt].IsGroup6;
                    dr.収録データ欠損時 = vmailsetting[cnt].IsLossLogDataMail;
                    tb.Addメールアドレス設定Row(dr);
                }
                // All mail rows are sent in one Update call, and failures are logged without being
                // reported to the caller.
                adapter.Update(tb);
            }
            catch (Exception objerror)
            {
                this.m_debug.DebugLog("InsertMailAddress", objerror);
            }
            finally
            {
                if (adapter.Connection.State == System.Data.ConnectionState.Open)
                {
                    adapter.Connection.Close();
                }
            }
        }
    }
}
