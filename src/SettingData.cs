/*
 * Stores and loads this program's settings in two INI-style files under the settings folder,
 * encrypting every value with clsCommonKey and the DECRYPTPASSWARD passphrase before it goes
 * through the shared clsIni instance. The main file MD.enc holds the PCData, its mail entries and
 * the GroupData. The second file MD8Viwer.enc holds the database name and the DB timeout values.
 * The same class also appends comma-separated lines to and reads them back from the plain-text
 * MD_Summary.txt, deletes the settings files, and logs caught exceptions through clsLogFile. Each
 * Read method must use the same section and key names that the matching Write method used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Text;

namespace AnalysisMD
{
	/// <summary>
	/// Every path is fixed in the constructor, so a change to the PCData default paths only takes
	/// effect for instances created after that change.
	/// </summary>
	internal class SettingData
    {
        /// <summary>
        /// Settings folder. All the file paths below are built from it by appending "/" and a file
        /// name.
        /// </summary>
        private string m_rootpath = string.Empty;
        /// <summary>
        /// Read-only access to the summary file path, so callers can open that file without
        /// rebuilding the path.
        /// </summary>
        public string p_summarypath
        {
            get { return m_summarypath; }
        }
        /// <summary>
        /// Save folder from PCData.DEFAULT_SAVEPATH. In this class it is only used by CreateFolder.
        /// </summary>
        private string m_localpath = string.Empty;
        /// <summary>
        /// Main encrypted settings file. It holds the PC settings, the mail settings and the group
        /// settings.
        /// </summary>
        private string m_ini_path = string.Empty;
        private string m_summarypath = string.Empty;
        /// <summary>
        /// Second encrypted file. It holds only the "st" section: the database name and the DB
        /// timeouts.
        /// </summary>
        private string m_iniviwer_path = string.Empty;
        /// <summary>
        /// A single clsIni instance is used for both files, because every Read, Write and GetKeys
        /// call passes the file path explicitly.
        /// </summary>
        private clsIni m_ini = new clsIni();
        /// <summary>
        /// A 28-character public string, kept as a constant.
        /// </summary>
        public const string NODE_WIDTH = "0123456789012345678901234567";
        /// <summary>
        /// Used only by GetNewLineData: a byte is dropped when the byte after it equals this value.
        /// </summary>
        private const byte DECRYPTIONCODE = 0xe0;
        /// <summary>
        /// Passphrase given to every EncryptString and DecryptString call here. Values are only
        /// readable back when the same passphrase was used to write them.
        /// </summary>
        public const string DECRYPTPASSWARD = "PLACEHOLDER_PASSWORD";

		public SettingData()
        {
            // The current directory is set to the executable's folder, so relative paths from
            // PCData resolve against the application folder and not against the launch location.
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            PCData pc = new PCData();
            m_rootpath = "./JALVALOR";
            // This overrides the previous assignment. The root that is actually used comes from
            // PCData.DEFAULT_SETTINGPATH.
            m_rootpath = pc.DEFAULT_SETTINGPATH;
            m_localpath = pc.DEFAULT_SAVEPATH;
            m_ini_path = m_rootpath + "/MD.enc";
            m_iniviwer_path = m_rootpath + "/MD8Viwer.enc";
            m_summarypath = m_rootpath + "/MD_Summary.txt";
        }

        /// <summary>  
        /// PC設定暗号Ini削除
        /// </summary>  
        public void EncFileDelete()
        {
            // The existence check means deleting an absent file does nothing.
            if (File.Exists(m_ini_path))
            {
                // After this, ReadPCData finds no "wz" value and returns a PCData with IsWizard
                // set to true.
                File.Delete(m_ini_path);
            }
        }

        /// <summary>  
        /// 主な設定ファイルをすべて削除
        /// </summary>  
        public void AllFileDelete()
        {
            //暗号化Ini
            EncFileDelete();
            //サマリーファイル
            if (File.Exists(m_summarypath))
            {
                // The summary file is deleted together with the settings. ReadSummaryData then
                // returns an empty array.
                File.Delete(m_summarypath);
            }
            //m8lr各ファイルでDBの設計情報
            if (File.Exists(m_rootpath + "/" + @"schema.ini"))
            {
                // schema.ini in the settings folder is deleted as well.
                File.Delete(m_rootpath + "/" + @"schema.ini");
            }
            //m8設定データベース
            PCData pc = new PCData();
            // The database path comes from a new PCData's DEFAULT_SETTINGPATH, the same source the
            // constructor used for m_rootpath.
            if (File.Exists(pc.DEFAULT_SETTINGPATH + "/" + @"m8lg.mdb"))
            {
                // Deletes the m8lg.mdb database file.
                File.Delete(pc.DEFAULT_SETTINGPATH + "/" + @"m8lg.mdb");
            }
            //バックアップファイル格納フォルダ
            if (Directory.Exists(m_rootpath + "/backup"))
            {
                // The recursive flag removes the backup folder together with all files and
                // subfolders in it.
                Directory.Delete(m_rootpath + "/backup", true);
            }
        }

        /// <summary>  
        /// PC設定フォルダ存在確認true:フォルダ有り
        /// </summary>  
        public bool IsDirectoryCheck
        {
            // Checked live on every access, so the result reflects the disk at that moment.
            get { return Directory.Exists(m_rootpath); }
        }

        /// <summary>  
        /// PC設定暗号化Iniファイル存在確認true:Iniファイル有り
        /// </summary>  
        public bool IsFileCheck
        {
            // True only when the main encrypted file exists. It says nothing about whether its
            // values can be decrypted.
            get { return File.Exists(m_ini_path); }
        }

        /// <summary>  
        /// PC設定フォルダ存在確認
        /// </summary>  
        public void FolderCheck()
        {
            // Creates only the settings folder. CreateFolder also creates the save folder.
            if (!Directory.Exists(m_rootpath))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(m_rootpath);
            }
        }

        /// <summary>  
        /// フォルダ存在確認
        /// </summary>  
        public void CreateFolder()
        {
            // Directory.CreateDirectory does nothing for a folder that already exists, so this
            // call leaves an existing settings folder unchanged.
            if (!File.Exists(m_rootpath))
            {
                Directory.CreateDirectory(m_rootpath);
            }
            // The same applies to the save folder. Both folders exist after this method returns,
            // unless creation throws.
            if (!File.Exists(m_localpath))
            {
                Directory.CreateDirectory(m_localpath);
            }
        }

        /// <summary>  
        /// 暗号ファイルよりPCの設定を読み込む。
        /// </summary>  
        /// <returns>
        /// PCデータ
        /// </returns>  
        public PCData ReadPCData()
        {
            // Fills a fresh PCData. Fields that are not reached keep the values the PCData
            // constructor gives them.
            clsCommonKey key = new clsCommonKey();
            PCData _pc = new PCData();
            string sdat = string.Empty;
            try
            {
                //受信者名
                string[] keys = m_ini.GetKeys("on", m_ini_path);
                // GetKeys can return null, for example when the section is absent. In that case
                // the collection is left as it is.
                if (keys != null)
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        _pc.ReceiverName.Add(keys[i], key.DecryptString(m_ini.Read("on", keys[i], m_ini_path), DECRYPTPASSWARD));
                    }
                }

                //送信局名
                keys = m_ini.GetKeys("kn", m_ini_path);
                if (keys != null)
                {
                    for (int i = 0; i < keys.Length; i++)
                    {
                        _pc.TransmitterName.Add(keys[i], key.DecryptString(m_ini.Read("kn", keys[i], m_ini_path), DECRYPTPASSWARD));
                    }
                }

                // "wz" acts as a first-run marker. If it is missing or decrypts to empty, the rest
                // of the PC section is not read.
                sdat = key.DecryptString(m_ini.Read("PC", "wz", m_ini_path), DECRYPTPASSWARD);
                if (sdat == string.Empty)
                {
                    // An empty "wz" means the setup wizard should run. The early return keeps the
                    // defaults for all later fields and all mail entries.
                    _pc.IsWizard = true;
                    return _pc;
                }
                // From here on, any empty or malformed value makes Convert.ToBoolean,
                // Convert.ToInt32 or DateTime.Parse throw. The catch below then handles it.
                _pc.IsWizard = Convert.ToBoolean(sdat);
                // "us" and "ps" are written only by WritePassward, because WritePCData does not
                // store them.
                _pc.UserName = key.DecryptString(m_ini.Read("PC", "us", m_ini_path), DECRYPTPASSWARD);
                _pc.Passward = key.DecryptString(m_ini.Read("PC", "ps", m_ini_path), DECRYPTPASSWARD);
                _pc.Interface = key.DecryptString(m_ini.Read("PC", "in", m_ini_path), DECRYPTPASSWARD);
                _pc.AutoPort = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "ap", m_ini_path), DECRYPTPASSWARD));
                _pc.SerialPort = key.DecryptString(m_ini.Read("PC", "sp", m_ini_path), DECRYPTPASSWARD);
                _pc.BaudRate = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "bd", m_ini_path), DECRYPTPASSWARD));
                _pc.IsWarningFlush = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "wf", m_ini_path), DECRYPTPASSWARD));
                _pc.IsWarningMail = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "wm", m_ini_path), DECRYPTPASSWARD));
                _pc.MailInterval = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "mi", m_ini_path), DECRYPTPASSWARD));
                _pc.DataLoss = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "dl", m_ini_path), DECRYPTPASSWARD));
                _pc.LogCycle = key.DecryptString(m_ini.Read("PC", "lc", m_ini_path), DECRYPTPASSWARD);
                // WritePCData stores this value with the format "00", so a stored "05" reads back
                // as 5.
                _pc.LogDay = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "ld", m_ini_path), DECRYPTPASSWARD));
                // The value is stored as "HH:mm:ss". When parsed, it takes the current date with
                // that time of day.
                _pc.LogTime = DateTime.Parse(key.DecryptString(m_ini.Read("PC", "lt", m_ini_path), DECRYPTPASSWARD));
                _pc.ClockSync = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "cs", m_ini_path), DECRYPTPASSWARD));

                _pc.SmtpServer = key.DecryptString(m_ini.Read("PC", "sts", m_ini_path), DECRYPTPASSWARD);
                _pc.SmtpPort = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "stp", m_ini_path), DECRYPTPASSWARD));
                _pc.SmtpAuth = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "stse", m_ini_path), DECRYPTPASSWARD));
                _pc.SmtpUserName = key.DecryptString(m_ini.Read("PC", "stsu", m_ini_path), DECRYPTPASSWARD);
                _pc.SmtpPassward = key.DecryptString(m_ini.Read("PC", "stsp", m_ini_path), DECRYPTPASSWARD);
                _pc.PopbeforeSmtp = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "pbse", m_ini_path), DECRYPTPASSWARD));
                _pc.PopUserID = key.DecryptString(m_ini.Read("PC", "pbsu", m_ini_path), DECRYPTPASSWARD);
                _pc.PopPassword = key.DecryptString(m_ini.Read("PC", "pbsp", m_ini_path), DECRYPTPASSWARD);
                _pc.PopServer = key.DecryptString(m_ini.Read("PC", "pos", m_ini_path), DECRYPTPASSWARD);
                _pc.PopPort = Convert.ToInt32(key.DecryptString(m_ini.Read("PC", "pon", m_ini_path), DECRYPTPASSWARD));
                _pc.FromAddress = key.DecryptString(m_ini.Read("PC", "ma", m_ini_path), DECRYPTPASSWARD);
                _pc.CsvAutoPath = key.DecryptString(m_ini.Read("PC", "plp", m_ini_path), DECRYPTPASSWARD);
                _pc.IsCSVAuto = Convert.ToBoolean(key.DecryptString(m_ini.Read("PC", "cse", m_ini_path), DECRYPTPASSWARD));
                // These three values were written with the default DateTime.ToString(), so reading
                // them relies on the same culture's date format.
                _pc.CSVAutoSaveTime = Convert.ToDateTime(key.DecryptString(m_ini.Read("PC", "css", m_ini_path), DECRYPTPASSWARD));
                _pc.dtCSVEnd = Convert.ToDateTime(key.DecryptString(m_ini.Read("PC", "csen", m_ini_path), DECRYPTPASSWARD));
                // "atm" is written only by WriteAutoLogTime.
                _pc.dtLogAutoTime = Convert.ToDateTime(key.DecryptString(m_ini.Read("PC", "atm", m_ini_path), DECRYPTPASSWARD));

                // The number of mail entries read is fixed by the length of PCData.Mails. Entry i
                // is stored in section "m" followed by i+1, so index 0 uses section m1.
                MailSetting[] mail = _pc.Mails;
                for (int i = 0; i < mail.Length; i++)
                {
                    string stgrp = string.Empty;
                    //メール送信データ読み込み
                    string sena = key.DecryptString(m_ini.Read("m" + (i + 1).ToString(), "ena", m_ini_path), DECRYPTPASSWARD);
                    // An empty "ena" leaves IsSendAddress at its default instead of throwing.
                    if (sena != string.Empty)
                    {
                        mail[i].IsSendAddress = Convert.ToBoolean(sena);
                    }
                    mail[i].SendAddress = key.DecryptString(m_ini.Read("m" + (i + 1).ToString(), "add", m_ini_path), DECRYPTPASSWARD);
                    // "gp" holds six flags separated by commas, in the form WritePCData builds.
                    // For example, "True,False,False,False,False,True," splits into seven parts
                    // with an empty last part, and only parts 0 to 5 are used. Fewer than six
                    // parts throws.
                    string[] vals = key.DecryptString(m_ini.Read("m" + (i + 1).ToString(), "gp", m_ini_path), DECRYPTPASSWARD).Split(',');
                    mail[i].IsGroup1 = Convert.ToBoolean(vals[0]);
                    mail[i].IsGroup2 = Convert.ToBoolean(vals[1]);
                    mail[i].IsGroup3 = Convert.ToBoolean(vals[2]);
                    mail[i].IsGroup4 = Convert.ToBoolean(vals[3]);
                    mail[i].IsGroup5 = Convert.ToBoolean(vals[4]);
                    mail[i].IsGroup6 = Convert.ToBoolean(vals[5]);
                    mail[i].IsLossLogDataMail = Convert.ToBoolean(key.DecryptString(m_ini.Read("m" + (i + 1).ToString(), "ls", m_ini_path), DECRYPTPASSWARD));
                }
            }
            catch (Exception)
            {
                // Any failure is treated like a first run. PCData may already be partly filled,
                // because fields are assigned in order before the failing one.
                _pc.IsWizard = true; //異常時はウィザード設定
                // Only "wz"=True is written back, so later reads stop at the early return until
                // WritePCData saves a full set of settings.
                WriteWizard(_pc);
            }              
            return _pc;
        }

        /// <summary>  
        /// 暗号ファイルにウィザードフラグを書く。
        /// </summary>  
        public void WriteWizard(PCData pc)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();
            // This writes just the one key. All other stored values stay as they are.
            m_ini.Write("PC", "wz", key.EncryptString(pc.IsWizard.ToString(), DECRYPTPASSWARD), m_ini_path);
        }

        /// <summary>  
        /// 暗号ファイルにPCの設定パスワードを書きこむ。
        /// </summary>  
        public void WritePassward(PCData pc)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();
          
            // Credentials are saved only here. WritePCData leaves "us" and "ps" untouched.
            m_ini.Write("PC", "us", key.EncryptString(pc.UserName, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "ps", key.EncryptString(pc.Passward, DECRYPTPASSWARD), m_ini_path);
        }

        /// <summary>  
        /// 自動ログ時間を暗号ファイルに書きこむ。
        /// </summary>  
        public void WriteAutoLogTime(PCData pc)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // Uses the default DateTime.ToString(). ReadPCData parses it with Convert.ToDateTime
            // under the current culture.
            m_ini.Write("PC", "atm", key.EncryptString(pc.dtLogAutoTime.ToString(), DECRYPTPASSWARD), m_ini_path);
        }

        /// <summary>  
        /// 暗号ファイルにPCのシリアルポートを書きこむ。
        /// </summary>  
        public void WriteSerialPort(PCData pc)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // Only the serial port is written, with the same key that WritePCData uses.
            m_ini.Write("PC", "sp", key.EncryptString(pc.SerialPort, DECRYPTPASSWARD), m_ini_path);
        }

        /// <summary>  
        /// 暗号ファイルにPCの設定を書きこむ。
        /// </summary>  
        public void WritePCData(PCData pc)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // Writing "wz" from pc.IsWizard lets a saved configuration stop ReadPCData from
            // returning early.
            m_ini.Write("PC", "wz", key.EncryptString(pc.IsWizard.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "in", key.EncryptString(pc.Interface, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "ap ", key.EncryptString(pc.AutoPort.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "sp", key.EncryptString(pc.SerialPort, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "bd", key.EncryptString(pc.BaudRate.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "wf", key.EncryptString(pc.IsWarningFlush.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "wm", key.EncryptString(pc.IsWarningMail.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "mi", key.EncryptString(pc.MailInterval.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "dl", key.EncryptString(pc.DataLoss.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "lc", key.EncryptString(pc.LogCycle, DECRYPTPASSWARD), m_ini_path);
            // Format "00" pads to two digits, so 5 is stored as "05". Values of 100 or more keep
            // all their digits.
            m_ini.Write("PC", "ld", key.EncryptString(pc.LogDay.ToString("00"), DECRYPTPASSWARD), m_ini_path);
            // Only the time of day is kept. ReadPCData puts it on the current date.
            m_ini.Write("PC", "lt", key.EncryptString(pc.LogTime.ToString("HH:mm:ss"), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "cs", key.EncryptString(pc.ClockSync.ToString(), DECRYPTPASSWARD), m_ini_path);

            m_ini.Write("PC", "sts", key.EncryptString(pc.SmtpServer, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "stp", key.EncryptString(pc.SmtpPort.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "stse", key.EncryptString(pc.SmtpAuth.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "stsu", key.EncryptString(pc.SmtpUserName, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "stsp", key.EncryptString(pc.SmtpPassward, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "pbse", key.EncryptString(pc.PopbeforeSmtp.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "pbsu", key.EncryptString(pc.PopUserID, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "pbsp", key.EncryptString(pc.PopPassword, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "pos", key.EncryptString(pc.PopServer, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "pon", key.EncryptString(pc.PopPort.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "ma", key.EncryptString(pc.FromAddress, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "plp", key.EncryptString(pc.CsvAutoPath, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "cse", key.EncryptString(pc.IsCSVAuto.ToString(), DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("PC", "css", key.EncryptString(pc.CSVAutoSaveTime.ToString(), DECRYPTPASSWARD), m_ini_path);
            // None of the "PC" keys are deleted here. Keys this method does not write, such as
            // "us", "ps" and "atm", keep their earlier values.
            m_ini.Write("PC", "csen", key.EncryptString(pc.dtCSVEnd.ToString(), DECRYPTPASSWARD), m_ini_path);

            //受信者名
            string str = string.Empty;
            // Every receiver entry is written, including empty ones. Entries removed from
            // ReceiverName are not deleted from section "on".
            foreach (string key1 in pc.ReceiverName.Keys)
            {
                str = Convert.ToString(pc.ReceiverName[key1]);
                m_ini.Write("on", key1, key.EncryptString(str, DECRYPTPASSWARD), m_ini_path);
            }

            //送信局名
            ArrayList arr = new ArrayList();
            string strk = string.Empty;
            // Keys with empty values are first collected in arr and only removed after the loop,
            // because removing from TransmitterName while enumerating its Keys would break the
            // enumeration.
            foreach (string key1 in pc.TransmitterName.Keys)
            {
                strk = Convert.ToString(pc.TransmitterName[key1]);
                if (strk != string.Empty)
                {
                    m_ini.Write("kn", key1, key.EncryptString(strk, DECRYPTPASSWARD), m_ini_path);
                }
                else
                {
                    // A null value is written for the empty entry's key. The key is then also
                    // removed from the in-memory collection below.
                    m_ini.Write("kn", key1, null, m_ini_path);
                    arr.Add(key1);
                }
            }
            for (int i = 0; i < arr.Count; i++)
            {
                // After the save, the caller's TransmitterName holds only named entries, so it
                // matches what ReadPCData will load.
                pc.TransmitterName.Remove(arr[i].ToString());
            }

            //メール設定
            MailSetting[] mail = pc.Mails;
            for (int i = 0; i < mail.Length; i++)
            {
                string stgrp = string.Empty;
                // Joins the six group flags with a trailing comma, for example
                // "True,False,False,False,False,True,". ReadPCData splits this and reads only the
                // first six parts.
                stgrp = mail[i].IsGroup1.ToString() + "," + 
                        mail[i].IsGroup2.ToString() + "," + 
                        mail[i].IsGroup3.ToString() + "," + 
                        mail[i].IsGroup4.ToString() + "," + 
                        mail[i].IsGroup5.ToString() + "," + 
                        mail[i].IsGroup6.ToString() + ",";

                // The section number is the array index plus one, matching the "m" sections that
                // ReadPCData reads.
                m_ini.Write("m" + (i+1).ToString(), "ena", key.EncryptString(mail[i].IsSendAddress.ToString(), DECRYPTPASSWARD), m_ini_path);
                m_ini.Write("m" + (i + 1).ToString(), "add", key.EncryptString(mail[i].SendAddress, DECRYPTPASSWARD), m_ini_path);
                m_ini.Write("m" + (i + 1).ToString(), "gp", key.EncryptString(stgrp, DECRYPTPASSWARD), m_ini_path);                
                m_ini.Write("m" + (i + 1).ToString(), "ls", key.EncryptString(mail[i].IsLossLogDataMail.ToString(), DECRYPTPASSWARD), m_ini_path);
            }
        }

        /// <summary>  
        /// 暗号ファイルよりグループ設定を読み込む。
        /// </summary>  
        /// <returns>
        /// グループデータ
        /// </returns> 
        public GroupData ReadGroupData()
        {
            // Unlike ReadPCData, this method has no try/catch, so a decryption or file error
            // reaches the caller.
            clsCommonKey key = new clsCommonKey();
            GroupData _gp = new GroupData();
            // The six group names are in sections gp1 to gp6, each under the key "nm".
            _gp.GroupName1 = key.DecryptString(m_ini.Read("gp1", "nm", m_ini_path), DECRYPTPASSWARD);
            _gp.GroupName2 = key.DecryptString(m_ini.Read("gp2", "nm", m_ini_path), DECRYPTPASSWARD);
            _gp.GroupName3 = key.DecryptString(m_ini.Read("gp3", "nm", m_ini_path), DECRYPTPASSWARD);
            _gp.GroupName4 = key.DecryptString(m_ini.Read("gp4", "nm", m_ini_path), DECRYPTPASSWARD);
            _gp.GroupName5 = key.DecryptString(m_ini.Read("gp5", "nm", m_ini_path), DECRYPTPASSWARD);
            _gp.GroupName6 = key.DecryptString(m_ini.Read("gp6", "nm", m_ini_path), DECRYPTPASSWARD);
            // GroupNames holds the same six names in the same order, for callers that index by
            // group.
            _gp.GroupNames = new string[] { _gp.GroupName1, _gp.GroupName2, _gp.GroupName3, _gp.GroupName4, _gp.GroupName5, _gp.GroupName6 };

            // Section "gp" maps each key to the group number it belongs to, stored as a string.
            // WriteGroupData writes these.
            string[] keys = m_ini.GetKeys("gp", m_ini_path);
            if (keys != null)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    _gp.GroupID.Add(keys[i], key.DecryptString(m_ini.Read("gp", keys[i], m_ini_path), DECRYPTPASSWARD));
                }
            }

            // Colors come from the application settings and not from the encrypted file, so
            // WriteGroupData does not save them.
            ReadGroupColor(_gp); 
         
            return _gp;
        }

        /// <summary>
        /// Overwrites the six color fields of the given GroupData with the values stored in
        /// Properties.Settings.Default.
        /// </summary>
        public void ReadGroupColor(GroupData _group)
        {
            //色情報取得
            _group.GroupColor1 = Properties.Settings.Default.グループ1Color;
            _group.GroupColor2 = Properties.Settings.Default.グループ2Color;
            _group.GroupColor3 = Properties.Settings.Default.グループ3Color;
            _group.GroupColor4 = Properties.Settings.Default.グループ4Color;
            _group.GroupColor5 = Properties.Settings.Default.グループ5Color;
            _group.GroupColor6 = Properties.Settings.Default.グループ6Color;
        }

        /// <summary>  
        /// 暗号ファイルにグループ設定を書きこむ。
        /// </summary>  
        public void WriteGroupData(GroupData _gp)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // Writes the names to gp1 to gp6, mirroring ReadGroupData.
            m_ini.Write("gp1", "nm", key.EncryptString(_gp.GroupName1, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("gp2", "nm", key.EncryptString(_gp.GroupName2, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("gp3", "nm", key.EncryptString(_gp.GroupName3, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("gp4", "nm", key.EncryptString(_gp.GroupName4, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("gp5", "nm", key.EncryptString(_gp.GroupName5, DECRYPTPASSWARD), m_ini_path);
            m_ini.Write("gp6", "nm", key.EncryptString(_gp.GroupName6, DECRYPTPASSWARD), m_ini_path);

            string[] str = new string[6];
            // Each GroupID entry is written back under section "gp" as the string of its value.
            foreach (string key1 in _gp.GroupID.Keys)
            {
                // Only the values "1" to "6" match a case. Any other value still gets written by
                // the call after the switch.
                switch (_gp.GroupID[key1].ToString())
                {
                    case "1":
                        str[0] += key1 + ",";
                        break;
                    case "2":
                        str[1] += key1 + ",";
                        break;
                    case "3":
                        str[2] += key1 + ",";
                        break;
                    case "4":
                        str[3] += key1 + ",";
                        break;
                    case "5":
                        str[4] += key1 + ",";
                        break;
                    case "6":
                        str[5] += key1 + ",";
                        break;
                }

                // The value is stored as ToString() of the entry, so ReadGroupData gets a string
                // back whatever type was put in.
                m_ini.Write("gp", key1, key.EncryptString(_gp.GroupID[key1].ToString(), DECRYPTPASSWARD), m_ini_path);
            }
        }

        /// <summary>  
        /// 暗号ファイルにデータベース名を書きこむ。
        /// </summary>  
        public void WriteSettingData(string databasename)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // The database name goes to the second file, in section "st" under key "db".
            m_ini.Write("st", "db", key.EncryptString(databasename, DECRYPTPASSWARD), m_iniviwer_path);
        }

        /// <summary>  
        /// 暗号ファイルよりデータベース名を読み込む。
        /// </summary>  
        public string ReadSettingData()
        {
            string str = string.Empty;

            clsCommonKey key = new clsCommonKey();
            // Returns whatever DecryptString gives back for "st"/"db". There is no try/catch, so
            // errors reach the caller.
            return key.DecryptString(m_ini.Read("st", "db", m_iniviwer_path), DECRYPTPASSWARD);
        }

        /// <summary>  
        /// 暗号ファイルにDBタイムアウト値を設定する。
        /// </summary>  
        public void WriteDBTimeOut(DBTimeOut dbtimeout)
        {
            //暗号化インスタンス作成
            clsCommonKey key = new clsCommonKey();

            // The five timeouts are stored in section "st" under "dst", "dsr", "dsw", "dse" and
            // "dss". ReadDBTimeOut reads these keys.
            m_ini.Write("st", "dst", key.EncryptString(dbtimeout.ndbSettingTimeOut.ToString(), DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dsr", key.EncryptString(dbtimeout.ndbLogReadTimeOut.ToString(), DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dsw", key.EncryptString(dbtimeout.ndbLogWriteTimeOut.ToString(), DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dse", key.EncryptString(dbtimeout.ndbLogExtractionTimeOut.ToString(), DECRYPTPASSWARD), m_iniviwer_path);
            m_ini.Write("st", "dss", key.EncryptString(dbtimeout.ndbSummaryTimeOut.ToString(), DECRYPTPASSWARD), m_iniviwer_path);

        }

        /// <summary>  
        /// 暗号ファイルにDBタイムアウト値を読み込みする。
        /// </summary>  
        public DBTimeOut ReadDBTimeOut()
        {
            string str = string.Empty;
            clsCommonKey key = new clsCommonKey();
            // Starts from the defaults of a new DBTimeOut. A value is replaced only when its
            // stored entry is not empty.
            DBTimeOut _sql = new DBTimeOut();

            string sdat = string.Empty;
            string sdat1 = string.Empty;
            string sdat2 = string.Empty;
            string sdat3 = string.Empty;
            string sdat4 = string.Empty;

            try
            {
                // All five values are decrypted first. Each branch below reads its value again and
                // converts it.
                string sdat0 = key.DecryptString(m_ini.Read("st", "dst", m_iniviwer_path), DECRYPTPASSWARD);
                sdat1 = key.DecryptString(m_ini.Read("st", "dsr", m_iniviwer_path), DECRYPTPASSWARD);
                sdat2 = key.DecryptString(m_ini.Read("st", "dsw", m_iniviwer_path), DECRYPTPASSWARD);
                sdat3 = key.DecryptString(m_ini.Read("st", "dse", m_iniviwer_path), DECRYPTPASSWARD);
                sdat4 = key.DecryptString(m_ini.Read("st", "dss", m_iniviwer_path), DECRYPTPASSWARD);

                // An empty value keeps the default, so a missing key never causes an error on its
                // own.
                if (sdat0 != string.Empty)
                {
                    _sql.ndbSettingTimeOut = Convert.ToInt32(key.DecryptString(m_ini.Read("st", "dst", m_iniviwer_path), DECRYPTPASSWARD));
                }
                if (sdat1 != string.Empty)
                {
                    // A non-numeric value throws here. Fields set before it keep their stored
                    // values, and the later fields keep their defaults.
                    _sql.ndbLogReadTimeOut = Convert.ToInt32(key.DecryptString(m_ini.Read("st", "dsr", m_iniviwer_path), DECRYPTPASSWARD));
                }
                if (sdat2 != string.Empty)
                {
                    _sql.ndbLogWriteTimeOut = Convert.ToInt32(key.DecryptString(m_ini.Read("st", "dsw", m_iniviwer_path), DECRYPTPASSWARD));
                }
                if (sdat3 != string.Empty)
                {
                    _sql.ndbLogExtractionTimeOut = Convert.ToInt32(key.DecryptString(m_ini.Read("st", "dse", m_iniviwer_path), DECRYPTPASSWARD));
                }
                if (sdat4 != string.Empty)
                {
                    _sql.ndbSummaryTimeOut = Convert.ToInt32(key.DecryptString(m_ini.Read("st", "dss", m_iniviwer_path), DECRYPTPASSWARD));
                }
            }
            catch (Exception)
            {
            }

            // Any failure is swallowed, so the caller always gets a DBTimeOut object.
            return _sql;
        }

        /// <summary>
        /// バイト配列内の文字列を"LF"で分割して返す
        /// </summary>
        /// <param name="_bytes"></param>
        /// <returns></returns>
        private string[] GetNewLineData(byte[] _bytes)
        {
            // Bytes of the current line are collected here until a UTF-16LE line feed (0x0a
            // followed by 0x00) closes the line.
            List<byte> newByteArray = new List<byte>();
            List<string> newstrArray = new List<string>();

            for (int all = 0; all < _bytes.Length; all++)
            {
                // Every byte is examined together with the byte after it. The last byte of the
                // array is never added, so text after the final line feed is not returned.
                if (all != _bytes.Length - 1)
                {
                    // The 0x0a itself is not added. The 0x00 after it is added at the next step
                    // and becomes the first byte of the following line.
                    if (_bytes[all] == 0x0a && _bytes[all + 1] == 0x00)
                    {
                        // This removes that carried-over 0x00 from the front of the buffer before
                        // decoding. It throws if the buffer is empty at this point.
                        newByteArray.RemoveAt(0);
                        // "Unicode" is UTF-16 little-endian, so each character is decoded from two
                        // bytes.
                        newstrArray.Add(System.Text.Encoding.GetEncoding("Unicode").GetString(newByteArray.ToArray()));
                        newByteArray.Clear();
                    }
                    else if (_bytes[all + 1] != DECRYPTIONCODE)
                    {
                        // The byte is kept unless the byte after it equals DECRYPTIONCODE. In that
                        // case only the current byte is dropped.
                        newByteArray.Add(_bytes[all]);
                    }
                }
            }
            return newstrArray.ToArray();
        }

        /// <summary>
        /// サマリーファイルを読み込む
        /// </summary>
        public SummaryData[] ReadSummaryData()
        {
            clsFile _file = new clsFile();
            string[] lines;
            // A file that does not exist gives an empty array, not null.
            SummaryData[] _summary = new SummaryData[0];

            _file.FilePath = m_summarypath;
            try
            {
                if (File.Exists(m_summarypath))
                {
                    // Each line of the file becomes one SummaryData, in the order of the file.
                    lines = _file.FileLineRead();
                    _summary = new SummaryData[lines.Length];
                    for (int i = 0; i < lines.Length; i++)
                    {
                        _summary[i] = new SummaryData();
                        // The fields are date, name, channel name, value, unit and contents. A
                        // comma inside any field shifts all later fields, and fields after the
                        // sixth are ignored.
                        string[] fld = lines[i].Split(',');
                        DateTime dtime;
                        // A date that cannot be parsed becomes the default DateTime, so the line
                        // is still kept.
                        if (DateTime.TryParse(fld[0], out dtime))
                        {
                            _summary[i].Date = dtime;
                        }
                        else
                        {
                            _summary[i].Date = new DateTime();
                        }
                        // A line with fewer than six fields throws here. The array is still
                        // returned, with the earlier entries filled and the rest null.
                        _summary[i].Name = fld[1];
                        _summary[i].CHName = fld[2];
                        _summary[i].Value = fld[3];
                        _summary[i].Unit = fld[4];
                        _summary[i].Contents = fld[5];
                    }
                }                
            }
            catch (Exception ex){
                // Errors are logged with the method name as the title and the exception message.
                DebugLog("ReadSummaryData", ex);
            }
            return _summary;
        }

        /// <summary>
        /// サマリーファイルを書きこむ
        /// </summary>
        public void WriteSummaryData(SummaryData _summary)
        {
            clsFile _file = new clsFile();

            try
            {
                _file.FilePath = m_summarypath;
                string newploss = string.Empty;
                // Convert.ToDateTime parses this literal under the current culture.
                if(_summary.Date < Convert.ToDateTime("2000/01/01 00:00:00"))
                {//ロス有りデータの時、
                    string tmpTime = _summary.Date.ToString("yyyy/MM/dd HH:mm:ss");
                }
                // Builds one line in the field order that ReadSummaryData expects. The "/" in the
                // format becomes the current culture's date separator, which is the same culture
                // the date is parsed with when read back.
                string add = _summary.Date.ToString("yyyy/MM/dd HH:mm:ss") + "," +
                           _summary.Name + "," + _summary.CHName + "," +
                           _summary.Value + "," + _summary.Unit + "," + _summary.Contents + "\n";
                // Each call appends a single line ending in "\n". Earlier lines are kept.
                _file.FileAddWrite(add);
            }
            catch (Exception ex)
            {
                DebugLog("WriteSummaryData", ex);
            }
        }

        /// <summary>
        /// サマリーファイルを書きこむ
        /// </summary>
        /// <param name="text">書きこみデータ</param>
        public void WriteSummaryData(string text)
        {
            clsFile _file = new clsFile();
            try
            {
                _file.FilePath = m_summarypath;
                string add = text;
                // Uses FileWrite instead of FileAddWrite, and writes the text exactly as given,
                // with no field joining and no line ending added.
                _file.FileWrite(add);
            }
            catch (Exception ex)
            {
                DebugLog("WriteSummaryData", ex);
            }
        }

        /// <summary>
        /// # DEBUG LOG
        /// </summary>
        /// <param name="ex"></param>
        public void DebugLog(Exception ex)
        {
            // Uses the name of the method that threw as the log title.
            DebugLog(ex.TargetSite.Name, ex);
        }

        /// <summary>
        /// # DEBUG LOG
        /// </summary>
        /// <param name="title"></param>
        /// <param name="ex"></param>
        public void DebugLog(String title, Exception ex)
        {
            string area;
            clsLogFile _md5log = new clsLogFile();

            // Only the exception message is logged. The stack trace and inner exceptions are not
            // written.
            area = ex.Message;
            _md5log.LogWrite(title, area);
        }
    }

}//End Namespace
