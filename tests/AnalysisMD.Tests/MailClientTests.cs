/*
 * Sends mail through clsMailClient to a local SMTP server that stores each received mail as a file
 * in a maildir folder. The Send helper makes the connect, send and close calls in order and
 * returns the first non-empty error text, or an empty string when the mail was sent. One test
 * decodes the stored mail with Python's email package and compares subject, body, attachment name
 * and attachment bytes. The other checks that a refused recipient and an unreachable port come
 * back as error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace AnalysisMD.Tests
{
    // Needs aiosmtpd on 127.0.0.1:2525 storing mails in the maildir /tmp/analysismd-mail (scripts/test.sh starts it).
    public class MailClientTests
    {
        const string MailDir = "/tmp/analysismd-mail";

        // The calls frmMenu.SendMailData makes: settings, connect, send, close; "" means sent.
        static string Send(int port, string[] to, string subject, string body, string file)
        {
            var client = new clsMailClient
            {
                SmtpServer = "127.0.0.1", SmtpPort = port, SmtpWaitTime = 300, SmtpTimeOut = 10 * 1000,
                IsSSLTLS = 0, IsAutoSSLTLS = true, IsAllLine = true,
            };
            // An empty file path means no attachment. Otherwise the client gets the file name and
            // the file bytes as base64.
            string name = file == string.Empty ? string.Empty : Path.GetFileName(file);
            string data = file == string.Empty ? string.Empty : Convert.ToBase64String(File.ReadAllBytes(file));
            string echo = string.Empty;
            string ret = client.SmtpConnect(false, true, ref echo);
            if (ret != string.Empty) return ret;
            ret = client.SendMail("md8@example.com", to, subject, body, name, data, false, ref echo);
            if (ret != string.Empty) return ret;
            // The echo holds the dialogue with the server. A 250- line is a multi-line reply,
            // which shows EHLO was answered with an extension list.
            Assert.Contains("EHLO ", echo);
            Assert.Contains("\r\n250-", echo);
            return client.SmtpClose();
        }

        [Fact]
        public void JapaneseMailWithAttachmentArrivesIntact()
        {
            // A unique recipient picks out this test's mail among everything stored in the
            // maildir.
            string to = Guid.NewGuid().ToString("N") + "@example.com";
            string file = Path.Combine(Path.GetTempPath(), "一覧データ.csv");
            byte[] csv = Encoding.GetEncoding("shift_jis").GetBytes("受信器,送信器,温度\r\n1,2,-5.3℃\r\n");
            File.WriteAllBytes(file, csv);
            string subject = "「受信器 0001」からの警報（テスト送信です）";
            // The line that starts with a period checks that the client escapes it, since a bare
            // period at the start of a line ends an SMTP message body.
            string body = "2026/12/14 15:30:00 送信\r\n送信器2 CH1 上限警報\r\n.行頭のピリオド";

            Assert.Equal(string.Empty, Send(2525, new[] { to }, subject, body, file));

            // Python's email package decodes what the server stored: subject, text, file name, file bytes.
            string script = Path.GetTempFileName();
            // Each value is printed as base64 on its own line. This lets multi-line or non-ASCII
            // text survive reading stdout and splitting on newlines.
            File.WriteAllText(script, "import glob,sys,base64,email\nfrom email import policy\n" +
                "for p in glob.glob(sys.argv[1] + '/new/*'):\n" +
                " m = email.message_from_binary_file(open(p, 'rb'), policy=policy.default)\n" +
                " if sys.argv[2] in m['To']:\n" +
                "  a = next(m.iter_attachments())\n" +
                "  for v in (m['Subject'].encode(), m.get_body().get_content().encode(), a.get_filename().encode(), a.get_content()):\n" +
                "   print(base64.b64encode(v).decode())\n");
            var psi = new ProcessStartInfo("python3", script + " " + MailDir + " " + to) { UseShellExecute = false, RedirectStandardOutput = true };
            string[] got;
            using (var p = Process.Start(psi)) { got = p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries); p.WaitForExit(); }
            File.Delete(script);
            File.Delete(file);
            Func<int, string> text = i => Encoding.UTF8.GetString(Convert.FromBase64String(got[i]));
            Assert.Equal(4, got.Length);
            Assert.Equal(subject, text(0));
            // The decoder returns the body with LF line ends and a trailing newline, so both sides
            // are normalised before comparing.
            Assert.Equal(body.Replace("\r\n", "\n"), text(1).TrimEnd('\n'));
            Assert.Equal("一覧データ.csv", text(2));
            Assert.Equal(csv, Convert.FromBase64String(got[3]));
        }

        // A recipient the server refuses, and a server nobody answers on, come back as the error text.
        [Fact]
        public void RefusedRecipientAndUnreachableServerReturnTheError()
        {
            // The server refuses a@b@c with a 553 reply. The returned error holds both the RCPT TO
            // command and that code.
            string ret = Send(2525, new[] { "a@b@c" }, "件名", "本文", string.Empty);
            Assert.Contains("RCPT TO:<a@b@c>", ret);
            Assert.Contains("553", ret);
            // Port 1 on the local host has no listener, so SmtpConnect fails and its error text is
            // returned before anything is sent.
            Assert.Contains("127.0.0.1:1 に接続できません", Send(1, new[] { "x@example.com" }, "件名", "本文", string.Empty));
        }
    }
}
