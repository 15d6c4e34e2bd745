/*
 * Sends mail over a raw TCP socket by speaking SMTP line by line, with optional POP before SMTP,
 * SMTP-AUTH and SSL/TLS. Callers run SmtpConnect, then SendMail, then SmtpClose. All three share
 * the socket, stream and reader fields. Command is the one place that writes a command, collects a
 * possibly multi-line reply, logs both into m_echo and throws on an unexpected reply code.
 * SmtpConnect and SendMail catch that exception, close the connection and return its message, and
 * always copy the log back to the caller's echo string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;

namespace AnalysisMD
{
    /// <summary>
    /// SMTPクライアント（ソケット直接：POP before SMTP、SMTP-AUTH、SSL/TLS）
    /// 各メソッドは成功時に空文字、失敗時にエラーメッセージを返し、失敗時は接続を閉じる。
    /// 件名・本文・添付ファイル名は ISO-2022-JP で送る。
    /// </summary>
    public class clsMailClient
    {
        public string SmtpServer {
            get { return m_SmtpServer; }
            set { m_SmtpServer = value; }
        }
        private string m_SmtpServer = string.Empty;

        public int SmtpPort {
            get { return m_SmtpPort; }
            set { m_SmtpPort = value; }
        }
        private int m_SmtpPort = 25;

        public string SmtpUserID {
            get { return m_SmtpUserID; }
            set { m_SmtpUserID = value; }
        }
        private string m_SmtpUserID = string.Empty;

        public string SmtpPassward {
            get { return m_SmtpPassward; }
            set { m_SmtpPassward = value; }
        }
        private string m_SmtpPassward = string.Empty;

        public string PopServer {
            get { return m_PopServer; }
            set { m_PopServer = value; }
        }
        private string m_PopServer = string.Empty;

        public int PopPort {
            get { return m_PopPort; }
            set { m_PopPort = value; }
        }
        private int m_PopPort = 110;

        public string PopUserID {
            get { return m_PopUserID; }
            set { m_PopUserID = value; }
        }
        private string m_PopUserID = string.Empty;

        public string PopPassward {
            get { return m_PopPassward; }
            set { m_PopPassward = value; }
        }
        private string m_PopPassward = string.Empty;

        /// <summary>
        /// 0:なし 1:SSL/TLS(接続直後から暗号化) 2:STARTTLS
        /// </summary>
        public int IsSSLTLS {
            get { return m_IsSSLTLS; }
            set { m_IsSSLTLS = value; }
        }
        /// <summary>
        /// Only 1 and 2 are acted on in SmtpConnect. Any other value leaves the link unencrypted.
        /// </summary>
        private int m_IsSSLTLS = 0;

        /// <summary>
        /// 暗号化のプロトコル（IsAutoSSLTLS が false の時に使う）
        /// </summary>
        public SslProtocols SSLProtocols {
            get { return m_SSLProtocols; }
            set { m_SSLProtocols = value; }
        }
        private SslProtocols m_SSLProtocols = SslProtocols.Tls12;

        /// <summary>
        /// true:プロトコルはシステムの既定に任せる
        /// </summary>
        public bool IsAutoSSLTLS {
            get { return m_IsAutoSSLTLS; }
            set { m_IsAutoSSLTLS = value; }
        }
        private bool m_IsAutoSSLTLS = true;

        /// <summary>
        /// true:サーバー証明書のエラーを許可する
        /// </summary>
        public bool IsSSLPermit {
            get { return m_IsSSLPermit; }
            set { m_IsSSLPermit = value; }
        }
        private bool m_IsSSLPermit = false;

        // SMTP-AUTH の方式（サーバーが対応するもののうち CRAM-MD5、PLAIN、LOGIN の順に選ぶ）
        public bool IsLogin {
            get { return m_IsLogin; }
            set { m_IsLogin = value; }
        }
        /// <summary>
        /// A flag only allows a method. Authenticate also needs the method listed in the server's
        /// EHLO AUTH line.
        /// </summary>
        private bool m_IsLogin = true;
        public bool IsPlain {
            get { return m_IsPlain; }
            set { m_IsPlain = value; }
        }
        private bool m_IsPlain = true;
        public bool IsCramMd5 {
            get { return m_IsCramMd5; }
            set { m_IsCramMd5 = value; }
        }
        private bool m_IsCramMd5 = true;

        /// <summary>
        /// コマンド送信前の待ち時間(ms)
        /// </summary>
        public int SmtpWaitTime {
            get { return m_SmtpWaitTime; }
            set { m_SmtpWaitTime = value; }
        }
        /// <summary>
        /// Slept before every command that Command writes, including each RCPT TO and the message
        /// body. 0 sends at once.
        /// </summary>
        private int m_SmtpWaitTime = 0;

        /// <summary>
        /// 接続・送受信のタイムアウト(ms)
        /// </summary>
        public int SmtpTimeOut {
            get { return m_SmtpTimeOut; }
            set { m_SmtpTimeOut = value; }
        }
        /// <summary>
        /// Used both as the wait for BeginConnect in Open and as the socket send and receive
        /// timeouts.
        /// </summary>
        private int m_SmtpTimeOut = 10 * 1000;

        /// <summary>
        /// true:複数行の応答をすべてログに残す false:最終行だけ残す
        /// </summary>
        public bool IsAllLine {
            get { return m_IsAllLine; }
            set { m_IsAllLine = value; }
        }
        private bool m_IsAllLine = true;

        private TcpClient m_tcp;
        /// <summary>
        /// Starts as the network stream and is replaced by the SslStream in StartSsl. m_reader
        /// always wraps the current m_stream, so the two are swapped together.
        /// </summary>
        private Stream m_stream;
        private StreamReader m_reader;
        /// <summary>
        /// Log text for the current public call. It is copied in from the caller's echo argument
        /// and copied back out in finally.
        /// </summary>
        private string m_echo = string.Empty;
        /// <summary>
        /// Last EHLO reply, kept so Authenticate can read the AUTH capabilities. It is refreshed
        /// after STARTTLS because the second EHLO replaces the first.
        /// </summary>
        private string m_ehlo = string.Empty;

        /// <summary>
        /// SMTPサーバーに接続（POP before SMTP、EHLO、STARTTLS、SMTP-AUTH）
        /// </summary>
        /// <param name="smtpAuth">送信時に認証する</param>
        /// <param name="isSmtpPop">true:SMTP-AUTH false:POP before SMTP</param>
        /// <param name="echo">通信ログ（追記）</param>
        public string SmtpConnect(bool smtpAuth, bool isSmtpPop, ref string echo)
        {
            m_echo = echo;
            try
            {
                // smtpAuth true with isSmtpPop false selects POP before SMTP: a POP3 login and
                // QUIT on a separate connection, which is closed before the SMTP connection opens.
                if (smtpAuth && !isSmtpPop)
                {
                    // POP before SMTP
                    Open(m_PopServer, m_PopPort);
                    // A null command only reads the greeting. The PASS line goes to the log masked
                    // as PASS ****.
                    Command(null, null, "+OK");
                    Command("USER " + m_PopUserID, null, "+OK");
                    Command("PASS " + m_PopPassward, "PASS ****", "+OK");
                    Command("QUIT", null, "+OK");
                    Close();
                }
                Open(m_SmtpServer, m_SmtpPort);
                // In mode 1 TLS starts before anything is read, so even the 220 greeting arrives
                // encrypted.
                if (m_IsSSLTLS == 1) StartSsl();
                Command(null, null, "220");
                m_ehlo = Command("EHLO " + System.Net.Dns.GetHostName(), null, "250");
                if (m_IsSSLTLS == 2)
                {
                    // In mode 2 STARTTLS is sent in plain text. The same socket is then wrapped,
                    // and EHLO must be sent again over TLS.
                    Command("STARTTLS", null, "220");
                    StartSsl();
                    m_ehlo = Command("EHLO " + System.Net.Dns.GetHostName(), null, "250");
                }
                // Authentication comes after any TLS step, so credentials travel encrypted
                // whenever TLS is on.
                if (smtpAuth && isSmtpPop) Authenticate();
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Any failure leaves the connection closed, so the caller must start over with
                // SmtpConnect.
                Close();
                return ex.Message;
            }
            finally
            {
                echo = m_echo;
            }
        }

        /// <summary>
        /// メール送信（MAIL FROM / RCPT TO / DATA）
        /// </summary>
        /// <param name="fileName">添付ファイル名（空文字:添付なし）</param>
        /// <param name="fileData">添付ファイル（BASE64）</param>
        /// <param name="smtpAuth">認証は SmtpConnect で済んでいるので使わない</param>
        public string SendMail(string from, string[] to, string subject, string body, string fileName, string fileData, bool smtpAuth, ref string echo)
        {
            m_echo = echo;
            try
            {
                // 行頭のピリオドは二重にする
                string msg = CreateMessage(from, to, subject, body, fileName, fileData).Replace("\r\n.", "\r\n..");
                // No dot is doubled at position 0 of msg, because CreateMessage always begins with
                // the From header.
                Command("MAIL FROM:<" + from + ">", null, "250");
                foreach (string addr in to)
                {
                    // Expecting only "25" accepts both 250 and 251. One refused recipient aborts
                    // the whole send.
                    Command("RCPT TO:<" + addr + ">", null, "25");
                }
                Command("DATA", null, "354");
                // The body goes out as one command. Command appends the final CRLF, so the lone
                // dot after the body ends DATA. The log shows a placeholder instead of the body.
                Command(msg + "\r\n.", "(本文)", "250");
                return string.Empty;
            }
            catch (Exception ex)
            {
                Close();
                return ex.Message;
            }
            finally
            {
                echo = m_echo;
            }
        }

        /// <summary>
        /// 切断（QUIT）
        /// </summary>
        public string SmtpClose()
        {
            try
            {
                // The finally block closes the socket whether QUIT succeeds or not, so a new
                // SmtpConnect is needed afterwards.
                Command("QUIT", null, "221");
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// SMTP-AUTH（EHLO 応答の AUTH 行から方式を選ぶ）
        /// </summary>
        private void Authenticate()
        {
            string auth = string.Empty;
            // EHLO lines look like "250-AUTH LOGIN PLAIN" or "250-AUTH=LOGIN". The keyword is
            // tested from character 4, and the method list is taken from character 8 with = turned
            // into a space. It is padded with spaces so names match whole, as in " LOGIN PLAIN ".
            // If several AUTH lines appear, the last one wins.
            foreach (string line in m_ehlo.Split('\n'))
            {
                if (line.Length > 4 && line.Substring(4).ToUpper().StartsWith("AUTH")) auth = " " + line.Substring(8).Replace('=', ' ').ToUpper().Trim() + " ";
            }
            // Tries CRAM-MD5 first, then PLAIN, then LOGIN. Each needs both its flag and the
            // server's listing, otherwise the next one is tried.
            if (m_IsCramMd5 && auth.Contains(" CRAM-MD5 "))
            {
                string challenge = Command("AUTH CRAM-MD5", null, "334");
                byte[] key = Encoding.UTF8.GetBytes(m_SmtpPassward);
                // The 334 challenge is base64 after the code and a space. The reply is the user
                // ID, a space and the lowercase hex HMAC-MD5 of the decoded challenge, keyed with
                // the UTF-8 password.
                byte[] hash = new HMACMD5(key).ComputeHash(Convert.FromBase64String(challenge.Substring(4).Trim()));
                string digest = BitConverter.ToString(hash).Replace("-", "").ToLower();
                Command(Base64(m_SmtpUserID + " " + digest), "****", "235");
            }
            else if (m_IsPlain && auth.Contains(" PLAIN "))
            {
                // PLAIN sends an empty authorization identity, then the user ID and password, each
                // preceded by a NUL, as one base64 string.
                Command("AUTH PLAIN " + Base64("\0" + m_SmtpUserID + "\0" + m_SmtpPassward), "AUTH PLAIN ****", "235");
            }
            else if (m_IsLogin && auth.Contains(" LOGIN "))
            {
                Command("AUTH LOGIN", null, "334");
                Command(Base64(m_SmtpUserID), "****", "334");
                Command(Base64(m_SmtpPassward), "****", "235");
            }
            else
            {
                throw new Exception("SMTPサーバーが指定の認証方式に対応していません。" + auth);
            }
        }

        /// <summary>
        /// メール本文（ヘッダー＋MIME）作成
        /// </summary>
        private string CreateMessage(string from, string[] to, string subject, string body, string fileName, string fileData)
        {
            // ISO-2022-JP uses only 7-bit bytes, so reading its output back as ASCII keeps every
            // byte and fits the 7bit transfer encoding declared below.
            Encoding jis = Encoding.GetEncoding("iso-2022-jp");
            // Line ends are first reduced to LF and then expanded, so bare LF and CRLF both end up
            // as CRLF.
            string text = Encoding.ASCII.GetString(jis.GetBytes(body.Replace("\r\n", "\n").Replace("\n", "\r\n")));
            StringBuilder sb = new StringBuilder();
            sb.Append("From: " + from + "\r\n");
            sb.Append("To: " + string.Join(", ", to) + "\r\n");
            sb.Append("Subject: " + EncodeWord(jis, subject, 12) + "\r\n");
            DateTimeOffset now = DateTimeOffset.Now;
            // The invariant culture gives English day and month names. The offset, for example
            // +09:00, is written as +0900.
            sb.Append("Date: " + now.ToString("ddd, d MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture) + now.ToString("zzz").Replace(":", "") + "\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            string textType = "Content-Type: text/plain; charset=ISO-2022-JP\r\nContent-Transfer-Encoding: 7bit\r\n\r\n";
            // An empty file name gives a single-part text message. Otherwise a multipart/mixed
            // message is built with the text part and a base64 attachment.
            if (fileName == string.Empty)
            {
                sb.Append(textType + text);
                return sb.ToString();
            }
            // A fresh GUID per message gives a boundary string that the text and base64 data are
            // not expected to contain.
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            // The chunk size is the whole name length, so a non-ASCII file name becomes a single
            // encoded word.
            string name = EncodeWord(jis, fileName, fileName.Length);
            sb.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");
            sb.Append("--" + boundary + "\r\n" + textType + text + "\r\n");
            sb.Append("--" + boundary + "\r\n");
            sb.Append("Content-Type: application/octet-stream; name=\"" + name + "\"\r\n");
            sb.Append("Content-Disposition: attachment; filename=\"" + name + "\"\r\n");
            sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
            // The base64 data is cut into lines of at most 76 characters, so 200 characters give
            // lines of 76, 76 and 48.
            for (int i = 0; i < fileData.Length; i += 76)
            {
                sb.Append(fileData.Substring(i, Math.Min(76, fileData.Length - i)) + "\r\n");
            }
            // No CRLF follows the closing boundary, because SendMail appends it before the
            // terminating dot.
            sb.Append("--" + boundary + "--");
            return sb.ToString();
        }

        /// <summary>
        /// MIMEエンコード（=?ISO-2022-JP?B?...?=、chars 文字ごとに折り返す）。ASCIIだけならそのまま
        /// </summary>
        private static string EncodeWord(Encoding jis, string text, int chars)
        {
            // A string whose UTF-8 byte count equals its length contains only ASCII and is
            // returned as is.
            if (Encoding.UTF8.GetByteCount(text) == text.Length) return text;
            string ret = string.Empty;
            // Each piece of chars characters is encoded on its own and joined with CRLF space,
            // which continues the header. With chars 12, a 30-character subject gives pieces of
            // 12, 12 and 6.
            for (int i = 0; i < text.Length; i += chars)
            {
                if (i > 0) ret += "\r\n ";
                ret += "=?ISO-2022-JP?B?" + Convert.ToBase64String(jis.GetBytes(text.Substring(i, Math.Min(chars, text.Length - i)))) + "?=";
            }
            return ret;
        }

        /// <summary>
        /// Used for SMTP-AUTH credentials: base64 of the UTF-8 bytes.
        /// </summary>
        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// サーバーに接続（タイムアウト付き）
        /// </summary>
        private void Open(string server, int port)
        {
            m_tcp = new TcpClient();
            // The connect runs asynchronously so it can be abandoned after SmtpTimeOut. EndConnect
            // then surfaces refusals or name-lookup errors.
            IAsyncResult ar = m_tcp.BeginConnect(server, port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(m_SmtpTimeOut))
            {
                throw new Exception(server + ":" + port + " に接続できません。タイムアウトしました。");
            }
            try
            {
                m_tcp.EndConnect(ar);
            }
            catch (Exception ex)
            {
                throw new Exception(server + ":" + port + " に接続できません。" + ex.Message);
            }
            m_tcp.ReceiveTimeout = m_SmtpTimeOut;
            m_tcp.SendTimeout = m_SmtpTimeOut;
            m_stream = m_tcp.GetStream();
            // A new reader per stream, so no buffered bytes from an earlier connection carry over.
            m_reader = new StreamReader(m_stream, Encoding.UTF8);
        }

        /// <summary>
        /// SSL/TLS 開始
        /// </summary>
        private void StartSsl()
        {
            // The callback accepts any certificate when IsSSLPermit is true, and otherwise only
            // one with no policy errors. Passing false as leaveInnerStreamOpen makes closing the
            // SslStream close the network stream too.
            SslStream ssl = new SslStream(m_stream, false, (sender, cert, chain, errors) => m_IsSSLPermit || errors == SslPolicyErrors.None);
            try
            {
                if (m_IsAutoSSLTLS)
                {
                    // The certificate is always checked against SmtpServer, even when StartSsl
                    // follows a connection that began with STARTTLS.
                    ssl.AuthenticateAsClient(m_SmtpServer);
                }
                else
                {
                    ssl.AuthenticateAsClient(m_SmtpServer, null, m_SSLProtocols, false);
                }
            }
            catch (Exception ex)
            {
                // When an inner exception exists its message is used, otherwise the outer one's.
                throw new Exception("SSL/TLS エラー：" + (ex.InnerException ?? ex).Message);
            }
            m_stream = ssl;
            // The previous reader wraps the plain stream, so a new one is created over the
            // SslStream.
            m_reader = new StreamReader(m_stream, Encoding.UTF8);
        }

        /// <summary>
        /// コマンド送信と応答受信。応答が ok で始まらなければ例外
        /// </summary>
        /// <param name="cmd">コマンド（null:応答の受信のみ）</param>
        /// <param name="log">ログに残すコマンド（null:cmd のまま）</param>
        /// <param name="ok">正常応答の先頭</param>
        /// <returns>応答</returns>
        private string Command(string cmd, string log, string ok)
        {
            if (cmd != null)
            {
                // The wait applies only when something is sent, not to reading a greeting.
                System.Threading.Thread.Sleep(m_SmtpWaitTime);
                byte[] data = Encoding.UTF8.GetBytes(cmd + "\r\n");
                m_stream.Write(data, 0, data.Length);
                m_stream.Flush();
                m_echo += (log ?? cmd) + "\r\n";
            }
            string reply = string.Empty;
            string line;
            // A line whose fourth character is '-', such as "250-SIZE", means more lines follow.
            // The loop stops at a line like "250 OK" or one shorter than four characters.
            do
            {
                line = m_reader.ReadLine();
                // ReadLine returns null when the server has closed the connection.
                if (line == null) throw new Exception("サーバーから切断されました。" + (log ?? cmd));
                reply += line + "\r\n";
            } while (line.Length > 3 && line[3] == '-');
            // With IsAllLine false only the last line is logged, but the whole reply is still
            // returned.
            m_echo += m_IsAllLine ? reply : line + "\r\n";
            // The test is a prefix of the whole reply, so the first line's code decides. "+OK"
            // serves for POP3 and digit codes for SMTP.
            if (!reply.StartsWith(ok))
            {
                throw new Exception((log ?? cmd ?? "接続") + "\r\n" + reply.TrimEnd());
            }
            return reply;
        }

        /// <summary>
        /// 切断
        /// </summary>
        private void Close()
        {
            // Fields are set to null so that a second Close does nothing.
            if (m_stream != null) m_stream.Close();
            if (m_tcp != null) m_tcp.Close();
            m_stream = null;
            m_tcp = null;
        }
    }
}
