// Stand-in for Microsoft SQL Server (which can't be had here).
// Speaks TDS 7.4 as Mono 6.8's managed SqlClient expects it and runs every request on MariaDB through
// MySqlConnector, one MariaDB connection per client connection:
//   PRELOGIN (no encryption) and LOGIN7 (any login; answered as version 10.50, i.e. 2008 R2);
//   SQL batches and sp_executesql (RPC id 10): T-SQL translated by TSql.Translate, values passed as parameters;
//   RPC by procedure name: CALL name(...) with the named values matched to the MariaDB procedure's parameters;
//   transaction manager requests (begin / commit / rollback) on the MariaDB connection.
// Listens on 127.0.0.1:1433, or the "host:port" (or "port") given as first argument or in DORVIVO_SQLSERVER_LISTEN.
// DORVIVO_MARIADB: MySqlConnector connection string. DORVIVO_SQL_LOG=1 logs each translated statement to stderr;
// errors are always logged there.
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

static class Program
{
    public static string ConnStr;
    public static readonly bool LogSql = Environment.GetEnvironmentVariable("DORVIVO_SQL_LOG") == "1";

    static void Main(string[] args)
    {
        string listen = args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("DORVIVO_SQLSERVER_LISTEN") ?? "127.0.0.1:1433";
        if (!listen.Contains(':')) listen = "127.0.0.1:" + listen;
        var ep = IPEndPoint.Parse(listen);
        ConnStr = new MySqlConnectionStringBuilder(Environment.GetEnvironmentVariable("DORVIVO_MARIADB")
            ?? "Server=127.0.0.1;Port=3306;User ID=root;Password=;Database=dorvivo;")
        {
            UseAffectedRows = false, // UPDATE answers the rows it matched, as SQL Server does
            CharacterSet = "utf8mb4",
            GuidFormat = MySqlGuidFormat.None,
            ConvertZeroDateTime = true,
        }.ConnectionString;
        var listener = new TcpListener(ep);
        listener.Start();
        Console.Error.WriteLine($"SQL Server stand-in listening on {ep}");
        for (int id = 1; ; id++)
        {
            var client = listener.AcceptTcpClient();
            var session = new Session(client, id);
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}

sealed class Session(TcpClient client, int id)
{
    static readonly ConcurrentDictionary<string, string[]> ProcParams = new(StringComparer.OrdinalIgnoreCase);
    readonly NetworkStream ns = client.GetStream();
    MySqlConnection db;
    MySqlTransaction tx;
    long txId;

    void Log(string s) => Console.Error.WriteLine($"[{id}] {s}");

    public void Run()
    {
        try
        {
            var hdr = new byte[8];
            while (true)
            {
                // one message: packets until the one whose status has EOM (0x01)
                var body = new MemoryStream();
                byte type = 0, status = 0;
                for (bool first = true; ; first = false)
                {
                    ns.ReadExactly(hdr);
                    if (first) { type = hdr[0]; status = hdr[1]; }
                    int len = hdr[2] << 8 | hdr[3];
                    if (len < 8) throw new IOException("bad packet");
                    var part = new byte[len - 8];
                    ns.ReadExactly(part);
                    body.Write(part);
                    if ((hdr[1] & 1) != 0) break;
                }
                // Only the open transaction is dropped on a reset request. The MariaDB connection
                // keeps its session state, such as user variables and temporary tables, whereas
                // SQL Server resets the whole session.
                if ((status & 0x08) != 0 && tx != null) { tx.Dispose(); tx = null; } // pooled connection reset
                var w = new Wr();
                Handle(type, new Rd(body.ToArray()), w);
                w.Send(ns);
            }
        }
        catch (IOException) { } // client went away
        catch (SocketException) { }
        catch (Exception e) { Log(e.ToString()); }
        finally
        {
            try { tx?.Dispose(); db?.Dispose(); } catch (Exception) { }
            client.Dispose();
        }
    }

    void Handle(byte type, Rd r, Wr w)
    {
        switch (type)
        {
            case 0x12: // PRELOGIN: VERSION 10.50.1600, ENCRYPTION = NOT_SUP
                w.Raw([0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF, 0x0A, 0x32, 0x06, 0x40, 0x00, 0x00, 0x02]);
                return;
            case 0x10: // LOGIN7: any login
                try
                {
                    // The login message is not read, so its user name, password and database play
                    // no part. Every session opens the database in Program.ConnStr, and only a
                    // failure to reach MariaDB fails the login; SQL Server checks the credentials
                    // and the database.
                    db = new MySqlConnection(Program.ConnStr);
                    db.Open();
                }
                catch (Exception e)
                {
                    Log("MariaDB: " + e.Message);
                    w.Error(18456, "Login failed: " + e.Message, 14);
                    w.Done(0xFD, 2, 0, 0);
                    return;
                }
                w.EnvChange(7, Wr.Collation, []);
                const string prog = "Microsoft SQL Server";
                w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
                w.U8(1); w.Raw([0x74, 0x00, 0x00, 0x04]); w.BVarChar(prog); w.Raw([10, 50, 0x06, 0x40]);
                w.Done(0xFD, 0, 0, 0);
                return;
            case 0x01: // SQL batch
                r.SkipAllHeaders();
                var (sql, bits) = TSql.Translate(r.Chars(r.Remaining / 2));
                Query(w, sql, [], bits, false);
                return;
            case 0x03: // RPC
                Rpc(r, w);
                return;
            case 0x0E: // transaction manager request
                r.SkipAllHeaders();
                Transaction(r, w);
                return;
            default:
                Log($"unsupported TDS message type 0x{type:X2}");
                w.Error(50000, $"Unsupported TDS message type 0x{type:X2}");
                w.Done(0xFD, 2, 0, 0);
                return;
        }
    }

    void Rpc(Rd r, Wr w)
    {
        string sql;
        ISet<string> bits = new HashSet<string>();
        List<MySqlParameter> mps;
        try
        {
            r.SkipAllHeaders();
            int n = r.U16();
            string name = n != 0xFFFF ? r.Chars(n) : r.U16() == 10 ? "sp_executesql" : throw new NotSupportedException("Only sp_executesql is supported among special procedures");
            r.U16(); // option flags
            var ps = new List<(string Name, object Value)>();
            while (r.More)
            {
                string pn = r.Chars(r.U8());
                // The status byte is skipped, so output parameters are handled as inputs and no
                // RETURNVALUE token is sent for them, whereas SQL Server returns their values.
                r.U8(); // status
                ps.Add((pn, r.Value()));
            }
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                (sql, bits) = TSql.Translate((string)ps[0].Value); // ps[1] holds the declarations
                mps = ps.Skip(2).Select(p => new MySqlParameter(p.Name, p.Value)).ToList();
            }
            else (sql, mps) = Call(name, ps);
        }
        catch (Exception e)
        {
            Log("RPC: " + e.Message);
            w.Error(e is MySqlException m ? m.Number : 50000, e.Message);
            w.Done(0xFE, 2, 0, 0);
            return;
        }
        Query(w, sql, mps, bits, true);
    }

    // Stored procedure by name: CALL name(?, ...) in the MariaDB procedure's parameter order; values not sent are NULL.
    (string, List<MySqlParameter>) Call(string name, List<(string Name, object Value)> ps)
    {
        name = name.Replace("[", "").Replace("]", "");
        if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name[4..];
        string key = db.Database + "." + name;
        if (!ProcParams.TryGetValue(key, out var names))
        {
            var list = new List<string>();
            using (var c = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                "AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db, tx))
            {
                c.Parameters.AddWithValue("@n", name);
                using var rd = c.ExecuteReader();
                while (rd.Read()) list.Add(rd.GetString(0));
            }
            names = [.. list];
            if (names.Length > 0) ProcParams[key] = names;
        }
        var sql = new StringBuilder("CALL `").Append(name.Replace("`", "``")).Append("`(");
        var mps = new List<MySqlParameter>();
        for (int i = 0; i < names.Length; i++)
        {
            // Names that are not parameters of the procedure are dropped, and missing ones are
            // passed as NULL. SQL Server raises an error for an unknown parameter name and for a
            // missing parameter that has no default.
            var v = ps.FirstOrDefault(p => p.Name.TrimStart('@').Equals(names[i], StringComparison.OrdinalIgnoreCase)).Value;
            sql.Append(i > 0 ? ", " : "").Append("@a").Append(i);
            mps.Add(new MySqlParameter("@a" + i, v ?? DBNull.Value));
        }
        return (sql.Append(')').ToString(), mps);
    }

    // Runs MariaDB SQL and answers its result sets and counts; an RPC ends with RETURNSTATUS and DONEPROC.
    void Query(Wr w, string sql, IEnumerable<MySqlParameter> ps, ISet<string> bits, bool rpc)
    {
        if (Program.LogSql) Log(sql);
        int done = rpc ? 0xFF : 0xFD; // DONEINPROC / DONE
        bool failed = false;
        try
        {
            using var cmd = new MySqlCommand(sql, db, tx);
            foreach (var p in ps) cmd.Parameters.Add(p);
            using var rd = cmd.ExecuteReader();
            do
            {
                if (rd.FieldCount == 0) continue;
                var cols = Wr.Columns(rd, bits);
                w.ColMetadata(cols);
                long rows = 0;
                for (; rd.Read(); rows++) w.Row(cols, rd);
                w.Done(done, 0x11, 0xC1, rows); // MORE | COUNT, SELECT
            } while (rd.NextResult());
            if (rd.RecordsAffected >= 0) w.Done(done, 0x11, 0xC3, rd.RecordsAffected); // counted for ExecuteNonQuery
        }
        catch (Exception e)
        {
            Log($"error: {e.Message}\n  in: {sql}");
            // Errors carry MariaDB's error number rather than SQL Server's, so a client that tests
            // SqlException.Number sees MariaDB numbers.
            w.Error(e is MySqlException m ? m.Number : 50000, e.Message);
            failed = true;
        }
        // The return status is always 0, whereas SQL Server sends the procedure's RETURN value.
        if (rpc && !failed) { w.U8(0x79); w.I32(0); } // RETURNSTATUS 0
        w.Done(rpc ? 0xFE : 0xFD, failed ? 2 : 0, 0, 0);
    }

    void Transaction(Rd r, Wr w)
    {
        int request = r.U16();
        try
        {
            switch (request)
            {
                case 5: // TM_BEGIN_XACT
                    var iso = r.U8() switch
                    {
                        1 => IsolationLevel.ReadUncommitted, 2 => IsolationLevel.ReadCommitted,
                        3 => IsolationLevel.RepeatableRead, 4 => IsolationLevel.Serializable, _ => IsolationLevel.Unspecified,
                    };
                    if (Program.LogSql) Log($"BEGIN ({iso})");
                    tx = db.BeginTransaction(iso);
                    w.EnvChange(8, BitConverter.GetBytes(++txId), []);
                    break;
                case 7: // TM_COMMIT_XACT
                case 8: // TM_ROLLBACK_XACT
                    if (Program.LogSql) Log(request == 7 ? "COMMIT" : "ROLLBACK");
                    if (request == 7) tx?.Commit(); else tx?.Rollback();
                    tx?.Dispose(); tx = null;
                    w.EnvChange(request == 7 ? 9 : 10, [], BitConverter.GetBytes(txId));
                    break;
                default:
                    throw new NotSupportedException($"Unsupported transaction request {request}");
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Log("transaction: " + e.Message);
            w.Error(e is MySqlException m ? m.Number : 50000, e.Message);
            w.Done(0xFD, 2, 0, 0);
        }
    }
}
