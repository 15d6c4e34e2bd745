namespace AnalysisMD
{
    using System;

    public partial class LogDataDb : IDisposable
    {
        public void ReadMailAddress()
        {
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter ta = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row[] resultselFull = null;
            try
            {
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                resultselFull = (ds.dsLogData.メールアドレス設定Row[]) ta.GetData().Select();
                MailSetting[] settingdata = this.m_data.PC.Mails;
                for (int i = 0; i < resultselFull.Length; i++)
                {
                    int num3 = resultselFull[i].No - 1;
                    settingdata[num3].IsSendAddress = resultselFull[i].送信先アドレス送信可否;
                    settingdata[num3].SendAddress = resultselFull[i].送信先アドレス;
                    settingdata[num3].IsGroup1 = resultselFull[i].送信先グループ1;
                    settingdata[num3].IsGroup2 = resultselFull[i].送信先グループ2;
                    settingdata[num3].IsGroup3 = resultselFull[i].送信先グループ3;
                    settingdata[num3].IsGroup4 = resultselFull[i].送信先グループ4;
                    settingdata[num3].IsGroup5 = resultselFull[i].送信先グループ5;
                    settingdata[num3].IsGroup6 = resultselFull[i].送信先グループ6;
                    settingdata[num3].IsLossLogDataMail = resultselFull[i].収録データ欠損時;
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadMailAddress", exception);
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
        }

        public void UpdateMailAddress(PCData pc)
        {
            ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter ta = new ds.dsLogDataTableAdapters.メールアドレス設定TableAdapter();
            ds.dsLogData.メールアドレス設定DataTable datatable = new ds.dsLogData.メールアドレス設定DataTable();
            ds.dsLogData.メールアドレス設定Row[] resultselFull = null;
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection();
            try
            {
                connection.ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut);
                ta.Connection = connection;
                datatable = ta.GetData();
                MailSetting[] settingdata = pc.Mails;
                int num = 0;
                resultselFull = (ds.dsLogData.メールアドレス設定Row[]) datatable.Select();
                for (int i = 0; i < settingdata.Length; i++)
                {
                    if (i < resultselFull.Length)
                    {
                        num = resultselFull[i].No - 1;
                        resultselFull[i].送信先アドレス送信可否 = settingdata[num].IsSendAddress;
                        resultselFull[i].送信先アドレス = settingdata[num].SendAddress;
                        resultselFull[i].送信先グループ1 = settingdata[num].IsGroup1;
                        resultselFull[i].送信先グループ2 = settingdata[num].IsGroup2;
                        resultselFull[i].送信先グループ3 = settingdata[num].IsGroup3;
                        resultselFull[i].送信先グループ4 = settingdata[num].IsGroup4;
                        resultselFull[i].送信先グループ5 = settingdata[num].IsGroup5;
                        resultselFull[i].送信先グループ6 = settingdata[num].IsGroup6;
                        resultselFull[i].収録データ欠損時 = settingdata[num].IsLossLogDataMail;
                    }
                    else
                    {
                        ds.dsLogData.メールアドレス設定Row row = datatable.Newメールアドレス設定Row();
                        row.送信先アドレス送信可否 = settingdata[i].IsSendAddress;
                        row.送信先アドレス = settingdata[i].SendAddress;
                        row.送信先グループ1 = settingdata[i].IsGroup1;
                        row.送信先グループ2 = settingdata[i].IsGroup2;
                        row.送信先グループ3 = settingdata[i].IsGroup3;
                        row.送信先グループ4 = settingdata[i].IsGroup4;
                        row.送信先グループ5 = settingdata[i].IsGroup5;
                        row.送信先グループ6 = settingdata[i].IsGroup6;
                        row.収録データ欠損時 = settingdata[i].IsLossLogDataMail;
                        datatable.Addメールアドレス設定Row(row);
                    }
                }
                ta.Update(datatable);
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("UpdateMailAddress", exception);
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
        }

        public ds.dsLogData.ユーザー一覧DataTable ReadUserData()
        {
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            ds.dsLogData.ユーザー一覧DataTable datatable = new ds.dsLogData.ユーザー一覧DataTable();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
            };
            try
            {
                ta.Connection = connection;
                datatable = ta.GetData();
                ds.dsLogData.ユーザー一覧Row[] rows = (ds.dsLogData.ユーザー一覧Row[]) datatable.Select();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadUserData", exception);
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return datatable;
        }

        public bool InsertUserData(UserData user)
        {
            ds.dsLogData.ユーザー一覧Row row;
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            ds.dsLogData.ユーザー一覧DataTable datatable = new ds.dsLogData.ユーザー一覧DataTable();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                datatable = ta.GetDataByUserData(user.UserID);
                if (datatable.Rows.Count <= 0)
                {
                    row = datatable.Newユーザー一覧Row();
                    row.ユーザーID = user.UserID;
                    row.フルネーム = user.FullName;
                    row.パスワード = user.Passward;
                    row.画像番号 = 1;
                    row.権限 = user.Auth;
                    row.入力失敗回数 = 0;
                    row.パスワード作成日時 = DateTime.Now;
                    byte num = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3) + Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2) + Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1) + Convert.ToByte(user.IsAuthor));
                    row.電子署名権限 = num;
                    datatable.Addユーザー一覧Row(row);
                    ta.Update(datatable);
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("InsertUserData", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool UserIDCheck(string userid)
        {
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            new ds.dsLogData.ユーザー一覧DataTable();
            try
            {
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                if (ta.GetDataByUserData(userid).Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("UserIDCheck", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool UpdateUserDataID(string chuserid, string userid)
        {
            return this.UpdateUserData(new UserData { UserID = chuserid }, userid, 1, 0);
        }

        public bool UpdateUserDataPassward(string passward, string userid)
        {
            return this.UpdateUserData(new UserData { Passward = passward }, userid, 2, 0);
        }

        public bool UpdateUserDataFullName(string fullname, string userid)
        {
            return this.UpdateUserData(new UserData { FullName = fullname }, userid, 4, 0);
        }

        public bool UpdateUserDataPicture(byte picture, string userid)
        {
            return this.UpdateUserData(new UserData { Picture = picture }, userid, 8, 0);
        }

        public bool UpdateUserDataAuth(string auth, string userid)
        {
            return this.UpdateUserData(new UserData { Auth = auth }, userid, 0x10, 0);
        }

        public bool UpdateUserDataLock(string userid, int num)
        {
            return this.UpdateUserData(new UserData(), userid, 0x20, num);
        }

        public bool UpdateUserDataLockRelease(string userid)
        {
            return this.UpdateUserData(new UserData(), userid, 0x40, 0);
        }

        public bool UpdateUserDataALLLockRelease()
        {
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        ta.UpdateLockNum(0);
                        break;
                    }
                    catch (System.Data.SqlClient.SqlException exception)
                    {
                        System.Threading.Thread.Sleep(500);
                        Console.WriteLine("[{0}] {1}", exception.Number, exception.Message);
                        if (i == 4)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                this.m_debug.DebugLog("UpdateUserDataALLLockRelease", exception2);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool UpdateUserData(UserData user, string username, int updateno, int locknum)
        {
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            ds.dsLogData.ユーザー一覧DataTable datatable = new ds.dsLogData.ユーザー一覧DataTable();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                datatable = ta.GetDataByUserData(username);
                if (datatable.Rows.Count > 0)
                {
                    ds.dsLogData.ユーザー一覧Row[] arows =  (ds.dsLogData.ユーザー一覧Row[]) datatable.Select();
                    if ((updateno & 1) == 1)
                    {
                        arows[0].ユーザーID = user.UserID;
                    }
                    if ((updateno & 2) == 2)
                    {
                        arows[0].パスワード = user.Passward;
                    }
                    if ((updateno & 4) == 4)
                    {
                        arows[0].フルネーム = user.FullName;
                    }
                    if ((updateno & 8) == 8)
                    {
                        arows[0].画像番号 = user.Picture;
                    }
                    if ((updateno & 0x10) == 0x10)
                    {
                        arows[0].権限 = user.Auth;
                    }
                    if ((updateno & 0x20) == 0x20)
                    {
                        arows[0].入力失敗回数++;
                        if (arows[0].入力失敗回数 >= locknum)
                        {
                            arows[0].ロックアウト日時 = DateTime.Now;
                        }
                    }
                    if ((updateno & 0x40) == 0x40)
                    {
                        arows[0].入力失敗回数 = 0;
                        arows[0]["ロックアウト日時"] = DBNull.Value;
                    }
                    if ((updateno & 0x80) == 0x80)
                    {
                        arows[0].パスワード作成日時 = user.DtCreatePass;
                    }
                    if ((updateno & 0x100) == 0x100)
                    {
                        byte num = Convert.ToByte(Convert.ToByte(Convert.ToByte(user.IsHighLevel) << 3) + Convert.ToByte(Convert.ToByte(user.IsMiddleLevel) << 2) + Convert.ToByte(Convert.ToByte(user.IsLowLevel) << 1) + Convert.ToByte(user.IsAuthor));
                        arows[0].電子署名権限 = num;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        try
                        {
                            ta.Update(datatable);
                            break;
                        }
                        catch (System.Data.SqlClient.SqlException exception)
                        {
                            System.Threading.Thread.Sleep(500);
                            Console.WriteLine("[{0}] {1}", exception.Number, exception.Message);
                            if (i == 4)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                this.m_debug.DebugLog("UpdateUserData", exception2);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeleteUserData(string userid)
        {
            ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザー一覧TableAdapter();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                if (ta.DeleteUserID(userid) == 0)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("UserIDCheck", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return (this.DeletePasswardHistory(userid) && true);
        }

        private void UserEsignatureColumun()
        {
            new System.Data.SqlClient.SqlCommand();
            string str = string.Empty;
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
            };
            connection.Open();
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT * FROM ユーザー一覧", connection);
            System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
            if (reader.GetSchemaTable().Select("ColumnName = '電子署名権限'").Length == 0)
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
                connection.Open();
                new System.Data.SqlClient.SqlCommand("ALTER TABLE ユーザー一覧 add 電子署名権限 tinyint DEFAULT '15'", connection).ExecuteNonQuery();
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            reader.Close();
        }

        public bool UserIDHistoryCheck(string userid)
        {
            ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter();
            new ds.dsLogData.ユーザーID履歴DataTable();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                if (ta.GetDataByUserHistory(userid).Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("UserIDHistoryCheck", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool InsertUserIDHistory(string userID, int savenum)
        {
            ds.dsLogData.ユーザーID履歴Row row;
            ds.dsLogData.ユーザーID履歴DataTable datatable = new ds.dsLogData.ユーザーID履歴DataTable();
            ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter();
            if (savenum == 0)
            {
                return true;
            }
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                datatable = ta.GetData();
                if (datatable.Rows.Count > savenum)
                {
                    ta.DeleteNo(1);
                    datatable = ta.GetDataByOrder();
                    for (int i = 0; i < datatable.Rows.Count; i++)
                    {
                        datatable[i].No = i + 1;
                    }
                }
                row = datatable.NewユーザーID履歴Row();
                row.No = datatable.Rows.Count + 1;
                row.ユーザーID = userID;
                datatable.AddユーザーID履歴Row(row);
                ta.Update(datatable);
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("InsertUserIDHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeleteBeginNumUserIDHistory(int num)
        {
            ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter();
            try
            {
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                ds.dsLogData.ユーザーID履歴DataTable datatable = ta.GetDataByOrder();
                if (datatable.Rows.Count > (num + 1))
                {
                    ta.DeleteNo(datatable.Rows.Count - (num + 1));
                    datatable = ta.GetDataByOrder();
                    for (int i = 0; i < datatable.Rows.Count; i++)
                    {
                        datatable[i].No = i + 1;
                    }
                    ta.Update(datatable);
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeleteBeginNumUserIDHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeleteAllUserIDHistory()
        {
            ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter ta = new ds.dsLogDataTableAdapters.ユーザーID履歴TableAdapter();
            try
            {
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                ta.Delete();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeleteUserIDHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool PasswardHistoryCheck(string userid, string passward)
        {
            ds.dsLogDataTableAdapters.パスワード履歴TableAdapter ta = new ds.dsLogDataTableAdapters.パスワード履歴TableAdapter();
            new ds.dsLogData.パスワード履歴DataTable();
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                if (ta.GetDataByPassward(userid, passward).Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("PasswardHistoryCheck", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool InsertPasswardHistory(string userID, string passward, int savenum)
        {
            ds.dsLogData.パスワード履歴Row row;
            ds.dsLogData.パスワード履歴DataTable datatable = new ds.dsLogData.パスワード履歴DataTable();
            ds.dsLogDataTableAdapters.パスワード履歴TableAdapter ta = new ds.dsLogDataTableAdapters.パスワード履歴TableAdapter();
            if (savenum == 0)
            {
                return true;
            }
            try
            {
                string str = string.Empty;
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                datatable = ta.GetDataByOrderBy(userID);
                if (datatable.Rows.Count >= savenum)
                {
                    ta.DeleteUserNo(userID, 1);
                    datatable = ta.GetDataByOrderBy(userID);
                    for (int i = 0; i < datatable.Rows.Count; i++)
                    {
                        datatable[i].No = i + 1;
                    }
                }
                row = datatable.Newパスワード履歴Row();
                row.ユーザーID = userID;
                row.No = datatable.Rows.Count + 1;
                row.パスワード = passward;
                datatable.Addパスワード履歴Row(row);
                ta.Update(datatable);
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("InsertPasswardHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeleteBeginNumPasswardHistory(int num)
        {
            ds.dsLogDataTableAdapters.パスワード履歴TableAdapter ta = new ds.dsLogDataTableAdapters.パスワード履歴TableAdapter();
            try
            {
                System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                    ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
                };
                ta.Connection = connection;
                ds.dsLogData.パスワード履歴DataTable dataTableByUseIDGroup = ta.GetDataByUseIDGroup();
                for (int i = 0; i < dataTableByUseIDGroup.Rows.Count; i++)
                {
                    ds.dsLogData.パスワード履歴DataTable datatable = ta.GetDataByOrderBy(dataTableByUseIDGroup[i].ユーザーID);
                    if (datatable.Rows.Count > (num + 1))
                    {
                        ta.DeleteNo(dataTableByUseIDGroup[i].ユーザーID, datatable.Rows.Count - (num + 1));
                        datatable = ta.GetDataByOrderBy(dataTableByUseIDGroup[i].ユーザーID);
                        for (int j = 0; j < datatable.Rows.Count; j++)
                        {
                            datatable[j].No = j + 1;
                        }
                        ta.Update(datatable);
                    }
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeleteBeginNumPasswardHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeletePasswardHistory(string userid)
        {
            ds.dsLogDataTableAdapters.パスワード履歴TableAdapter ta = new ds.dsLogDataTableAdapters.パスワード履歴TableAdapter();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
            };
            try
            {
                string str = string.Empty;
                ta.Connection = connection;
                ta.DeleteUserID(userid);
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeletePasswardHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public bool DeleteAllPasswardHistory()
        {
            ds.dsLogDataTableAdapters.パスワード履歴TableAdapter ta = new ds.dsLogDataTableAdapters.パスワード履歴TableAdapter();
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSettingTimeOut)
            };
            try
            {
                string str = string.Empty;
                ta.Connection = connection;
                ta.Delete();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("DeleteAllPasswardHistory", exception);
                return false;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
            }
            return true;
        }

        public string[] ReadWarningHistoryGroupName()
        {
            string[] strArray = new string[0];
            new System.Data.SqlClient.SqlCommand();
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSummaryTimeOut)
            };
            try
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT 送信器名 FROM 警報履歴 GROUP BY 送信器名", conn) {
                    CommandTimeout = 0xb4
                };
                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                System.Collections.ArrayList list = new System.Collections.ArrayList();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        list.Add(reader.GetString(0));
                    }
                }
                reader.Close();
                if (list.Count > 0)
                {
                    strArray = (string[]) list.ToArray(typeof(string));
                }
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadWarningHistoryGroupName", exception);
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
                conn.Dispose();
            }
            return strArray;
        }

        public ds.dsLogData.警報履歴DataTable ReadWarningHistory(ref string strerrormsg)
        {
            ds.dsLogData.警報履歴DataTable datatable = new ds.dsLogData.警報履歴DataTable();
            ds.dsLogDataTableAdapters.警報履歴TableAdapter ta = new ds.dsLogDataTableAdapters.警報履歴TableAdapter();
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSummaryTimeOut)
            };
            strerrormsg = string.Empty;
            try
            {
                ta.Connection = sc;
                ta.ChangeTimeout(60);
                datatable = ta.GetDataBy2000();
                ds.dsLogData.警報履歴Row[] rows = (ds.dsLogData.警報履歴Row[]) datatable.Select();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadWarningHistory", exception);
                strerrormsg = exception.Message;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
                sc.Dispose();
            }
            return datatable;
        }

        public ds.dsLogData.警報履歴DataTable ReadWarningHistoryName(string name, ref string strerrormsg)
        {
            ds.dsLogData.警報履歴DataTable datatable = new ds.dsLogData.警報履歴DataTable();
            ds.dsLogDataTableAdapters.警報履歴TableAdapter ta = new ds.dsLogDataTableAdapters.警報履歴TableAdapter();
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSummaryTimeOut)
            };
            strerrormsg = string.Empty;
            try
            {
                ta.Connection = sc;
                ta.ChangeTimeout(this.m_dbtimeout.ndbSummaryTimeOut);
                datatable = ta.GetDataByTransmitterName(name);
                ds.dsLogData.警報履歴Row[] rows = (ds.dsLogData.警報履歴Row[]) datatable.Select();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadWarningHistoryName", exception);
                strerrormsg = exception.Message;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
                sc.Dispose();
            }
            return datatable;
        }

        public ds.dsLogData.警報履歴DataTable ReadWarningHistoryNamePeriod(string name, DateTime startdate, DateTime enddate, ref string strerrormsg)
        {
            ds.dsLogData.警報履歴DataTable datatable = new ds.dsLogData.警報履歴DataTable();
            ds.dsLogDataTableAdapters.警報履歴TableAdapter ta = new ds.dsLogDataTableAdapters.警報履歴TableAdapter();
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection {
                ConnectionString = this.ConnectionSQLServer(this.m_dbtimeout.ndbSummaryTimeOut)
            };
            strerrormsg = string.Empty;
            try
            {
                ta.Connection = sc;
                ta.ChangeTimeout(this.m_dbtimeout.ndbSummaryTimeOut);
                datatable = ta.GetDataByKeyPeriod(name, startdate, enddate);
                ds.dsLogData.警報履歴Row[] rows = (ds.dsLogData.警報履歴Row[]) datatable.Select();
            }
            catch (Exception exception)
            {
                this.m_debug.DebugLog("ReadWarningHistoryNamePeriod", exception);
                strerrormsg = exception.Message;
            }
            finally
            {
                if (ta.Connection.State == System.Data.ConnectionState.Open)
                {
                    ta.Connection.Close();
                }
                sc.Dispose();
            }
            return datatable;
        }
    }
}
