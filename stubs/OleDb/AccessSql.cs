// 替代 Access（Jet OLEDB 4.0）数据库引擎：把本程序发送的 Access SQL 转成 SQLite 能执行的 SQL，
// 并在 SQLite 中注册 Access 的函数 now、cstr、clng、format、dateadd、mid（iif、true/false、[名称] SQLite 本身支持）。
// 日期以 'yyyy-MM-dd HH:mm:ss' 文本保存在 DATETIME 列中，Mono.Data.Sqlite 读出为 DateTime，并可按文本比较。
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        internal const string IsoFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Only year-first dates match, so a month-first Access literal such as #1/2/2020# is
        /// passed through untranslated.
        /// </summary>
        private static readonly Regex DatePattern = new Regex(
            @"^\s*(\d{4})[/-](\d{1,2})[/-](\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?\s*$");

        private static readonly string[] TextFunctions = { "cstr", "format", "mid", "trim", "rtrim", "ltrim" };

        internal static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(NowFunction));
            SqliteFunction.RegisterFunction(typeof(CStrFunction));
            SqliteFunction.RegisterFunction(typeof(CLngFunction));
            SqliteFunction.RegisterFunction(typeof(FormatFunction));
            SqliteFunction.RegisterFunction(typeof(DateAddFunction));
            SqliteFunction.RegisterFunction(typeof(MidFunction));
        }

        /// <summary>
        /// Access SQL → SQLite：TOP n → LIMIT n；#日期# 与日期形式的字符串 → ISO 文本；字符串之间的 + → ||。
        /// </summary>
        internal static string Translate(string sql)
        {
            string limit = string.Empty;
            // In Access, TOP n also returns every row tied with the nth on the ORDER BY columns,
            // but LIMIT n stops at exactly n rows.
            sql = Regex.Replace(sql, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s", m =>
            {
                limit = " LIMIT " + m.Groups[2].Value;
                return m.Groups[1].Value;
            }, RegexOptions.IgnoreCase);

            StringBuilder sb = new StringBuilder(sql.Length + 16);
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                    {
                        j += sql[j] == '\'' ? 2 : 1;
                    }
                    string text = sql.Substring(i + 1, Math.Min(j, sql.Length) - i - 1);
                    // Access keeps a string literal as written, but here any year-first date text
                    // is rewritten, so '2020/1/2' reaches SQLite as '2020-01-02 00:00:00'.
                    sb.Append('\'').Append(IsoDate(text) ?? text).Append('\'');
                    i = j;
                }
                else if (c == '#' && sql.IndexOf('#', i + 1) > i && IsoDate(sql.Substring(i + 1, sql.IndexOf('#', i + 1) - i - 1)) != null)
                {
                    int j = sql.IndexOf('#', i + 1);
                    sb.Append('\'').Append(IsoDate(sql.Substring(i + 1, j - i - 1))).Append('\'');
                    i = j;
                }
                else if (c == '[' && sql.IndexOf(']', i) > i)
                {
                    int j = sql.IndexOf(']', i);
                    sb.Append(sql, i, j - i + 1);
                    i = j;
                }
                else if (c == '+' && IsConcat(sql, i))
                {
                    sb.Append("||");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.Append(limit).ToString();
        }

        // 参数值：日期与日期形式的字符串存为 ISO 文本，布尔值存为 1/0
        internal static object ToSqliteValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(IsoFormat, CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                // Access stores True as -1, but this stores 1, so a test like = -1 that matches in
                // Access finds no rows here.
                return (bool)value ? 1L : 0L;
            }
            string text = value as string;
            return text == null ? value : (IsoDate(text) ?? text);
        }

        // 'yyyy/MM/dd HH:mm:ss'、'yyyy/M/d'、'yyyy-MM-dd' 等 → 'yyyy-MM-dd HH:mm:ss'；不是日期时为 null
        internal static string IsoDate(string text)
        {
            Match m = DatePattern.Match(text);
            if (!m.Success)
            {
                return null;
            }
            try
            {
                DateTime date = new DateTime(Int(m, 1), Int(m, 2), Int(m, 3), Int(m, 4), Int(m, 5), Int(m, 6));
                return date.ToString(IsoFormat, CultureInfo.InvariantCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        private static int Int(Match m, int group)
        {
            return m.Groups[group].Success ? int.Parse(m.Groups[group].Value, CultureInfo.InvariantCulture) : 0;
        }

        // + 的一侧是字符串常量或 cstr()/format()/mid()/trim() 等文本函数时，是字符串连接
        private static bool IsConcat(string sql, int i)
        {
            int l = i - 1;
            while (l >= 0 && char.IsWhiteSpace(sql[l]))
            {
                l--;
            }
            if (l >= 0 && sql[l] == '\'')
            {
                return true;
            }
            if (l >= 0 && sql[l] == ')')
            {
                for (int depth = 0; l >= 0; l--)
                {
                    if (sql[l] == ')')
                    {
                        depth++;
                    }
                    else if (sql[l] == '(' && --depth == 0)
                    {
                        break;
                    }
                }
                int end = l - 1;
                while (end >= 0 && char.IsWhiteSpace(sql[end]))
                {
                    end--;
                }
                int start = end;
                while (start >= 0 && char.IsLetter(sql[start]))
                {
                    start--;
                }
                if (end > start && IsTextFunction(sql.Substring(start + 1, end - start)))
                {
                    return true;
                }
            }

            int r = i + 1;
            while (r < sql.Length && char.IsWhiteSpace(sql[r]))
            {
                r++;
            }
            if (r < sql.Length && sql[r] == '\'')
            {
                return true;
            }
            int e = r;
            while (e < sql.Length && char.IsLetter(sql[e]))
            {
                e++;
            }
            return e > r && IsTextFunction(sql.Substring(r, e - r)) && sql.Substring(e).TrimStart().StartsWith("(");
        }

        private static bool IsTextFunction(string name)
        {
            return Array.IndexOf(TextFunctions, name.ToLowerInvariant()) >= 0;
        }

        internal static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        internal static DateTime ToDate(object value)
        {
            return value is DateTime ? (DateTime)value : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>now()：本机的当前日期时间</summary>
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class NowFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString(AccessSql.IsoFormat, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>cstr(x)：转成字符串</summary>
    [SqliteFunction(Name = "cstr", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class CStrFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // In Access, CStr(Null) is an "Invalid use of Null" error, but here a null argument
            // just yields null.
            return AccessSql.IsNull(args[0]) ? null : Convert.ToString(args[0], CultureInfo.InvariantCulture);
        }
    }

    /// <summary>clng(x)：四舍六入五成双取整</summary>
    [SqliteFunction(Name = "clng", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class CLngFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return AccessSql.IsNull(args[0]) ? null : (object)Convert.ToInt64(Math.Round(Convert.ToDouble(args[0], CultureInfo.InvariantCulture)));
        }
    }

    /// <summary>format(日期, 'yyyy年MM月dd日')：按 .NET 的日期格式</summary>
    [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FormatFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (AccessSql.IsNull(args[0]))
            {
                return null;
            }
            // This is a .NET pattern, where 'mm' means minutes and 'MM' the month, whereas in
            // Access a lone 'mm' is the month and 'nn' the minutes.
            string pattern = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            if (args[0] is string)
            {
                return AccessSql.ToDate(args[0]).ToString(pattern, CultureInfo.InvariantCulture);
            }
            return Convert.ToDouble(args[0], CultureInfo.InvariantCulture).ToString(pattern, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>dateadd('m' | 'd' | 'yyyy', n, 日期)</summary>
    [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class DateAddFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (AccessSql.IsNull(args[2]))
            {
                return null;
            }
            DateTime date = AccessSql.ToDate(args[2]);
            int n = Convert.ToInt32(args[1], CultureInfo.InvariantCulture);
            switch (Convert.ToString(args[0], CultureInfo.InvariantCulture).ToLowerInvariant())
            {
                case "yyyy": date = date.AddYears(n); break;
                case "m": date = date.AddMonths(n); break;
                case "d": date = date.AddDays(n); break;
                // Access's DateAdd also takes 'q', 'y', 'w', 'ww', 'h', 'n' and 's', but here any
                // other interval throws.
                default: throw new NotSupportedException("dateadd: " + args[0]);
            }
            return date.ToString(AccessSql.IsoFormat, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>mid(s, n[, len])：从第 n 个字符（从 1 起）取子串</summary>
    [SqliteFunction(Name = "mid", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class MidFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (AccessSql.IsNull(args[0]))
            {
                return null;
            }
            string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            int start = Math.Min(Convert.ToInt32(args[1], CultureInfo.InvariantCulture) - 1, s.Length);
            int length = args.Length > 2 ? Math.Min(Convert.ToInt32(args[2], CultureInfo.InvariantCulture), s.Length - start) : s.Length - start;
            return s.Substring(start, length);
        }
    }
}
