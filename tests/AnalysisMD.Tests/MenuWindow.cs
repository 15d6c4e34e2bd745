using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The GUI tests share one database and one settings folder: no two test classes run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AnalysisMD.Tests
{
    // Runs a test in an application domain of its own, where the program can be started as its entry assembly.
    // The test is a lambda that captures nothing; what it throws comes back as the test's failure.
    public class ProgramDomain : MarshalByRefObject
    {
        public static void Run(Action test)
        {
            AppDomain domain = AppDomain.CreateDomain("AnalysisMD", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var runner = (ProgramDomain)domain.CreateInstanceAndUnwrap(typeof(ProgramDomain).Assembly.FullName, typeof(ProgramDomain).FullName);
                string failure = runner.Invoke(test.Method.DeclaringType.AssemblyQualifiedName, test.Method.Name);
                if (failure != null) throw new Xunit.Sdk.XunitException(failure);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public string Invoke(string type, string method)
        {
            Type t = Type.GetType(type);
            MethodInfo m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
            object target = m.IsStatic ? null : t.GetField("<>9", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            try { m.Invoke(target, null); return null; }
            catch (TargetInvocationException e) { return e.InnerException.ToString(); }
        }
    }

    // The program as Program.Main starts it (inside ProgramDomain.Run), on a new database of the SQL Server
    // stand-in (scripts/test.sh) and a receiver stand-in started here, with the settings that point at them
    // put in before the first start, as scripts/start.sh does.
    public sealed class MenuWindow : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly ReceiverStandIn Receiver = new ReceiverStandIn("/tmp/md8-receiver-menu");
        public frmMenu Form;
        readonly Thread m_ui;

        // fresh false: a restart on the database and settings folder the last start left;
        // args: Program.Main's arguments (a system backup file to restore at start)
        public MenuWindow(bool fresh = true, params string[] args)
        {
            string settings = new PCData().DEFAULT_SETTINGPATH.Replace('\\', '/');
            if (fresh)
            {
                if (Directory.Exists(settings)) Directory.Delete(settings, true);
                using (LogDataDb db = new LogDataDb()) db.DeleteDB();
                LogDataDbStart.Start();
                foreach (object[] item in new[] {
                    new object[] { "ポート自動設定", null, null, false }, new object[] { "シリアルポート", Receiver.Link, null, null },
                    new object[] { "SMTPサーバー名", "127.0.0.1", null, null }, new object[] { "SMTPポート番号", null, 2525, null },
                    new object[] { "SMTP送信時認証", null, null, false }, new object[] { "時計同期設定", null, null, false } })
                    Sql("INSERT INTO 設定データ (項目名称, 設定値string, 設定値int, 設定値bool) VALUES (@p0, @p1, @p2, @p3)", item);
            }

            // Program.Main, run in this domain so that the program is its entry assembly (SettingData goes to its folder)
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnalysisMD.exe");
            m_ui = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe, args));
            m_ui.Start();
            // up when the watch has started (frmMenu_Shown)
            for (DateTime end = DateTime.Now.AddMinutes(2); Form == null || Field<System.Threading.Timer>("m_tmrWatch") == null; Thread.Sleep(200))
            {
                Assert.True(DateTime.Now < end && m_ui.IsAlive, "the main window never came up");
                Form = Application.OpenForms.OfType<frmMenu>().FirstOrDefault();
            }
        }

        // A statement or query on the program's database; values go in as @p0, @p1 …
        public static object Sql(string sql, params object[] values)
        {
            using (LogDataDb db = new LogDataDb())
            using (SqlConnection cn = new SqlConnection(db.ConnectionSQLServer()))
            {
                cn.Open();
                SqlCommand cm = new SqlCommand(sql, cn);
                for (int i = 0; i < values.Length; i++) cm.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return cm.ExecuteScalar();
            }
        }

        public static int Count(string sql, params object[] values) { return Convert.ToInt32(Sql(sql, values)); }

        // A field of the main window (the designer's controls and the m_ fields).
        public T Field<T>(string name) { return (T)typeof(frmMenu).GetField(name, Any).GetValue(Form); }

        // Runs f on the UI thread and waits for it.
        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }

        // A menu handler as a click runs it; it may open a modal dialog, so this does not wait.
        public void Click(string handler)
        {
            MethodInfo m = typeof(frmMenu).GetMethod(handler, Any);
            Form.BeginInvoke((MethodInvoker)(() => m.Invoke(Form, new object[] { Form, EventArgs.Empty })));
        }

        // Waits up to seconds for cond, asked on the UI thread.
        public bool Until(Func<bool> cond, int seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
                if (!Form.IsDisposed && Ui(cond)) return true;
            return false;
        }

        // The open form of type T, once it is shown.
        public T Open<T>(int seconds = 30) where T : Form
        {
            T found = null;
            Until(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, seconds);
            return found;
        }

        // Presses the button of the message box that is open until the box closes (its text is returned), or null
        // when none comes: a box shown before its modal loop runs may miss the first press.
        public string Answer(string button, int seconds = 30)
        {
            string text = null;
            Form pressed = null;
            Func<bool> press = () =>
            {
                if (pressed != null && !pressed.Visible) return true;
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                Button b = box?.Controls.OfType<Button>().FirstOrDefault(c => c.Text == button);
                if (b == null) return false;
                // Mono's message box draws its text itself (msgbox_text), it has no label
                text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box) ?? "";
                pressed = box;
                b.PerformClick();
                return false;
            };
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                if (Form.IsDisposed) return pressed != null ? text : null;
                try { if (Ui(press)) return text; }
                catch (InvalidOperationException) when (pressed != null) { return text; }   // the window closed with the box
            }
            return null;
        }

        // 終了: the confirmation answered Yes, then the window's thread ends.
        public void Exit()
        {
            Click("終了ToolStripMenuItem_Click");
            Assert.NotNull(Answer("Yes"));
            Assert.True(m_ui.Join(TimeSpan.FromSeconds(60)), "the program did not end");
        }

        public void Dispose()
        {
            if (m_ui.IsAlive)
            {
                try { Form.BeginInvoke((MethodInvoker)(() => Form.Close())); Answer("Yes", 10); }
                catch (InvalidOperationException) { }   // the window is gone already, only its thread is ending
                m_ui.Join(TimeSpan.FromSeconds(60));
            }
            Receiver.Dispose();
        }
    }
}
