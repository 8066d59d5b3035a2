// Stand-in for Microsoft SQL Server: TDS wire format (reading request values, writing tokens and packets).
using System.Buffers.Binary;
using System.Data.SqlTypes;
using System.Text;
using MySqlConnector;

sealed class Rd(byte[] b)
{
    public int Pos;
    public bool More => Pos < b.Length;
    public int Remaining => b.Length - Pos;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public ulong UN(int n) { ulong v = 0; for (int i = 0; i < n; i++) v |= (ulong)b[Pos + i] << (8 * i); Pos += n; return v; }
    public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(b, Pos, n * 2); Pos += n * 2; return s; }
    public void SkipAllHeaders() => Pos = (int)BinaryPrimitives.ReadUInt32LittleEndian(b);

    // Partially length-prefixed bytes: ulong total (all ones = NULL), chunks of uint length + data, uint 0.
    byte[] Plp()
    {
        if (UN(8) == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (uint n; (n = U32()) != 0;) m.Write(Bytes((int)n));
        return m.ToArray();
    }

    // One RPC parameter value: TYPE_INFO then the value, as the CLR value MySqlConnector takes.
    public object Value()
    {
        byte t = U8();
        int n;
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
                U8();
                if ((n = U8()) == 0) return DBNull.Value;
                ulong v = UN(n);
                return (t, n) switch
                {
                    (0x26, 1) => (byte)v, (0x26, 2) => (short)v, (0x26, 4) => (int)v, (0x26, _) => (long)v,
                    (0x68, _) => v != 0,
                    (0x6D, 4) => BitConverter.Int32BitsToSingle((int)v), (0x6D, _) => BitConverter.Int64BitsToDouble((long)v),
                    (_, 4) => new DateTime(1900, 1, 1).AddDays((ushort)v).AddMinutes(v >> 16),
                    _ => new DateTime(1900, 1, 1).AddDays((int)(uint)v).AddTicks((long)Math.Round((v >> 32) * 100000m / 3m)),
                };
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                U8(); U8(); byte scale = U8();
                if ((n = U8()) == 0) return DBNull.Value;
                bool pos = U8() == 1;
                // Only the low 12 of up to 16 magnitude bytes reach the decimal, so values of
                // precision above 28 lose their high bytes, which SQL Server keeps.
                var m = new byte[16]; Bytes(n - 1).CopyTo(m, 0);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !pos, scale);
            }
            case 0x28: // DATEN
                return (n = U8()) == 0 ? DBNull.Value : DateTime.MinValue.AddDays(UN(3));
            case 0x29: case 0x2A: // TIMEN, DATETIME2N
            {
                int scale = U8();
                if ((n = U8()) == 0) return DBNull.Value;
                long ticks = (long)UN(t == 0x29 ? n : n - 3) * (long)Math.Pow(10, 7 - scale);
                return t == 0x29 ? new TimeSpan(ticks) : DateTime.MinValue.AddDays(UN(3)).AddTicks(ticks);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // N/VARCHAR, N/CHAR, VARBINARY, BINARY
            {
                int max = U16();
                bool bin = t is 0xA5 or 0xAD;
                if (!bin) Bytes(5); // collation
                byte[] d;
                if (max == 0xFFFF) d = Plp();
                else d = (n = U16()) == 0xFFFF ? null : Bytes(n);
                if (d == null) return DBNull.Value;
                // VARCHAR and CHAR bytes are decoded as Latin-1 whatever the skipped collation
                // says; SQL Server decodes them with the collation's code page.
                return bin ? d : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(d) : Encoding.Latin1.GetString(d);
            }
            default: throw new NotSupportedException($"TDS parameter type 0x{t:X2} is not supported");
        }
    }
}

enum Kind { I1, I2, I4, I8, Bit, F4, F8, Dec, Date, Dt2, Time, NVar, NMax, Bin }

sealed record Col(string Name, Kind Kind, byte Prec, byte Scale);

sealed class Wr
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    readonly MemoryStream m = new();

    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void UN(ulong v, int n) { for (int i = 0; i < n; i++) U8((int)(v >> (8 * i))); }
    public void Raw(ReadOnlySpan<byte> b) => m.Write(b);
    public void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    public void Done(int token, int status, int cmd, long count) { U8(token); U16(status); U16(cmd); UN((ulong)count, 8); }

    public void EnvChange(int type, byte[] now, byte[] old)
    {
        U8(0xE3); U16(3 + now.Length + old.Length); U8(type);
        U8(now.Length); Raw(now); U8(old.Length); Raw(old);
    }

    public void Error(int number, string msg, int cls = 16)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        // Messages longer than 4000 characters are cut. The state is always 1, the server and
        // procedure names are empty and the line is 1, whereas SQL Server fills these in.
        U8(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + 1 + 4);
        I32(number); U8(1); U8(cls);
        U16(msg.Length); Raw(Encoding.Unicode.GetBytes(msg));
        U8(0); U8(0); I32(1); // server name, procedure name, line
    }

    // MariaDB column type -> TDS type of the answer column.
    public static Col[] Columns(MySqlDataReader r, ISet<string> bitColumns)
    {
        return r.GetColumnSchema().Select(dc =>
        {
            var c = (MySqlDbColumn)dc;
            int size = c.ColumnSize ?? 0;
            Kind k = c.ProviderType switch
            {
                MySqlDbType.Bool => Kind.Bit,
                MySqlDbType.Bit => size == 1 ? Kind.Bit : Kind.I8,
                MySqlDbType.Byte or MySqlDbType.UByte => Kind.I1,
                MySqlDbType.Int16 => Kind.I2,
                MySqlDbType.UInt16 or MySqlDbType.Int24 or MySqlDbType.UInt24 or MySqlDbType.Int32 or MySqlDbType.Year => Kind.I4,
                // COUNT(...) (BIGINT of display width 21): T-SQL's COUNT is int and EF reads it with GetInt32
                MySqlDbType.Int64 when size == 21 && string.IsNullOrEmpty(c.BaseTableName) => Kind.I4,
                MySqlDbType.Int64 or MySqlDbType.UInt32 or MySqlDbType.UInt64 => Kind.I8,
                MySqlDbType.Float => Kind.F4,
                MySqlDbType.Double => Kind.F8,
                MySqlDbType.Decimal or MySqlDbType.NewDecimal => Kind.Dec,
                MySqlDbType.Date or MySqlDbType.Newdate => Kind.Date,
                MySqlDbType.DateTime or MySqlDbType.Timestamp => Kind.Dt2,
                MySqlDbType.Time => Kind.Time,
                MySqlDbType.Blob or MySqlDbType.TinyBlob or MySqlDbType.MediumBlob or MySqlDbType.LongBlob
                    or MySqlDbType.Binary or MySqlDbType.VarBinary or MySqlDbType.Geometry => Kind.Bin,
                _ => size is > 0 and <= 2000 ? Kind.NVar : Kind.NMax,
            };
            if (bitColumns.Contains(c.ColumnName)) k = Kind.Bit;
            byte prec = (byte)Math.Clamp(c.NumericPrecision ?? 18, 1, 38);
            return new Col(c.ColumnName, k, prec, (byte)Math.Clamp(c.NumericScale ?? 0, 0, prec));
        }).ToArray();
    }

    public void ColMetadata(Col[] cols)
    {
        U8(0x81); U16(cols.Length);
        foreach (var c in cols)
        {
            // Every column is sent as nullable with user type 0, whatever the MariaDB column
            // allows; SQL Server reports each column's own nullability.
            I32(0); U16(0x0001); // user type, flags: nullable
            switch (c.Kind)
            {
                case Kind.I1: case Kind.I2: case Kind.I4: case Kind.I8:
                    U8(0x26); U8(c.Kind switch { Kind.I1 => 1, Kind.I2 => 2, Kind.I4 => 4, _ => 8 }); break;
                case Kind.Bit: U8(0x68); U8(1); break;
                case Kind.F4: U8(0x6D); U8(4); break;
                case Kind.F8: U8(0x6D); U8(8); break;
                case Kind.Dec: U8(0x6A); U8(17); U8(c.Prec); U8(c.Scale); break;
                case Kind.Date: U8(0x28); break;
                case Kind.Dt2: U8(0x2A); U8(7); break;
                case Kind.Time: U8(0x29); U8(7); break;
                // Short strings are all declared with a maximum of 8000 bytes rather than the
                // column's own length, as SQL Server would report it.
                case Kind.NVar: U8(0xE7); U16(8000); Raw(Collation); break;
                case Kind.NMax: U8(0xE7); U16(0xFFFF); Raw(Collation); break;
                case Kind.Bin: U8(0xA5); U16(0xFFFF); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(Col[] cols, MySqlDataReader r)
    {
        var vals = new object[cols.Length];
        r.GetValues(vals);
        U8(0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            object v = vals[i];
            Kind k = cols[i].Kind;
            if (v is DBNull)
            {
                if (k == Kind.NVar) U16(0xFFFF);
                else if (k is Kind.NMax or Kind.Bin) UN(ulong.MaxValue, 8);
                else U8(0);
                continue;
            }
            switch (k)
            {
                case Kind.I1: U8(1); U8((int)Convert.ToInt64(v)); break;
                case Kind.I2: U8(2); U16((int)Convert.ToInt64(v)); break;
                case Kind.I4: U8(4); I32((int)Convert.ToInt64(v)); break;
                case Kind.I8: U8(8); UN(v is ulong u ? u : (ulong)Convert.ToInt64(v), 8); break;
                case Kind.Bit: U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); break;
                case Kind.F4: U8(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); break;
                case Kind.F8: U8(8); UN((ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)), 8); break;
                case Kind.Dec:
                {
                    var d = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v)), cols[i].Prec, cols[i].Scale);
                    U8(17); U8(d.IsPositive ? 1 : 0);
                    foreach (int part in d.Data) I32(part);
                    break;
                }
                case Kind.Date: U8(3); UN((ulong)((DateTime)v).Date.Subtract(DateTime.MinValue).Days, 3); break;
                case Kind.Dt2:
                {
                    var t = (DateTime)v;
                    U8(8); UN((ulong)t.TimeOfDay.Ticks, 5); UN((ulong)t.Date.Subtract(DateTime.MinValue).Days, 3);
                    break;
                }
                case Kind.Time: U8(5); UN((ulong)(((TimeSpan)v).Ticks % TimeSpan.TicksPerDay), 5); break;
                case Kind.NVar:
                {
                    var b = Encoding.Unicode.GetBytes(Text(v));
                    U16(b.Length); Raw(b);
                    break;
                }
                default:
                {
                    var b = v as byte[] ?? (k == Kind.Bin ? Encoding.UTF8.GetBytes(Text(v)) : Encoding.Unicode.GetBytes(Text(v)));
                    UN((ulong)b.Length, 8);
                    if (b.Length > 0) { I32(b.Length); Raw(b); }
                    I32(0);
                    break;
                }
            }
        }
    }

    static string Text(object v) => v switch
    {
        byte[] b => Encoding.UTF8.GetString(b),
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"),
        _ => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture),
    };

    // Tabular result message (type 4), cut into packets of at most 4096 bytes.
    public void Send(Stream s)
    {
        var data = m.GetBuffer().AsSpan(0, (int)m.Length);
        // Packets are always at most 4096 bytes and carry SPID 0, whatever packet size the login
        // asked for; SQL Server uses the negotiated size and the session's SPID.
        var pkt = new byte[4096];
        int off = 0, id = 1;
        do
        {
            int n = Math.Min(pkt.Length - 8, data.Length - off);
            pkt[0] = 4; pkt[1] = (byte)(off + n == data.Length ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8); pkt[4] = 0; pkt[5] = 0; pkt[6] = (byte)id++; pkt[7] = 0;
            data.Slice(off, n).CopyTo(pkt.AsSpan(8));
            s.Write(pkt, 0, n + 8);
            off += n;
        } while (off < data.Length);
    }
}
