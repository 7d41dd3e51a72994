// Stand-in for SQL Server, which can't be had here: it listens on 127.0.0.1 and speaks enough
// TDS 7.4 for Mono's System.Data.SqlClient (PRELOGIN without encryption, LOGIN7, SQL batches,
// RPC calls to sp_executesql), handing each statement and its parameters to SQLite, which does
// the real work. The SQLite file is made from the site's T-SQL schema when it does not exist.
// Usage: SqlServer <port> <SQLite file> <schema .sql>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

/// <summary>
/// Any user name and password are accepted, because Login never reads the LOGIN7 message; SQL
/// Server would check them.
/// </summary>
static class Program
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static string connectionString;

    static void Main(string[] args)
    {
        connectionString = "Data Source=" + args[1];
        if (!File.Exists(args[1]))
        {
            string schema = File.ReadAllText(args[2]);
            schema = Regex.Replace(schema, @"\bint IDENTITY\(\d+,\s*\d+\)", "INTEGER", RegexOptions.IgnoreCase);
            schema = Regex.Replace(schema, @"\(max\)|\bN(?=')", "", RegexOptions.IgnoreCase);
            using var db = new SqliteConnection(connectionString);
            db.Open();
            using var create = db.CreateCommand();
            create.CommandText = schema;
            create.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (var db = new SqliteConnection(connectionString))
        {
            db.Open();
            Stream stream = client.GetStream();
            try
            {
                while (true)
                {
                    byte[] message = Receive(stream, out byte type);
                    var w = new BinaryWriter(new MemoryStream());
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(w); break;
                        case 0x01:
                            int headers = BitConverter.ToInt32(message, 0);
                            Execute(db, w, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<(string, object)>());
                            break;
                        case 0x03: Rpc(db, w, message); break;
                        // An attention packet is only answered with a DONE marked as attention.
                        // SQL Server would also cancel the running request, but here each request
                        // has already been answered before the next packet is read.
                        case 0x06: Done(w, 0x20, 0); break;
                        default: return;
                    }
                    Send(stream, ((MemoryStream)w.BaseStream).ToArray());
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
        }
    }

    static byte[] Receive(Stream stream, out byte type)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header);
            type = header[0];
            var part = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(part);
            body.Write(part);
            if ((header[1] & 1) != 0)
                return body.ToArray();
        }
    }

    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(PacketSize - 8, data.Length - offset);
            byte last = (byte)(offset + n == data.Length ? 1 : 0);
            stream.Write(new byte[] { 0x04, last, (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 });
            stream.Write(data, offset, n);
            offset += n;
        } while (offset < data.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data.
        w.Write(new byte[] {
            0, 0, 26, 0, 6,  1, 0, 32, 0, 1,  2, 0, 33, 0, 1,  3, 0, 34, 0, 0,  4, 0, 34, 0, 1,  0xFF,
            11, 0, 0, 0, 0, 0,  2,  0,  0 });
    }

    static void Login(BinaryWriter w)
    {
        Token(w, 0xAD, t =>
        {
            t.Write((byte)1);
            t.Write(new byte[] { 0x74, 0, 0, 4 });
            BVarChar(t, "SqlServer stand-in");
            t.Write(new byte[] { 11, 0, 0, 0 });
        });
        // The database is always reported as changed from master to TalroDex, whatever database
        // the login asked for.
        Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, "TalroDex"); BVarChar(t, "master"); });
        Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, PacketSize.ToString()); BVarChar(t, PacketSize.ToString()); });
        Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
        Done(w, 0, 0);
    }

    static void Rpc(SqliteConnection db, BinaryWriter w, byte[] m)
    {
        int pos = BitConverter.ToInt32(m, 0);
        int nameLength = BitConverter.ToUInt16(m, pos);
        // The procedure name, or the id sent in its place when the length is 0xFFFF, and the
        // option flags are skipped. So every RPC is run as sp_executesql, where SQL Server runs
        // the procedure it names.
        pos += 2 + (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
        var parameters = new List<(string, object)>();
        while (pos < m.Length)
        {
            string name = Encoding.Unicode.GetString(m, pos + 1, m[pos] * 2);
            pos += 1 + m[pos] * 2 + 1;
            byte type = m[pos++];
            // Parameters of any type other than nvarchar, nchar and varchar throw, where SQL
            // Server takes every type. Values therefore reach SQLite as text or null.
            if (type != 0xE7 && type != 0xEF && type != 0xA7)
                throw new NotSupportedException("TDS type " + type);
            int max = BitConverter.ToUInt16(m, pos);
            pos += 2 + 5;
            object value;
            if (max == 0xFFFF)
            {
                ulong total = BitConverter.ToUInt64(m, pos);
                pos += 8;
                var bytes = new MemoryStream();
                while (total != ulong.MaxValue)
                {
                    int chunk = BitConverter.ToInt32(m, pos);
                    pos += 4;
                    if (chunk == 0)
                        break;
                    bytes.Write(m, pos, chunk);
                    pos += chunk;
                }
                value = total == ulong.MaxValue ? null : Decode(type, bytes.ToArray(), 0, (int)bytes.Length);
            }
            else
            {
                int length = BitConverter.ToUInt16(m, pos);
                pos += 2;
                value = length == 0xFFFF ? null : Decode(type, m, pos, length);
                pos += length == 0xFFFF ? 0 : length;
            }
            parameters.Add((name, value));
        }
        // sp_executesql: the statement, the declarations, then the values.
        Execute(db, w, (string)parameters[0].Item2, parameters.GetRange(2, parameters.Count - 2));
    }

    static string Decode(byte type, byte[] b, int offset, int length) =>
        (type == 0xA7 ? Encoding.Latin1 : Encoding.Unicode).GetString(b, offset, length);

    static void Execute(SqliteConnection db, BinaryWriter w, string sql, List<(string, object)> parameters)
    {
        try
        {
            using var command = db.CreateCommand();
            command.CommandText = sql;
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0)
            {
                reader.Close();
                Done(w, (ushort)(reader.RecordsAffected < 0 ? 0 : 0x10), Math.Max(0, reader.RecordsAffected));
                return;
            }
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            // Each column's TDS type comes from what SQLite returned: bigint, float, else nvarchar(max).
            var kinds = new char[reader.FieldCount];
            w.Write((byte)0x81);
            w.Write((ushort)kinds.Length);
            for (int i = 0; i < kinds.Length; i++)
            {
                bool text = rows.TrueForAll(row => row[i] is DBNull)
                    || rows.Exists(row => !(row[i] is long || row[i] is double || row[i] is DBNull));
                // SQL Server sends the declared column types, but here the type comes from the
                // values. A column with no rows or only NULLs goes out as nvarchar(max), and one
                // that mixes integers and reals goes out as float.
                kinds[i] = text ? 's' : rows.Exists(row => row[i] is double) ? 'f' : 'i';
                w.Write(0u);
                w.Write((ushort)1);
                if (kinds[i] == 's') { w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); }
                else w.Write(new byte[] { (byte)(kinds[i] == 'i' ? 0x26 : 0x6D), 8 });
                BVarChar(w, reader.GetName(i));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < kinds.Length; i++)
                {
                    object v = row[i];
                    if (kinds[i] != 's')
                    {
                        w.Write((byte)(v is DBNull ? 0 : 8));
                        if (v is long l && kinds[i] == 'i') w.Write(l);
                        else if (!(v is DBNull)) w.Write(Convert.ToDouble(v));
                    }
                    else if (v is DBNull) w.Write(ulong.MaxValue);
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ulong)text.Length);
                        if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                        w.Write(0);
                    }
                }
            }
            Done(w, 0x10, rows.Count);
        }
        catch (SqliteException e)
        {
            Token(w, 0xAA, t =>
            {
                t.Write(50000);
                t.Write((byte)1);
                t.Write((byte)16);
                t.Write((ushort)e.Message.Length);
                t.Write(Encoding.Unicode.GetBytes(e.Message));
                BVarChar(t, "SqlServer stand-in");
                BVarChar(t, "");
                t.Write(1);
            });
            Done(w, 0x02, 0);
        }
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var t = new BinaryWriter(new MemoryStream());
        body(t);
        byte[] bytes = ((MemoryStream)t.BaseStream).ToArray();
        w.Write(token);
        w.Write((ushort)bytes.Length);
        w.Write(bytes);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    static void Done(BinaryWriter w, ushort status, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(rows);
    }
}
