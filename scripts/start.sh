#!/usr/bin/env bash
# Starts the program the way a user does: builds it, starts the stand-ins and services of this machine,
# points the settings at them before the first start, and runs it on the display (xvfb-run where there is none).
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/services.sh
build_all
start_sql stubs/SqlServer/data
start_receiver /tmp/md8-receiver
start_mail "$run/mail"
start_time
start_printer
bin=src/bin/Debug/net48
# Before the first start (no settings folder yet) the database is made with the program's own LogDataDb, and
# the settings that point at this machine go in first, so that they are the ones the program reads.
if [ ! -d "$HOME/.config/JALVALOR/MDSeries8" ]; then
  csharp -r:"$bin/AnalysisMD.exe" -r:System.Data <<'CS'
var db = new AnalysisMD.LogDataDb();
db.IsDBTableCreate = true;
db.NewSqlServerDBCreate();
using (var cn = new System.Data.SqlClient.SqlConnection(db.ConnectionSQLServer())) {
    cn.Open();
    foreach (var item in new object[][] {
        new object[] { "ポート自動設定", null, null, false }, new object[] { "シリアルポート", "/tmp/md8-receiver", null, null },
        new object[] { "SMTPサーバー名", "127.0.0.1", null, null }, new object[] { "SMTPポート番号", null, 2525, null },
        new object[] { "SMTP送信時認証", null, null, false }, new object[] { "時計同期設定", null, null, false } }) {
        var cm = new System.Data.SqlClient.SqlCommand("INSERT INTO 設定データ (項目名称, 設定値string, 設定値int, 設定値bool) VALUES (@name, @s, @i, @b)", cn);
        cm.Parameters.AddWithValue("@name", item[0]);
        cm.Parameters.AddWithValue("@s", item[1] ?? (object)System.DBNull.Value);
        cm.Parameters.AddWithValue("@i", item[2] ?? (object)System.DBNull.Value);
        cm.Parameters.AddWithValue("@b", item[3] ?? (object)System.DBNull.Value);
        cm.ExecuteNonQuery();
    }
}
CS
fi
# the manual (Help) is looked up in the working folder
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then mono AnalysisMD.exe "$@"; else xvfb-run -a mono AnalysisMD.exe "$@"; fi
