/*
 * Runs database jobs described by a DataBaseData object on three BackgroundWorkers: one for
 * recorded data, one for settings and one for operation history. Each public method stamps
 * p_DataBase with the job kind and passes the object to a blocking helper. The helper starts the
 * matching worker and pumps UI messages until the worker finishes or about 6000 seconds pass. Each
 * worker's DoWork creates its own LogDataDb, dispatches on p_DataBase and writes results back into
 * the same DataBaseData, which the caller reads once the public method returns. Jobs on the
 * data-read worker first wait for any earlier data-read job to finish.
 */
using System;
using System.ComponentModel;

namespace AnalysisMD
{
    /// <summary>
    /// データベースの操作処理
    /// </summary>
    public class DataBaseOperations : IDisposable
    {
        #region ***** 変数宣言 *****
        /// <summary>
        /// BackGroundWorkerクラス(収録データデータベース処理)
        /// </summary>
        private BackgroundWorker bgwDataRead = new BackgroundWorker();
        /// <summary>
        /// BackGroundWorkerクラス(設定データベース処理)
        /// </summary>
        private BackgroundWorker bgwSetting = new BackgroundWorker();
        /// <summary>
        /// BackGroundWorkerクラス(操作履歴データベース処理)
        /// </summary>
        private BackgroundWorker bgwOperation = new BackgroundWorker();

        /// <summary>
        /// COMクラス
        /// </summary>
        protected ComMD m_com = new ComMD();

        /// <summary>
        /// DB処理クラス
        /// </summary>
        private LogDataDb m_log = new LogDataDb();

        #endregion
        #region ***** プロパティー定義 *****
        /// <summary>
        /// ComMDクラスプロパティ
        /// </summary>
        public ComMD p_Com
        {
            get { return m_com; }
            set { m_com = value; }
        }
        /// <summary>
        /// LogDataDBクラスプロパティ
        /// </summary>
        public LogDataDb p_LogDb
        {
            get { return m_log; }
            set { m_log = value; }
        }
        /// <summary>
        /// SQLServer指定データベースのデータ取得
        /// </summary>
        public bool IsLogCancel
        {
            // Reads and writes the IsCancel flag of the shared m_log instance; the LogDataDb that
            // bgwDataRead_DoWork creates for each job is a separate object.
            get { return m_log.IsCancel; }
            set { m_log.IsCancel = value; }
        }
        /// <summary>
        /// データベース処理の判定
        /// </summary>
        public bool IsBackGroundSaveLogData
        {
            // True while a data-read job is running; only bgwDataRead is checked, not the settings
            // or operation-history workers.
            get { return this.bgwDataRead.IsBusy; }
        }
        #endregion

        /// <summary>
        /// 終了を待つ
        /// </summary>
        public void BackGroundSaveLogDataWait()
        {
            // Waits with no time limit, and only for the data-read worker.
            while (this.bgwDataRead.IsBusy)
            {
                // The 10 ms sleep keeps the loop from spinning the CPU while it polls IsBusy.
                System.Threading.Thread.Sleep(10);
                // DoEvents keeps the form responsive, but it also lets queued UI handlers run and
                // call back into this class before the wait ends.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        #region ***** コンストラクタ・デストラクタ *****
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataBaseOperations()
        {
            //バックグランワーカー設定
            this.bgwDataRead.DoWork += new DoWorkEventHandler(bgwDataRead_DoWork);
            // Only the data-read worker has a completion handler, so only its worker-thread
            // exceptions are logged; errors thrown in the settings or operation DoWork handlers
            // are not reported here.
            this.bgwDataRead.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDataRead_RunWorkerCompleted);
            // Lets BackGroundDBCancel call CancelAsync on this worker without throwing
            // InvalidOperationException; the other two workers do not support cancellation.
            this.bgwDataRead.WorkerSupportsCancellation = true;
            this.bgwSetting.DoWork += new DoWorkEventHandler(bgwSetting_DoWork);
            this.bgwOperation.DoWork += new DoWorkEventHandler(bgwOperation_DoWork);

        }
        /// <summary>
        /// バックグラウンドワーカーを解放する
        /// </summary>
        public void Dispose()
        {
            // Releases the three workers; m_log and m_com are left as they are.
            this.bgwDataRead.Dispose();
            this.bgwSetting.Dispose();
            this.bgwOperation.Dispose();
        }
        #endregion

        #region ***** 外部呼び出し処理 *****
        /// <summary>
        /// サーバーインスタンスの検索
        /// </summary>
        /// <param name="mdb">データベースのパラメーター用クラス</param>
        public void InstanceSearch(DataBaseData mdb)
        {
            // The job kind is written into the caller's object, so the same instance carries both
            // the request and its results.
            mdb.p_DataBase = DataBaseData.Database.INSTANCE;
            // Blocks until a running data-read job ends; the wait inside BackGroundDB then
            // normally returns at once.
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// SQLServer接続確認
        /// </summary>
        /// <param name="mdb">データベースのパラメーター用クラス</param>
        public void InstanceConnect(DataBaseData mdb)
        {
            // On return, p_strErrMsg holds the string returned by SqlServerInstanceCheckString,
            // unless the polling timeout ended the wait first.
            mdb.p_DataBase = DataBaseData.Database.CONNECT;
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void SaveLogData(DataBaseData mdb)
        {
            // Writes p_Terminals through LogDataUpdateAndInsert; afterwards p_strErrMsg is empty
            // on success or holds the returned error text.
            mdb.p_DataBase = DataBaseData.Database.LOGSAVEMDB;
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 収録データの取得 - 期間内　全端末
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>    
        public void PeriodAllData(DataBaseData mdb)
        {
            // The result table replaces p_TableSQL, and any message from the query is placed in
            // p_strErrMsg.
            mdb.p_DataBase = DataBaseData.Database.LOGPERIODALL;
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 収録データの取得 - 期間内　端末を指定
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>    
        public void PeriodData(DataBaseData mdb)
        {
            // Same flow as PeriodAllData, but it queries the single node in p_Terminal rather than
            // the p_Terminals array.
            mdb.p_DataBase = DataBaseData.Database.LOGPERIOD;
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 収録データの取得 - 期間内20000件単位
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void Period20000Data(DataBaseData mdb)
        {
            // The LOGPERIOD20000 branch does not assign p_strErrMsg, so any message left from an
            // earlier job on the same object stays in place.
            mdb.p_DataBase = DataBaseData.Database.LOGPERIOD20000;
            BackGroundSaveLogDataWait();
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 収録データの取得 - 欠損データ情報 - 期間内　端末を指定
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>    
        public void DataLossMdbData(DataBaseData mdb)
        {
            // No wait here; BackGroundDB waits for any data-read job that is still running before
            // starting this request.
            mdb.p_DataBase = DataBaseData.Database.DATALOSS;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 収録データの取得 - 最新データ情報・欠損データ情報 - 全観測点を指定
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void DataLossAllMdbData(DataBaseData mdb)
        {
            // The DATALOSSALL branch returns nothing into mdb directly; it passes p_Terminals and
            // p_pc to DataLossAllExtract.
            mdb.p_DataBase = DataBaseData.Database.DATALOSSALL;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 送信器IDリストの取得
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void TransmitterIDMdbData(DataBaseData mdb)
        {
            // Like the other calls that skip the wait here, BackGroundDB waits when the data-read
            // worker is busy.
            mdb.p_DataBase = DataBaseData.Database.TRANSMITTER_ID;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 送信器の取得
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void GetTransmitterData(DataBaseData mdb)
        {
            // Setting jobs run on bgwSetting, so they do not wait for a data-read job and can
            // overlap with one.
            mdb.p_DataBase = DataBaseData.Database.GETTRANSMITTERDB;
            BackGroundSettingDataDB(mdb);
        }

        /// <summary>
        /// 設定データの更新
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void UpdateSettingData(DataBaseData mdb)
        {
            // Sends p_pc, p_TbRcv, p_TbTrn and p_DelID in one update; failure is reported as a
            // non-empty p_strErrMsg.
            mdb.p_DataBase = DataBaseData.Database.SETTINGUPDATEDB;
            BackGroundSettingDataDB(mdb);
        }


        /// <summary>
        /// 送信器グループ設定の取得
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void GetGroupData(DataBaseData mdb)
        {
            // On return, p_Group holds the object read from the worker's LogDataDb.Data.Group.
            mdb.p_DataBase = DataBaseData.Database.GETGROUPDB;
            BackGroundSettingDataDB(mdb);
        }


        /// <summary>
        /// 送信器グループ設定の更新
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void UpdateGroupData(DataBaseData mdb)
        {
            // Sends p_Group together with p_TbTrn, so both must be filled in before the call.
            mdb.p_DataBase = DataBaseData.Database.GROUPUPDATEDB;
            BackGroundSettingDataDB(mdb);
        }

        /// <summary>
        /// 送信器毎のデータ数単位の更新
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void UpdateTransmitterNumUnit(DataBaseData mdb)
        {
            // After the update, the worker also reloads p_pc.TbTrUnit and p_pc.TbUnit, so the
            // caller gets fresh unit tables.
            mdb.p_DataBase = DataBaseData.Database.TRANSMITTER_NUMUNIT;
            BackGroundSettingDataDB(mdb);
        }

        /// <summary>
        /// 単位リストの取得
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス</param>
        public void ReadTransmitterUnit(DataBaseData mdb)
        {
            // Fills p_pc.TbTrUnit and then p_pc.TbUnit; if the first read reports an error, TbUnit
            // is not loaded.
            mdb.p_DataBase = DataBaseData.Database.TRANSMITTER_UNIT;
            BackGroundSettingDataDB(mdb);
        }


        /// <summary>
        /// 収録データの取得 - 指定した期間の1個前のデータ
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void LogBeforeData(DataBaseData mdb)
        {
            // Uses p_ID and p_dtStart, not p_Terminal, and replaces p_TableSQL with the result.
            mdb.p_DataBase = DataBaseData.Database.LOGDATABEFOREMDB;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ分割件数作成
        /// </summary>
        /// <param name="mdb">処理識別子のパラメーター記憶クラス</param>
        public void ExportDataNumCheck(DataBaseData mdb)
        {
            // Besides the count in p_ImportExportCount, this job replaces p_Terminal with a new
            // node that carries only the transmitter ID returned by the check.
            mdb.p_DataBase = DataBaseData.Database.LOGEXPORTNUM;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ分割
        /// </summary>
        /// <param name="mdb">処理識別子のパラメーター記憶クラス</param>
        public void ExportDataBase(DataBaseData mdb)
        {
            // Exports to p_ImportExportpath the data up to p_dtEnd for the terminals in
            // p_Terminals, and stores the returned count in p_ImportExportCount.
            mdb.p_DataBase = DataBaseData.Database.LOGEXPORT;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ分割
        /// </summary>
        /// <param name="mdb">処理識別子のパラメーター記憶クラス</param>
        public void ExportAllDataBase(DataBaseData mdb)
        {
            // The all-terminal export passes only p_ImportExportpath and p_dtEnd; p_Terminals is
            // not used.
            mdb.p_DataBase = DataBaseData.Database.LOGALLEXPORT;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ結合
        /// </summary>
        /// <param name="mdb">処理識別子のパラメーター記憶クラス</param>
        public void ImportDataBase(DataBaseData mdb)
        {
            // The whole mdb object is passed to InsertImportTable, and the returned count goes to
            // p_ImportExportCount.
            mdb.p_DataBase = DataBaseData.Database.LOGIMPORT;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データ削除
        /// </summary>
        /// <param name="mdb">処理識別子のパラメーター記憶クラス</param>
        public void DeleteDataBase(DataBaseData mdb)
        {
            // Deletes the exported data for p_dtEnd and p_Terminals, then runs
            // SqlServerCompression in the same job.
            mdb.p_DataBase = DataBaseData.Database.LOGEXPORTDELETE;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }


        /// <summary>
        /// 操作履歴データの更新
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        public void OperationDataBase(DataBaseData mdb)
        {
            // Runs on the separate bgwOperation worker, so logging an operation does not wait for
            // a data-read or settings job.
            mdb.p_DataBase = DataBaseData.Database.OPERATION;
            BackGroundOperationDataDB(mdb);
        }

        /// <summary>
        /// 一覧データ更新のデータの更新
        /// </summary>
        /// <param name="mdb">使用するパラメーターの記憶クラス</param>
        public void ItiranDataBase(DataBaseData mdb)
        {
            // Passes p_Terminals and the p_IsWarningStart flag to UpdateItiranData.
            mdb.p_DataBase = DataBaseData.Database.ITIRAN;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 一覧データ削除のデータの更新_全削除
        /// </summary>
        /// <param name="mdb">使用するパラメーターの記憶クラス</param>
        public void ItiranDeleteDataBase(DataBaseData mdb)
        {
            // Takes no parameters from mdb beyond the instance name and timeout the worker copies
            // onto its LogDataDb.
            mdb.p_DataBase = DataBaseData.Database.ITIRANDELETE;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// 一覧データの更新_読み込み
        /// </summary>
        /// <param name="mdb">使用するパラメーターの記憶クラス</param>
        public void ItiranReadDataBase(DataBaseData mdb)
        {
            // The table read replaces p_Itiran, so the caller's earlier table object is no longer
            // referenced by mdb.
            mdb.p_DataBase = DataBaseData.Database.ITIRANREAD;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }


        /// <summary>
        /// バックアップ
        /// </summary>
        /// <param name="mdb">使用するパラメーターの記憶クラス</param>
        public void BackUpDataBase(DataBaseData mdb)
        {
            // p_FilePath and p_SavePath are both handed unchanged to BackupDB.
            mdb.p_DataBase = DataBaseData.Database.BACKUP;
            //データベース処理の開始
            this.BackGroundDB(mdb);
        }

        /// <summary>
        /// データベースの操作を止める
        /// </summary>
        public void BackGroundDBCancel()
        {
            // CancelAsync only raises the data-read worker's CancellationPending flag; the
            // settings and operation workers cannot be cancelled this way.
            this.bgwDataRead.CancelAsync();
        }
        #endregion

        #region ***** 処理 *****
        /// <summary>
        /// データベースの操作処理 - シグナルの表示
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        private void BackGroundDB(DataBaseData mdb)
        {
            // A running data-read job would make StartBackGroundDataBase drop this request.
            BackGroundSaveLogDataWait();
            // The limit is in seconds: 6000 s is 100 minutes.
            int waitSec = 6000;
            // dtLimit is fixed once, before the job starts, so time spent inside
            // StartBackGroundDataBase counts toward the limit.
            System.DateTime dtLimit = System.DateTime.Now.AddSeconds((double)waitSec);
            //ポーリング処理
            try
            {
                //バックグラウンド処理を開始する
                this.StartBackGroundDataBase(mdb);
                // If StartBackGroundDataBase skipped the start because the worker was still busy,
                // this loop waits on that other job instead.
                while (this.bgwDataRead.IsBusy)
                {
                    // ts is the time left before dtLimit; it turns negative once the limit has
                    // passed.
                    System.TimeSpan ts = dtLimit - System.DateTime.Now;
                    // tm is the elapsed time in whole seconds: waitSec minus the time left. For
                    // example, with 10.3 s left, 6000 − 10.3 = 5989.7, which rounds to 5990.
                    // Convert.ToInt32 rounds halves to even, so the exit below fires once more
                    // than about 6000.5 s have elapsed.
                    int tm = System.Convert.ToInt32(waitSec - ts.TotalSeconds);
                    //waitSec秒を過ぎたら、処理を中断する
                    if (tm > waitSec)
                        return;
                    // Returning on timeout leaves the worker running, so results may still be
                    // written into mdb after the caller has moved on.
                    System.Threading.Thread.Sleep(10);
                    // Keeps the UI pumping during the wait; other UI handlers may run here and
                    // start further jobs.
                    System.Windows.Forms.Application.DoEvents();
                }
                // Reached only when the worker finished within the limit; the timeout path returns
                // before this log line.
                this.m_com.DebugText("\r\n\r\n***** データベース処理終了 *****：\r\n");
            }
            catch (Exception ex)
            {
                // Exceptions raised on the worker thread do not arrive here; only errors from
                // starting or polling are logged here.
                clsDebugLog clsLog = new clsDebugLog();
                clsLog.DebugLog(ex);//デバッグログ
            }
        }
        /// <summary>
        /// 設定データベース処理 - 送信機設定、受信機設定、除外ID
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        private void BackGroundSettingDataDB(DataBaseData mdb)
        {
            // Same 6000-second (100-minute) limit and elapsed-time calculation as BackGroundDB,
            // applied to bgwSetting.
            int waitSec = 6000;
            System.DateTime dtLimit = System.DateTime.Now.AddSeconds((double)waitSec);

            //ポーリング処理
            try
            {
                //バックグラウンド処理を開始する
                this.StartBackGroundSettingTable(mdb);
                // There is no prior wait for bgwSetting, so if a settings job is already running,
                // this request is not started and the loop waits on the earlier job.
                while (this.bgwSetting.IsBusy)
                {
                    System.TimeSpan ts = dtLimit - System.DateTime.Now;
                    int tm = System.Convert.ToInt32(waitSec - ts.TotalSeconds);
                    //waitSec秒を過ぎたら、処理を中断する
                    if (tm > waitSec)
                        return;
                    System.Threading.Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
                this.m_com.DebugText("\r\n\r\n***** データベース処理終了 *****：\r\n");
            }
            catch (Exception ex)
            {
                clsDebugLog clsLog = new clsDebugLog();
                clsLog.DebugLog(ex);//デバッグログ
            }

        }
        /// <summary>
        /// 操作履歴データベース処理
        /// </summary>
        /// <param name="mdb">呼び出し元のフォームの「データベースのパラメーター用クラス」</param>
        private void BackGroundOperationDataDB(DataBaseData mdb)
        {
            // Same 6000-second limit, applied to the operation-history worker.
            int waitSec = 6000;
            System.DateTime dtLimit = System.DateTime.Now.AddSeconds((double)waitSec);

            //ポーリング処理
            try
            {
                //バックグラウンド処理を開始する
                this.StartBackGroundOperationTable(mdb);
                // If an operation-history job is still running, this request is not started and
                // the loop waits for the running job.
                while (this.bgwOperation.IsBusy)
                {
                    System.TimeSpan ts = dtLimit - System.DateTime.Now;
                    int tm = System.Convert.ToInt32(waitSec - ts.TotalSeconds);
                    //waitSec秒を過ぎたら、処理を中断する
                    if (tm > waitSec)
                        return;
                    System.Threading.Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }
                this.m_com.DebugText("\r\n\r\n***** データベース処理終了 *****：\r\n");
            }
            catch (Exception ex)
            {
                clsDebugLog clsLog = new clsDebugLog();
                clsLog.DebugLog(ex);//デバッグログ
            }
        }
        /// <summary>
        /// データベース処理開始 - 各画面の記録領域
        /// </summary>
        /// <param name="mdb">パラメーター記憶用クラス</param>
        private void StartBackGroundDataBase(DataBaseData mdb)
        {
            // A busy worker means the request is silently not started; no message or log line is
            // produced in that case.
            if (!(this.bgwDataRead.IsBusy))
            {
                // mdb travels to DoWork as e.Argument; the worker reads its parameters from it and
                // writes its results into that same object.
                this.bgwDataRead.RunWorkerAsync(mdb);

                //デバッグログ
                string strDB = "";
                // This switch only selects the label for the debug log; job kinds without a case,
                // such as LOGPERIOD20000 or DATALOSS, are logged with an empty mode name.
                switch (mdb.p_DataBase)
                {
                    case DataBaseData.Database.LOGPERIODALL:
                        strDB = "「期間内全端末収録データ取得」";
                        break;
                    case DataBaseData.Database.LOGPERIOD:
                        strDB = "「期間内１端末収録データ取得」";
                        break;
                    case DataBaseData.Database.TRANSMITTER_ID:
                        strDB = "「送信器ID取得」";
                        break;
                    case DataBaseData.Database.LOGDATABEFOREMDB:
                        strDB = "「指定した期間の1個前のデータを取得」";
                        break;
                    case DataBaseData.Database.SETTINGUPDATEDB:
                        strDB = "「PC設定更新」";
                        break;
                    case DataBaseData.Database.LOGSAVEMDB:
                        strDB = "「収録データ保存」";
                        break;
                    case DataBaseData.Database.DATALOSSALL:
                        strDB = "「最新データ情報、欠損データ情報」";
                        break;
                    case DataBaseData.Database.LOGIMPORT:
                        strDB = "「データ結合」";
                        break;
                    case DataBaseData.Database.LOGALLEXPORT:
                        strDB = "「データ分割」";
                        break;
                    case DataBaseData.Database.LOGEXPORTDELETE:
                        strDB = "「エクスポートデータ削除」";
                        break;
                    case DataBaseData.Database.BACKUP:
                        strDB = "「DBバックアップ」";
                        break;
                }
                // This line is logged only when the worker was actually started.
                this.m_com.DebugText("\r\n\r\n***** データベース処理開始 *****：\r\n" +
                                     "DBMODE：" + strDB);
            }
        }
        /// <summary>
        /// データベース処理開始 - 設定データ記録領域
        /// </summary>
        /// <param name="mdb">パラメーター記憶用クラス</param>
        private void StartBackGroundSettingTable(DataBaseData mdb)
        {
            // Setting jobs are skipped while bgwSetting is busy, just as data-read jobs are
            // skipped in StartBackGroundDataBase.
            if (!(this.bgwSetting.IsBusy))
            {
                // The SETTINGUPDATEDB label here matches the one in StartBackGroundDataBase, but
                // this method is the one called by UpdateSettingData.
                this.bgwSetting.RunWorkerAsync(mdb);

                //デバッグログ
                string strDB = "";
                switch (mdb.p_DataBase)
                {
                    case DataBaseData.Database.GETTRANSMITTERDB:
                        strDB = "「送信器設定取得」";
                        break;
                    case DataBaseData.Database.SETTINGUPDATEDB:
                        strDB = "「PC設定更新」";
                        break;
                    case DataBaseData.Database.GROUPUPDATEDB:
                        strDB = "「送信器グループ設定更新」";
                        break;
                    case DataBaseData.Database.TRANSMITTER_NUMUNIT:
                        strDB = "「送信器、データ数単位更新」";
                        break;
                    case DataBaseData.Database.TRANSMITTER_UNIT:
                        strDB = "「単位設定読み込み」";
                        break;
                }
                this.m_com.DebugText("\r\n\r\n***** データベース処理開始 *****：\r\n" +
                                     "DBMODE：" + strDB);
            }
        }
        /// <summary>
        /// データベース処理開始 - 操作履歴用
        /// </summary>
        /// <param name="mdb">パラメーター記憶用クラス</param>
        private void StartBackGroundOperationTable(DataBaseData mdb)
        {
            // Only one operation-history insert can run at a time; a second request made meanwhile
            // is dropped.
            if (!(this.bgwOperation.IsBusy))
            {
                this.bgwOperation.RunWorkerAsync(mdb);

                //デバッグログ
                string strDB = "";
                // OPERATION is the only kind with a label; any other kind is logged with an empty
                // mode name.
                switch (mdb.p_DataBase)
                {
                    case DataBaseData.Database.OPERATION:
                        strDB = "「操作履歴追加」";
                        break;
                }
                this.m_com.DebugText("\r\n\r\n***** データベース処理開始 *****：\r\n" +
                                     "DBMODE：" + strDB);
            }
        }

        /// <summary>
        /// ログデータの取得を実行する
        /// </summary>
        /// <param name="sender">イベント ハンドラを定義するメソッド</param>
        /// <param name="e">イベント データを格納しているクラス</param>
        private void bgwDataRead_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalData gd = new GlobalData();
            //パラメータ格納
            DataBaseData mdb = (DataBaseData)e.Argument;

            //DB処理クラス追加
            string strMsg = string.Empty;
            // Each job gets its own LogDataDb, which is disposed when the job ends, so connection
            // settings from one job do not carry over to the next.
            using (LogDataDb oLog = new LogDataDb())
            {
                // Timeout and instance are copied from mdb before the dispatch, so every branch
                // that uses oLog connects with the caller's settings.
                oLog.DBTimeOut = mdb.p_pc.DBTimeOut;//DBTimeOut指定用プロパティ処理
                oLog.InstanceName = mdb.p_Instance;//サーバーインスタンス指定用プロパティ処理

                //データベース処理分類の判定
                switch ((int)mdb.p_DataBase)
                {
                    case (int)DataBaseData.Database.INSTANCE:
                        // Replaces p_Instances with the search result; the field starts as an
                        // empty array, not null.
                        mdb.p_Instances = oLog.InstanceSearch();
                        break;
                    case (int)DataBaseData.Database.CONNECT:
                        // p_strErrMsg is set from SqlServerInstanceCheckString, so callers read
                        // the connection test result from that string.
                        mdb.p_strErrMsg = oLog.SqlServerInstanceCheckString();
                        break;
                    case (int)DataBaseData.Database.LOGPERIODALL:
                        //収録データの取得 - 期間内　全端末
                        mdb.p_TableSQL = oLog.LogDataPeriodAllExtractSQLServer(mdb.p_dtStart, mdb.p_dtEnd, mdb.p_Terminals, ref strMsg);//端末毎のログ件数取得
                        // strMsg is filled through the ref parameter of the query call and then
                        // copied to p_strErrMsg.
                        mdb.p_strErrMsg = strMsg;
                        break;
                    case (int)DataBaseData.Database.LOGPERIOD:
                        //収録データの取得 - 期間内　端末を指定
                        mdb.p_TableSQL = oLog.LogDataPeriodExtractSQLServer(mdb.p_dtStart, mdb.p_dtEnd, mdb.p_Terminal, ref strMsg);//条件付きログ件数取得
                        mdb.p_strErrMsg = strMsg;
                        break;
                    case (int)DataBaseData.Database.LOGPERIOD20000:
                        //収録データの取得 - 期間内20000件単位
                        mdb.p_TableSQL = oLog.LogDataPeriod20000Extract(mdb.p_dtStart, mdb.p_dtEnd, mdb.p_Terminal);
                        // Unlike the two period queries above, this branch passes no message back.
                        break;
                    case (int)DataBaseData.Database.LOGSAVEMDB:
                        // An empty string means success; anything else is treated as the error
                        // text.
                        string strErr = oLog.LogDataUpdateAndInsert(mdb.p_Terminals, mdb.p_pc);
                        if (strErr != string.Empty)
                        {
                            mdb.p_strErrMsg = strErr;
                            // Returning here ends the job with the error stored in p_strErrMsg and
                            // skips the reset to empty below.
                            return;
                        }
                        mdb.p_strErrMsg = string.Empty;
                        break;
                    case (int)DataBaseData.Database.TRANSMITTER_ID:
                        //送信器ID，MD データベースのみなので不要
                        mdb.p_pc.TbRcv = this.m_log.RecieverIdExtract();
                        mdb.p_pc.TbTrn = this.m_log.TransmitteridIdExtractSQLServer();

                        break;

                    case (int)DataBaseData.Database.DATALOSSALL:
                        //モニタリングテーブル取得
                        oLog.DataLossAllExtract(mdb.p_Terminals, mdb.p_pc);
                        break;

                    case (int)DataBaseData.Database.DATALOSS:
                        //欠損データ情報テーブル取得
                        oLog.DataLossExtract(mdb.p_Terminal, mdb.p_pc);
                        break;

                    case (int)DataBaseData.Database.LOGIMPORT:
                        //データ結合
                        mdb.p_ImportExportCount = oLog.InsertImportTable(mdb, mdb.p_pc);
                        break;

                    case (int)DataBaseData.Database.LOGALLEXPORT:
                        //データ分割 -全端末
                        mdb.p_ImportExportCount = oLog.ExportAllDataSQLServer(
                                                    mdb.p_ImportExportpath,
                                                    mdb.p_dtEnd);
                        break;

                    case (int)DataBaseData.Database.LOGEXPORT:
                        //データ分割 MDのみなので条件を端末としている
                        mdb.p_ImportExportCount = oLog.ExportDataSQLServer(
                                                    mdb.p_ImportExportpath,
                                                    mdb.p_dtEnd,
                                                    mdb.p_Terminals);
                        break;

                    case (int)DataBaseData.Database.LOGEXPORTNUM:
                        //データ分割
                        int iLastTid = 0;
                        // iLastTid starts at 0 and is filled through ref; if the call leaves it
                        // unchanged, the new node's transmitter ID is 0.
                        mdb.p_ImportExportCount = oLog.ExportDataNumCheckSQLServer(mdb.p_Terminals, mdb.p_dtEnd, ref iLastTid);
                        // Replaces the caller's p_Terminal with a fresh node. For example, if the
                        // check sets iLastTid to 42, p_Terminal.Transmitter.ID becomes 42 and the
                        // node carries no other transmitter data.
                        mdb.p_Terminal = new ExTreeNode();
                        mdb.p_Terminal.Transmitter = new TransmitterData();
                        mdb.p_Terminal.Transmitter.ID = iLastTid;
                        break;

                    case (int)DataBaseData.Database.LOGDATABEFOREMDB:
                        //指定した期間の1個前のデータ取得
                        mdb.p_TableSQL = oLog.LogDataBeforeDataSQLServer(mdb.p_ID, mdb.p_dtStart);
                        break;

                    case (int)DataBaseData.Database.ITIRAN:
                        //一覧情報追加
                        oLog.UpdateItiranData(mdb.p_Terminals, mdb.p_IsWarningStart);
                        break;

                    case (int)DataBaseData.Database.ITIRANDELETE:
                        //一覧情報削除
                        oLog.AllDeleteItiranData();
                        break;

                    case (int)DataBaseData.Database.ITIRANREAD:
                        //一覧情報読み込み
                        mdb.p_Itiran = oLog.ReaditiranData();
                        break;
                    // Deletion runs before compression, so the compression step works on the
                    // database after the exported rows have been removed.
                    case (int)DataBaseData.Database.LOGEXPORTDELETE:
                        //エクスポートしたデータ削除
                        oLog.DeleteExportDataSQLServer(mdb.p_dtEnd, mdb.p_Terminals, mdb.p_pc);

                        //SQLServer圧縮
                        oLog.SqlServerCompression();

                        break;
                    case (int)DataBaseData.Database.BACKUP:
                        //バックアップ
                        oLog.BackupDB(mdb.p_FilePath, mdb.p_SavePath);
                        break;
                }
            }
        }

        /// <summary>
        /// ログデータ取得の完了処理
        /// </summary>
        /// <param name="sender">イベント ハンドラを定義するメソッド</param>
        /// <param name="e">イベント データを格納しているクラス</param>
        private void bgwDataRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown in bgwDataRead_DoWork; the polling loop in
            // BackGroundDB cannot see it, so this is where such exceptions are logged.
            if (e.Error != null)
            {
                clsDebugLog clsLog = new clsDebugLog();
                clsLog.DebugLog(e.Error);//デバッグログ
            }
        }

        /// <summary>
        /// 設定データの取得を実行する
        /// </summary>
        /// <param name="sender">イベント ハンドラを定義するメソッド</param>
        /// <param name="e">イベント データを格納しているクラス</param>
        private void bgwSetting_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalData gd = new GlobalData();
            //パラメータ格納
            DataBaseData mdb = (DataBaseData)e.Argument;

            //DB処理クラス追加
            using (LogDataDb oLog = new LogDataDb())
            {
                // As in the data-read worker, this job's LogDataDb gets its timeout and instance
                // from mdb before any branch runs.
                oLog.DBTimeOut = mdb.p_pc.DBTimeOut;//DBTimeOut指定用プロパティ処理
                oLog.InstanceName = mdb.p_Instance;//サーバーインスタンス指定用プロパティ処理

                //データベース処理分類の判定
                string strErr = string.Empty;
                // strErr starts empty, and the branches that take a ref error string copy it into
                // p_strErrMsg.
                switch ((int)mdb.p_DataBase)
                {
                    case (int)DataBaseData.Database.GETTRANSMITTERDB:
                        //送信機設定の取得
                        mdb.p_TbTrn = oLog.ReadTransmitterData(ref strErr);
                        mdb.p_strErrMsg = strErr;
                        break;

                    case (int)DataBaseData.Database.SETTINGUPDATEDB:
                        //設定情報の更新
                        bool re = oLog.UpdateALLSettingData(mdb.p_pc, mdb.p_TbRcv, mdb.p_TbTrn, mdb.p_DelID);
                        if (!re)
                        {
                            // A single space is stored because UpdateALLSettingData returns only a
                            // bool; it makes p_strErrMsg non-empty, so callers that test for an
                            // empty string can see the failure.
                            mdb.p_strErrMsg = " ";
                            return;
                        }
                        mdb.p_strErrMsg = string.Empty;
                        break;

                    case (int)DataBaseData.Database.GETGROUPDB:
                        // ReadGroupData fills oLog.Data, and p_Group takes the group object from
                        // there before oLog is disposed at the end of the using block.
                        oLog.ReadGroupData();
                        mdb.p_Group = oLog.Data.Group;
                        break;

                    case (int)DataBaseData.Database.GROUPUPDATEDB:
                        //送信器グループの更新
                        oLog.UpdateALLGroupData(mdb.p_Group, mdb.p_TbTrn);
                        break;

                    case (int)DataBaseData.Database.TRANSMITTER_NUMUNIT:
                        //送信器毎のデータ数単位の更新
                        oLog.UpdateTransmitterDataNumUnit(mdb.p_pc);
                        // These reads use the overloads without an error string, so a read failure
                        // here is not reported in p_strErrMsg.
                        mdb.p_pc.TbTrUnit = oLog.ReadUnit();
                        mdb.p_pc.TbUnit = oLog.ReadUnitListData();
                        break;
                    case (int)DataBaseData.Database.TRANSMITTER_UNIT:
                        // The first read's error stops the job before the unit list is read, so
                        // p_pc.TbUnit keeps its previous value.
                        mdb.p_pc.TbTrUnit = oLog.ReadUnit(ref strErr);
                        if (strErr != string.Empty)
                        {
                            mdb.p_strErrMsg = strErr;
                            return;
                        }
                        mdb.p_pc.TbUnit = oLog.ReadUnitListData(ref strErr);
                        // strErr still holds the empty result of the first read here, so it ends
                        // up holding only the second read's error, if any.
                        mdb.p_strErrMsg = strErr;
                        break;
                }
            }
        }
        /// <summary>
        /// 操作履歴データの取得を実行する
        /// </summary>
        /// <param name="sender">イベント ハンドラを定義するメソッド</param>
        /// <param name="e">イベント データを格納しているクラス</param>
        private void bgwOperation_DoWork(object sender, DoWorkEventArgs e)
        {
            GlobalData gd = new GlobalData();
            //パラメータ格納
            DataBaseData mdb = (DataBaseData)e.Argument;
            //DB処理クラス追加
            using (LogDataDb oLog = new LogDataDb())
            {
                //データベース処理分類の判定
                switch ((int)mdb.p_DataBase)
                {
                    // This LogDataDb is not given the DBTimeOut or InstanceName from mdb, unlike
                    // the other two workers, so the history insert uses whatever settings
                    // LogDataDb has by default.
                    case (int)DataBaseData.Database.OPERATION:
                        //操作履歴情報の更新
                        oLog.InsertOperationHistory(mdb.p_User.UserID,
                                                    mdb.p_User.FullName,
                                                    mdb.p_Class,
                                                    mdb.p_Content,
                                                    mdb.p_Comment,
                                                    mdb.p_Detail);
                        break;
                }
            }
        }
        #endregion
    }
}
