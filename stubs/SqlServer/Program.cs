// Stand-in for Microsoft SQL Server, which can't be had here. It listens on 127.0.0.1:1433, speaks the
// part of TDS 7.4 that the site's SqlClient uses, and hands every statement to SQLite, so every answer
// comes from real data. Usage: SqlServer <database file> [SQL file ...]; the SQL files (the schema, then
// any extra file) run when the database file is new.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Each client gets its own thread, but every statement from every connection runs under a lock on
// one shared SQLite connection, so statements run one at a time in one shared database session,
// whereas SQL Server runs its sessions side by side.
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
bool isNew = !File.Exists(args[0]);
var db = new SqliteConnection("Data Source=" + args[0]);
db.Open();
try
{
    foreach (var file in isNew ? args.Skip(1) : [])
    {
        using var command = db.CreateCommand();
        command.CommandText = Tds.Translate(File.ReadAllText(file));
        command.ExecuteNonQuery();
    }
}
catch
{
    File.Delete(args[0]);
    throw;
}
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Tds(client.GetStream(), db).Run()) { IsBackground = true }.Start();
}

class Tds(Stream stream, SqliteConnection db)
{
    // Chinese_PRC_CI_AS: LCID 0x0804 (code page 936), case, kana and width insensitive.
    static readonly byte[] Collation = [0x04, 0x08, 0x90, 0x01, 0x00];
    readonly MemoryStream output = new();
    readonly BinaryWriter writer = new(new MemoryStream());
    BinaryReader reader;

    /// <summary>
    /// Only an int identity(1,1) column and a leading select top N are rewritten; any other T-SQL
    /// reaches SQLite as written, so syntax SQLite lacks fails here where SQL Server would run it.
    /// </summary>
    public static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)", "integer primary key autoincrement", RegexOptions.IgnoreCase);
        var top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return top.Success ? "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value : sql;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                int type = ReadMessage();
                if (type == 0x12)
                    // PRELOGIN: VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off).
                    output.Write([0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0]);
                else if (type == 0x10)
                    LoginAck();
                else if (type == 0x01)
                {
                    SkipAllHeaders();
                    Execute(Encoding.Unicode.GetString(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))), [], 0xFD);
                }
                else if (type == 0x03)
                    Rpc();
                else if (type == 0x06)
                    Done(0xFD, 0x20, 0);
                Send();
            }
        }
        catch (IOException) { }
        finally { stream.Dispose(); }
    }

    int ReadMessage()
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(data);
            message.Write(data);
        } while ((header[1] & 0x01) == 0);
        message.Position = 0;
        reader = new BinaryReader(message);
        return header[0];
    }

    void SkipAllHeaders()
    {
        reader.BaseStream.Position = reader.ReadInt32();
    }

    void Token(byte token, Action<BinaryWriter> body)
    {
        var buffer = (MemoryStream)writer.BaseStream;
        buffer.SetLength(0);
        body(writer);
        output.WriteByte(token);
        output.Write(BitConverter.GetBytes((ushort)buffer.Length));
        buffer.WriteTo(output);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    void LoginAck()
    {
        // Any login is acknowledged without reading the user, password or requested database, and
        // the session is put in hotel, whereas SQL Server checks the login.
        Token(0xAD, w => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(w, "SqlServer"); w.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
        Token(0xE3, w => { w.Write((byte)1); BVarChar(w, "hotel"); BVarChar(w, "master"); });
        Token(0xE3, w => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
        Done(0xFD, 0, 0);
    }

    void Done(byte token, ushort status, long rows)
    {
        output.WriteByte(token);
        output.Write(BitConverter.GetBytes(status));
        output.Write(BitConverter.GetBytes((ushort)0));
        output.Write(BitConverter.GetBytes(rows));
    }

    // RPC sp_executesql: the statement, its parameter declarations, then the values by name.
    void Rpc()
    {
        SkipAllHeaders();
        ushort nameLength = reader.ReadUInt16();
        // Only sp_executesql, by name or as procedure 10, is run; any other procedure gets an
        // error, where SQL Server would run it.
        string proc = nameLength == 0xFFFF ? (reader.ReadUInt16() == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2));
        reader.ReadUInt16();
        var values = new List<(string, object)>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte();
            values.Add((name, ReadValue()));
        }
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && values.Count > 0)
            Execute((string)values[0].Item2, values.Skip(2), 0xFE);
        else
            Error("Could not find stored procedure '" + proc + "'.", 0xFE);
    }

    object ReadValue()
    {
        byte type = reader.ReadByte();
        if (type == 0x26)
        {
            reader.ReadByte();
            int length = reader.ReadByte();
            return length == 0 ? null : length == 8 ? reader.ReadInt64() : length == 4 ? reader.ReadInt32() : length == 2 ? reader.ReadInt16() : reader.ReadByte();
        }
        // Only integer and character parameters are read; any other type ends the connection,
        // while SQL Server accepts them.
        if (type != 0xE7 && type != 0xA7 && type != 0xEF && type != 0xAF)
            throw new IOException("parameter type " + type + " is not supported");
        ushort max = reader.ReadUInt16();
        reader.ReadBytes(5);
        byte[] bytes;
        if (max == 0xFFFF)
        {
            if (reader.ReadUInt64() == ulong.MaxValue)
                return null;
            var plp = new MemoryStream();
            for (int chunk; (chunk = reader.ReadInt32()) != 0;)
                plp.Write(reader.ReadBytes(chunk));
            bytes = plp.ToArray();
        }
        else
        {
            ushort length = reader.ReadUInt16();
            if (length == 0xFFFF)
                return null;
            bytes = reader.ReadBytes(length);
        }
        return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(936)).GetString(bytes);
    }

    void Error(string message, byte doneToken)
    {
        Token(0xAA, w =>
        {
            // Every failure is reported as error 50000, severity 16, with SQLite's message,
            // instead of SQL Server's own number for it.
            w.Write(50000); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(w, "SqlServer"); BVarChar(w, ""); w.Write(1);
        });
        Done(doneToken, 0x02, 0);
    }

    // Results: integer columns as INT (INTN 4), the rest as NVARCHAR(MAX), all nullable.
    void Execute(string sql, IEnumerable<(string, object)> parameters, byte doneToken)
    {
        long start = output.Length;
        lock (db)
        {
            try
            {
                using var command = db.CreateCommand();
                command.CommandText = Translate(sql);
                foreach (var (name, value) in parameters)
                    command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                using var rows = command.ExecuteReader();
                int count = rows.RecordsAffected;
                if (rows.FieldCount > 0)
                {
                    count = 0;
                    var isInt = new bool[rows.FieldCount];
                    output.WriteByte(0x81);
                    output.Write(BitConverter.GetBytes((ushort)rows.FieldCount));
                    for (int i = 0; i < rows.FieldCount; i++)
                    {
                        isInt[i] = rows.GetDataTypeName(i).Contains("INT", StringComparison.OrdinalIgnoreCase);
                        output.Write([0, 0, 0, 0, 0x01, 0x00]);
                        output.Write(isInt[i] ? [0x26, 4] : [0xE7, 0xFF, 0xFF, .. Collation]);
                        output.WriteByte((byte)rows.GetName(i).Length);
                        output.Write(Encoding.Unicode.GetBytes(rows.GetName(i)));
                    }
                    while (rows.Read())
                    {
                        count++;
                        output.WriteByte(0xD1);
                        for (int i = 0; i < rows.FieldCount; i++)
                        {
                            object value = rows.GetValue(i);
                            if (isInt[i])
                                output.Write(value is DBNull ? [0] : [4, .. BitConverter.GetBytes(Convert.ToInt32(value))]);
                            else if (value is DBNull)
                                output.Write(BitConverter.GetBytes(ulong.MaxValue));
                            else
                            {
                                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                                output.Write(BitConverter.GetBytes((ulong)text.Length));
                                if (text.Length > 0)
                                    output.Write([.. BitConverter.GetBytes(text.Length), .. text]);
                                output.Write(BitConverter.GetBytes(0));
                            }
                        }
                    }
                }
                Done(doneToken, 0x10, count);
            }
            catch (Exception e)
            {
                output.SetLength(start);
                Error(e.Message, doneToken);
            }
        }
    }

    // Sends the answer in packets of at most 4096 bytes.
    void Send()
    {
        byte[] data = output.ToArray();
        output.SetLength(0);
        byte packetId = 1;
        for (int offset = 0; offset < data.Length || offset == 0; offset += 4088)
        {
            int length = Math.Min(4088, data.Length - offset);
            bool last = offset + length >= data.Length;
            stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0]);
            stream.Write(data, offset, length);
            if (last)
                break;
        }
    }
}
