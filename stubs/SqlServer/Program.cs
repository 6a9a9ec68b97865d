// SQL Server stand-in, not SQL Server: just enough TDS on 127.0.0.1:1433 for Mono's SqlClient, with the SQL run on
// in-memory SQLite, loaded from the T-SQL script in args[0]; procedures are kept by name, results sent as NVARCHAR.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Each connection's TDS messages are reassembled from packets and answered by type, with
// statements run against one shared SQLite database and replies split back into packets.
var db = new SqliteConnection("Data Source=:memory:");
db.Open();
var procs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
foreach (var batch in Regex.Split(File.ReadAllText(args[0]), @"^\s*GO\s*$", RegexOptions.Multiline))
{
    var proc = Regex.Match(batch, @"CREATE PROCEDURE (\w+).*?\bAS\b(.*)", RegexOptions.Singleline);
    if (proc.Success) procs[proc.Groups[1].Value] = proc.Groups[2].Value;
    else if (batch.Trim() != "") Run(new BinaryWriter(Stream.Null), batch, []);
}
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client.GetStream())).Start();
}

void Serve(NetworkStream net)
{
    using (net) try
    {
        while (true)
        {
            var head = new byte[8];
            var message = new MemoryStream();
            do
            {
                net.ReadExactly(head);
                var body = new byte[(head[2] << 8 | head[3]) - 8];
                net.ReadExactly(body);
                message.Write(body);
            } while ((head[1] & 1) == 0);
            var b = message.ToArray();
            var reply = new MemoryStream();
            var w = new BinaryWriter(reply);
            // Pre-login and login get fixed replies whatever the client sends, so no credentials
            // are checked, unlike SQL Server, which authenticates the login.
            if (head[0] == 0x12) w.Write(Convert.FromHexString("00000B00060100110001FF0F0007D0000002"));
            else if (head[0] == 0x10) w.Write(Convert.FromHexString("AD0A000174000004000F0007D0E3080007050904D0003400FD000000000000000000000000"));
            else if (head[0] == 1) Run(w, Encoding.Unicode.GetString(b, BitConverter.ToInt32(b), b.Length - BitConverter.ToInt32(b)), []);
            else if (head[0] == 3) Call(w, b);
            Send(net, reply.ToArray());
        }
    }
    catch (Exception e)
    {
        // A failing statement or unsupported parameter type just ends the connection, with no
        // error token sent, unlike SQL Server, which reports the error to the client.
        if (e is not EndOfStreamException) Console.Error.WriteLine(e.Message);
    }
}

// RPC: the procedure's name (or 0xFFFF and its id, 10 being sp_executesql), option flags, then the parameters.
void Call(BinaryWriter w, byte[] b)
{
    int p = BitConverter.ToInt32(b);
    int U16() { p += 2; return BitConverter.ToUInt16(b, p - 2); }
    string Text(int chars) { p += chars * 2; return Encoding.Unicode.GetString(b, p - chars * 2, chars * 2); }
    var nameLength = U16();
    var name = nameLength == 0xFFFF ? U16().ToString() : Text(nameLength);
    p += 2;
    var ps = new List<(string, object)>();
    while (p < b.Length)
    {
        var parameter = Text(b[p++]);
        var type = b[p + 1];
        p += 2;
        object value = DBNull.Value;
        if (type == 0xE7)
        {
            p += 7;
            var length = U16();
            if (length != 0xFFFF) value = Text(length / 2);
        }
        else if (type == 0x6C || type == 0x6A)
        {
            var scale = b[p + 2];
            var length = b[p + 3];
            p += 4;
            var magnitude = new int[4];
            Buffer.BlockCopy(b, p + 1, magnitude, 0, Math.Max(length - 1, 0));
            if (length > 0) value = new decimal(magnitude[0], magnitude[1], magnitude[2], b[p] == 0, scale);
            p += length;
        }
        else if (type == 0x6F)
        {
            var length = b[p + 1];
            p += 2;
            if (length > 0) value = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, p)).AddMilliseconds(BitConverter.ToUInt32(b, p + 4) * 10 / 3.0);
            p += length;
        }
        else throw new NotSupportedException($"parameter type 0x{type:X2} is not handled");
        ps.Add((parameter, value));
    }
    // sp_executesql's @stmt and @params come first, then the statement's own parameters.
    if (name == "10") Run(w, (string)ps[0].Item2, ps[2..]);
    else Run(w, procs[name], ps);
}

void Run(BinaryWriter w, string sql, List<(string, object)> ps)
{
    // All connections share one SQLite connection, so statements run one at a time, unlike SQL
    // Server's concurrent sessions.
    lock (db)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = Regex.Replace(sql.Replace("SCOPE_IDENTITY()", "last_insert_rowid()").Replace("INT IDENTITY(1,1)", "INTEGER"), @"\bN'", "'");
        foreach (var (name, value) in ps) cmd.Parameters.AddWithValue(name, value);
        using var r = cmd.ExecuteReader();
        if (r.FieldCount > 0)
        {
            w.Write((byte)0x81);
            w.Write((ushort)r.FieldCount);
            for (int i = 0; i < r.FieldCount; i++)
            {
                w.Write(Convert.FromHexString("000000000100E7401F0904D00034"));
                w.Write((byte)r.GetName(i).Length);
                w.Write(Encoding.Unicode.GetBytes(r.GetName(i)));
            }
            while (r.Read())
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var text = r.IsDBNull(i) ? null : Encoding.Unicode.GetBytes(r.GetString(i));
                    w.Write((ushort)(text?.Length ?? 0xFFFF));
                    w.Write(text ?? []);
                }
            }
        }
        w.Write(Convert.FromHexString("FD000000000000000000000000"));
    }
}

// Replies go out in packets of at most 4096 bytes, the last with status 1.
void Send(NetworkStream net, byte[] data)
{
    int at = 0, id = 1;
    do
    {
        var n = Math.Min(4088, data.Length - at);
        var last = at + n == data.Length;
        net.Write([4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0]);
        net.Write(data, at, n);
        at += n;
    } while (at < data.Length);
}
