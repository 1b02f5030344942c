/*
 * Sends SQL text, registration calls and image files to a remote server through one SendCommand
 * client per instance, and wraps OleDb for direct local database work. NetDataAccess builds its
 * client once, from an app setting and a registration key kept under HKLM\Software\BrivaTor, and
 * then every query, update or file transfer goes through send.Send with a different mode number.
 * Replies arrive as XML that is turned into a DataSet, and callers read the first table.
 * SendCommand.intTimeout is static, so each method sets it right before its own call and most
 * reset it to 30000 afterwards. OleFactory must be used in this order: ConnectString, Open,
 * Command, then AddParameter, then Execute or Fill, then Commit or Close; Dispose rolls back and
 * closes.
 */
using System;
using System.Data;

namespace BrivaTor.Database
{
	/// <summary>
	/// Summary description for DataAccess.
	/// </summary>
	public class NetDataAccess:DatabaseManager
	{
        /// <summary>
        /// 本地运行标志（为了实现代码统一、只做网络连接）
        /// </summary>
        public static bool IsLocalRun = false;

        /// <summary>
        /// Created only in NewDataAccess, so the server and the registration key are fixed for the
        /// life of the instance; a changed registry key needs a new NetDataAccess.
        /// </summary>
        private SendCommand send;
        /// <summary>
        /// Static cache of the whole dictionary table, shared by all instances. GetComboData fills
        /// it on the first dictionary lookup, and nothing in this class resets it.
        /// </summary>
        public static DataTable dtRef = null;        
        
        /// <summary>
		/// constructor
		/// </summary>
        public NetDataAccess()
        {
            // An empty key makes NewDataAccess read the key from the registry.
            NewDataAccess("");
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="strRegKey">注册码</param>
        public NetDataAccess(string strRegKey)
        {
            NewDataAccess(strRegKey);
        }

        /// <summary>
        /// Resets the inherited ConnectType, resolves the registration key, then builds the client
        /// from the server app setting, or from a built-in host name when that setting is absent.
        /// </summary>
        private void NewDataAccess(string strRegKey)
        {
            try
            {
                ConnectType = "";
                //注册码为空时，自动获取注册码
                if (strRegKey == string.Empty)
                {
                    // A missing registry value comes back as an empty string, so the client can
                    // still be built with an empty key; nothing fails at this point.
                    strRegKey = GetRegistValue("REGKEY");
                }
                //实例化SOAP消息体
                send = new SendCommand(System.Configuration.ConfigurationManager.AppSettings["FangLianServer"] ?? "www.rental-server.example", strRegKey);//服务器取自设置
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// 第一次注册，保证每个Windows服务器只有一个对应相关的数据库资源
        /// </summary>
        /// <param name="strReg">the SQL to connect</param>
        public void FirstRegist(string strReg)
        {
            try
            {
                // Mode 0; the reply is discarded, so success here only means Send did not throw.
                send.Send(strReg, 0);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// get result DataSet (first register success)
        /// </summary>
        /// <param name="strSQL">the SQL (DataSet)</param>
        /// <param name="result">the result</param>
        public void Query(string strSQL, ref DataSet result)
        {
            try
            {
                // 采用互联网连接
                SendCommand.intTimeout = 5000;
                // Mode 1. The timeout stays at 5000 after this call, which is why callers that
                // need another value set it again afterwards.
                string value = send.Send(strSQL, 1);

                // Trim('\0') strips NUL characters from both ends of the reply before it is parsed
                // as XML.
                DataSet xml = BrivaTor.Utils.XMLFile.ConvertXMLToDataSet(value.Trim('\0'));
                DataTable table = xml.Tables[0];
                // Only the first returned table is used. It is copied because a DataTable that
                // already belongs to one DataSet cannot be added to another. Callers pass a fresh
                // DataSet and read Tables[0].
                result.Tables.Add(table.Copy());
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// set value to a registry
        /// </summary>
        /// <param name="key">the key of the registry</param>
        /// <param name="value">the value of the registry</param>
        public void SetRegistValue(string key, object value)
        {
            try
            {
                Microsoft.Win32.RegistryKey keyRegist;
                // Opened for writing. Any failure, such as missing rights on HKLM, is swallowed by
                // the empty catch, so the value is simply not stored.
                keyRegist = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", true);
                if (keyRegist == null)
                {
                    // Creates the key the first time a value is written.
                    keyRegist = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\BrivaTor");
                }
                keyRegist.SetValue(key, value);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// called by the others, execute the command sql
        /// </summary>
        /// <param name="strSQL">the command sql</param>
        /// <returns>the process result</returns>
        public int ExecuteUpdate(string strSQL)
        {
            try
            {
                // In local mode every update through the server is refused with an exception;
                // queries still work.
                if (IsLocalRun)
                    throw new Exception("房联提示：操作失败，本地启动的情况下只支持查询功能!");

                // The server reply is not read, so callers always get 0, whatever the number of
                // rows changed.
                int result = 0;

                // Mode 2 uses a 20000 timeout, and the value is left in place after the call.
                SendCommand.intTimeout = 20000;
                send.Send(strSQL, 2);

                return result;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// get update version
        /// </summary>        
        public string GetUpdateVersion()
        {
            try
            {
                // Mode 5 with a fixed argument; the raw reply string is returned unparsed.
                return send.Send("ZennoDorSoft", 5);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 图片文件下载
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns>true : 下载成功，false：下载失败</returns>
        public bool ImageDownload(string FilePath)
        {
            // A download is refused in local mode, and for any path that would resolve outside the
            // program folder.
            if (NetDataAccess.IsLocalRun == true)
                return false;

            if (!IsUnderStartupPath(FilePath))
                return false;

            // FilePath is expected to start with a backslash, because it is appended straight to
            // StartupPath. For example "\img\a.jpg" gives the folder StartupPath+"\img", which is
            // created if it is missing.
            if (FilePath != string.Empty)
            {
                if (FilePath.IndexOf("\\") > -1)
                {
                    string FileDir = System.Windows.Forms.Application.StartupPath + FilePath.Substring(0, FilePath.LastIndexOf("\\"));

                    if (System.IO.Directory.Exists(FileDir) == false)
                    {
                        System.IO.Directory.CreateDirectory(FileDir);
                    }
                }
            }
            string NewImagePath = System.Windows.Forms.Application.StartupPath + FilePath;

            // The long timeout covers the file transfer; mode 3 takes the relative path.
            SendCommand.intTimeout = 200000;
            string value = send.Send(FilePath, 3);
            SendCommand.intTimeout = 30000;

            // The reply is parsed like Query's. Only the IMG cell of the first row is written, and
            // a null or DBNull cell writes nothing.
            DataSet xml = BrivaTor.Utils.XMLFile.ConvertXMLToDataSet(value.Trim('\0'));
            DataTable dt = xml.Tables[0];
            if (dt.Rows.Count > 0)
            {
                if ((dt.Rows[0]["IMG"] != null) && (dt.Rows[0]["IMG"] != System.DBNull.Value))
                {
                    byte[] Img = (byte[])dt.Rows[0]["IMG"];
                    System.IO.File.WriteAllBytes(NewImagePath, Img);
                }
            }

            // Success means the file exists afterwards, so a file left from an earlier download
            // also counts, even when the server sent no image.
            return System.IO.File.Exists(NewImagePath);
        }

        /// <summary>
        /// 图片文件上传（新图片）
        /// </summary>
        /// <param name="type">文件类型</param>
        /// <param name="oldFilePath">旧文件路径</param>
        /// <param name="newFilePath">新文件路径</param>
        /// <param name="mdFilePath">源图片路径（用于新图片路径覆盖原图片）</param>
        /// <returns></returns>
        public int ImageUpload(string type, string oldFilePath, string newFilePath, string mdFilePath)
        {
            // Changes the local file according to type and then reports the change to the server.
            // "A" copies the source to the new path, "D" deletes the old file, "U" deletes the old
            // file and copies the source in. Any other type changes nothing locally but is still
            // sent.
            try
            {
                if (newFilePath != string.Empty)
                {
                    // The folder check applies only to a non-empty new path; a path that escapes
                    // the program folder raises ArgumentException before any file is touched.
                    if (!IsUnderStartupPath(newFilePath))
                        throw new System.ArgumentException("文件路径无效", "newFilePath");

                    if (newFilePath.IndexOf("\\") > -1)
                    {
                        string newFileDir = System.Windows.Forms.Application.StartupPath + newFilePath.Substring(0, newFilePath.LastIndexOf("\\"));

                        if (System.IO.Directory.Exists(newFileDir) == false)
                        {
                            System.IO.Directory.CreateDirectory(newFileDir);
                        }
                    }
                }
                int result = 0;

                if (type == "A")
                {
                    // This skips the copy when the source already is the target path, which avoids
                    // copying a file onto itself.
                    if (mdFilePath != System.Windows.Forms.Application.StartupPath + newFilePath)
                        System.IO.File.Copy(mdFilePath, System.Windows.Forms.Application.StartupPath + newFilePath,true);                    
                }

                if (type == "D")
                {
                    // The old file is deleted only when it resolves inside the program folder and
                    // exists; otherwise "D" just sends the report.
                    if (IsUnderStartupPath(oldFilePath) && System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + oldFilePath))
                        System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + oldFilePath);
                }

                if (type == "U")
                {
                    if (IsUnderStartupPath(oldFilePath) && System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + oldFilePath))
                        System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + oldFilePath);

                    // Overwrites any file already at the target.
                    System.IO.File.Copy(mdFilePath, System.Windows.Forms.Application.StartupPath + newFilePath,true);
                }                

                // Schema of the one-row report sent in mode 4. NewImage is typed byte[] so the
                // file bytes go into the XML; the other columns are strings.
                DataTable dt = new DataTable();
                dt.Columns.Add("Type");
                dt.Columns.Add("OldImagePath");
                dt.Columns.Add("NewImagePath");
                dt.Columns.Add("NewImage", System.Type.GetType("System.Byte[]"));

                DataRow row = dt.NewRow();

                row["Type"] = type;
                row["OldImagePath"] = oldFilePath;
                row["NewImagePath"] = newFilePath;
                row["NewImage"] = null;

                // File bytes are attached for every type except "D", and only if the new file
                // exists; otherwise NewImage stays unset.
                if ((type != "D") && (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + newFilePath)))
                {
                    byte[] Img = System.IO.File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + newFilePath);
                    row["NewImage"] = Img;
                }

                dt.Rows.Add(row);
                DataSet myDs = new DataSet();
                myDs.Tables.Add(dt);

                // Long timeout for the upload, then back to the usual 30000.
                SendCommand.intTimeout = 200000;
                send.Send(BrivaTor.Utils.XMLFile.ConvertDataSetToXML(myDs), 4);
                SendCommand.intTimeout = 30000;
                // Always 0; the server reply is not read.
                return result;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 判断相对路径是否位于程序目录之下
        /// </summary>
        private static bool IsUnderStartupPath(string relativePath)
        {
            // Decides whether StartupPath plus the relative path stays inside the program folder.
            // With StartupPath "C:\App": "\img\a.jpg" gives "C:\App\img\a.jpg" (true), "\..\x"
            // gives "C:\x" (false), and "img" gives "C:\Appimg" (false). An empty or null path
            // gives "C:\App" itself, which lacks the trailing separator, so it is false too.
            string startup = System.Windows.Forms.Application.StartupPath;
            string basePath = System.IO.Path.GetFullPath(startup).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(startup + relativePath);
            // The separator appended to basePath keeps a sibling such as "C:\AppOther" from
            // matching "C:\App". The comparison ignores case, as Windows paths do.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 图片文件上传（旧图片）
        /// </summary>
        /// <param name="type">文件类型</param>
        /// <param name="newFilePath">旧文件路径</param>
        /// <returns></returns>
        public int ImageUpload(string type, string newFilePath)
        {
            // Sends the current file without any local copy, delete or folder check; the one path
            // is used as both the old and the new path in the report.
            try
            {
                int result = 0;
                DataTable dt = new DataTable();
                dt.Columns.Add("Type");
                dt.Columns.Add("OldImagePath");
                dt.Columns.Add("NewImagePath");
                dt.Columns.Add("NewImage", System.Type.GetType("System.Byte[]"));

                DataRow row = dt.NewRow();

                row["Type"] = type;
                row["OldImagePath"] = newFilePath;
                row["NewImagePath"] = newFilePath;
                row["NewImage"] = null;

                // As in the four-argument overload, bytes are attached for every type except "D",
                // and only if the file exists.
                if ((type != "D") && (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + newFilePath)))
                {
                    byte[] Img = System.IO.File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + newFilePath);
                    row["NewImage"] = Img;
                }

                dt.Rows.Add(row);
                DataSet myDs = new DataSet();
                myDs.Tables.Add(dt);

                SendCommand.intTimeout = 200000;
                send.Send(BrivaTor.Utils.XMLFile.ConvertDataSetToXML(myDs), 4);
                SendCommand.intTimeout = 30000;
                return result;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// local execute update
        /// </summary>
        /// <param name="strSQL">the command sql</param>
        /// <returns>the process result</returns>
        public int ExecuteLocalUpdate(string strSQL)
        {
            // Runs through the inherited transaction and Command members instead of the network
            // client, and does not check IsLocalRun. The RollBack call in the catch undoes the
            // statement before the exception goes back to the caller.
            try
            {
                int result = 0;
                BeginTransaction(false);
                this.Command = strSQL;
                result = Execute();
                Commit();
                return result;
            }
            catch (System.Exception ex)
            {
                RollBack();
                throw ex;
            }
        }
        /// <summary>
        /// 测试注册专线
        /// </summary>
        /// <returns></returns>
        public DataTable TestDBConn()
        {
            try
            {
                DataSet Dset = new DataSet();
                // Reads this machine's user row by registration key, plus the server's current
                // time as SysDate. The timeout is reset to 30000 on both the success and the
                // failure path.
                string strSql = "select *,getdate() as SysDate from 业主挂牌用户 where UserID ='" + NetDataAccess.GetRegistValue("REGKEY") + "' AND FlagDeleted=0 ";
                SendCommand.intTimeout = 5000;

                this.Query(strSql, ref Dset);
                // Query added exactly one table to the fresh DataSet, so Tables[0] is the result.
                DataTable dt = Dset.Tables[0];
                SendCommand.intTimeout = 30000;
                return dt;
            }
            catch (System.Exception ex)
            {
                SendCommand.intTimeout = 30000;
                throw ex;
            }
        }

        /// <summary>
        /// 获取手机密码
        /// </summary>
        /// <returns></returns>
        public string GetMoblilePass()
        {
            string strRetMobilePass = string.Empty;

            try
            {
                DataSet Dset = new DataSet();
                // Returns an empty string when no active row matches the registration key.
                string strSql = "select MoblilePassNum from 业主挂牌用户 where UserID ='" + NetDataAccess.GetRegistValue("REGKEY") + "' AND FlagDeleted=0 ";
                SendCommand.intTimeout = 5000;

                this.Query(strSql, ref Dset);
                DataTable dt = Dset.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // The first column is the only selected one, trimmed of padding.
                    strRetMobilePass = dt.Rows[0][0].ToString().Trim();
                }

                SendCommand.intTimeout = 30000;
                return strRetMobilePass;
            }
            catch (System.Exception ex)
            {
                SendCommand.intTimeout = 30000;
                throw ex;
            }
        }

        /// <summary>
        /// 验证手机号码是否在注册过程中重复输入
        /// </summary>
        /// <param name="mob">注册的手机号码</param>
        /// <returns></returns>
        public bool CheckMoblileNumber(string mob)
        {
            try
            {
                DataSet Dset = new DataSet();
                // Single quotes in the number are doubled so it stays one SQL literal. A match
                // needs RegPass = 1, a validity date that is null or not yet passed, and a row
                // that is not deleted.
                string strSql = "select UserID  from 业主挂牌用户 where Tel = '" + (mob ?? string.Empty).Replace("'", "''") + "' AND RegPass = 1 AND (ValidDate is null OR ValidDate >= getdate())  AND FlagDeleted=0 ";

                SendCommand.intTimeout = 5000;

                this.Query(strSql, ref Dset);
                DataTable dt = Dset.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    string strRegKeyFromDT = dt.Rows[0]["UserID"].ToString().Trim();
                    // Only the first matching row is compared. It returns false when the number
                    // belongs to another registration key, and true when it belongs to this
                    // machine or when no row matches.
                    if (NetDataAccess.GetRegistValue("REGKEY") != strRegKeyFromDT)
                    {
                        return false;
                    }
                    return true;
                }
                SendCommand.intTimeout = 30000;
                return true;
            }
            catch (System.Exception ex)
            {
                SendCommand.intTimeout = 30000;
                throw ex;
            }
        }

        /// <summary>
        /// 获取发送短信密码
        /// </summary>
        /// <returns></returns>
        public string GetMessageSendPass()
        {
            string strRetMobilePass = string.Empty;

            try
            {
                DataSet Dset = new DataSet();
                // Same pattern as GetMoblilePass: returns an empty string when no row matches.
                string strSql = "select MessageSendPass from 业主挂牌用户 where UserID ='" + NetDataAccess.GetRegistValue("REGKEY") + "' AND FlagDeleted=0 ";
                SendCommand.intTimeout = 5000;

                this.Query(strSql, ref Dset);
                DataTable dt = Dset.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    strRetMobilePass = dt.Rows[0][0].ToString().Trim();
                }

                SendCommand.intTimeout = 30000;
                return strRetMobilePass;
            }
            catch (System.Exception ex)
            {
                SendCommand.intTimeout = 30000;
                throw ex;
            }
        }

        /// <summary>
        /// get value from a registry
        /// </summary>
        /// <param name="key">the key of the registry</param>
        /// <returns>the value of the registry</returns>
        public static string GetRegistValue(string key)
        {
            try
            {
                Microsoft.Win32.RegistryKey keyRegist;
                // Opened read-only. A missing key gives an empty string, a missing value gives
                // null, and "" + null is "". A value that is not a string fails the cast and is
                // caught, so that also returns an empty string.
                keyRegist = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", false);
                if (keyRegist == null)
                {
                    return string.Empty;
                }
                return "" + (string)keyRegist.GetValue(key);
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Get (table name, item code) or (item code, item name)
        /// </summary>
        /// <param name="sqlString">the sql string</param>
        /// <returns>Object[] </returns>
        public object[] GetComboData(string sqlString, int fcnt)
        {
            // Builds combo box items from a query. With fcnt 1 each item is the first column;
            // otherwise it is the first column + 50 spaces + ":" + the second column. For example
            // "A" and "Sex" give "A", 50 spaces, ":Sex". The result has one entry per row, so it
            // is empty when nothing matches.
            object[] item = null;

            try
            {
                DataSet ds = new DataSet();
                DataTable dt = null;

                // 如果是data字典的话，取全部data字典的检索条件
                if (sqlString.Replace(" ", "").ToUpper().IndexOf("FROM数据字典WHERE") > -1)
                {
                    // load data
                    if (dtRef == null)
                    {
                        // Loads the whole dictionary once, so later dictionary lookups filter this
                        // cached table without another server call.
                        string sql = "SELECT rtrim(ItemValue) AS ItemValue,RefName FROM 数据字典 ORDER BY RefName,ItemNo";
                        this.Query(sql, ref ds);
                        dt = ds.Tables[0];
                        dtRef = dt;
                    }

                    // not found refname
                    if (sqlString == "FROM数据字典WHERE")
                        return item;

                    // 检查检索条件
                    sqlString = sqlString.Substring(sqlString.IndexOf("WHERE") + 5);
                    // Dictionary queries are detected with spaces removed and case ignored, but
                    // here WHERE and ORDER must appear in upper case, with ORDER after the
                    // condition. From "... WHERE RefName='X' ORDER BY ItemNo" the filter is "
                    // RefName='X' ".
                    sqlString = sqlString.Substring(0, sqlString.IndexOf("ORDER"));
                    // The filter runs on the cache, so it can only use the ItemValue and RefName
                    // columns. row[0] and row[1] are always those two, whatever the caller's
                    // SELECT list says.
                    DataRow[] rows = dtRef.Select(sqlString);
                    item = new Object[rows.Length];
                    int i = 0;
                    foreach (DataRow row in rows)
                    {
                        if (fcnt == 1)
                            item[i] = row[0].ToString();
                        else
                            item[i] = row[0].ToString() + new string(' ', 50) + ":" + row[1].ToString();
                        i++;
                    }
                }
                else
                {
                    // Other queries go to the server as written; if fcnt is not 1 they must return
                    // at least two columns.
                    Query(sqlString, ref ds);
                    dt = ds.Tables[0];
                    item = new Object[dt.Rows.Count];
                    int i = 0;
                    foreach (DataRow row in dt.Rows)
                    {
                        if (fcnt == 1)
                            item[i] = row[0].ToString();
                        else
                            item[i] = row[0].ToString() + new string(' ', 50) + ":" + row[1].ToString();
                        i++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return item;
        }


        /// <summary>
        /// 获取查询的数据
        /// </summary>
        /// <param name="sqlString">the sql string</param>
        /// <returns>DataTable </returns>
        public DataTable GetData(string sqlString)
        {
            // Returns the first table Query added; failures go back to the caller unchanged.
            DataSet ds = new DataSet();
            try
            {
                Query(sqlString, ref ds);
                return ds.Tables[0];
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 取得系统日期
        /// </summary>
        /// <returns>系统日期</returns>
        public System.DateTime GetSystemDate()
        {
            try
            {
                // The server's time. The value is turned into a string and parsed back, both times
                // with the current culture.
                string sql = "select getdate()";
                DataSet ds = new DataSet();
                Query(sql, ref ds);

                DataTable dtResult = ds.Tables[0];
                return Convert.ToDateTime(dtResult.Rows[0][0].ToString());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="sqlString">sql语句</param>
        /// <returns>存在(true)|不存在(false)</returns>
        public bool DataExists(string sqlString)
        {
            // Expects a count-like query: no rows or a first cell of 0 means false, anything else
            // true. For example a count of 3 gives true. A cell that is not numeric, or a count
            // above 32767, makes ToInt16 throw.
            bool result = true;
            DataSet ds = new DataSet();
            try
            {
                Query(sqlString, ref ds);
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                if (System.Convert.ToInt16(dt.Rows[0][0].ToString()) == 0)
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// 通过执行sql语句对数据进行更新
        /// </summary>
        /// <param name="sqlString">sql语句</param>
        /// <returns>操作是否成功的标志</returns>
        public bool ExecuteSQL(string sqlString)
        {
            // True whenever ExecuteUpdate does not throw; in local mode it throws instead of
            // returning false.
            try
            {
                ExecuteUpdate(sqlString);
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// 以事务方式备份数据库
        /// </summary>
        /// <param name="sqlString">sql备份语句</param>
        public bool BackupDB(string sqlString)
        {
            // The backup statement runs on the inherited local transaction, not through the
            // network client. It is rolled back and rethrown on failure.
            try
            {
                try
                {
                    BeginTransaction(false);
                    this.Command = sqlString;
                    Execute();
                    Commit();
                }
                catch (System.Exception e)
                {
                    RollBack();
                    throw e;
                }
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
	}
    /// <summary>
    /// 执行sql构件的实现类
    /// </summary>
    public class OleFactory : IFactory
    {
        #region 成员变量
        /// <summary>
        /// Stored only; it takes effect at the next Open.
        /// </summary>
        private string connectString;

        // 连接
        private System.Data.OleDb.OleDbConnection oleDbConnection;
        // 事务
        private System.Data.OleDb.OleDbTransaction oleDbTransaction;
        // Command
        private System.Data.OleDb.OleDbCommand oleDbCommand;

        #endregion

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectString
        {
            set { connectString = value; }
        }

        /// <summary>
        /// 执行的命令
        /// </summary>
        public string Command
        {
            // Creates the command or reuses it, binds it to the current connection and
            // transaction, clears its parameters, then sets the text. This is why Open must come
            // before Command, and AddParameter after it.
            set { CreateCommand().CommandText = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OleFactory()
        {

        }

        /// <summary>
        /// 给当前的 Command 加一个参数（SQL 中按顺序用 ?）
        /// </summary>
        public void AddParameter(object value)
        {
            // OleDb parameters are positional, so the "?" name has no effect: the order of
            // AddParameter calls must match the order of ? marks. If Command was never set,
            // oleDbCommand is null.
            oleDbCommand.Parameters.AddWithValue("?", value);
        }

        /// <summary>
        /// 打开连接
        /// </summary>
        public void Open()
        {
            try
            {
                // Replaces the held connection; the command only sees the new one the next time
                // Command is set.
                oleDbConnection = new System.Data.OleDb.OleDbConnection(connectString);
                oleDbConnection.Open();
            }
            catch (System.Data.OleDb.OleDbException oleEx)
            {
                throw oleEx;
            }
        }
        /// <summary>
        /// 开启一个新事务
        /// </summary>
        public void BeginTransaction()
        {
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void Close()
        {
            try
            {
                // Disposes and forgets the connection, so repeated calls do nothing.
                if (oleDbConnection != null)
                {
                    oleDbConnection.Dispose();
                    oleDbConnection = null;
                }
            }
            catch (System.Data.OleDb.OleDbException)
            {
                // 服务器端没有做回滚处理，
                // 如果发生异常将无法继续处理数据库的操作
            }
        }
        /// <summary>
        /// 结束事务
        /// </summary>
        public void Commit()
        {
            try
            {
                // Acts only while a transaction object is held. OleDb errors are swallowed, and if
                // Commit throws, the reference is kept.
                if (oleDbTransaction != null)
                {
                    oleDbTransaction.Commit();
                    oleDbTransaction.Dispose();
                    oleDbTransaction = null;
                }
            }
            catch (System.Data.OleDb.OleDbException)
            {
                // 服务器端没有做回滚处理，
                // 如果发生异常将无法继续处理数据库的操作
            }
        }
        /// <summary>
        /// RollBack
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (oleDbTransaction != null)
                {
                    // Unlike Commit, the transaction is only released here, not disposed.
                    oleDbTransaction.Rollback();
                    oleDbTransaction = null;
                }
            }
            catch (System.Data.OleDb.OleDbException)
            {
                // 服务器端没有做回滚处理，
                // 如果发生异常将无法继续处理数据库的操作
            }
        }
        /// <summary>
        /// 返回结果集
        /// </summary>
        /// <param name="result">返回结果集</param>
        public void Fill(System.Data.DataSet result, string tableName, int MaxRow)
        {
            try
            {
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
            	// Uses whatever text and parameters the command holds, so Command must be set
            	// first.
            	da.SelectCommand = oleDbCommand;
                // 全部有多少件取出多少件
                if (MaxRow == 0)
                {
                    da.Fill(result, tableName);
                }
                else
                {
                    // 显示MaxRow件数据
                    // 0 =》 表示开始位置
                    // tableName => 表名
                    // MaxRow    => 表示显示记录
                    da.Fill(result, 0, MaxRow, tableName);
                }
            }
            catch (System.Data.OleDb.OleDbException oleEx)
            {
                throw oleEx;
            }
        }
        
        /// <summary>
        /// 执行对数据库的操作
        /// </summary>
        /// <returns>返回记录条数(没有使用)</returns>
        public int Execute()
        {
            int result = 0;
            try
            {
                // Returns the affected row count (OleDb returns -1 for statements that change no
                // rows, such as SELECT). Parameters are cleared only after success, so a failed
                // call keeps them.
                result = oleDbCommand.ExecuteNonQuery();
                oleDbCommand.Parameters.Clear();
            }
            catch (System.Data.OleDb.OleDbException oleEx)
            {
                throw oleEx;
            }
            return result;
        }
        
        /// <summary>
        /// 建立Command
        /// </summary>
        /// <returns></returns>
        private System.Data.OleDb.OleDbCommand CreateCommand()
        {
            try
            {
                // The same command object is reused across Command assignments.
                if (oleDbCommand == null)
                {
                    oleDbCommand = new System.Data.OleDb.OleDbCommand();
                }
                // 每次都设当前的连接与事务（重新 Open 后不再用已关闭的连接）
                oleDbCommand.Connection = oleDbConnection;

                if (oleDbTransaction != null)
                {
                    oleDbCommand.Transaction = oleDbTransaction;
                }

                // Each new command text starts with no parameters.
                oleDbCommand.Parameters.Clear();

            }
            catch (System.Data.OleDb.OleDbException oleEx)
            {
                throw oleEx;
            }

            return oleDbCommand;
        }

        #region IDisposable 成员

        /// <summary>
        /// 实现IDisposable接口
        /// </summary>
        public void Dispose()
        {
            // Rolls back first, so uncommitted work is discarded before the connection is closed.
            Rollback();
            Close();
        }

        #endregion
    }
}
