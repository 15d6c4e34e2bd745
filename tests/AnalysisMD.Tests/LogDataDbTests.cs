/*
 * Tests LogDataDb against a live SQL Server database that every test in the file shares. xUnit
 * builds the LogDataDbStart fixture once for LogDataDbTests. It drops the database, runs the same
 * creation path as the program's first start, and then stores a known GlobalData that later tests
 * read back. Each helper opens its own LogDataDb and disposes it, so no connection is held between
 * calls. Because rows persist across tests, each test uses its own transmitter IDs, names or user
 * IDs, or filters its results down to them. SettingFileTests works on the encrypted settings file
 * rather than the database, and runs inside ProgramDomain.Run.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace AnalysisMD.Tests
{
    // The program's first start against the SQL Server stand-in (scripts/test.sh starts it on a fresh folder):
    // the database is dropped, created as frmMenu.InitTableCheck does, then filled as InitProcess does.
    public class LogDataDbStart
    {
        /// <summary>
        /// xUnit calls this once before the first test of LogDataDbTests, so every test there
        /// starts from the database this builds.
        /// </summary>
        public LogDataDbStart()
        {
            // Dropping first makes Start create the database and tables from nothing rather than
            // finding those of an earlier run.
            using (LogDataDb db = new LogDataDb()) db.DeleteDB();
            Start();
            // These values are asserted by SettingsAreWrittenUpdatedAndReadBack and
            // GroupNamesAndColoursAreUpdatedAndReadBack. Changing one here means changing the
            // matching assertion there.
            GlobalData data = new GlobalData();
            data.PC.SerialPort = "/tmp/md8-receiver";
            data.PC.SmtpServer = "127.0.0.1";
            data.PC.SmtpPort = 2525;
            data.PC.IsWarningMail = true;
            data.PC.LogTime = new DateTime(2026, 12, 14, 3, 30, 0);
            data.Security.HighLevel = "管理者";
            data.Group.GroupName1 = "第1倉庫";
            // ChangeDataBase writes db.Data, so Data must be assigned before the call. The tables
            // must already exist, which Start guarantees by returning only after creation
            // finishes.
            using (LogDataDb db = new LogDataDb()) { db.Data = data; db.ChangeDataBase(); }
        }

        // frmMenu.InitTableCheck: NewSqlServerDBCreate on its own thread, waiting for IsDBTableCreate to fall.
        public static void Start()
        {
            LogDataDb db = new LogDataDb();
            // The flag is raised before the thread starts; otherwise the loop below could see it
            // still false and return before creation has begun.
            db.IsDBTableCreate = true;
            new Thread(db.NewSqlServerDBCreate) { IsBackground = true }.Start();
            // Polls up to 3000 times at 10 ms, about thirty seconds, then fails the fixture and so
            // every test in the class.
            for (int i = 0; db.IsDBTableCreate; i++)
            {
                Assert.True(i < 3000, "NewSqlServerDBCreate never cleared IsDBTableCreate");
                Thread.Sleep(10);
            }
        }
    }

    public class LogDataDbTests : IClassFixture<LogDataDbStart>
    {
        /// <summary>
        /// Receives the error text that the Read methods return by ref; tests assert it is still
        /// empty once their reads are done.
        /// </summary>
        string m_msg = string.Empty;

        /// <summary>
        /// Uses the connection string LogDataDb builds, so raw SQL reaches the same database as the
        /// code under test. It returns the first column of the first row.
        /// </summary>
        static object Scalar(string sql)
        {
            using (LogDataDb db = new LogDataDb())
            using (SqlConnection cn = new SqlConnection(db.ConnectionSQLServer()))
            {
                cn.Open();
                return new SqlCommand(sql, cn).ExecuteScalar();
            }
        }

        /// <summary>
        /// Copies the typed rows into an array so tests can use LINQ, Single and indexes on them.
        /// </summary>
        static R[] Rows<R>(ds.dsLogData.TypedTable<R> table) where R : System.Data.DataRow { return table.Rows.Cast<R>().ToArray(); }

        static GlobalData ReadSettings()
        {
            // GetALLSettingData fills db.Data from the database, so the returned object shows the
            // settings as stored, not as last assigned.
            using (LogDataDb db = new LogDataDb()) { db.GetALLSettingData(); return db.Data; }
        }

        // A transmitter whose collected records (CH1 only, in ℃) start at first, one every sec seconds.
        static ExTreeNode Terminal(int id, int sec, DateTime first, params float[] ch1)
        {
            // Record i is dated first plus i*sec seconds: with sec 60 and values 5 and 6, the
            // dates are first and first plus one minute.
            ExTreeNode t = new ExTreeNode();
            t.Transmitter.ID = id;
            BufferData.LogData log = t.LogData;
            log.ID = id;
            log.Sampling.TotalSec = sec;
            // Only the first channel is set up and filled; the other channels keep whatever GetChs
            // gives them.
            CHData ch = log.GetChs()[0];
            ch.Unit = "℃";
            ch.Decimal = 1;
            ch.Enabled = true;
            for (int i = 0; i < ch1.Length; i++)
            {
                log.LogRecordDate.Add(first.AddSeconds(i * sec));
                ch.Data.Add(ch1[i]);
                ch.UnitList.Add("℃");
            }
            // DataNum must match the number of values added, so it is set after the loop.
            log.DataNum = ch1.Length;
            return t;
        }

        static void Save(params ExTreeNode[] terminals)
        {
            // LogDataUpdateAndInsert returns an empty string when it succeeds; any text it returns
            // fails the test.
            using (LogDataDb db = new LogDataDb()) Assert.Equal(string.Empty, db.LogDataUpdateAndInsert(terminals, new PCData()));
        }

        static float[] Values(ExTreeNode t, DateTime start, DateTime end)
        {
            string msg = string.Empty;
            using (LogDataDb db = new LogDataDb())
                return Rows(db.LogDataPeriodExtractSQLServer(start, end, t, ref msg)).Select(r => r.CH1).ToArray();
        }

        [Fact]
        public void DatabaseAndTablesAreCreatedAtFirstStartAndKeptAtTheNext()
        {
            // The assertion message is the table name, so a failure names the missing table.
            foreach (string table in new[] { "収録データ", "警報履歴", "操作履歴", "結合データ", "ユーザー一覧", "パスワード履歴", "ユーザーID履歴", "スケーリング設定",
                "トレンドグラフ単位一覧", "送信器単位一覧", "一覧データ", "設定データ", "受信器設定", "送信器設定", "グループ設定", "メールアドレス設定" })
                Assert.True(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID('dbo." + table + "')")) == 1, table);
            // Adds a row so that the second creation run below can be seen to keep existing data.
            using (LogDataDb db = new LogDataDb())
                Assert.True(db.InsertOperationHistory("start", "起動", "アプリケーションの起動/終了", "アプリケーションの起動"));
            int rows = Convert.ToInt32(Scalar("SELECT COUNT(*) FROM 操作履歴"));

            // A second creation run finds the tables already present; the unchanged row count
            // shows it neither recreated nor emptied them.
            LogDataDbStart.Start();

            Assert.Equal(rows, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM 操作履歴")));
        }

        [Fact]
        public void SettingsAreWrittenUpdatedAndReadBack()
        {
            // A one-channel transmitter after a collection (TRANSMITTER_NUMUNIT): its 送信器設定 row has no 単位2.
            Save(Terminal(0x100, 60, new DateTime(2026, 1, 5), 5f, 6f));
            // After the two values saved above, the 収録データ数 asserted below is 2.
            using (LogDataDb db = new LogDataDb()) db.UpdateTransmitterDataNumUnit(new PCData());

            GlobalData data = ReadSettings();
            Assert.Equal(2, Rows(data.PC.TbTrn).Single(r => r.送信器ID == 0x100).収録データ数);
            Assert.Equal("/tmp/md8-receiver", data.PC.SerialPort);
            Assert.Equal(2525, data.PC.SmtpPort);
            Assert.True(data.PC.IsWarningMail);
            Assert.Equal(new DateTime(2026, 12, 14, 3, 30, 0), data.PC.LogTime);
            Assert.Equal("管理者", data.Security.HighLevel);

            data.PC.SerialPort = "/tmp/md8-other";
            data.PC.SmtpPort = 587;
            data.PC.IsTLS1_2 = true;    // not among the rows InsertSettingData writes: added by the update
            data.Security.HighLevel = "責任者";
            data.Security.PassHistory = 5;
            using (LogDataDb db = new LogDataDb())
            {
                db.UpdateSettingData(data.PC);
                Assert.True(db.UpdateSecurityData(data.Security));
            }

            data = ReadSettings();
            Assert.Equal("/tmp/md8-other", data.PC.SerialPort);
            Assert.Equal(587, data.PC.SmtpPort);
            Assert.True(data.PC.IsTLS1_2);
            Assert.Equal("127.0.0.1", data.PC.SmtpServer);
            Assert.Equal("責任者", data.Security.HighLevel);
            Assert.Equal(5, data.Security.PassHistory);
        }

        [Fact]
        public void OperationHistoryIsReadByPeriodAndByUser()
        {
            // The window reaches one second before and one second after the two inserts, so both
            // fall inside it.
            DateTime from = DateTime.Now.AddSeconds(-1);
            using (LogDataDb db = new LogDataDb())
            {
                Assert.True(db.InsertOperationHistory("opA", "操作者A", "ログイン/ログアウト", "ログイン"));
                Assert.True(db.InsertOperationHistory("opB", "操作者B", "PC設定", "設定変更", "コメント", "ボーレート 9600"));
                DateTime to = DateTime.Now.AddSeconds(1);

                var b = Rows(db.ReadOpHistoryUserID("opB", ref m_msg)).Single();
                Assert.Equal(new[] { "操作者B", "PC設定", "設定変更", "コメント", "ボーレート 9600" }, new[] { "フルネーム", "分類", "操作内容", "コメント", "詳細情報" }.Select(c => b[c]));
                // Only user IDs starting with op are kept, because other tests add rows in the
                // same period, such as the start row. opA must come before opB.
                Assert.Equal(new[] { "opA", "opB" }, Rows(db.ReadOpHistoryPeriod(from, to, ref m_msg)).Select(r => (string)r["ユーザーID"]).Where(u => u.StartsWith("op")));
                Assert.Single(Rows(db.ReadOpHistoryUserIDPeriod("opA", from, to, ref m_msg)));
                // A window that ends an hour before the inserts returns nothing.
                Assert.Empty(Rows(db.ReadOpHistoryUserIDPeriod("opA", from.AddDays(-1), from.AddHours(-1), ref m_msg)));
                Assert.Contains("opB", db.ReadOpHistoryGroupUserID());
                Assert.Equal(string.Empty, m_msg);
            }
        }

        [Fact]
        public void AlarmHistoryIsInsertedAndReadByNameAndPeriod()
        {
            DateTime at = new DateTime(2026, 5, 1, 12, 0, 0);
            BufferData.WarningData warning = new BufferData.WarningData { ID = 0x501, Name = "冷凍庫", EndDate = at, ChNum = 1, WarningEqu = 2 };
            CHData ch = warning.GetChs()[0];
            ch.Data.Add(-18.5f);
            ch.Unit = "℃";
            ch.WarningMea = 1;
            ds.dsLogData.送信器設定DataTable trn = new ds.dsLogData.送信器設定DataTable();
            // Maps transmitter 0x501 to its name for the data loss inserts.
            trn.Rows.Add(0x501, "冷凍庫");
            using (LogDataDb db = new LogDataDb())
            {
                Assert.True(db.InsertWarningHistory(warning));
                // A loss thirty minutes after the alarm has no alarm row at its time, so it adds a
                // second row.
                Assert.True(db.InsertDataLossHistory(trn, at.AddMinutes(30), warning, true));
                // a loss at the time of the alarm row marks that row
                Assert.True(db.InsertDataLossHistory(trn, at, warning, true));

                var rows = Rows(db.ReadWarningHistoryName("冷凍庫", ref m_msg));
                Assert.Equal(2, rows.Length);
                Assert.Equal(new object[] { -18.5f, "℃", 1, 2 }, new object[] { rows[0].CH1, rows[0].単位1, rows[0].CH1測定警報, rows[0].機器異常警報 });
                Assert.Equal(1, rows[1].データ欠損警報);
                Assert.Equal(1, rows[0].データ欠損警報);
                // The window from one minute to one hour after the alarm holds only the loss row.
                Assert.Equal(at.AddMinutes(30), Rows(db.ReadWarningHistoryNamePeriod("冷凍庫", at.AddMinutes(1), at.AddHours(1), ref m_msg)).Single().発生日時);
                Assert.Equal(2, db.ReadWarningHistoryPeriod(at, at.AddHours(1), ref m_msg).Rows.Count);
                // A different transmitter name matches none of these rows.
                Assert.Empty(Rows(db.ReadWarningHistoryNamePeriod("冷蔵庫", at, at.AddHours(1), ref m_msg)));
                Assert.Equal(string.Empty, m_msg);
            }
        }

        [Fact]
        public void RecordedDataIsInsertedWithGapRowsUpdatedAndReadWithItsDataLoss()
        {
            DateTime t0 = new DateTime(2026, 1, 10, 10, 0, 0);
            // Records at 10:00, 10:01 and 10:02. The next save starts at 10:05, leaving 10:03 and
            // 10:04 without records.
            Save(Terminal(0x200, 60, t0, 20.5f, 21f, 21.5f));
            Save(Terminal(0x200, 60, t0.AddMinutes(5), 22f, 22.5f));     // 10:03 and 10:04 become gap rows
            Save(Terminal(0x200, 60, t0.AddMinutes(3), 23f));            // fills the gap row at 10:03

            // With no values, this terminal only supplies the ID and sampling that the reads key
            // on.
            ExTreeNode t = Terminal(0x200, 60, t0);
            // 23 is the 10:03 gap row filled by the third save; 65536 is what the still unfilled
            // 10:04 gap row reads back as.
            Assert.Equal(new[] { 20.5f, 21f, 21.5f, 23f, 65536f, 22f, 22.5f }, Values(t, t0, t0.AddHours(1)));
            string msg = string.Empty;
            using (LogDataDb db = new LogDataDb())
            {
                // Seven rows: five records plus the two gap rows.
                Assert.Equal(7, db.LogDataPeriodAllExtractSQLServer(t0, t0.AddHours(1), new[] { t }, ref msg).Rows.Count);
                // DataLossExtract writes its results into t.LogData. The last record is at 10:06,
                // and the one unfilled gap at 10:04 is both the start and the end of the loss.
                db.DataLossExtract(t, new PCData());
            }
            Assert.Equal(t0.AddMinutes(6), t.LogData.LastDate);
            Assert.Equal(60, t.LogData.LastSampling.TotalSec);
            Assert.Equal(t0.AddMinutes(4), t.LogData.LossStartDate);
            Assert.Equal(t0.AddMinutes(4), t.LogData.LossEnddate);

            // a merge file whose second record does not parse (its unit holds a comma) is not counted as imported
            string dir = Path.Combine(Path.GetTempPath(), "import-unparsed");
            // The folder name is fixed, and WriteAllLines replaces temp.csv, so a rerun overwrites
            // the earlier file.
            Directory.CreateDirectory(dir);
            File.WriteAllLines(dir + "/temp.csv", new[] { "日付,送信器ID,CH1,単位1,CH2,単位2,収録間隔",
                t0 + ",513,20.5,℃,,,60", t0.AddMinutes(1) + ",513,21,mg,L,,,60" }, System.Text.Encoding.GetEncoding("Shift_JIS"));
            using (LogDataDb db = new LogDataDb())
                Assert.Equal(0, db.InsertImportTable(new DataBaseData { p_ImportExportpath = dir }, new PCData()));
        }

        [Fact]
        public void UsersKeepPasswordAndUserIDHistoryAndRefuseADuplicateID()
        {
            using (LogDataDb db = new LogDataDb())
            {
                // UserIDCheck returns true while the ID is unused and false once a user holds it.
                Assert.True(db.UserIDCheck("yamada"));
                Assert.True(db.InsertUserData(new UserData { UserID = "yamada", FullName = "山田 太郎", Passward = "pass1", Auth = "管理者", IsMiddleLevel = false, IsAuthor = false }));
                Assert.False(db.UserIDCheck("yamada"));
                Assert.True(db.InsertUserIDHistory("yamada", 5));
                Assert.False(db.UserIDHistoryCheck("yamada"));
                Assert.True(db.UpdateUserDataPassward("pass2", "yamada"));
                Assert.True(db.InsertPasswardHistory("yamada", "pass2", 3));
                Assert.False(db.PasswardHistoryCheck("yamada", "pass2"));
                // Only passwords already in the history are refused: pass2 was recorded, pass3 was
                // not.
                Assert.True(db.PasswardHistoryCheck("yamada", "pass3"));
                // A second insert with the same ID still returns true, but the assertions below
                // show the stored row keeps the first user's name and the updated password.
                Assert.True(db.InsertUserData(new UserData { UserID = "yamada", FullName = "別人", Passward = "x", Auth = "一般" }));

                var user = Rows(db.ReadUserData()).Where(r => r.ユーザーID == "yamada").Single();
                Assert.Equal(new object[] { "山田 太郎", "pass2", (byte)10 }, new object[] { user.フルネーム, user.パスワード, user.電子署名権限 });

                Assert.True(db.DeleteUserData("yamada"));
                Assert.True(db.UserIDCheck("yamada"));
                // Deleting the user frees the ID and clears its password history, but the ID
                // history keeps it, so the ID still cannot be reused.
                Assert.True(db.PasswardHistoryCheck("yamada", "pass2"));
                Assert.False(db.UserIDHistoryCheck("yamada"));
            }
        }

        [Fact]
        public void UnitListEntriesAreAddedRenamedAndDeleted()
        {
            using (LogDataDb db = new LogDataDb())
            {
                Assert.True(db.InsertUnitList("kPa", 2));
                // Inserting the same unit twice returns true both times, yet the Single below
                // shows only one row is stored.
                Assert.True(db.InsertUnitList("kPa", 2));
                var row = Rows(db.ReadUnitListData()).Where(r => r.単位 == "kPa").Single();
                Assert.Equal(2, row.少数点位置);

                db.UpdateUnitList("kPa", "MPa", 3);
                var units = Rows(db.ReadUnitListData());
                Assert.DoesNotContain(units, r => r.単位 == "kPa");
                Assert.Equal(3, units.Where(r => r.単位 == "MPa").Single().少数点位置);

                // row.ID was read before the rename, so this delete working shows UpdateUnitList
                // kept the row's ID.
                Assert.True(db.DeleteUnitList(row.ID));
                Assert.DoesNotContain(Rows(db.ReadUnitListData()), r => r.単位 == "MPa");
                // Deleting a row that no longer exists returns false.
                Assert.False(db.DeleteUnitList(row.ID));
            }
        }

        [Fact]
        public void GroupNamesAndColoursAreUpdatedAndReadBack()
        {
            GroupData group = ReadSettings().Group;
            Assert.Equal("第1倉庫", group.GroupName1);
            group.GroupName2 = "第2倉庫";
            group.GroupColor2 = Color.FromArgb(255, 10, 20, 30);
            // An empty transmitter table is passed, so only the group settings themselves are
            // written.
            using (LogDataDb db = new LogDataDb()) db.UpdateALLGroupData(group, new ds.dsLogData.送信器設定DataTable());

            using (LogDataDb db = new LogDataDb())
            {
                db.ReadGroupData(ref m_msg);
                // Group 6 was never changed, so it reads back with the name it already had.
                Assert.Equal(new[] { "第1倉庫", "第2倉庫", "グループ6" }, new[] { db.Data.Group.GroupName1, db.Data.Group.GroupName2, db.Data.Group.GroupName6 });
                // Compared through ToArgb, because Color equality also compares how the colour was
                // made, not only its channels.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), db.Data.Group.GroupColor2.ToArgb());
                Assert.Equal(string.Empty, m_msg);
            }
        }

        [Fact]
        public void ListDataIsWrittenUpdatedAndCleared()
        {
            ExTreeNode t = new ExTreeNode();
            t.Transmitter.ID = 0x601;
            t.Transmitter.TerminalNo = 3;
            t.Transmitter.GroupNo = 2;
            t.Monitor.EndDate = new DateTime(2026, 6, 1, 9, 0, 0);
            CHData ch = t.Monitor.GetChs()[0];
            ch.Enabled = true;
            ch.Unit = "%RH";
            ch.NearValue = 55.5f;
            t.Info.WarningTypeCH1 = "上限警報";
            using (LogDataDb db = new LogDataDb())
            {
                db.UpdateItiranData(new[] { t }, true);
                ch.NearValue = 60f;
                // The second write with a changed value updates the same row; Single below fails
                // if it added another.
                db.UpdateItiranData(new[] { t }, true);

                var row = Rows(db.ReaditiranData()).Single();
                Assert.Equal(new object[] { 0x601, (byte)3, 60f, "%RH", "上限警報", (byte)2 }, new object[] { row.送信器ID, row.端末番号, row.CH1, row.単位1, row.CH1測定警報, row.グループ });

                db.AllDeleteItiranData();
                Assert.Empty(Rows(db.ReaditiranData()));
            }
        }
    }

    // The encrypted settings file MD.enc. SettingData moves to the entry assembly's folder, which only the started
    // program's domain has, so this runs beside the program.
    public class SettingFileTests
    {
        [Fact]
        public void EncryptedSettingsFileGivesThePCSettingsBack() => ProgramDomain.Run(() =>
        {
            using (new MenuWindow())
            {
                SettingData setting = new SettingData();
                PCData pc = new PCData { IsWizard = false, AutoPort = false, SerialPort = "/tmp/md8-receiver", BaudRate = 19200, SmtpServer = "127.0.0.1", SmtpPort = 2525 };
                pc.Mails[1].SendAddress = "watch@example.com";
                pc.Mails[1].IsGroup3 = true;
                setting.WritePCData(pc);
                // ReadPCData reads from the file both writes left, after WriteAutoLogTime.
                setting.WriteAutoLogTime(pc);    // as frmMenu's save follows it

                PCData back = setting.ReadPCData();
                Assert.False(back.IsWizard);
                Assert.Equal(new object[] { false, "/tmp/md8-receiver", 19200, "127.0.0.1", 2525, "watch@example.com", true },
                    new object[] { back.AutoPort, back.SerialPort, back.BaudRate, back.SmtpServer, back.SmtpPort, back.Mails[1].SendAddress, back.Mails[1].IsGroup3 });
            }
        });
    }
}
