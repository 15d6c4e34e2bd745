using System.IO;
using System.Text;
using AnalysisMD;
using Xunit;

namespace AnalysisMD.Tests
{
    public class CommonKeyTests
    {
        // Backups and .md8 data files go through EncryptFile/DecryptFile with a fixed key (the backup and split/merge
        // tests take the round trip): another key does not give the data back.
        [Fact]
        public void EncryptedFileDoesNotComeBackWithAnotherKey()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string plain = Path.Combine(dir, "plain.csv"), enc = Path.Combine(dir, "data.md8"), back = Path.Combine(dir, "back.csv");
            byte[] content = Encoding.UTF8.GetBytes(string.Join("\r\n", new[] { "送信器1,2026/12/14 10:00:00,23.5", "送信器2,2026/12/14 10:00:00,-4.1" }) + new string('x', 3000));
            File.WriteAllBytes(plain, content);
            var key = new clsCommonKey();

            key.EncryptFile(plain, enc, "<BACKUP_FILE_PASSWORD>");
            bool ok = key.DecryptFile(enc, back, "wrong key");
            Assert.False(ok && File.ReadAllBytes(back).Length == content.Length && Encoding.UTF8.GetString(File.ReadAllBytes(back)).Contains("送信器1"));
            Directory.Delete(dir, true);
        }
    }
}
