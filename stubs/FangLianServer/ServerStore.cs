// 房联网服务器的替代品：服务器的数据库，存于 SQLite（Mono.Data.Sqlite）。
// 建程序在服务器上用到的表（列都为 TEXT，第一列为键），把收到的 T-SQL 做最小的转换后执行，
// 用制表符记录替换同键的行，按路径存取图片，查询结果以带架构的 DataSet XML 答复。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace FangLian
{
    public class ServerStore
    {
        // 表名与列（"_" 为未命名的列，按位置命名为 C序号）；带 * 的表第一列为主键
        private static readonly string[] TableDefs =
        {
            "*业主挂牌用户:UserID,UserName,CityName,DistrictName,AreaName,Tel,FixedTel,QQ,EMAIL,Sex,IMG,MoblilePassNum,MessageSendPass,RegPass,ValidDate,LastLoginDate,ModDate,FlagDeleted",
            "*错误信息:ErrID,ErrorInfo,ErrorTrace,ErrorTime,IP,MachineName,KEYID,Name,CityName,DistrictName,AreaName,DeptName,EmpName,Tel,ModDate,FlagDeleted",
            "*业主挂牌房源表:PropertyID,CityName,DistrictName,AreaName,EstateName,EstateAddress,EstateID,PropertyType,CompleteYear,Address,RoomNo,RoomNoVisible,Floor,FloorAll,CountF,CountT,CountW,CountY,_,_,_,UserID,ModPersonal,_,_,ModDate,FlagDeleted",
            "*业主挂牌单间表:RoomID,PropertyID,PropertyNo,RoomName,RoomSquare,RentPrice,RentType,RentUnitPrice,DuWeiFlag,_,Balcony,RoomFloor,RoomAppliances,RoomFurniture,RoomDirection,PropertyBuy,_,CheckOutDate,PropertyOccupy,OccupyRemark,Remark,_,_,_,_,_,_,_,_,_,_,_,UserID,ModPersonal,_,_,_,_,ModDate,FlagDeleted,_,_",
            "*业主挂牌室内图片:ImageID,PropertyID,ImageTitle,ImagePath,_,_,UserID,ModPerson,_,ModDate,FlagDeleted",
            "室内图片:PropertyID,FlagDeleted,ModDate,ModPerson",
            "业主挂牌留言板:PropertyID,FlagDeleted,ModDate,ModPerson",
            "业主挂牌房源浏览记录:PropertyID,FlagDeleted,ModDate,ModPerson",
        };

        private readonly string connectString;
        private readonly Dictionary<string, string[]> columns = new Dictionary<string, string[]>();

        public ServerStore(string dbPath)
        {
            connectString = "Data Source=" + dbPath + ";Version=3";
            using (SqliteConnection conn = Open())
            {
                foreach (string def in TableDefs)
                {
                    string name = def.Substring(0, def.IndexOf(':')).TrimStart('*');
                    string[] cols = def.Substring(def.IndexOf(':') + 1).Split(',');
                    for (int i = 0; i < cols.Length; i++)
                        if (cols[i] == "_") cols[i] = "C" + (i + 1);
                    columns[name] = cols;
                    string sql = "CREATE TABLE IF NOT EXISTS " + name + " (" + cols[0] + " TEXT" + (def[0] == '*' ? " PRIMARY KEY" : "");
                    for (int i = 1; i < cols.Length; i++)
                        sql += ", " + cols[i] + " TEXT";
                    Run(conn, sql + ")");
                }
                Run(conn, "CREATE TABLE IF NOT EXISTS 图片文件 (ImagePath TEXT PRIMARY KEY, IMG BLOB)");
            }
        }

        private SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(connectString);
            conn.Open();
            return conn;
        }

        private static int Run(SqliteConnection conn, string sql, params object[] values)
        {
            using (SqliteCommand cmd = Command(conn, sql, values))
                return cmd.ExecuteNonQuery();
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            return cmd;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public bool IsRegistered(string key)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, "SELECT count(*) FROM 业主挂牌用户 WHERE UserID = @p0", new object[] { key }))
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        // 类型 0：业主挂牌用户\t key\t name\t city\t district\t area\t oldkey（原样的值）
        public void Register(string key, string record)
        {
            string[] f = record.Split('\t');
            string[] v = new string[4];
            for (int i = 0; i < 4; i++)
                v[i] = f.Length > i + 2 ? f[i + 2].Trim() : string.Empty;
            using (SqliteConnection conn = Open())
            {
                Run(conn, "INSERT OR IGNORE INTO 业主挂牌用户 (UserID, FlagDeleted) VALUES (@p0, '0')", key);
                Run(conn, "UPDATE 业主挂牌用户 SET UserName = @p1, CityName = @p2, DistrictName = @p3, AreaName = @p4, ModDate = @p5 WHERE UserID = @p0",
                    key, v[0], v[1], v[2], v[3], Now());
            }
        }

        // 类型 1：查询，答复带架构的 DataSet XML
        public string Query(string sql)
        {
            DataSet ds = new DataSet();
            using (SqliteConnection conn = Open())
            using (SqliteDataAdapter da = new SqliteDataAdapter(Translate(sql), conn))
                da.Fill(ds);
            return ToXml(ds);
        }

        // 类型 2：T-SQL 语句与制表符记录，在一个事务中执行
        public void Execute(string[] pieces)
        {
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                foreach (string piece in pieces)
                {
                    if (piece.Trim() == string.Empty)
                        continue;
                    int tab = piece.IndexOf('\t');
                    if (tab > 0 && columns.ContainsKey(piece.Substring(0, tab).Trim()))
                        ApplyRecord(conn, piece.Split('\t'));
                    else
                        Run(conn, Translate(piece));
                }
                tran.Commit();
            }
        }

        // 制表符记录：第一个值是键，记录替换同键的行
        private void ApplyRecord(SqliteConnection conn, string[] f)
        {
            string table = f[0].Trim();
            string[] cols = columns[table];
            if (f.Length - 1 != cols.Length)
                throw new InvalidDataException(table + " 的记录应有 " + cols.Length + " 个值，收到 " + (f.Length - 1) + " 个");
            object[] values = new object[cols.Length];
            string names = string.Empty, marks = string.Empty;
            for (int i = 0; i < cols.Length; i++)
            {
                values[i] = Literal(f[i + 1].Trim());
                names += (i > 0 ? ", " : "") + cols[i];
                marks += (i > 0 ? ", " : "") + "@p" + i;
            }
            Run(conn, "INSERT OR REPLACE INTO " + table + " (" + names + ") VALUES (" + marks + ")", values);
        }

        // 记录中的一个 SQL 值：'引号内的文字'、数、null、getdate() 或空白（= NULL）
        private static object Literal(string v)
        {
            if (v == string.Empty || v.ToLower() == "null")
                return null;
            if (Regex.IsMatch(v, @"^getdate\s*\(\s*\)$", RegexOptions.IgnoreCase))
                return Now();
            if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'')
                return v.Substring(1, v.Length - 2).Replace("''", "'");
            decimal d;
            if (decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d.ToString(CultureInfo.InvariantCulture);
            return v;
        }

        // T-SQL 到 SQLite 的最小转换，只改引号外的部分：getdate()，DELETE 表 WHERE（无 FROM），[列名]
        public static string Translate(string sql)
        {
            string[] parts = sql.Split('\'');
            for (int i = 0; i < parts.Length; i += 2)
            {
                string s = Regex.Replace(parts[i], @"\b(getdate|now)\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\[([^\]]*)\]", "\"$1\"");
                if (i == 0)
                    s = Regex.Replace(s, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
                parts[i] = s;
            }
            return string.Join("'", parts);
        }

        // 类型 3：按路径取图片，Tables[0] 的 IMG 列为 byte[]（没有时无行）
        public string LoadImage(string path)
        {
            DataTable dt = new DataTable("图片文件");
            dt.Columns.Add("ImagePath");
            dt.Columns.Add("IMG", typeof(byte[]));
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, "SELECT IMG FROM 图片文件 WHERE ImagePath = @p0", new object[] { path }))
            {
                object img = cmd.ExecuteScalar();
                if (img is byte[])
                    dt.Rows.Add(path, img);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            return ToXml(ds);
        }

        // 类型 4：DataSet XML，每行 Type A/U/D、OldImagePath、NewImagePath、NewImage
        public void SaveImages(string xml)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(xml.TrimStart('\uFEFF')), XmlReadMode.ReadSchema);
            using (SqliteConnection conn = Open())
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string type = row["Type"].ToString().Trim();
                    string oldPath = row["OldImagePath"].ToString().Trim();
                    string newPath = row["NewImagePath"].ToString().Trim();
                    byte[] img = ds.Tables[0].Columns.Contains("NewImage") ? row["NewImage"] as byte[] : null;
                    if (type == "D" || (type == "U" && oldPath != newPath))
                        Run(conn, "DELETE FROM 图片文件 WHERE ImagePath = @p0", oldPath);
                    if (type != "D" && img != null && newPath != string.Empty)
                        Run(conn, "INSERT OR REPLACE INTO 图片文件 (ImagePath, IMG) VALUES (@p0, @p1)", newPath, img);
                }
            }
        }

        private static string ToXml(DataSet ds)
        {
            StringWriter sw = new StringWriter();
            ds.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }
    }
}
