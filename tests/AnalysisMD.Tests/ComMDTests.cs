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

        public ReceiverStandIn() : this("/tmp/md8-receiver-test") { }

        internal ReceiverStandIn(string link)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/Receiver/receiver.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            m_process = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/Receiver/receiver.py") + " " + link)
            { UseShellExecute = false, RedirectStandardOutput = true });
            Link = m_process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            Process.Start("kill", m_process.Id.ToString()).WaitForExit();
            m_process.WaitForExit(5000);
        }
    }

    public class ComMDTests : IClassFixture<ReceiverStandIn>
    {
        private readonly ComMD m_com = new ComMD();
        private readonly TotalFlag m_flag = new TotalFlag();

        public ComMDTests(ReceiverStandIn receiver)
        {
            m_com.PC = new PCData { SerialPort = receiver.Link, AutoPort = false };
        }

        private ExTreeNode[] Terminals()
        {
            var routes = new List<ExTreeNode[]>();
            Assert.True(m_com.TerminalCountRead(m_flag) && m_com.RootingAllRead(m_flag.TerminalCount, routes));
            return routes.Select(r => r.Last()).ToArray();
        }

        [Fact]
        public void PortIsFoundAndReceiverIdRead()
        {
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
            Assert.True(m_com.TerminalCountRead(m_flag) && m_com.RootingAllRead(m_flag.TerminalCount, routes));
            // receiver side first: the relay, then the transmitter behind it
            Assert.Equal(new[] { 0x310001, 0x210002 }, routes[1].Select(n => n.Transmitter.ID));
            Assert.Equal(new[] { false, true }, routes[1].Select(n => n.Transmitter.Terminal));
            // written terminal first (as GetPcRootNode gives them), without the last route
            var write = routes.Select(r => Enumerable.Reverse(r).ToArray()).ToList();
            try
            {
                Assert.True(m_com.RootingAllWrite(write.Count, write.Take(3).ToList()));
                var back = new List<ExTreeNode[]>();
                Assert.True(m_com.TerminalCountRead(m_flag) && m_com.RootingAllRead(m_flag.TerminalCount, back));
                Assert.Equal(routes.Take(3).Select(r => r.Select(n => n.Transmitter.ID)), back.Select(r => r.Select(n => n.Transmitter.ID)));
            }
            finally
            {
                Assert.True(m_com.RootingAllWrite(write.Count, write));
            }
        }

        [Fact]
        public void MonitoringAndAlarmDataOfATransmitter()
        {
            ExTreeNode[] terminals = Terminals();
            ExTreeNode node = terminals[0];
            Assert.True(m_com.MonitoringData(1, node));
            CHData[] chs = node.Monitor.GetChs();
            Assert.Equal(0x210001, node.Monitor.ID);
            Assert.Equal(new[] { "℃", "%RH" }, chs.Select(c => c.Unit));
            Assert.InRange(chs[0].NearValue, 19f, 25f);
            Assert.InRange((DateTime.Now - node.Monitor.EndDate).TotalSeconds, -5, 5);

            // an upper limit below the value written to the transmitter raises the alarm
            Assert.True(m_com.TransmitterSettingRead(1, node));
            CHData ch1 = node.Transmitter.GetChs()[0];
            ch1.HiChk = true;
            ch1.HiValue = 0f;
            try
            {
                Assert.True(m_com.TransmitterSettingWrite(1, node));
                Assert.True(m_com.TerminalFlagAllRead(terminals, m_flag));
                Assert.True(m_flag.IsWarning && node.Transmitter.TotalFlag.IsWarningUpdate);
                Assert.True(m_com.WarningData(1, node));
                Assert.Equal("上限警報", node.Warning.GetChs()[0].WarningType);
                Assert.Equal(0f, node.Warning.GetChs()[0].HiValue);
                Assert.NotEqual(new DateTime(), node.Warning.EndDate);
                Assert.True(m_com.TerminalFlagAllRead(terminals, m_flag));
                Assert.False(node.Transmitter.TotalFlag.IsWarningUpdate);
            }
            finally
            {
                ch1.HiChk = false;
                Assert.True(m_com.TransmitterSettingWrite(1, node));
            }
        }

        [Fact]
        public void CollectionTriggerThenGetLogDataReturnsTheRecords()
        {
            ExTreeNode[] terminals = Terminals();
            int id = terminals[0].Transmitter.ID;
            Assert.True(m_com.LogDataBufferAllDelete());
            Assert.True(m_com.LogBeginCollectionTrigger(id, 2000));
            Assert.True(m_com.TerminalFlagAllRead(terminals, m_flag));
            Assert.True(terminals[0].Transmitter.TotalFlag.IsLogCollect);

            var block = new BufferData.LogData();
            var acc = new BufferData.LogData();
            string unmatched = string.Empty;
            Assert.True(m_com.GetLogData(block, acc, null, null, id, ref unmatched, null));
            Assert.Equal(id, block.ID);
            Assert.InRange(block.DataNum, 355, 365);   // 6 hours of history at 60 s
            Assert.Equal(block.BufferUniqueID, acc.BufferUniqueID);
            Assert.Equal(block.DataNum, acc.LogRecordDate.Count);
            Assert.Equal(block.DataNum, acc.GetChs()[1].Data.Count);
            Assert.Equal(60, ((DateTime)acc.LogRecordDate[1] - (DateTime)acc.LogRecordDate[0]).TotalSeconds);
        }

        [Fact]
        public void ClockIsReadAndWritten()
        {
            var receiver = new ReceiverData { Clock = new DateTime(2030, 1, 2, 3, 4, 5) };
            try
            {
                Assert.True(m_com.ClockWrite(receiver));
                var read = new ReceiverData();
                Assert.True(m_com.ClockRead(read));
                Assert.InRange((read.Clock - receiver.Clock).TotalSeconds, 0, 2);
            }
            finally
            {
                receiver.Clock = DateTime.Now;
                Assert.True(m_com.ClockWrite(receiver));
            }
        }

        [Fact]
        public void DroppedLinkGivesFalse()
        {
            var com = new ComMD();
            using (var receiver = new ReceiverStandIn("/tmp/md8-receiver-drop"))
            {
                com.PC = new PCData { SerialPort = receiver.Link, AutoPort = false };
                Assert.True(com.ReceiverIDRead(new ReceiverData()));
            }
            Assert.False(com.ReceiverIDRead(new ReceiverData()));
            Assert.False(com.TerminalCountRead(new TotalFlag()));
        }
    }
}
