// Stand-in for Microsoft SQL Server: turns the T-SQL that EF6 and the site's commands send into MariaDB SQL.
using System.Text;

static class TSql
{
    enum K { Ws, Word, Ident, Str, Num, Var, Sym }

    static List<(K K, string X)> Lex(string s)
    {
        var l = new List<(K, string)>();
        int i = 0;
        static bool W(char c) => char.IsLetterOrDigit(c) || c is '_' or '$' or '#';
        while (i < s.Length)
        {
            char c = s[i];
            int st = i;
            char nx = i + 1 < s.Length ? s[i + 1] : '\0';
            if (char.IsWhiteSpace(c))
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                l.Add((K.Ws, s[st..i]));
            }
            else if (c == '-' && nx == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                l.Add((K.Ws, " "));
            }
            else if (c == '/' && nx == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? s.Length : e + 2;
                l.Add((K.Ws, " "));
            }
            else if (c is '[' or '"' || c == '\'' || (c is 'N' or 'n' && nx == '\''))
            {
                char close = c == '[' ? ']' : c == '"' ? '"' : '\'';
                i = c is 'N' or 'n' ? i + 2 : i + 1;
                var sb = new StringBuilder();
                while (i < s.Length)
                {
                    if (s[i] == close)
                    {
                        if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                        i++;
                        break;
                    }
                    sb.Append(s[i++]);
                }
                l.Add((close == '\'' ? K.Str : K.Ident, sb.ToString()));
            }
            else if (c == '@')
            {
                i += nx == '@' ? 2 : 1;
                while (i < s.Length && W(s[i])) i++;
                l.Add((K.Var, s[st..i]));
            }
            else if (char.IsDigit(c))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                l.Add((K.Num, s[st..i]));
            }
            else if (W(c))
            {
                while (i < s.Length && W(s[i])) i++;
                l.Add((K.Word, s[st..i]));
            }
            else
            {
                i += (c, nx) is ('<', '>') or ('<', '=') or ('>', '=') or ('!', '=') ? 2 : 1;
                l.Add((K.Sym, s[st..i]));
            }
        }
        return l;
    }

    // Returns the MariaDB text and the names of answer columns that T-SQL types as bit (CASE ... cast(1 as bit) ... END AS [x]).
    public static (string Sql, HashSet<string> Bits) Translate(string sql)
    {
        var t = Lex(sql);
        var o = new StringBuilder();
        var bits = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var limits = new List<(int Depth, string N)>();
        int depth = 0;
        string stmt = null, prev = "";
        bool values = false, bitCase = false;

        int Next(int j) { do j++; while (j < t.Count && t[j].K == K.Ws); return j; }
        string X(int j) => j < t.Count ? t[j].X : "";
        string U(int j) => j < t.Count && t[j].K is K.Word or K.Sym or K.Num ? t[j].X.ToUpperInvariant() : "";
        void Flush(int d)
        {
            foreach (var l in limits.Where(l => l.Depth >= d).ToList()) { o.Append(" LIMIT ").Append(l.N); limits.Remove(l); }
        }

        for (int i = 0; i < t.Count; i++)
        {
            var (k, x) = t[i];
            string u = U(i);
            if (k == K.Ws) { o.Append(x); continue; }
            // [dbo].[T] -> `T`
            if (k is K.Word or K.Ident && x.Equals("dbo", StringComparison.OrdinalIgnoreCase) && U(Next(i)) == ".") { i = Next(i); continue; }
            // Only SELECT, INSERT, UPDATE and DELETE start a new statement here, so other T-SQL
            // statements written without ';', such as DECLARE, SET or IF, are not split off the
            // way SQL Server runs them.
            if (k == K.Word && depth == 0 && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE")
            {
                // T-SQL runs statements one after the other without ';' (EF: INSERT ... VALUES (...) SELECT ... scope_identity())
                if (stmt != null && prev is not ("UNION" or "ALL" or "EXCEPT" or "INTERSECT") && !(u == "SELECT" && stmt == "INSERT" && !values))
                {
                    Flush(0); o.Append(';'); stmt = null; values = false;
                }
                stmt ??= u;
            }
            if (u == "VALUES" && depth == 0) values = true;
            if (k == K.Word && u == "SELECT")
            {
                o.Append(x);
                int j = Next(i);
                if (U(j) == "DISTINCT") { o.Append(" DISTINCT"); i = j; j = Next(j); }
                if (U(j) == "TOP") // SELECT TOP (n) -> ... LIMIT n at the end of this SELECT
                {
                    int n = Next(j);
                    // TOP ... PERCENT and WITH TIES are not handled: those words are copied into
                    // the output and the number still becomes a LIMIT, whereas SQL Server reads
                    // them as part of TOP.
                    if (U(n) == "(") { limits.Add((depth, X(Next(n)))); i = Next(Next(n)); }
                    else { limits.Add((depth, X(n))); i = n; }
                }
                prev = "SELECT";
                continue;
            }
            if (k == K.Word && u == "DELETE" && U(Next(i)) != "FROM") { o.Append("DELETE FROM"); prev = u; continue; }
            if (k == K.Word && u == "CAST" && U(Next(i)) == "(")
            {
                // cast(1 as bit) / cast(0 as bit) -> TRUE / FALSE; the column is answered as bit
                int a = Next(Next(i)), b = Next(a), c = Next(b), d = Next(c);
                if (U(a) is "0" or "1" && U(b) == "AS" && U(c) == "BIT" && U(d) == ")")
                {
                    o.Append(U(a) == "1" ? "TRUE" : "FALSE"); bitCase = true; i = d; prev = "TRUE";
                    continue;
                }
            }
            if (k == K.Word && u == "AS" && prev is "END" or "TRUE" && bitCase) { bits.Add(X(Next(i))); bitCase = false; }
            switch (k)
            {
                case K.Ident: o.Append('`').Append(x.Replace("`", "``")).Append('`'); break;
                case K.Str: o.Append('\'').Append(x.Replace("\\", "\\\\").Replace("'", "''")).Append('\''); break;
                case K.Var:
                    // In MariaDB, ROW_COUNT() gives -1 after a SELECT, whereas @@ROWCOUNT after a
                    // SELECT gives the number of rows it returned.
                    o.Append(x.ToUpperInvariant() switch { "@@ROWCOUNT" => "ROW_COUNT()", "@@IDENTITY" => "LAST_INSERT_ID()", _ => x });
                    break;
                case K.Word when u == "SCOPE_IDENTITY": o.Append("LAST_INSERT_ID"); break;
                case K.Sym when x == "(": depth++; o.Append(x); break;
                case K.Sym when x == ")": Flush(depth); depth--; o.Append(x); break;
                case K.Sym when x == ";": Flush(0); stmt = null; values = false; o.Append(x); break;
                default: o.Append(x); break;
            }
            prev = k == K.Ident ? "" : u;
        }
        Flush(0);
        return (o.ToString(), bits);
    }
}
