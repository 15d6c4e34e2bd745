/*
 * Checks the SNTP clock sync against a one-shot fake server on loopback port 123, which answers a
 * single request with a fixed timestamp.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace AnalysisMD.Tests
{
    public class SntpClientTests
    {
        // The clock sync asks the SNTP server and takes its transmit time, shifted to Japan time (UTC+9).
        [Fact]
        public void ServerTimeIsReadAsJapanTime()
        {
            var utc = new DateTime(2026, 12, 14, 6, 30, 15, DateTimeKind.Utc);
            // NTP timestamps count seconds from 1900-01-01 UTC, and the cast keeps them as the
            // 32-bit seconds field.
            uint seconds = (uint)(utc - new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 123)))
            {
                Task.Run(() =>
                {
                    IPEndPoint from = null;
                    byte[] request = server.Receive(ref from);
                    byte[] reply = new byte[48];
                    reply[0] = 0x1C;
                    // Writes the seconds big-endian into bytes 40 to 43, and the fraction bytes
                    // stay zero.
                    reply[40] = (byte)(seconds >> 24); reply[41] = (byte)(seconds >> 16);
                    reply[42] = (byte)(seconds >> 8); reply[43] = (byte)seconds;
                    // Only a 48-byte request with the expected first byte gets a reply, so a
                    // malformed request is never answered.
                    if (request.Length == 48 && request[0] == 0x0B) server.Send(reply, reply.Length, from);
                });
                DateTime dt = DateTime.MinValue;
                Assert.True(new clsSntpClient("127.0.0.1").GetCurrentTime(ref dt));
                // 06:30:15 UTC plus nine hours gives 15:30:15 on the same day.
                Assert.Equal(new DateTime(2026, 12, 14, 15, 30, 15), dt);
            }
        }
    }
}
