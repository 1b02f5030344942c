/*
 * Gives the application one data-access object over the Access database file FLDB.mdb beside the
 * executable, plus helpers for the registry, picture files and list data. Every database call
 * follows the same order from the base class. BeginTransaction(false) opens a fresh connection,
 * then Command and any parameters are set, then Query or Execute runs, and Commit closes the
 * connection. In most catch blocks RollBack closes it before the exception is rethrown. Every call
 * here passes false, so no database transaction is begun and Commit and RollBack only close. The
 * static dtRef table caches the data dictionary for all instances once GetComboData first needs
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace BrivaTor.Database
{
    /// <summary>
    /// 数据库访问类
    /// </summary>
    public class DataAccess : DatabaseManager
    {
        //数据字典保存的变量
        public static DataTable dtRef;

        /// <summary>
        /// 数据访问接口实例化
        /// </summary>
        public DataAccess()
            : base()
        {
            this.NewDataAccess();
        }

        /// <summary>
        /// 数据库DataAccess实例化
        /// </summary>
        private void NewDataAccess()
        {
            try
            {
                // Only the value "Net" makes ExecuteUpdate skip its rollback, so an empty
                // ConnectType keeps that rollback running.
                this.ConnectType = "";
                // Builds a Jet 4.0 OLE DB connection string for FLDB.mdb in the executable's
                // folder. The Jet 4.0 provider is available only to 32-bit processes.
                string strConnect = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + Application.StartupPath + "\\FLDB.mdb"
                    + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;"
                    + "User ID=;Jet OLEDB:System Database=;"
                    + "User ID=;Password=;";
                this.ConnectString = strConnect;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  Query(查询)
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="result"></param>
        public void Query(string strSQL, ref DataSet result)
        {
            try
            {
                // Opens a new connection without a transaction. Command must be set after this
                // call, because BeginTransaction replaces the factory that Command writes to.
                this.BeginTransaction(false);

                this.Command = strSQL;
                // Fills a table named "Result". Callers pass a new DataSet and read the result
                // back as Tables[0].
                this.Query(result, "Result");

                this.Commit();
            }
            catch (System.Exception ex)
            {
                this.RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// ExecuteUpdate
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <returns></returns>
        public int ExecuteUpdate(string strSQL)
        {
            try
            {
                int intRet = 0;
                this.BeginTransaction(false);
                this.Command = strSQL;
                intRet = this.Execute();

                this.Commit();

                return intRet;
            }
            catch (System.Exception ex)
            {
                // This is the only place where rollback can be skipped, when ConnectType is "Net".
                // This class sets ConnectType to an empty string, so RollBack normally runs and
                // closes the connection.
                if (this.ConnectType != "Net")
                {
                    this.RollBack();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same open, execute and close sequence as ExecuteUpdate(string) and returns the
        /// affected-row count from Execute. The catch always closes through RollBack, whatever
        /// ConnectType holds.
        /// </summary>
        public int ExecuteLocalUpdate(string strSQL)
        {
            try
            {
                int intRet = 0;
                this.BeginTransaction(false);
                this.Command = strSQL;
                intRet = this.Execute();

                this.Commit();

                return intRet;
            }
            catch (System.Exception ex)
            {
                this.RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// ExecuteUpdate（值以参数传入，SQL 中按顺序用 ?）
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="values">参数值</param>
        /// <returns></returns>
        public int ExecuteUpdate(string strSQL, params object[] values)
        {
            try
            {
                int intRet = 0;
                this.BeginTransaction(false);
                // Parameters go to the factory created by the BeginTransaction just above, so none
                // carry over from an earlier call.
                this.SetCommand(strSQL, values);
                intRet = this.Execute();

                this.Commit();

                return intRet;
            }
            catch (System.Exception ex)
            {
                this.RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// 设置命令及其参数值（SQL 中按顺序用 ?）
        /// </summary>
        private void SetCommand(string strSQL, object[] values)
        {
            this.Command = strSQL;
            // Adds one positional parameter per value, in array order, so the count and order must
            // match the ? marks. An empty array adds none, and a null array throws here.
            foreach (object value in values)
            {
                this.AddParameter(value);
            }
        }

        #region//注册表操作

        /// <summary>
        /// 获取注册表某一键值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetRegistValue(string key)
        {
            try
            {
                // Opens the application's key under HKEY_LOCAL_MACHINE\Software read-only. A
                // missing key, or any exception such as denied access, yields an empty string.
                using (RegistryKey softWareKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\BrivaTor", false))
                {
                    if (softWareKey == null)
                    {
                        return string.Empty;
                    }

                    // A missing value casts to null, and "" + null gives an empty string. A value
                    // that is not a string fails the cast, and the catch returns empty as well.
                    return "" + (string)softWareKey.GetValue(key);
                }
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
        #endregion

        #region 实用工具
        /// <summary>
        /// 获取下拉列表数据
        /// </summary>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        public object[] GetComboData(string sqlString, int fcnt)
        {
            object[] obj = null;
            try
            {
                DataSet ds = new DataSet();
                DataTable dtResult = null;

                // The dictionary branch is chosen after removing spaces and upper-casing, so "from
                // 数据字典 where" also matches. The steps below still use the unaltered string.
                if (sqlString.Replace(" ", "").ToUpper().IndexOf("FROM数据字典WHERE") > -1)
                {
                    // Loads the dictionary from the database only on first use; every later call
                    // filters the cached rows.
                    if (dtRef == null)
                    {
                        string sql = "SELECT rtrim(ItemValue) AS ItemValue,RefName FROM 数据字典 ORDER BY RefName,ItemNo";
                        this.Query(sql, ref ds);
                        dtResult = ds.Tables[0];
                        dtRef = dtResult;
                    }

                    // This compares the original string, so the null return happens only for that
                    // exact text with no spaces.
                    if (sqlString == "FROM数据字典WHERE")
                    {
                        return obj;
                    }

                    // The original text must contain WHERE and ORDER in upper case, with ORDER
                    // after WHERE. If ORDER is absent, IndexOf gives -1 and Substring throws.
                    // Example: "SELECT ItemValue FROM 数据字典 WHERE RefName='Area' ORDER BY ItemNo"
                    // leaves " RefName='Area' ".
                    sqlString = sqlString.Substring(sqlString.IndexOf("WHERE") + 5);  //取出where后的参数
                    sqlString = sqlString.Substring(0, sqlString.IndexOf("ORDER"));   //取出ORDER BY 前的参数

                    // The filter runs in memory on the cached table, so it may name only ItemValue
                    // and RefName. Rows keep the cache's RefName, ItemNo order, and the caller's
                    // column list and ORDER BY are ignored.
                    DataRow[] drResult = dtRef.Select(sqlString);
                    obj = new object[drResult.Length];
                    int i = 0;
                    foreach (DataRow dr in drResult)
                    {
                        // fcnt 1 keeps only the first column. Any other value appends 50 spaces, a
                        // colon and the second column, so "01" and "Area" become "01" + 50 spaces
                        // + ":Area", and a second column must exist.
                        if (fcnt == 1)
                        {
                            obj[i] = dr[0].ToString();
                        }
                        else
                        {
                            obj[i] = dr[0].ToString() + new String(' ', 50) + ":" + dr[1].ToString();
                        }
                        i++;
                    }

                    return obj;
                }

                // Any other SQL runs against the database as written. An empty result gives an
                // empty array, not null.
                this.Query(sqlString, ref ds);

                dtResult = ds.Tables[0];
                obj = new object[dtResult.Rows.Count];
                int j = 0;

                foreach (DataRow dr in dtResult.Rows)
                {
                    if (fcnt == 1)
                    {
                        obj[j] = dr[0].ToString();
                    }
                    else
                    {
                        obj[j] = dr[0].ToString() + new String(' ', 50) + ":" + dr[1].ToString();
                    }

                    j++;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return obj;
        }

        /// <summary>
        /// 获取数据Table
        /// </summary>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        public DataTable GetData(string sqlString)
        {
            try
            {
                DataSet ds = new DataSet();
                this.Query(sqlString, ref ds);
                return ds.Tables[0];
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据Table（值以参数传入，SQL 中按顺序用 ?）
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="values">参数值</param>
        /// <returns></returns>
        public DataTable GetData(string sqlString, params object[] values)
        {
            try
            {
                DataSet ds = new DataSet();
                // Unlike GetData(string), this overload opens and closes the connection itself, so
                // the parameters can be added between BeginTransaction and the fill.
                this.BeginTransaction(false);
                this.SetCommand(sqlString, values);
                this.Query(ds, "Result");
                this.Commit();
                return ds.Tables[0];
            }
            catch (System.Exception ex)
            {
                this.RollBack();
                throw ex;
            }
        }

        /// <summary>
        /// 获取系统日期
        /// </summary>
        /// <returns></returns>
        public System.DateTime GetSystemDate()
        {
            try
            {
                // The database engine evaluates now(). The value is turned into text and parsed
                // back by Convert.ToDateTime using the current culture.
                string sqlString = "select now()";
                DataSet ds = new DataSet();

                this.Query(sqlString, ref ds);
                DataTable dtResult = ds.Tables[0];
                return Convert.ToDateTime(dtResult.Rows[0][0].ToString());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询记录是否存在
        /// </summary>
        /// <param name="sqlString">sql语句</param>
        /// <returns></returns>
        public bool DataExists(string sqlString)
        {
            bool blnRetVal = true;
            try
            {
                DataSet ds = new DataSet();
                this.Query(sqlString, ref ds);
                DataTable dtResult = ds.Tables[0];

                // Returns true when the first cell of the first row is non-zero, so it suits COUNT
                // queries; a non-numeric or out-of-range first cell throws in Convert.ToInt32.
                if (dtResult.Rows.Count == 0)
                {
                    return false;
                }

                if (Convert.ToInt32(dtResult.Rows[0][0].ToString()) == 0)
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return blnRetVal;
        }

        /// <summary>
        /// 处理图片文件的上传
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oldFilePath"></param>
        /// <param name="newFilePath"></param>
        /// <param name="mdFilePath">源文件名</param>
        public int ImageUpload(string type, string oldFilePath, string newFilePath, string mdFilePath)
        {
            try
            {
                //创建目录
                if (newFilePath != string.Empty && newFilePath.IndexOf("\\") > -1)
                {
                    // Paths are relative and are appended directly to the startup folder, so they
                    // should start with a backslash. For example, "\Pic\1.jpg" creates StartupPath
                    // + "\Pic", the part before the last backslash.
                    string dirPath = Application.StartupPath + newFilePath.Substring(0, newFilePath.LastIndexOf("\\"));
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                }

                int errCode = 0;

                // Type "A" copies the chosen source to the new path, overwriting any file there,
                // unless the source string already equals the destination.
                if (type == "A" && mdFilePath != Application.StartupPath + newFilePath)  //新增
                {
                    File.Copy(mdFilePath, Application.StartupPath + newFilePath,true);//复制到该位置
                }

                // Type "D" removes the old file if it is present; a missing file is not an error.
                if (type == "D")        //删除
                {
                    if (File.Exists(Application.StartupPath + oldFilePath))
                    {
                        File.Delete(Application.StartupPath + oldFilePath);
                    }
                }

                // The new file is copied first and the old one deleted only afterwards, so a
                // failed copy leaves the old picture, and a source that is the old file itself
                // is still there to copy.
                if (type == "U")  //替换
                {
                    File.Copy(mdFilePath, Application.StartupPath + newFilePath, true);

                    if (File.Exists(Application.StartupPath + oldFilePath) && oldFilePath != newFilePath)
                    {
                        File.Delete(Application.StartupPath + oldFilePath);
                    }
                }

                // errCode never changes, so success always returns 0 and failures surface as
                // exceptions. A type other than A, D or U only creates the folder.
                return errCode;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 处理图片文件的下载
        /// </summary>
        /// <param name="FilePath"></param>
        public bool ImageDownload(string FilePath)
        {
            //创建目录
            if (FilePath != string.Empty && FilePath.IndexOf("\\") > -1)
            {
                string dirPath = Application.StartupPath + FilePath.Substring(0, FilePath.LastIndexOf("\\"));
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
            }

            // Nothing is copied here. The method only makes sure the folder exists and reports
            // whether the file is present under the startup folder.
            string mdLocalName = Application.StartupPath + FilePath;

            return File.Exists(mdLocalName);   
        }

        /// <summary>
        /// 执行间接SQL语句
        /// </summary>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        public bool ExecuteSQL(string sqlString)
        {
            try
            {
                // Returns true or rethrows; it never returns false.
                this.ExecuteUpdate(sqlString);

                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        public bool BackupDB(string sqlString)
        {
            try
            {
                try
                {
                    // Follows the same open, run and close sequence as ExecuteLocalUpdate but
                    // discards the row count. The outer catch only rethrows.
                    this.BeginTransaction(false);

                    this.Command = sqlString;
                    this.Execute();

                    this.Commit();
                }
                catch (System.Exception ex)
                {
                    this.RollBack();
                    throw ex;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
