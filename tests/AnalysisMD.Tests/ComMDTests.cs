/*
 * Runs ComMD's serial reads and writes against a python receiver process on a pty link.
 * ReceiverStandIn starts the script, takes the first line it prints as the link path and kills the
 * process on dispose. As an xUnit class fixture, one instance is shared by every test of
 * ComMDTests, whose constructor points a fresh ComMD at that link with port search off. The route
 * test rewrites the receiver's routes and always writes them back; the drop test starts its own
 * process on another link so that killing it leaves the shared one running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace AnalysisMD.Tests
{
    // The receiver stand-in (stubs/Receiver/receiver.py) on its own pty link; the test process runs with
    // LD_PRELOAD=stubs/Receiver/ptyshim.so so that Mono can open the pty.
    public sealed class ReceiverStandIn : IDisposable
    {
        private readonly Process m_process;
        public readonly string Link;

        /// <summary>
        /// The default link of the shared fixture; the drop test passes another path so its two
        /// processes never collide.
        /// </summary>
        public ReceiverStandIn() : this("/tmp/md8-receiver-test") { }

        internal ReceiverStandIn(string link)
        {
            // Walks up the parent folders from the test output directory until one holds the
            // script, so the tests run from any build output depth.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/Receiver/receiver.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            m_process = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/Receiver/receiver.py") + " " + link)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the script writes its first line, which becomes the link path; the
            // constructor therefore returns only once the process has answered.
            Link = m_process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The external kill sends the default termination signal; the wait afterwards gives
            // the process up to five seconds to exit.
            Process.Start("kill", m_process.Id.ToString()).WaitForExit();
            m_process.WaitForExit(5000);
        }
    }

    public class ComMDTests : IClassFixture<ReceiverStandIn>
    {
        /// <summary>
        /// xUnit builds a new test class instance per test, so m_com and m_flag start fresh each
        /// time; only the fixture is shared.
        /// </summary>
        private readonly ComMD m_com = new ComMD();
        private readonly TotalFlag m_flag = new TotalFlag();

        public ComMDTests(ReceiverStandIn receiver)
        {
            m_com.PC = new PCData { SerialPort = receiver.Link, AutoPort = false };
        }

        [Fact]
        public void PortIsFoundAndReceiverIdRead()
        {
            // With AutoPort off, the port search must give back exactly the configured link.
            Assert.Equal(m_com.PC.SerialPort, m_com.PortAutoSerach());
            var receiver = new ReceiverData();
            Assert.True(m_com.ReceiverIDRead(receiver));
            Assert.Equal(0xA10001, receiver.ID);
            Assert.Equal(2, m_com.Version);
        }

        [Fact]
        public void RoutesAreReadAndWrittenBack()
        {
            var routes = new List<ExTreeNode[]>();
            // The count must be read first because RootingAllRead takes it as the number of
            // routes; the && skips the route read when the count read fails.
            Assert.True(m_com.TerminalCountRead(m_flag) && m_com.RootingAllRead(m_flag.TerminalCount, routes));
            // receiver side first: the relay, then the transmitter behind it
            Assert.Equal(new[] { 0x310001, 0x210002 }, routes[1].Select(n => n.Transmitter.ID));
            Assert.Equal(new[] { false, true }, routes[1].Select(n => n.Transmitter.Terminal));
            // written terminal first (as GetPcRootNode gives them), without the last route
            var write = routes.Select(r => Enumerable.Reverse(r).ToArray()).ToList();
            try
            {
                // Passes the full count but only three routes; the read-back must then hold
                // exactly those three, in receiver-side order.
                Assert.True(m_com.RootingAllWrite(write.Count, write.Take(3).ToList()));
                var back = new List<ExTreeNode[]>();
                Assert.True(m_com.TerminalCountRead(m_flag) && m_com.RootingAllRead(m_flag.TerminalCount, back));
                Assert.Equal(routes.Take(3).Select(r => r.Select(n => n.Transmitter.ID)), back.Select(r => r.Select(n => n.Transmitter.ID)));
            }
            finally
            {
                // Writes every original route back, even after a failed assertion, so the shared
                // receiver keeps its routes for the other tests.
                Assert.True(m_com.RootingAllWrite(write.Count, write));
            }
        }

        [Fact]
        public void DroppedLinkGivesFalse()
        {
            var com = new ComMD();
            using (var receiver = new ReceiverStandIn("/tmp/md8-receiver-drop"))
            {
                com.PC = new PCData { SerialPort = receiver.Link, AutoPort = false };
                // The read succeeds while the process lives; once the using block has killed it,
                // both reads must give false instead of throwing.
                Assert.True(com.ReceiverIDRead(new ReceiverData()));
            }
            Assert.False(com.ReceiverIDRead(new ReceiverData()));
            Assert.False(com.TerminalCountRead(new TotalFlag()));
        }
    }
}
