// 替代 System.Data.OleDb 的 Access（Jet OLEDB 4.0）数据库引擎：命令、参数与 DataAdapter。
// SQL 经 AccessSql 转换后在 SQLite（Mono.Data.Sqlite）上执行；结果按 Jet 的方式填入 DataSet。
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// SQL 命令
    /// </summary>
    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqliteCommand())
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        // 参数按顺序对应 SQL 中的 '?'（同 Jet）
        internal SqliteCommand CreateSqliteCommand()
        {
            string sql = AccessSql.Translate(CommandText);
            // The real OleDbCommand throws InvalidOperationException when Connection is not set,
            // but here a null Connection throws NullReferenceException when Connection.Sqlite is
            // read.
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Sqlite, Transaction == null ? null : Transaction.Sqlite);
            foreach (OleDbParameter p in parameters)
            {
                cmd.Parameters.Add(new SqliteParameter(null, AccessSql.ToSqliteValue(p.Value)));
            }
            return cmd;
        }
    }

    /// <summary>
    /// 参数
    /// </summary>
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// 参数集合
    /// </summary>
    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter(parameterName, value);
            // This is List.Add, so null or the same OleDbParameter twice goes in silently, whereas
            // the real collection throws for both.
            Add(p);
            return p;
        }
    }

    /// <summary>
    /// 把查询结果填入 DataSet
    /// </summary>
    public sealed class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet, 0, 0, srcTable);
        }

        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            try
            {
                using (SqliteCommand cmd = SelectCommand.CreateSqliteCommand())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    int count = reader.FieldCount;
                    string[] names = ColumnNames(reader, cmd.CommandText);
                    Type[] declared = new Type[count];
                    for (int i = 0; i < count; i++)
                    {
                        declared[i] = reader.GetFieldType(i);
                    }

                    List<object[]> rows = new List<object[]>();
                    // The real adapter rejects a negative startRecord or maxRecords with
                    // ArgumentException, but this loop accepts them and returns every row.
                    for (int r = 0; reader.Read(); r++)
                    {
                        if (r < startRecord)
                        {
                            continue;
                        }
                        if (maxRecords > 0 && rows.Count == maxRecords)
                        {
                            break;
                        }
                        object[] values = new object[count];
                        reader.GetValues(values);
                        rows.Add(values);
                    }

                    DataTable table = dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable);
                    // Columns are made only for an empty table, and rows are then added by
                    // position, whereas the real adapter matches result columns to existing ones
                    // by name and adds any that are missing.
                    if (table.Columns.Count == 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            table.Columns.Add(names[i], ColumnType(rows, i, declared[i]));
                        }
                    }
                    foreach (object[] values in rows)
                    {
                        table.Rows.Add(values);
                    }
                    return rows.Count;
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        // 表达式列没有声明类型：取各行值的类型，整数与小数混合时为 Double，其他混合为 String
        private static Type ColumnType(List<object[]> rows, int i, Type declared)
        {
            Type type = null;
            foreach (object[] values in rows)
            {
                if (values[i] == null || values[i] is DBNull)
                {
                    continue;
                }
                Type t = values[i].GetType();
                if (type == null)
                {
                    type = t;
                }
                else if (type != t)
                {
                    type = IsNumber(type) && IsNumber(t) ? typeof(double) : typeof(string);
                }
            }
            return type ?? declared ?? typeof(string);
        }

        private static bool IsNumber(Type t)
        {
            return t == typeof(long) || t == typeof(int) || t == typeof(double) || t == typeof(decimal);
        }

        // 同名列：像 Jet 一样，直接取自表的列（TB1.* 展开的列等）改名为“别名.列名”，AS 起的别名保留原名
        private static string[] ColumnNames(SqliteDataReader reader, string sql)
        {
            int count = reader.FieldCount;
            string[] names = new string[count];
            Dictionary<string, int> seen = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < count; i++)
            {
                names[i] = reader.GetName(i);
                int n;
                seen.TryGetValue(names[i], out n);
                seen[names[i]] = n + 1;
            }

            DataTable schema = null;
            HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < count; i++)
            {
                if (seen[names[i]] > 1)
                {
                    schema = schema ?? reader.GetSchemaTable();
                    string baseColumn = schema.Rows[i]["BaseColumnName"] as string;
                    string baseTable = schema.Rows[i]["BaseTableName"] as string;
                    if (!string.IsNullOrEmpty(baseTable) && string.Equals(baseColumn, names[i], StringComparison.OrdinalIgnoreCase))
                    {
                        Match alias = Regex.Match(sql, Regex.Escape(baseTable) + @"\s+AS\s+(\w+)", RegexOptions.IgnoreCase);
                        names[i] = (alias.Success ? alias.Groups[1].Value : baseTable) + "." + names[i];
                    }
                }
            }
            for (int i = 0; i < count; i++)
            {
                string name = names[i];
                for (int k = 1; !used.Add(name); k++)
                {
                    name = names[i] + k;
                }
                names[i] = name;
            }
            return names;
        }
    }
}
