// Stand-in for SQL Server: no SQL Server can be had here, so this small server speaks the part of
// SQL Server's wire protocol (TDS 7.4) that the site's DAL uses through System.Data.SqlClient, and
// hands each statement to SQLite. It translates only the T-SQL that the DAL and db/taqeemi.sql use.
//   usage: SqlServer <database file> <schema script>   (listens on 127.0.0.1:1433)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    static readonly object Gate = new object();
    /// <summary>
    /// Every client shares this one connection, and Gate runs one statement at a time. So, unlike
    /// SQL Server, sessions have no separate transactions and never run at the same time.
    /// </summary>
    static SqliteConnection Db;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        bool fresh = !File.Exists(args[0]);
        Db = new SqliteConnection("Data Source=" + args[0]);
        Db.Open();
        if (fresh)
        {
            using var cmd = Db.CreateCommand();
            cmd.CommandText = Translate(File.ReadAllText(args[1]));
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static string Translate(string sql)
    {
        // Only these four rewrites are made, and any other T-SQL reaches SQLite unchanged. A
        // statement SQL Server would run still fails here if SQLite does not accept it too.
        sql = Regex.Replace(sql, @"\bint\s+IDENTITY\(1,1\)\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bnvarchar\(\d+\)", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bisnull\(", "ifnull(", RegexOptions.IgnoreCase);
        var output = Regex.Match(sql, @"\boutput\s+INSERTED\.(\w+)", RegexOptions.IgnoreCase);
        if (output.Success)
            sql = sql.Remove(output.Index, output.Length).TrimEnd() + " RETURNING " + output.Groups[1].Value;
        return sql;
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            var stream = client.GetStream();
            try
            {
                while (true)
                {
                    var (type, payload) = ReadMessage(stream);
                    var reply = type switch
                    {
                        0x12 => PreLogin(),
                        0x10 => Login(payload),
                        0x01 => Batch(payload),
                        0x03 => Rpc(payload),
                        0x06 => Done(0xFD, 0x0020, 0, 0),
                        _ => throw new InvalidDataException("packet type " + type),
                    };
                    Send(stream, reply);
                }
            }
            catch (Exception e) when (e is IOException or EndOfStreamException or SocketException or ObjectDisposedException) { }
        }
    }

    static (byte, byte[]) ReadMessage(NetworkStream stream)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type;
        do
        {
            ReadExact(stream, header);
            type = header[0];
            var part = new byte[(header[2] << 8 | header[3]) - 8];
            ReadExact(stream, part);
            body.Write(part);
        } while ((header[1] & 0x01) == 0);
        return (type, body.ToArray());
    }

    static void ReadExact(NetworkStream stream, byte[] buffer)
    {
        for (int read = 0; read < buffer.Length;)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) throw new EndOfStreamException();
            read += n;
        }
    }

    static void Send(NetworkStream stream, byte[] message)
    {
        const int size = 4096 - 8;
        byte id = 1;
        for (int at = 0; at == 0 || at < message.Length; at += size)
        {
            int n = Math.Min(size, message.Length - at);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(at + n >= message.Length ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(message, at, packet, 8, n);
            stream.Write(packet);
        }
    }

    static byte[] PreLogin()
    {
        // option table: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var data = new byte[][] { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        var m = new MemoryStream();
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            m.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
            offset += data[i].Length;
        }
        m.WriteByte(0xFF);
        foreach (var d in data) m.Write(d);
        return m.ToArray();
    }

    static byte[] Login(byte[] p)
    {
        // Only the database name is read from the login record. The user name and password are
        // never checked, so every login succeeds, while SQL Server rejects bad credentials. The
        // name is just echoed back, since every session uses the one SQLite file.
        string database = Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, 68), BitConverter.ToUInt16(p, 70) * 2);
        var m = new MemoryStream();
        var env = new MemoryStream();
        env.WriteByte(1); BVarChar(env, database); BVarChar(env, "master");
        Token(m, 0xE3, env.ToArray());
        env = new MemoryStream();
        env.WriteByte(7); env.WriteByte(5); env.Write(Collation); env.WriteByte(0);
        Token(m, 0xE3, env.ToArray());
        env = new MemoryStream();
        env.WriteByte(4); BVarChar(env, "4096"); BVarChar(env, "4096");
        Token(m, 0xE3, env.ToArray());
        var ack = new MemoryStream();
        ack.WriteByte(1); ack.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(ack, "SqlServer stand-in"); ack.Write(new byte[] { 16, 0, 0, 0 });
        Token(m, 0xAD, ack.ToArray());
        m.Write(Done(0xFD, 0, 0, 0));
        return m.ToArray();
    }

    static void Token(MemoryStream m, byte token, byte[] body)
    {
        m.WriteByte(token);
        m.Write(BitConverter.GetBytes((ushort)body.Length));
        m.Write(body);
    }

    static void BVarChar(Stream m, string s)
    {
        m.WriteByte((byte)s.Length);
        m.Write(Encoding.Unicode.GetBytes(s));
    }

    static byte[] Done(byte token, ushort status, ushort command, long count)
    {
        var m = new MemoryStream();
        m.WriteByte(token);
        m.Write(BitConverter.GetBytes(status));
        m.Write(BitConverter.GetBytes(command));
        m.Write(BitConverter.GetBytes(count));
        return m.ToArray();
    }

    static byte[] Batch(byte[] p)
    {
        int skip = BitConverter.ToInt32(p, 0);
        var m = new MemoryStream();
        bool ok = Execute(m, Encoding.Unicode.GetString(p, skip, p.Length - skip), new List<(string, object)>(), 0xFD);
        if (!ok) m.Write(Done(0xFD, 0x0002, 0, 0));
        return m.ToArray();
    }

    static byte[] Rpc(byte[] p)
    {
        int at = BitConverter.ToInt32(p, 0);
        // A named procedure is never run here. Its name is skipped and the first parameter is
        // executed as SQL, as sp_executesql would do, whereas SQL Server runs the procedure by
        // that name.
        int nameLength = BitConverter.ToUInt16(p, at); at += 2;
        if (nameLength == 0xFFFF) at += 2;   // procedure id: sp_executesql
        else at += nameLength * 2;
        at += 2;                              // option flags
        var values = new List<(string, object)>();
        while (at < p.Length)
        {
            string name = Encoding.Unicode.GetString(p, at + 1, p[at] * 2);
            at += 1 + p[at] * 2 + 1;          // name, status flags
            values.Add((name, ReadValue(p, ref at)));
        }
        string sql = (string)values[0].Item2;
        var parameters = values.Skip(2).Select(v => (v.Item1.TrimEnd().StartsWith("@") ? v.Item1.TrimEnd() : "@" + v.Item1.TrimEnd(), v.Item2)).ToList();
        var m = new MemoryStream();
        bool ok = Execute(m, sql, parameters, 0xFF);
        m.WriteByte(0x79); m.Write(BitConverter.GetBytes(ok ? 0 : 1));
        m.Write(Done(0xFE, (ushort)(ok ? 0 : 0x0002), 0xE0, 0));
        return m.ToArray();
    }

    static object ReadValue(byte[] p, ref int at)
    {
        byte type = p[at++];
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                at++;                         // max length
                int n = p[at++];
                if (n == 0) return null;
                var v = p.AsSpan(at, n);
                at += n;
                return type switch
                {
                    0x26 => n == 8 ? BitConverter.ToInt64(v) : BitConverter.ToInt32(v),
                    0x68 => v[0] != 0,
                    0x6D => BitConverter.ToDouble(v),
                    _ => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddMilliseconds(BitConverter.ToUInt32(v.Slice(4)) * 10 / 3.0),
                };
            }
            case 0xE7:
            {
                int max = BitConverter.ToUInt16(p, at); at += 2 + 5;
                if (max != 0xFFFF)
                {
                    int n = BitConverter.ToUInt16(p, at); at += 2;
                    if (n == 0xFFFF) return null;
                    at += n;
                    return Encoding.Unicode.GetString(p, at - n, n);
                }
                ulong total = BitConverter.ToUInt64(p, at); at += 8;   // nvarchar(max): chunks up to a zero length
                if (total == ulong.MaxValue) return null;
                var s = new MemoryStream();
                for (int n; (n = BitConverter.ToInt32(p, at)) != 0; at += 4 + n) s.Write(p, at + 4, n);
                at += 4;
                return Encoding.Unicode.GetString(s.ToArray());
            }
            default:
                throw new InvalidDataException("parameter type " + type);
        }
    }

    static bool Execute(MemoryStream m, string sql, List<(string, object)> parameters, byte doneToken)
    {
        lock (Gate)
        {
            try
            {
                using var cmd = Db.CreateCommand();
                cmd.CommandText = Translate(sql);
                foreach (var (name, value) in parameters)
                    cmd.Parameters.AddWithValue(name, value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) : value ?? DBNull.Value);
                using var reader = cmd.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    WriteResult(m, reader, rows);
                    m.Write(Done(doneToken, 0x0011, 0xC1, rows.Count));
                } while (reader.NextResult());
                m.Write(Done(doneToken, (ushort)(doneToken == 0xFD ? 0x0010 : 0x0011), 0xC3, Math.Max(reader.RecordsAffected, 0)));
                return true;
            }
            catch (SqliteException e)
            {
                var err = new MemoryStream();
                // Every SQLite failure is reported as error 50000, state 1, severity 16 with
                // SQLite's message, rather than with SQL Server's own error number for that fault.
                err.Write(BitConverter.GetBytes(50000)); err.WriteByte(1); err.WriteByte(16);
                err.Write(BitConverter.GetBytes((ushort)e.Message.Length)); err.Write(Encoding.Unicode.GetBytes(e.Message));
                BVarChar(err, "SqlServer"); BVarChar(err, ""); err.Write(BitConverter.GetBytes(1));
                Token(m, 0xAA, err.ToArray());
                if (doneToken == 0xFF) m.Write(Done(0xFF, 0x0003, 0, 0));
                return false;
            }
        }
    }

    // The SQL Server type of each column: its declared type, else the kind of values it holds
    // (COUNT() and SUM() of ints are int, SUM() of floats is float).
    static char ColumnType(SqliteDataReader reader, int i, List<object[]> rows)
    {
        string declared = reader.GetDataTypeName(i).ToLowerInvariant();
        if (declared.StartsWith("int")) return 'i';
        if (declared.StartsWith("bit")) return 'b';
        if (declared.StartsWith("float") || declared.StartsWith("real")) return 'f';
        if (declared.StartsWith("datetime")) return 'd';
        if (declared.StartsWith("nvarchar") || declared.StartsWith("text")) return 's';
        var values = rows.Select(r => r[i]).Where(v => v is not DBNull).ToList();
        if (values.Any(v => v is string)) return 's';
        if (values.Any(v => v is double)) return 'f';
        return 'i';
    }

    static void WriteResult(MemoryStream m, SqliteDataReader reader, List<object[]> rows)
    {
        int count = reader.FieldCount;
        var types = new char[count];
        m.WriteByte(0x81);
        m.Write(BitConverter.GetBytes((ushort)count));
        for (int i = 0; i < count; i++)
        {
            types[i] = ColumnType(reader, i, rows);
            m.Write(new byte[] { 0, 0, 0, 0, 0x01, 0x00 });   // user type, flags: nullable
            switch (types[i])
            {
                case 'i': m.Write(new byte[] { 0x26, 4 }); break;
                case 'b': m.Write(new byte[] { 0x68, 1 }); break;
                case 'f': m.Write(new byte[] { 0x6D, 8 }); break;
                case 'd': m.Write(new byte[] { 0x6F, 8 }); break;
                default: m.Write(new byte[] { 0xE7, 0x40, 0x1F }); m.Write(Collation); break;
            }
            BVarChar(m, reader.GetName(i));
        }
        foreach (var row in rows)
        {
            m.WriteByte(0xD1);
            for (int i = 0; i < count; i++)
            {
                object v = row[i];
                if (v is DBNull)
                {
                    m.Write(types[i] == 's' ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    continue;
                }
                switch (types[i])
                {
                    case 'i': m.WriteByte(4); m.Write(BitConverter.GetBytes(Convert.ToInt32(v))); break;
                    case 'b': m.WriteByte(1); m.WriteByte((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); break;
                    case 'f': m.WriteByte(8); m.Write(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                    case 'd':
                        var date = DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        m.WriteByte(8);
                        m.Write(BitConverter.GetBytes((date.Date - new DateTime(1900, 1, 1)).Days));
                        m.Write(BitConverter.GetBytes((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 3 / 10)));
                        break;
                    default:
                        var bytes = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        m.Write(BitConverter.GetBytes((ushort)bytes.Length)); m.Write(bytes);
                        break;
                }
            }
        }
    }
}
