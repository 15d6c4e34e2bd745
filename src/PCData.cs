/*
 * Holds the settings and state of one PC in memory, with one property for each private field.
 * PCData covers the user login, typed dsLogData tables for users, receivers, transmitters and
 * units, log extraction, warnings, clock sync, the serial port, SMTP and POP mail, CSV auto-save
 * and monitor-mail timestamps. DBTimeOut groups database timeout values, and ReceiverData holds
 * one receiver's settings and Ethernet parameters. No property checks or reacts to what is
 * assigned. The only logic is in the path getters, the PCData constructor (which fills the mail
 * slots and sets the CSV path), and the two Clone methods, which use MemberwiseClone.
 */
using AnalysisMD.ds;
using System;
using System.Collections;

namespace AnalysisMD {
    /// <summary>
    /// PCに登録するデータ
    /// </summary>
    public class PCData {
        public string DEFAULT_SETTINGPATH {
            // Built on every read from the roaming application data folder, with a trailing
            // backslash so a file name can be appended directly, for example ApplicationData +
            // "\JALVALOR\MDSeries8\" + file name.
            get { return Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\JALVALOR\\MDSeries8\\"; }
        }
        /// <summary>
        /// Unlike DEFAULT_SETTINGPATH, this path has no trailing backslash, so callers must add a
        /// separator before a file name. It is rooted at the user's documents folder
        /// (SpecialFolder.Personal) and is rebuilt on every read.
        /// </summary>
        public string DEFAULT_SAVEPATH {
            get { return Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + "\\JALVALOR\\MDSeries8"; }
        }

        public DateTime BaseTime {
            get { return m_BaseTime; }
            set { m_BaseTime = value; }
        }
        /// <summary>
        /// Captures the local DateTime.Now when the instance is constructed, not when the property
        /// is first read. Clone copies this stored value rather than taking a new time.
        /// </summary>
        private DateTime m_BaseTime = DateTime.Now;

        public bool IsWizard {
            get { return m_isWizard; }
            set { m_isWizard = value; }
        }
        private bool m_isWizard = false;

        public string UserName {
            get { return m_username; }
            set { m_username = value; }
        }
        /// <summary>
        /// The login name and the Passward field below both start empty, not null, so string
        /// methods can be called on them before anything is assigned.
        /// </summary>
        private string m_username = string.Empty;

        public string Passward {
            get { return m_passward; }
            set { m_passward = value; }
        }
        private string m_passward = string.Empty;

        public dsLogData.ユーザー一覧DataTable TbUser {
            get { return m_tbuser; }
            set { m_tbuser = value; }
        }
        /// <summary>
        /// Each PCData creates its own empty typed table. The setter replaces the whole reference,
        /// so code still holding the previous table keeps working on the old one.
        /// </summary>
        private dsLogData.ユーザー一覧DataTable m_tbuser = new dsLogData.ユーザー一覧DataTable();

        public Hashtable ReceiverName {
            get { return m_ReceiverName; }
            set { m_ReceiverName = value; }
        }
        /// <summary>
        /// The keys and values of this untyped Hashtable are object. Reading a missing key returns
        /// null rather than throwing, so callers must cast and check the result.
        /// </summary>
        private Hashtable m_ReceiverName = new Hashtable();

        public dsLogData.受信器設定DataTable TbRcv {
            get { return m_tbrcv; }
            set { m_tbrcv = value; }
        }
        private dsLogData.受信器設定DataTable m_tbrcv = new dsLogData.受信器設定DataTable();

        public Hashtable TransmitterName {
            get { return m_TransmitterName; }
            set { m_TransmitterName = value; }
        }
        /// <summary>
        /// A separate Hashtable from ReceiverName. Nothing here ties its entries to the rows of
        /// TbTrn.
        /// </summary>
        private Hashtable m_TransmitterName = new Hashtable();

        public dsLogData.送信器設定DataTable TbTrn {
            get { return m_tbtrn; }
            set { m_tbtrn = value; }
        }
        private dsLogData.送信器設定DataTable m_tbtrn = new dsLogData.送信器設定DataTable();

        public dsLogData.送信器単位一覧DataTable TbTrUnit {
            get { return m_tbTrUnit; }
            set { m_tbTrUnit = value; }
        }
        private dsLogData.送信器単位一覧DataTable m_tbTrUnit = new dsLogData.送信器単位一覧DataTable();

        public dsLogData.トレンドグラフ単位一覧DataTable TbUnit {
            get { return m_tbUnit; }
            set { m_tbUnit = value; }
        }
        private dsLogData.トレンドグラフ単位一覧DataTable m_tbUnit = new dsLogData.トレンドグラフ単位一覧DataTable();

        public DBTimeOut DBTimeOut {
            get { return m_dbtimeout; }
            set { m_dbtimeout = value; }
        }
        /// <summary>
        /// Created once for each PCData, with the default timeouts that DBTimeOut sets. A Clone of
        /// this object refers to the same DBTimeOut instance, so a timeout changed through either
        /// copy is visible in both.
        /// </summary>
        private DBTimeOut m_dbtimeout = new DBTimeOut();

        // LOG抽出画面
        public string Interface {
            get { return m_Interface; }
            set { m_Interface = value; }
        }
        private string m_Interface = string.Empty;
        public string LogCycle {
            get { return m_LogCycle; }
            set { m_LogCycle = value; }
        }
        private string m_LogCycle = string.Empty;
        public int LogDay {
            get { return m_LogDay; }
            set { m_LogDay = value; }
        }
        /// <summary>
        /// Starts at 0. There is no range check, so negative values are stored as given.
        /// </summary>
        private int m_LogDay = 0;
        public DateTime LogTime {
            get { return m_LogTime; }
            set { m_LogTime = value; }
        }
        /// <summary>
        /// Starts at the same fixed early value used by the CSV and monitor-mail timestamps below,
        /// instead of default(DateTime).
        /// </summary>
        private DateTime m_LogTime = new DateTime(1900, 1, 1);


        public bool IsWarningSound {
            get { return m_isWarningSound; }
            set { m_isWarningSound = value; }
        }
        private bool m_isWarningSound = false;
        public int SoundSelect {
            get { return m_SoundSelect; }
            set { m_SoundSelect = value; }
        }
        /// <summary>
        /// A plain int, 0 at first. No check ties it to any list of sounds.
        /// </summary>
        private int m_SoundSelect = 0;


        /// <summary>
        /// true:バーを止めるまで点滅する
        /// false:点滅しない
        /// </summary>
        public bool IsWarningFlush {
            get { return m_isWarningFlush; }
            set { m_isWarningFlush = value; }
        }
        private bool m_isWarningFlush = true;
        public bool IsWarningMail {
            get { return m_isWarningMail; }
            set { m_isWarningMail = value; }
        }
        private bool m_isWarningMail = false;
        public int MailInterval {
            get { return m_MailInterval; }
            set { m_MailInterval = value; }
        }
        /// <summary>
        /// 0 at first. No unit or lower bound is enforced here, so any int can be stored.
        /// </summary>
        private int m_MailInterval = 0;

        public int DataLoss {
            get { return m_dataLoss; }
            set { m_dataLoss = value; }
        }
        /// <summary>
        /// 0 at first, with no range check.
        /// </summary>
        private int m_dataLoss = 0;

        public bool ClockSync {
            get { return m_clockSync; }
            set { m_clockSync = value; }
        }
        /// <summary>
        /// ClockSync, SntpCompensation and NowPCTime are separate flags. Nothing here keeps them
        /// consistent with each other, so any combination can be stored.
        /// </summary>
        private bool m_clockSync = false;

        public bool SntpCompensation {
            get { return m_sntpCompensation; }
            set { m_sntpCompensation = value; }
        }
        private bool m_sntpCompensation = false;

        public bool NowPCTime {
            get { return m_nowPCTime; }
            set { m_nowPCTime = value; }
        }
        private bool m_nowPCTime = false;

        public DateTime Clock {
            get { return m_clock; }
            set { m_clock = value; }
        }
        /// <summary>
        /// Has no initializer, so it holds default(DateTime), which is DateTime.MinValue, until
        /// assigned.
        /// </summary>
        private DateTime m_clock;

        public DateTime ManualClock {
            get { return m_manualclock; }
            set { m_manualclock = value; }
        }

        /// <summary>
        /// Like m_clock, this stays DateTime.MinValue until a value is set.
        /// </summary>
        private DateTime m_manualclock;

        public string SerialPort {
            get { return m_SerialPort; }
            set { m_SerialPort = value; }
        }
        private string m_SerialPort = string.Empty;

        public bool AutoPort {
            get { return m_AutoPort; }
            set { m_AutoPort = value; }
        }
        /// <summary>
        /// Starts true while SerialPort is still empty. Both values are stored as given, with no
        /// check between them.
        /// </summary>
        private bool m_AutoPort = true;

        /// <summary>
        /// 通信速度
        /// bps = [ 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 ];
        /// 初期値は一番速いのを指定
        /// </summary>
        public int BaudRate {
            get { return m_BaudRate; }
            set { m_BaudRate = value; }
        }
        /// <summary>
        /// No check limits this to the rates listed above, so any int can be stored.
        /// </summary>
        private int m_BaudRate = 115200;

        public string SntpPrimary {
            get { return m_SntpPrimary; }
            set { m_SntpPrimary = value; }
        }
        private string m_SntpPrimary = string.Empty;

        public string SntpSecondary {
            get { return m_SntpSecondary; }
            set { m_SntpSecondary = value; }
        }
        private string m_SntpSecondary = string.Empty;

        public string SmtpServer {
            get { return m_SmtpServer; }
            set { m_SmtpServer = value; }
        }
        private string m_SmtpServer = string.Empty;

        public int SmtpPort {
            get { return m_SmtpPortNo; }
            set { m_SmtpPortNo = value; }
        }
        /// <summary>
        /// 25 is the standard SMTP port number.
        /// </summary>
        private int m_SmtpPortNo = 25;

        public bool IsSmtpPop {
            get { return m_smtpPop; }
            set { m_smtpPop = value; }
        }
        /// <summary>
        /// IsSmtpPop starts true while PopbeforeSmtp starts false. They are independent fields, and
        /// nothing here keeps them in step.
        /// </summary>
        private bool m_smtpPop = true;

        public bool SmtpAuth {
            get { return m_SmtpAuth; }
            set { m_SmtpAuth = value; }
        }
        /// <summary>
        /// SmtpAuth and the three mechanism flags below (login, plain, CRAM-MD5) all start true.
        /// </summary>
        private bool m_SmtpAuth = true;

        public string SmtpUserName {
            get { return m_SmtpUserName; }
            set { m_SmtpUserName = value; }
        }
        private string m_SmtpUserName = string.Empty;

        public string SmtpPassward {
            get { return m_SmtpPassward; }
            set { m_SmtpPassward = value; }
        }
        private string m_SmtpPassward = string.Empty;

        public bool IsSmtpAuthLogin {
            get { return m_isSmtpAuthLogin; }
            set { m_isSmtpAuthLogin = value; }
        }
        private bool m_isSmtpAuthLogin = true;
        public bool IsSmtpAuthPlain {
            get { return m_isSmtpAuthPlain; }
            set { m_isSmtpAuthPlain = value; }
        }
        private bool m_isSmtpAuthPlain = true;
        public bool IsSmtpAuthCramMd5 {
            get { return m_isSmtpAuthCramMd5; }
            set { m_isSmtpAuthCramMd5 = value; }
        }
        private bool m_isSmtpAuthCramMd5 = true;

        public int SmtpWaitTime {
            get { return m_SmtpWaitTime; }
            set { m_SmtpWaitTime = value; }
        }
        /// <summary>
        /// 300 at first. Its unit is not given here.
        /// </summary>
        private int m_SmtpWaitTime = 300;

        public int SmtpTimeOut {
            get { return m_SmtpTimeOut; }
            set { m_SmtpTimeOut = value; }
        }
        /// <summary>
        /// The constant expression 10 * 1000 is evaluated by the compiler, so the stored default is
        /// 10000.
        /// </summary>
        private int m_SmtpTimeOut = 10 * 1000;
        public bool IsSSLPermit {
            get { return m_isSSLPermit; }
            set { m_isSSLPermit = value; }
        }
        /// <summary>
        /// Starts false, while every protocol flag below starts true. Each flag is stored
        /// independently.
        /// </summary>
        private bool m_isSSLPermit = false;

        public bool IsAllLine {
            get { return m_isAllLine; }
            set { m_isAllLine = value; }
        }
        private bool m_isAllLine = true;

        public int SSLTSL {
            get { return m_SSLTSL; }
            set { m_SSLTSL = value; }
        }
        /// <summary>
        /// An int selector, 0 at first, with no range check.
        /// </summary>
        private int m_SSLTSL = 0;

        public bool IsAutoSSLTLS {
            get { return m_isautossltls; }
            set { m_isautossltls = value; }
        }
        /// <summary>
        /// Automatic selection and the SSL2, SSL3 and TLS 1.0 to 1.2 flags below all default to
        /// true.
        /// </summary>
        private bool m_isautossltls = true;
        public bool IsSSL2 {
            get { return m_isssl2; }
            set { m_isssl2 = value; }
        }
        private bool m_isssl2 = true;
        public bool IsSSL3 {
            get { return m_isssl3; }
            set { m_isssl3 = value; }
        }
        private bool m_isssl3 = true;
        public bool IsTLS1_0 {
            get { return m_istls1_0; }
            set { m_istls1_0 = value; }
        }
        private bool m_istls1_0 = true;
        public bool IsTLS1_1 {
            get { return m_istls1_1; }
            set { m_istls1_1 = value; }
        }
        private bool m_istls1_1 = true;
        public bool IsTLS1_2 {
            get { return m_istls1_2; }
            set { m_istls1_2 = value; }
        }
        private bool m_istls1_2 = true;

        public bool PopbeforeSmtp {
            get { return m_PopbeforeSmtp; }
            set { m_PopbeforeSmtp = value; }
        }
        private bool m_PopbeforeSmtp = false;

        public string PopServer {
            get { return m_PopServer; }
            set { m_PopServer = value; }
        }
        private string m_PopServer = string.Empty;

        public string PopUserID {
            get { return m_PopUserID; }
            set { m_PopUserID = value; }
        }
        /// <summary>
        /// The POP user ID and the password below start empty, like the SMTP credentials.
        /// </summary>
        private string m_PopUserID = string.Empty;

        public string PopPassword {
            get { return m_PopPassword; }
            set { m_PopPassword = value; }
        }
        private string m_PopPassword = string.Empty;

        public int PopPort {
            get { return m_PopPortNo; }
            set { m_PopPortNo = value; }
        }
        /// <summary>
        /// 110 is the standard POP3 port number.
        /// </summary>
        private int m_PopPortNo = 110;

        public string FromAddress {
            get { return m_FromAddress; }
            set { m_FromAddress = value; }
        }
        /// <summary>
        /// Starts empty. The setter does not check the format of the address.
        /// </summary>
        private string m_FromAddress = string.Empty;

        public MailSetting[] Mails {
            get { return m_mails; }
            set { m_mails = value; }
        }
        /// <summary>
        /// The constructor fills this with five MailSetting objects. The setter accepts any array,
        /// including null or one of another length, so only a freshly constructed instance is sure
        /// to have five non-null entries.
        /// </summary>
        private MailSetting[] m_mails;

        public string CsvAutoPath {
            get { return m_CsvAutoPath; }
            set { m_CsvAutoPath = value; }
        }
        /// <summary>
        /// The field starts empty, but the constructor overwrites it with DEFAULT_SAVEPATH.
        /// </summary>
        private string m_CsvAutoPath = string.Empty;

        public bool IsCSVAuto {
            get { return m_iscsvAuto; }
            set { m_iscsvAuto = value; }
        }
        private bool m_iscsvAuto = false;

        public DateTime CSVAutoSaveTime {
            get { return m_csvAutoSaveTime; }
            set { m_csvAutoSaveTime = value; }
        }
        /// <summary>
        /// Starts at the fixed early value shared with LogTime.
        /// </summary>
        private DateTime m_csvAutoSaveTime = new DateTime(1900, 1, 1);

        /// <summary>
        /// 前回保存時間
        /// </summary>
        public DateTime dtCSVEnd {
            get { return m_dtcsvend; }
            set { m_dtcsvend = value; }
        }
        /// <summary>
        /// Starts at the same fixed early value until a save time is recorded.
        /// </summary>
        private DateTime m_dtcsvend = new DateTime(1900, 1, 1);

        /// <summary>
        /// LOG自動抽出画面:最終抽出日
        /// </summary>
        public DateTime dtLogAutoTime {
            get { return m_dtLogAutoTime; }
            set { m_dtLogAutoTime = value; }
        }
        /// <summary>
        /// Starts at the same fixed early value as the other timestamps.
        /// </summary>
        private DateTime m_dtLogAutoTime = new DateTime( 1900, 1, 1 );

        /// <summary>
        /// モニタメール
        /// </summary>
        public string MonitorMail {
            get { return m_MonitorMail; }
            set { m_MonitorMail = value; }
        }
        private string m_MonitorMail = string.Empty;

        /// <summary>
        /// モニタメールの時間
        /// </summary>
        public int MonitorMailTime {
            get { return m_MonitorMailTime; }
            set { m_MonitorMailTime = value; }
        }
        /// <summary>
        /// Starts at 1. Its unit is not given here.
        /// </summary>
        private int m_MonitorMailTime = 1;

        /// <summary>
        /// 前回モニタメール送信時間
        /// </summary>
        public DateTime dtMonitorMailTime {
            get { return m_dtMonitorMailTime; }
            set { m_dtMonitorMailTime = value; }
        }
        /// <summary>
        /// Starts at the same fixed early value used by the other last-time fields.
        /// </summary>
        private DateTime m_dtMonitorMailTime = new DateTime(1900, 1, 1);


        /// <summary>
        /// データベース破損の確認
        /// </summary>
        public bool IsSqlCheck {
            get { return m_issqlcheck; }
            set { m_issqlcheck = value; }
        }
        private bool m_issqlcheck = false;

        /// <summary>
        /// データのトリガのタイプ
        /// </summary>
        public int LogTriggerNum {
            get { return m_LogTriggerNum; }
            set { m_LogTriggerNum = value; }
        }
        /// <summary>
        /// The default of 1 matches the default of ReceiverData.TriggerNum.
        /// </summary>
        private int m_LogTriggerNum = 1;

        public bool IsMonitorCancel {
            get { return m_IsMonitorCancel; }
            set { m_IsMonitorCancel = value; }
        }
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool m_IsMonitorCancel = true;

        /// <summary>
        /// 計装波形処理Windowのリフレッシュ時間
        /// </summary>
        public int MonitorWait {
            get { return m_MonitorWait; }
            set { m_MonitorWait = value; }
        }
        /// <summary>
        /// 1500 at first. No unit or minimum is enforced here.
        /// </summary>
        private int m_MonitorWait = 1500;


        public PCData() {
            // Replaces the null array with five slots. Each slot then gets its own MailSetting, so
            // no two indexes share an instance.
            m_mails = new MailSetting[5];
            // The loop counter is a short, compared against a short 5, and visits indexes 0 to 4.
            for ( short i=0; i<(short)5; i++ ) {
                m_mails[i] = new MailSetting();
            }
            // Reads the DEFAULT_SAVEPATH getter once. The documents folder is resolved here, at
            // construction, and later reads of CsvAutoPath do not follow a change to that folder.
            m_CsvAutoPath = DEFAULT_SAVEPATH;
        }

        /// <summary>
        /// データ比較用にクローンを作成する
        /// </summary>
        /// <returns></returns>
        public PCData Clone() {
            // MemberwiseClone makes a shallow copy. Ints, bools, DateTimes and string references
            // are copied, but the DataTables, Hashtables, the Mails array and DBTimeOut are shared
            // with the source. A row edited in a shared table therefore shows up in both objects.
            // Comparing the copy with the source only reveals changes to copied fields or to
            // references that were reassigned.
            return (PCData)MemberwiseClone();
        }
    }

    /// <summary>
    /// Five int timeout settings with defaults of 30, 300, 1000, 30 and 30. No units or limits are
    /// given here, and each value is stored exactly as set.
    /// </summary>
    public class DBTimeOut {
        public int ndbSettingTimeOut {
            get { return m_ndbSettingTimeOut; }
            set { m_ndbSettingTimeOut = value; }
        }
        private int m_ndbSettingTimeOut = 30;

        public int ndbLogReadTimeOut {
            get { return m_ndbLogReadTimeOut; }
            set { m_ndbLogReadTimeOut = value; }
        }
        private int m_ndbLogReadTimeOut = 300;

        public int ndbLogWriteTimeOut {
            get { return m_ndbLogWriteTimeOut; }
            set { m_ndbLogWriteTimeOut = value; }
        }
        private int m_ndbLogWriteTimeOut = 1000;

        public int ndbLogExtractionTimeOut {
            get { return m_ndbLogExtractionTimeOut; }
            set { m_ndbLogExtractionTimeOut = value; }
        }
        private int m_ndbLogExtractionTimeOut = 30;

        public int ndbSummaryTimeOut {
            get { return m_ndbSummaryTimeOut; }
            set { m_ndbSummaryTimeOut = value; }
        }
        private int m_ndbSummaryTimeOut = 30;
    }

    /// <summary>
    /// One receiver's identity, trigger and monitor settings, its clock and warning state, polling
    /// values and Ethernet parameters. All of them are plain stored values, and Clone copies them
    /// shallowly.
    /// </summary>
    public class ReceiverData {
        public int Version {
            get { return m_version; }
            set { m_version = value; }
        }
        private int m_version;

        public string Name {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Has no initializer, so it is null, unlike the other string fields in this class, which
        /// start empty.
        /// </summary>
        private string m_Name;

        public int ID {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private int m_ID;

        public byte SlaveAddress {
            get { return m_SlaveAddress; }
            set { m_SlaveAddress = value; }
        }
        /// <summary>
        /// A byte, so assignable values run from 0 to 255. The default is 1.
        /// </summary>
        private byte m_SlaveAddress = 1;

        public byte TriggerNum {
            get { return m_TriggerNum; }
            set { m_TriggerNum = value; }
        }
        /// <summary>
        /// Also a byte that defaults to 1, the same default as PCData.LogTriggerNum.
        /// </summary>
        private byte m_TriggerNum = 1;

        /// <summary>
        /// モニター項目
        /// </summary>
        public string Monitor {
            get { return m_Monitor; }
            set { m_Monitor = value; }
        }
        private string m_Monitor = string.Empty;

        /// <summary>
        /// モニター項目単位
        /// </summary>
        public string MonitorUnit {
            get { return m_MonitorUnit; }
            set { m_MonitorUnit = value; }
        }
        private string m_MonitorUnit = string.Empty;

        /// <summary>
        /// 入力１
        /// </summary>
        public string Point1 {
            get { return m_Point1; }
            set { m_Point1 = value; }
        }
        private string m_Point1 = string.Empty;


        /// <summary>
        /// 入力２
        /// </summary>
        public string Point2 {
            get { return m_Point2; }
            set { m_Point2 = value; }
        }
        private string m_Point2 = string.Empty;

        /// <summary>
        /// ２点入力の有無など
        /// </summary>
        public string PointAction {
            get { return m_PointAction; }
            set { m_PointAction = value; }
        }
        private string m_PointAction = string.Empty;

        /// <summary>
        /// キーロック
        /// </summary>
        public string KeyLock {
            get { return m_KeyLock; }
            set { m_KeyLock = value; }
        }
        private string m_KeyLock = string.Empty;

        /// <summary>
        /// Int1,2動作論理
        /// </summary>
        public string Polarity {
            get { return m_Polarity; }
            set { m_Polarity = value; }
        }
        private string m_Polarity = string.Empty;

        /// <summary>
        /// 受信器内時刻
        /// </summary>
        public DateTime Clock {
            get { return m_clock; }
            set { m_clock = value; }
        }
        /// <summary>
        /// Has no initializer, so it is DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime m_clock;

        /// <summary>
        /// 変化警報ステータス
        /// </summary>
        public int WarningStatus {
            get { return m_WarningStatus; }
            set { m_WarningStatus = value; }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private int m_WarningStatus;

        public int[] Polling {
            get { return m_polling; }
            set { m_polling = value; }
        }
        /// <summary>
        /// Starts as an empty array rather than null, so callers can read Length or loop over it
        /// without a null check. The setter can still store null.
        /// </summary>
        private int[] m_polling = new int[0];


        // Ethernet
        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IP {
            get { return m_IP; }
            set { m_IP = value; }
        }
        private string m_IP = string.Empty;

        /// <summary>
        /// サブネットマスク
        /// </summary>
        public string SubnetMask {
            get { return m_SubnetMask; }
            set { m_SubnetMask = value; }
        }
        private string m_SubnetMask = string.Empty;

        /// <summary>
        /// ゲートウエイIP
        /// </summary>
        public string GatewayIP {
            get { return m_GatewayIP; }
            set { m_GatewayIP = value; }
        }
        private string m_GatewayIP = string.Empty;

        /// <summary>
        /// PrimaryのIP
        /// </summary>
        public string DnsPrimary {
            get { return m_DnsPrimary; }
            set { m_DnsPrimary = value; }
        }
        private string m_DnsPrimary = string.Empty;

        /// <summary>
        /// SecondaryのIP
        /// </summary>
        public string DnsSecondary {
            get { return m_DnsSecondary; }
            set { m_DnsSecondary = value; }
        }
        private string m_DnsSecondary = string.Empty;

        public string UserName {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        private string m_UserName = string.Empty;

        public string Password {
            get { return m_Password; }
            set { m_Password = value; }
        }
        /// <summary>
        /// Like the other Ethernet strings, it starts empty rather than null.
        /// </summary>
        private string m_Password = string.Empty;


        /// <summary>
        /// データ比較用にクローンを作成する
        /// </summary>
        /// <returns></returns>
        public ReceiverData Clone() {
            // A shallow copy. The Polling array is shared with the source, so changing one of its
            // elements affects both, while the ints, bytes, DateTime and string references are
            // copied.
            return (ReceiverData)MemberwiseClone();
        }
    }
}
