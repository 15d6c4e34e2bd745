/*
 * SQL Server storage for logged transmitter samples in the 収録データ table: merging a batch into rows
 * already stored, inserting the rest with gap-marker rows, exporting to temp.csv, deleting what
 * was exported and importing temp.csv back. LogDataUpdateSQLServer clears log.IsInsert for every
 * sample whose timestamp already has a row, and LogDataInsertSQLServer then writes only the
 * samples still flagged, so the update has to run first. Export writes the seven columns in the
 * order InsertImportTable reads them back, and the import feeds each transmitter's rows to
 * LogDataUpdateAndInsert. Each method builds its own SqlConnection and table adapter.
 */
using static AnalysisMD.BufferData;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;

namespace AnalysisMD
{
    public partial class LogDataDb : IDisposable
    {
        #region プロパティ/メソッド

        /// <summary>
        ///Win⇔SQLServer用
        /// 既存データを更新
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public string LogDataUpdateSQLServer(LogData log, bool isCollection)
        {
            //エラー
            string msg = string.Empty;
            CHData[] chs = new CHData[0];

            int i = 0;

            //DBへのSQLを発行するため
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ad = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();

            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();

            try
            {
                //SQLServerのモジュールレベルのオブジェクト
                //SQLコネクションオブジェクトの接続文字列プロパティの設定
                sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                ad.Connection = sqlCon;
                ad.ChangeTimeout(m_dbtimeout.ndbLogWriteTimeOut);
                //
                ArrayList cloneTime = (ArrayList)log.LogRecordDate.Clone();
                cloneTime.Sort();
                // from is the earliest and to the latest date of the batch: for 10:02, 10:00,
                // 10:01 the sorted clone gives 10:00 to 10:02. An empty date list throws here, and
                // the message is returned.
                DateTime from = Convert.ToDateTime(cloneTime[i]);
                DateTime to = Convert.ToDateTime(cloneTime[log.LogRecordDate.Count - 1]);
                // Every stored row of this transmitter in the batch's time span is loaded once;
                // the loop edits these rows in memory and a single Update at the end writes the
                // changes.
                tb = ad.GetDataByPeriodAll(log.ID, from, to);
                chs = log.GetChs();
                // With no stored rows in the span nothing is changed, and every IsInsert flag
                // keeps its value.
                if (tb.Rows.Count > 0)
                {
                    i = 0;
                    for (int num = 0; num < log.DataNum; num++)
                    {
                        // The date is formatted to the second with m_ci so it can be used as a
                        // #...# date literal in DataTable.Select; a stored row matches when it has
                        // the same timestamp to the second.
                        string d = Convert.ToDateTime(log.LogRecordDate[num]).ToString("yyyy/MM/dd HH:mm:ss", m_ci);
                        // Only rows[0] is read or changed below, even if more than one row
                        // matches.
                        ds.dsLogData.収録データ_SQLServerRow[] rows = (ds.dsLogData.収録データ_SQLServerRow[])tb.Select("日付 = #" + d + "# ");
                        // A sample index with no CH1 value is skipped, and its IsInsert flag is
                        // left as it was.
                        if (chs[0].Data.Count > num)
                        {
                            int ch1 = Convert.ToInt32(chs[0].Data[num]);
                            switch (ch1)
                            {
                                // Operating-mode status: a stored row is never overwritten by it;
                                // the sample is only dropped from insertion, and continue moves
                                // straight on to the next sample.
                                case 32763:    //データ表示ステータス・・・運転モード
                                    if (rows.Length > 0)
                                        log.IsInsert[num] = false;                      //既存データがあるなら、更新対象から外す
                                    continue;
                                // Power-failure status overwrites a stored row only when either
                                // stored channel holds 32763 or 65536. i_data2 starts at 69905,
                                // which matches none of the tested codes, so a null CH2 cannot
                                // trigger the overwrite alone. Example: stored CH1 = 65536 and CH2
                                // null gives i_data2 = 69905; the CH1 test matches, so CH1 becomes
                                // 32771.
                                case 32771:  //データ表示ステータス・・・停電中
                                    if (rows.Length > 0)
                                    {
                                        int i_data1 = Convert.ToInt32(rows[0].CH1);
                                        int i_data2 = 69905;           //「エラー + 運転モード」のまま
                                        if (rows[0]["CH2"] != DBNull.Value)
                                            i_data2 = Convert.ToInt32(rows[0]["CH2"]);
                                        //以下の場合、エラー値で更新する
                                        //「CH1 = 運転モード + エラー値
                                        //「CH1＝エラー値 + エラー値 or 運転モード」
                                        if (i_data1 == 32763 ||
                                            i_data1 == 65536 ||
                                            i_data2 == 32763 ||
                                            i_data2 == 65536)
                                        {
                                            rows[0].CH1 = 32771; //「停電中」で更新をかける
                                            // Units are rewritten only outside collection mode,
                                            // from the per-sample UnitList at the same index.
                                            if (!isCollection)
                                                rows[0].単位1 = chs[0].UnitList[num].ToString();
                                            // CH2 is set only when channel 2 is enabled, so a
                                            // single-channel row keeps its null CH2.
                                            if (chs[1].Enabled)
                                            {
                                                rows[0].CH2 = 32771; //「停電中」で更新をかける
                                                if (!isCollection)
                                                    rows[0].単位2 = chs[1].UnitList[num].ToString();
                                            }
                                        }
                                        // Whether or not the row was overwritten, a sample with a
                                        // stored row is never inserted.
                                        log.IsInsert[num] = false;
                                    }
                                    break;
                                // A normal value replaces the stored row when either stored
                                // channel holds 32763, 65536 or 32771. Example: stored CH1 = 25.3
                                // and CH2 = 65536, new CH1 = 26.0 and CH2 = 40: the CH2 test
                                // matches, so CH1 becomes 26.0 and CH2 becomes 40. Units are not
                                // changed in this branch.
                                default:    //正常なデータすでに登録済みのデータが、正常データである条件とする
                                    if (rows.Length > 0)
                                    {
                                        int i_data1 = Convert.ToInt32(rows[0].CH1);
                                        int i_data2 = 69905;           //「エラー + 運転モード」のまま
                                        if (rows[0]["CH2"] != DBNull.Value)
                                            i_data2 = Convert.ToInt32(rows[0]["CH2"]);
                                        //以下の場合、正常値で更新する
                                        //「CH1 = エラー値 + 正常値 or 停電中」
                                        //「CH1＝正常値 + エラー値 or 運転モード」
                                        //「CH1＝正常値 + 停電中」
                                        if (i_data1 == 32763 ||
                                            i_data1 == 65536 ||
                                            i_data1 == 32771 ||
                                            i_data2 == 32763 ||
                                            i_data2 == 65536 ||
                                            i_data2 == 32771)
                                        {
                                            rows[0].CH1 = Convert.ToSingle(chs[0].Data[num]);
                                            // The new CH2 is written only if channel 2 is enabled
                                            // and its value is not 32763 or 65536; otherwise the
                                            // stored CH2 stays.
                                            if (chs[1].Enabled && Convert.ToInt32(chs[1].Data[num]) != 32763 && Convert.ToInt32(chs[1].Data[num]) != 65536)
                                                rows[0].CH2 = Convert.ToSingle(chs[1].Data[num]);
                                        }
                                        log.IsInsert[num] = false;
                                    }
                                    break;
                            }
                        }
                    }
                    if (tb.Rows.Count > 0)
                    {
                        // DataAdapter.Update sends commands only for rows whose state changed, so
                        // rows left untouched by the loop cause no SQL.
                        ad.Update(tb);
                    }
                    // Processes pending window messages after the database work so the user
                    // interface can repaint.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and its message returned; an empty string means success.
                this.m_debug.DebugLog("LogDataUpdateSQLServer", ex);
                msg = ex.Message;
            }
            finally
            {
                // Runs on success and on error, so the connection, adapter and table are released
                // either way.
                sqlCon.Close();
                sqlCon.Dispose();
                ad.Dispose();
                tb.Clear();
                tb.Dispose();
                GC.Collect();
            }
            return msg;
        }


        /// <summary>
        /// WIn⇔SQLServer用
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public string LogDataInsertSQLServer(LogData log, bool isCollection)
        {
            CHData[] chs = new CHData[0];
            string msg = string.Empty;

            //DBへのSQLを発行するため
            ds.dsLogData.収録データ_SQLServerDataTable tb = new ds.dsLogData.収録データ_SQLServerDataTable();
            ds.dsLogData.収録データ_SQLServerRow row = null;
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ad = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();

            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();

            try
            {
                chs = log.GetChs();
                // The gap check against stored data is done once, for the first sample that is
                // still flagged for insertion.
                bool isOne = true;
                //SQLServerのモジュールレベルのオブジェクト
                //SQLコネクションオブジェクトの接続文字列プロパティの設定
                sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
                //SQLコネクションオブジェクトのインスタンスを、テーブルアダプタのConnectionプロパティにセット
                ad.Connection = sqlCon;
                ad.ChangeTimeout(m_dbtimeout.ndbLogWriteTimeOut);
                // Only samples still flagged in IsInsert are written; LogDataUpdateSQLServer
                // clears the flag for timestamps that already have a row.
                for (int i = 0; i < log.DataNum; i++)
                {
                    if (log.IsInsert[i])
                    {
                        if (isOne)
                        {
                            DateTime dt = Convert.ToDateTime(log.LogRecordDate[i]);
                            // rows[0].日付 is passed as the earlier end; AddSpaceDataSQLServer adds
                            // rows only when that stored date is earlier than the first new
                            // sample.
                            ds.dsLogData.収録データ_SQLServerRow[] rows = (ds.dsLogData.収録データ_SQLServerRow[])ad.GetDataByBeforeDate(log.ID, dt).Select();
                            if (rows.Length > 0)
                            {
                                AddSpaceDataSQLServer(dt, rows[0].日付, log, tb);
                            }
                            // The later end is the last entry of LogRecordDate in its given order,
                            // not a sorted maximum; rows[0].日付 from the second query counts only
                            // when it is later than this date.
                            dt = Convert.ToDateTime(log.LogRecordDate[log.LogRecordDate.Count - 1]);
                            rows = (ds.dsLogData.収録データ_SQLServerRow[])ad.GetDataByAfterDate(log.ID, dt).Select();
                            if (rows.Length > 0)
                            {
                                AddSpaceDataSQLServer(rows[0].日付, dt, log, tb);
                            }
                            isOne = false;
                        }
                        row = tb.New収録データ_SQLServerRow();
                        row.日付 = Convert.ToDateTime(log.LogRecordDate[i]);
                        row.送信器ID = log.ID;
                        // Convert.ToInt16 throws for an interval above 32767 seconds, and the
                        // general catch below returns that message.
                        row.収録間隔 = Convert.ToInt16(log.Sampling.TotalSec);

                        // With both channels present both values are stored; with only CH1, CH2
                        // and its unit are stored as null. With neither, the row holds only date,
                        // ID and interval.
                        if (chs[0].Data.Count > i && chs[1].Data.Count > i)
                        {
                            row.CH1 = Convert.ToSingle(chs[0].Data[i]);
                            row.CH2 = Convert.ToSingle(chs[1].Data[i]);
                            //収録履歴データの復元時は、単位はひとつ
                            if (isCollection)
                            {
                                row.単位1 = chs[0].Unit;
                                row.単位2 = chs[1].Unit;
                            }
                            else
                            {
                                row.単位1 = chs[0].UnitList[i].ToString();
                                row.単位2 = chs[1].UnitList[i].ToString();
                            }
                        }
                        else if (chs[0].Data.Count > i)
                        {
                            row.CH1 = Convert.ToSingle(chs[0].Data[i]);
                            //収録履歴データの復元時は、単位はひとつ
                            if (isCollection)
                            {
                                row.単位1 = chs[0].Unit;
                            }
                            else
                            {
                                row.単位1 = chs[0].UnitList[i].ToString();
                            }
                            row["CH2"] = DBNull.Value;
                            row["単位2"] = DBNull.Value;
                        }
                        // If adding a row throws, that row is left out and the loop goes on with
                        // the next sample.
                        try
                        {
                            tb.Add収録データ_SQLServerRow(row);
                        }
                        catch (Exception)
                        {
                            new clsLogFile();
                        }
                    }
                }
                // All new rows, including gap markers, are sent in one Update call.
                if (tb.Rows.Count > 0)
                {
                    ad.Update(tb);
                }
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                string msg1 = string.Empty;
                // SQL Server error 1105 means space could not be allocated in the database; it is
                // reported with the short capacity message and is not written to the debug log.
                if (se.Number == 1105)
                {
                    msg1 = "データベース容量不足";
                }
                else
                {
                    this.m_debug.DebugLog("LogDataInsert", se);
                    msg1 = se.Message;
                }
                // Returning from a catch block still runs the finally block, so cleanup happens on
                // every path.
                return msg1;
            }
            catch (Exception ex)
            {
                this.m_debug.DebugLog("LogDataInsert", ex);
                return ex.Message;
            }
            finally
            {
                sqlCon.Close();
                sqlCon.Dispose();
                ad.Dispose();
                tb.Clear();
                tb.Dispose();
                GC.Collect();
            }
            return msg;
        }

        #endregion プロパティ/メソッド

        #region ローカル関数

        /// <summary>
        /// WIN⇔SQLServer用
        /// </summary>
        /// <param name="_dt1"></param>
        /// <param name="_dt2"></param>
        /// <param name="log"></param>
        /// <param name="_tbadd"></param>
        private void AddSpaceDataSQLServer(DateTime _dt1, DateTime _dt2, LogData log, ds.dsLogData.収録データ_SQLServerDataTable _tbadd)
        {
            ds.dsLogData.収録データ_SQLServerRow row = null;
            CHData[] chs = log.GetChs();
            
            // Marker rows are added only when _dt1 is later than _dt2 and the gap exceeds one
            // sampling interval.
            if(_dt1 > _dt2)
            {
                if ((_dt1 - _dt2).TotalSeconds > log.Sampling.TotalSec)
                {
                    int length = 0;
                    // An interval of 0 or less leaves length at 0, so no marker rows are added.
                    if (log.Sampling.TotalSec > 0)
                    {
                        // Each end is moved one interval inward and a marker goes at each moved
                        // end, not in every missing slot. Example with 60 s: _dt2 = 10:00 and _dt1
                        // = 10:05 give markers at 10:01 and 10:04; _dt2 = 10:00 and _dt1 = 10:02
                        // both move to 10:01, so a single marker is added.
                        _dt1 = _dt1.AddSeconds(-log.Sampling.TotalSec);
                        _dt2 = _dt2.AddSeconds(log.Sampling.TotalSec);
                        if (_dt1 != _dt2)
                        {
                            length = 2;
                        }
                        else
                        {
                            length = 1;
                        }
                    }
                    for (int K = 0; K < length; K++)
                    {
                        DateTime dt = default(System.DateTime);
                        if (K == 0)
                        {
                            dt = _dt2;
                        }
                        else
                        {
                            dt = _dt1;
                        }
                        row = _tbadd.New収録データ_SQLServerRow();
                        row.日付 = dt;
                        row.送信器ID = log.ID;
                        row.収録間隔 = Convert.ToInt16(log.Sampling.TotalSec);
                        // The marker value 65536 goes into both channels when both have data, or
                        // into CH1 only with a null CH2; if CH1 has no data, no channel value is
                        // set.
                        if (chs[0].Data.Count > 0 && chs[1].Data.Count > 0)
                        {
                            row.CH1 = 65536;
                            row.単位1 = chs[0].Unit;
                            row.CH2 = 65536;
                            row.単位2 = chs[1].Unit;
                        }
                        else if (chs[0].Data.Count > 0)
                        {
                            row.CH1 = 65536;
                            row.単位1 = chs[0].Unit;
                            row["CH2"] = DBNull.Value;
                            row["単位2"] = DBNull.Value;
                        }
                        // A row that cannot be added is dropped without any report.
                        try
                        {
                            _tbadd.Add収録データ_SQLServerRow(row);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// WIN⇔SQLServer用
        /// 終了日時を指定して、それ以前のデータを全てエクスポートする
        /// </summary>
        /// <param name="_dirpath">フォルダパス</param>
        /// <param name="_enddt">収録終了時刻</param>
        /// <returns></returns>
        public int ExportAllDataSQLServer(string _dirpath, DateTime _enddt)
        {
            // An empty terminal array adds no transmitter filter, so rows of all transmitters up
            // to _enddt are exported.
            ExTreeNode[] terminals = new ExTreeNode[0];
            return ExportDataSQLServer(_dirpath, _enddt, terminals);
        }
        /// <summary>
        /// WIN⇔SQLServer用
        /// エクスポートするデータが30万件を超えるものかチェック
        /// </summary>
        /// <param name="terminals"></param>
        /// <param name="_enddt"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ExportDataNumCheckSQLServer(ExTreeNode[] terminals, DateTime _enddt, ref int id)
        {
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ad = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer();
            ad.Connection = sqlCon;
            int numData = 0;
            try
            {
                ad.ChangeTimeout(300);
                // Terminals are checked in order; the first whose row count up to _enddt exceeds
                // 300,000 has its ID written to id, and its count is returned at once.
                for (int i = 0; i < terminals.Length; i++)
                {
                    DataTable tb = ad.GetDataByGroupBeforeDaysCount(terminals[i].Transmitter.ID, _enddt);
                    if (tb.Rows.Count > 0)
                    {
                        // numData is not reset per terminal, so a terminal with no result row
                        // keeps the previous count. With no terminals 0 is returned, and -1 after
                        // an error.
                        numData = Convert.ToInt32(tb.Rows[0]["データ数"]);
                    }
                    if (numData > 30000 * 10)
                    {
                        id = terminals[i].Transmitter.ID;
                        return numData;
                    }
                }
            }
            catch (Exception ec)
            {
                m_debug.DebugLog("ExportDataNumCheckSQLServer", ec);
                numData = -1;
            }
            finally
            {
                sqlCon.Close();
            }
            return numData;
        }
        #region SQLServer

        /// <summary>
        /// Win⇔SQLServer時に使用
        /// 終了日時を指定して、それ以前のデータをエクスポートする
        /// </summary>
        /// <param name="_dirpath">フォルダパス</param>
        /// <param name="_enddt">収録終了時刻</param>
        /// <param name="terminals">送信器</param>
        /// <returns></returns>
        public int ExportDataSQLServer(string _dirpath, DateTime _enddt, ExTreeNode[] terminals)
        {
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ad = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer();
            ad.Connection = sqlCon;

            var sqlCommand = ad.Connection.CreateCommand();

            string sql = string.Empty;

            ad.ChangeTimeout(300);
            //CSVファイルのエンコードは"Shift-JIS" 
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // temp.csv is overwritten, not appended to, and uses the same Shift_JIS encoding that
            // InsertImportTable reads with.
            StreamWriter csvWriter = new StreamWriter(_dirpath + @"/temp.csv", false, enc);

            int count = 0;
            try
            {
                // The IDs are bound as parameters. Example for three terminals: WHERE 日付 <= @enddt
                // AND (送信器ID = @id0 OR 送信器ID = @id1 OR 送信器ID = @id2) ORDER BY 日付 ASC.
                sql = "SELECT * FROM 収録データ WHERE 日付 <= @enddt ";
                sqlCommand.Parameters.AddWithValue("@enddt", _enddt);
                if (terminals.Length > 0)
                    sql += " AND ";
                for (int i = 0; i < terminals.Length; i++)
                {
                    if (i == 0)
                    {
                        sql += "(送信器ID = ";
                    }
                    else
                    {
                        sql += "送信器ID = ";
                    }
                    sql += "@id" + i;
                    sqlCommand.Parameters.AddWithValue("@id" + i, terminals[i].Transmitter.ID);
                    if (i != terminals.Length - 1)
                    {
                        sql += " OR ";
                    }
                    else
                    {
                        sql += ")";
                    }
                }
                sql += " ORDER BY 日付 ASC";
                sqlCommand.CommandText = sql;
                sqlCommand.CommandTimeout = 300;
                ad.Connection.Open();
                System.Data.SqlClient.SqlDataReader sqlReader = sqlCommand.ExecuteReader();
                sqlCommand.Dispose();
                while (sqlReader.Read())
                {
                    // The header line is written only before the first data row, so an empty
                    // result leaves temp.csv empty; it lists every column the query returns.
                    if (count == 0)
                    {
                        for (int i = 0; i < sqlReader.FieldCount; i++)
                        {
                            if (i == sqlReader.FieldCount - 1)
                            {
                                csvWriter.Write(sqlReader.GetName(i));
                            }
                            else
                            {
                                csvWriter.Write(sqlReader.GetName(i) + ",");
                            }
                        }
                        csvWriter.Write("\r\n");
                    }
                    // The seven values go out in a fixed order that InsertImportTable reads back
                    // by position as fields 0 to 6. A null value concatenates as an empty field,
                    // which the import leaves unset.
                    csvWriter.Write(sqlReader["日付"] + ",");
                    csvWriter.Write(sqlReader["送信器ID"] + ",");
                    csvWriter.Write(sqlReader["CH1"] + ",");
                    csvWriter.Write(sqlReader["単位1"] + ",");
                    csvWriter.Write(sqlReader["CH2"] + ",");
                    csvWriter.Write(sqlReader["単位2"] + ",");
                    csvWriter.Write(sqlReader["収録間隔"] + "\r\n");
                    count++;
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                // Errors are only logged; count still tells how many data rows were written before
                // the failure.
                this.m_debug.DebugLog("ExportDataSQLServer", ex);
            }
            finally
            {
                csvWriter.Close();
                ad.Connection.Close();
            }
            // The result is the number of data rows, excluding the header.
            return count;
        }
        public void DeleteExportDataSQLServer(DateTime enddt, ExTreeNode[] terminals, PCData pc)
        {
            //DBへのSQLを発行するため
            ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter ad = new ds.dsLogDataTableAdapters.収録データ_SQLServerTableAdapter();
            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            ad.Connection = sqlCon;
            ad.ChangeTimeout(m_dbtimeout.ndbLogWriteTimeOut);


            ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter ad_unit = new ds.dsLogDataTableAdapters.送信器単位一覧TableAdapter();
            ad_unit.Connection = sqlCon;
            for (int i = 0; i < terminals.Length; i++)
            {
                // Each terminal's rows up to enddt are deleted first, and the rest of the loop
                // works on what remains.
                ad.DeleteQuery(terminals[i].Transmitter.ID, enddt);

                // If rows remain, the marker row with 65536 in both channels at each returned 最古日付
                // is deleted, so the remaining data does not begin with a gap marker.
                ds.dsLogData.収録データ_SQLServerDataTable tbdata = ad.GetDataByMinMaxCountData(terminals[i].Transmitter.ID);
                if (tbdata.Rows.Count > 0)
                {
                    DataRow[] row_delete = tbdata.Select();
                    for (int j = 0; j < row_delete.Length; j++)
                    {
                        DateTime dt = Convert.ToDateTime(row_delete[j]["最古日付"]);
                        //最古日付のギャップデータを削除する
                        ad.DeleteQueryDataLoss(terminals[i].Transmitter.ID, dt, 65536f, 65536f);
                    }
                }
                else
                {
                    // With no rows left, this transmitter's entry in pc.TbTrn has its oldest and
                    // newest dates cleared and its count set to 0; the filter compares 送信器ID as a
                    // quoted string.
                    DataRow[] row_trn = pc.TbTrn.Select("送信器ID = '" + Convert.ToString(terminals[i].Transmitter.ID) + "'");
                    if (row_trn.Length > 0)
                    {
                        row_trn[0]["最古日付"] = DBNull.Value;
                        row_trn[0]["最新日付"] = DBNull.Value;
                        row_trn[0]["収録データ数"] = 0;
                    }
                }

                //値がなくなった測定対象単位はここで削除2014.05.26追加
                DataRow[] unitrows = ad_unit.GetDataByID(terminals[i].Transmitter.ID).Select();
                for (int j = 0; j < unitrows.Length; j++)
                {
                    // Each registered unit is looked up in the remaining rows of this transmitter.
                    var unit = (string)unitrows[j]["単位"];
                    tbdata = ad.GetDataByIDUnit(terminals[i].Transmitter.ID, unit, unit);
                    if (tbdata.Rows.Count <= 0)
                    {
                        ad_unit.Delete(terminals[i].Transmitter.ID,unit);
                    }
                }
            }
            sqlCon.Close();
            ad.Dispose();
            // The edits made to pc.TbTrn in the loop are passed on once all terminals are done.
            UpdateTransmitterData(pc.TbTrn);
        }

        #endregion SQLServer

        /// <summary>
        /// SQLServer専用
        /// </summary>
        /// <param name="db"></param>
        /// <param name="pc"></param>
        /// <returns></returns>
        public int InsertImportTable(DataBaseData db, PCData pc)
        {
            System.Data.SqlClient.SqlConnection sqlCon = new System.Data.SqlClient.SqlConnection();
            sqlCon.ConnectionString = ConnectionSQLServer(m_dbtimeout.ndbLogWriteTimeOut);
            string filepath = db.p_ImportExportpath + @"/temp.csv";
            //テーブルアダプタ
            ds.dsLogDataTableAdapters.結合データTableAdapter ad_combi = new ds.dsLogDataTableAdapters.結合データTableAdapter();
            ds.dsLogData.結合データDataTable combi_tb = new ds.dsLogData.結合データDataTable();

            ds.dsLogData.結合データRow row_combi = null;

            //CSVファイルのエンコードは"Shift-JIS"
            StreamReader sr = new StreamReader(filepath, Encoding.GetEncoding("Shift_JIS"));
            int numData = 0;

            int count = 0;

            // 結合データ is emptied before the import; if that fails, the method returns 0 without
            // reading the file.
            string u_sql = "TRUNCATE TABLE 結合データ";
            try
            {
                System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand(u_sql, sqlCon);
                sqlCon.Open();
                Command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.m_debug.DebugLog("InsertImportTable", ex);
                return 0;
            }
            finally
            {
                if (sqlCon.State == ConnectionState.Open)
                {
                    sqlCon.Close();
                }

            }
            // Parsed lines are kept in combi_tb, grouped by transmitter in memory below.
            ad_combi.Connection = sqlCon;
            bool isF = true;
            try
            {
                ArrayList ids = new ArrayList();
                try
                {
                    while (sr.EndOfStream == false)
                    {
                        // Fields are split on every comma and read by position in the order
                        // ExportDataSQLServer writes them: date, ID, CH1, unit 1, CH2, unit 2,
                        // interval and an optional alarm flag.
                        string[] Str = sr.ReadLine().Split(',');

                        // isF skips only the first line, the header.
                        if (!isF)
                        {
                            row_combi = combi_tb.New結合データRow();
                            row_combi.日付 = Convert.ToDateTime(Str[0]);
                            row_combi.送信器ID = Convert.ToInt32(Str[1]);
                            if (!(ids.Contains(row_combi.送信器ID)))
                            {
                                ids.Add(row_combi.送信器ID);
                            }
                            if (Str[2] != string.Empty)
                            {
                                row_combi.CH1 = Convert.ToSingle(Str[2]);
                            }
                            if (Str[3] != string.Empty)
                            {
                                // Double quotes and surrounding spaces are removed from unit text.
                                row_combi.単位1 = Str[3].Replace(@"""", "").Trim();
                            }
                            if (Str[4] != string.Empty)
                            {
                                row_combi.CH2 = Convert.ToSingle(Str[4]);
                            }
                            if (Str[5] != string.Empty)
                            {
                                row_combi.単位2 = Str[5].Replace(@"""", "").Trim();
                            }
                            if (Str[6] != string.Empty)
                            {
                                row_combi.収録間隔 = Convert.ToInt32(Str[6]);
                            }
                            // The alarm field is read only when an eighth field exists; an empty
                            // one counts as false.
                            if (Str.Length > 7)
                            {
                                if (Str[7] != string.Empty)
                                {
                                    row_combi.警報 = Convert.ToBoolean(Str[7]);
                                }
                                else
                                {
                                    row_combi.警報 = false;
                                }
                            }
                            combi_tb.Add結合データRow(row_combi);
                            count++;
                        }
                        isF = false;
                    }
                }
                catch (Exception ex)
                {
                    // A line that fails to parse ends the import with 0, and no row of the file is
                    // imported.
                    this.m_debug.DebugLog(ex);
                    return 0;
                }
                finally
                {
                    sr.Close();
                }
                // One node is used for every transmitter. It is made new for each one, because its
                // LogData lists are only appended to here.
                ExTreeNode[] nodes = new ExTreeNode[1];
                for (int i = 0; i < ids.Count; i++)
                {
                    nodes[0] = new ExTreeNode();
                    // All parsed rows of one transmitter, in file order, which is date order for a
                    // file written by the export.
                    ds.dsLogData.結合データRow[] rows = (ds.dsLogData.結合データRow[])combi_tb.Select("送信器ID = '" + (ids[i]) + "'");
                    CHData[] chs = nodes[0].LogData.GetChs();
                    if (rows.Length > 0)
                    {
                        numData += rows.Length;
                        nodes[0].LogData.DataNum = rows.Length;
                        // ID and sampling interval come from the transmitter's last row.
                        nodes[0].Transmitter.ID = rows[rows.Length - 1].送信器ID;
                        nodes[0].LogData.ID = rows[rows.Length - 1].送信器ID;
                        nodes[0].LogData.Sampling.TotalSec = rows[rows.Length - 1].収録間隔;
                        nodes[0].IsCollection = false;
                    }
                    bool isDivV = false;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        bool isDEAD = false;
                        // Each row adds one date, so LogRecordDate stays aligned with sample index
                        // j.
                        nodes[0].LogData.LogRecordDate.Add(rows[j].日付);
                        if (rows[j]["CH1"] != DBNull.Value)
                        {
                            chs[0].Data.Add(rows[j].CH1);
                            // The gap marker 65536 in CH1 marks a row as dead, because such rows
                            // have no unit stored.
                            if (rows[j].CH1 == 65536)
                            {
                                isDEAD = true;
                            }
                        }
                        if (rows[j]["CH2"] != DBNull.Value)
                        {
                            chs[1].Data.Add(rows[j].CH2);
                        }
                        //単位は最初の行のものを格納する
                        if (rows[j]["単位1"] != DBNull.Value)
                        {
                            // UnitList gets one entry per row with a unit; the empty placeholders
                            // below keep it aligned with the sample index. Example: a first row
                            // with CH1 = 20 and unit ℃ and a second row with CH1 = 65536 and no
                            // unit give UnitList ["℃", ""].
                            chs[0].UnitList.Add(rows[j].単位1);
                            chs[0].Unit = rows[0].単位1;
                            chs[0].Enabled = true;
                            if (rows[j].単位1 == "V")
                            {
                                // Once a V unit appears on CH1, isDivV stays true for the rest of
                                // this transmitter's rows, so every later row lacking a CH2 unit
                                // gets a placeholder and channel 2 is enabled.
                                isDivV = true;
                            }
                        }
                        else if (isDEAD == true) // 2013.12.14追加（DEADだったら、DBに単位が入ってないので）
                        {
                            chs[0].UnitList.Add(string.Empty);
                        }

                        if (rows[j]["単位2"] != DBNull.Value)
                        {
                            chs[1].UnitList.Add(rows[j].単位2);
                            chs[1].Unit = rows[0].単位2;
                            chs[1].Enabled = true;
                        }
                        else if (isDivV == true) // 2013.12.14追加（分圏の場合、DBにCH2に単位が入ってないので）
                        {
                            chs[1].UnitList.Add(string.Empty);
                            chs[1].Enabled = true;
                        }
                        else if (isDEAD == true && chs[1].Enabled == true) // 2013.12.16追加
                        {
                            chs[1].UnitList.Add(string.Empty);
                        }
                    }

                    // Each transmitter is stored on its own; the first one that reports an error
                    // ends the import with 0, even though earlier transmitters were already
                    // written.
                    if (LogDataUpdateAndInsert(nodes, pc) != string.Empty)
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_debug.DebugLog("InsertImportTable", ex);
                return 0;
            }
            finally
            {
                if (sqlCon.State == ConnectionState.Open)
                {
                    sqlCon.Close();
                }
                sqlCon.Close();
                combi_tb.Clear();
                combi_tb.Dispose();
                GC.Collect();
            }
            // The result is the number of rows handed over for all transmitters.
            return numData;
        }

        #endregion ローカル関数
    }
}
