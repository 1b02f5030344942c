// 替代 System.Data.OleDb 的 Access（Jet OLEDB 4.0）数据库引擎：本机没有 Jet，Mono 的 OleDb 也没有实现。
// 连接字符串中 Data Source 指定的数据库文件（FLDB.mdb）作为 SQLite 数据库打开（Mono.Data.Sqlite），
// 程序发送的 Access SQL 经 AccessSql 转换后交给 SQLite 执行。只实现 OleFactory 调用的成员。
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接（SQLite 文件）
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        static OleDbConnection()
        {
            AccessSql.RegisterFunctions();
        }

        private readonly string connectionString;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            string path = DataSource();
            // Jet 不会新建数据库文件：文件不存在时报错，而不是留下一个空库
            if (!File.Exists(path))
            {
                throw new OleDbException("找不到文件“" + path + "”。", null);
            }
            // A second Open here replaces the SQLite connection without closing the first, whereas
            // the library's OleDbConnection throws InvalidOperationException when it is already
            // open.
            Sqlite = new SqliteConnection("Data Source=" + path + ";Version=3");
            try
            {
                Sqlite.Open();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }

        public void Dispose()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        // 连接字符串中的 Data Source；路径中的反斜杠在非 Windows 上换成 '/'
        private string DataSource()
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string path = part.Substring(eq + 1).Trim();
                    return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
                }
            }
            throw new OleDbException("连接字符串中没有 Data Source。", null);
        }
    }

    /// <summary>
    /// 事务
    /// </summary>
    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            Sqlite = transaction;
        }

        public void Commit()
        {
            Sqlite.Commit();
        }

        public void Rollback()
        {
            Sqlite.Rollback();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    /// <summary>
    /// 数据库引擎报告的错误
    /// </summary>
    public sealed class OleDbException : Runtime.InteropServices.ExternalException
    {
        internal OleDbException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
