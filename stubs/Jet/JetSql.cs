// Stand-in for the Jet OLE DB provider under Mono: the Jet SQL that the project's statements use,
// rewritten for SQLite (the .mdb files are SQLite 3 files). Only these rewrites, nothing else:
//  - [MS Access;Database=file;…].Table → jetextN.Table, file attached as jetextN for the statement;
//  - DELETE * FROM → DELETE FROM;
//  - UPDATE a INNER JOIN b ON c SET a.x = b.y … WHERE w → UPDATE a SET x = b.y … FROM b WHERE c AND (w);
//  - IsNull(x), x without parentheses → (x IS NULL);
//  - [a.b] → a.b;
//  - & → ||, and + beside a "…" literal → ||;
//  - SELECT TOP n … → SELECT … LIMIT n.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	internal static class JetSql
	{
		const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;

		/// <summary>
		/// Rewrites one Jet statement; each inline [MS Access;Database=…;].Table gets an alias
		/// jetext0, jetext1 … whose file the caller attaches for the statement (added to attach).
		/// </summary>
		public static string Rewrite(string sql, List<string> attach)
		{
			sql = Regex.Replace(sql, @"\[MS Access;Database=([^;\]]*);[^\]]*\]\.", m =>
			{
				attach.Add(m.Groups[1].Value);
				return "jetext" + (attach.Count - 1) + ".";
			}, IC);
			sql = Regex.Replace(sql, @"\bdelete\s+\*\s+from\b", "delete from", IC);
			sql = UpdateJoin(sql);
			sql = Regex.Replace(sql, @"\bIsNull\s*\(([^()]*)\)", "($1 IS NULL)", IC);
			sql = Regex.Replace(sql, @"\[(\w+)\.(\w+)\]", "$1.$2");
			sql = Concat(sql);
			Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", IC);
			if (top.Success)
				sql = "select " + sql.Substring(top.Length).TrimEnd(' ', '\t', '\r', '\n') + " limit " + top.Groups[1].Value;
			return sql;
		}

		/// <summary>UPDATE a INNER JOIN b ON c SET a.x = b.y … WHERE w → UPDATE a SET x = b.y … FROM b WHERE c AND (w)</summary>
		static string UpdateJoin(string sql)
		{
			Match m = Regex.Match(sql, @"^\s*update\s+(\w+)\s+inner\s+join\s+(\w+)\s+on\s+(.*?)\s+set\s+(.*?)\s+where\s+(.*?)[\s;]*$", IC);
			if (!m.Success)
				return sql;
			string target = m.Groups[1].Value;
			string set = Regex.Replace(m.Groups[4].Value, @"(^|,)\s*(?:\[?" + target + @"\]?\.)?(\[?\w+\]?)\s*=", "$1 $2 =", IC);
			return "UPDATE " + target + " SET" + set + " FROM " + m.Groups[2].Value + " WHERE " + m.Groups[3].Value + " AND (" + m.Groups[5].Value + ")";
		}

		/// <summary>&amp;, and + beside a "…" literal, become ||; literals and [names] pass as they are.</summary>
		static string Concat(string sql)
		{
			StringBuilder sb = new StringBuilder();
			bool lastLiteral = false;
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '"' || c == '[')
				{
					char end = c == '[' ? ']' : c;
					int j = i + 1;
					for (; j < sql.Length; j++)
					{
						if (sql[j] != end)
							continue;
						if (end == ']' || j + 1 >= sql.Length || sql[j + 1] != end)
							break;
						j++;
					}
					sb.Append(sql, i, Math.Min(j + 1, sql.Length) - i);
					i = j;
					lastLiteral = c != '[';
					continue;
				}
				if (c == '&' || (c == '+' && (lastLiteral || NextIsLiteral(sql, i + 1))))
					sb.Append("||");
				else
					sb.Append(c);
				if (!char.IsWhiteSpace(c))
					lastLiteral = false;
			}
			return sb.ToString();
		}

		static bool NextIsLiteral(string sql, int i)
		{
			while (i < sql.Length && char.IsWhiteSpace(sql[i]))
				i++;
			return i < sql.Length && sql[i] == '"';
		}
	}
}
