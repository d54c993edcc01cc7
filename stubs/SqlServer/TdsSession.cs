// Stand-in for Microsoft SQL Server: one client connection. It answers PRELOGIN (encryption not
// supported, so no TLS starts), LOGIN7, SQL batches, RPC calls of sp_executesql and the
// transaction-manager requests, written from the TDS specification ([MS-TDS]) and from what
// Mono's SqlClient sends. Results travel as int, bigint, float or nvarchar columns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsWriter
    {
        private readonly MemoryStream buffer = new MemoryStream();

        public int Length { get { return (int)buffer.Length; } }
        public byte[] ToArray() { return buffer.ToArray(); }
        public void U8(int value) { buffer.WriteByte((byte)value); }
        public void U16(int value) { Bytes(BitConverter.GetBytes((ushort)value)); }
        public void U32(uint value) { Bytes(BitConverter.GetBytes(value)); }
        public void U64(ulong value) { Bytes(BitConverter.GetBytes(value)); }
        public void Bytes(byte[] data) { buffer.Write(data, 0, data.Length); }

        /// <summary>A string with a one-byte length in characters.</summary>
        public void BVarchar(string text)
        {
            U8(text.Length);
            Bytes(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>A string with a two-byte length in characters.</summary>
        public void UsVarchar(string text)
        {
            U16(text.Length);
            Bytes(Encoding.Unicode.GetBytes(text));
        }
    }

    public class TdsSession
    {
        private const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        private const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        // Chinese_PRC_CI_AS: LCID 0x0804, case-insensitive, accent-sensitive.
        private static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        private static readonly CompareInfo Chinese = CultureInfo.GetCultureInfo("zh-CN").CompareInfo;
        private enum Kind { Int, BigInt, Float, Text }

        private readonly TcpClient client;
        private readonly ServerOptions options;
        private NetworkStream stream;
        private int packetSize = 4096;
        private byte packetId;
        private SqliteConnection db;
        private SqliteTransaction transaction;
        private long transactionId;

        static TdsSession()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public TdsSession(TcpClient client, ServerOptions options)
        {
            this.client = client;
            this.options = options;
        }

        public string LastError { get; private set; }

        public void Run()
        {
            try
            {
                stream = client.GetStream();
                byte type, status;
                byte[] payload;
                while (ReadMessage(out type, out status, out payload))
                {
                    TdsWriter reply = new TdsWriter();
                    // On a reset-connection request, real SQL Server resets the whole session
                    // state, including SET options and temporary tables; this stub only rolls back
                    // a transaction left open and leaves everything else on the connection as it
                    // was.
                    if ((status & 0x08) != 0 && transaction != null)
                    {
                        // The client reuses a pooled connection: a transaction left open is dropped.
                        transaction.Rollback();
                        transaction = null;
                    }
                    bool keepOpen = true;
                    switch (type)
                    {
                        case PreLogin: WritePreLogin(reply); break;
                        case Login7: keepOpen = HandleLogin(payload, reply); break;
                        case SqlBatch:
                            Execute(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload)), null, reply, false);
                            break;
                        case Rpc: HandleRpc(payload, reply); break;
                        case TransactionManager: HandleTransaction(payload, reply); break;
                        case Attention: WriteDone(reply, 0xFD, DoneAttention, 0, 0); break;
                        default:
                            WriteError(reply, 0, "Unsupported TDS message type " + type + ".");
                            WriteDone(reply, 0xFD, DoneError, 0, 0);
                            break;
                    }
                    Send(reply.ToArray());
                    if (!keepOpen) break;
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            finally
            {
                Close();
                client.Close();
            }
        }

        public void Close()
        {
            if (transaction != null) transaction.Dispose();
            if (db != null) db.Dispose();
            transaction = null;
            db = null;
        }

        public void UseDatabase(string file, bool create)
        {
            db = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = file,
                Mode = create ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite,
                DefaultTimeout = 30
            }.ToString());
            db.Open();
            db.CreateCollation(SqlTranslator.Collation, (x, y) => Chinese.Compare(x.TrimEnd(' '), y.TrimEnd(' '), CompareOptions.IgnoreCase));
            Run("PRAGMA journal_mode=WAL");
            Run("CREATE TABLE IF NOT EXISTS __functions(name TEXT PRIMARY KEY, body TEXT)");
        }

        private void Run(string sql)
        {
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        // ------------------------------------------------------------------ packets

        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            status = 0;
            byte[] header = new byte[8];
            do
            {
                if (!ReadExactly(header, 8))
                {
                    payload = null;
                    return false;
                }
                type = header[0];
                status |= header[1];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                {
                    payload = null;
                    return false;
                }
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            payload = message.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        private void Send(byte[] data)
        {
            int chunk = packetSize - 8;
            int offset = 0;
            do
            {
                int size = Math.Min(chunk, data.Length - offset);
                bool last = offset + size >= data.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
            } while (offset < data.Length);
        }

        /// <summary>Skips ALL_HEADERS, whose first DWORD is its own total length.</summary>
        private static int SkipHeaders(byte[] payload)
        {
            return payload.Length >= 4 ? (int)BitConverter.ToUInt32(payload, 0) : 0;
        }

        // ------------------------------------------------------------------ login

        private static void WritePreLogin(TdsWriter reply)
        {
            // Options VERSION, ENCRYPTION (not supported), INSTOPT (match), THREADID (none), MARS (off).
            byte[][] data =
            {
                new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[0],
                new byte[] { 0x00 }
            };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                reply.U8(i);
                reply.U8(offset >> 8);
                reply.U8(offset);
                reply.U8(data[i].Length >> 8);
                reply.U8(data[i].Length);
                offset += data[i].Length;
            }
            reply.U8(0xFF);
            foreach (byte[] item in data) reply.Bytes(item);
        }

        private static string LoginString(byte[] payload, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(payload, at);
            int length = BitConverter.ToUInt16(payload, at + 2) * 2;
            byte[] text = new byte[length];
            Buffer.BlockCopy(payload, offset, text, 0, length);
            if (password)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    int b = text[i] ^ 0xA5;
                    text[i] = (byte)((b >> 4) | ((b & 0x0F) << 4));
                }
            }
            return Encoding.Unicode.GetString(text);
        }

        private bool HandleLogin(byte[] payload, TdsWriter reply)
        {
            int requested = (int)BitConverter.ToUInt32(payload, 8);
            string user = LoginString(payload, 40, false);
            string password = LoginString(payload, 44, true);
            string database = LoginString(payload, 68, false);
            if (user != options.User || password != options.Password)
            {
                WriteError(reply, 18456, "Login failed for user '" + user + "'.", 14);
                WriteDone(reply, 0xFD, DoneError, 0, 0);
                return false;
            }
            string file = options.DatabaseFile(database);
            if (file == null)
            {
                WriteError(reply, 4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
                WriteDone(reply, 0xFD, DoneError, 0, 0);
                return false;
            }
            UseDatabase(file, false);
            WriteEnvChange(reply, 1, database, "master");
            WriteEnvChange(reply, 7, Collation, new byte[0]);

            const string program = "Microsoft SQL Server";
            reply.U8(0xAD);
            reply.U16(1 + 4 + 1 + program.Length * 2 + 4);
            reply.U8(1);
            // The login acknowledgement always reports TDS 7.4, whatever version the client asked
            // for in LOGIN7, while real SQL Server answers with a version agreed from the client's
            // request and its own.
            reply.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            reply.BVarchar(program);
            reply.Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });

            if (requested >= 512 && requested <= 32767) packetSize = requested;
            WriteEnvChange(reply, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            WriteDone(reply, 0xFD, 0, 0, 0);
            return true;
        }

        // ------------------------------------------------------------------ tokens

        private static void WriteEnvChange(TdsWriter reply, int type, string newValue, string oldValue)
        {
            reply.U8(0xE3);
            reply.U16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
            reply.U8(type);
            reply.BVarchar(newValue);
            reply.BVarchar(oldValue);
        }

        private static void WriteEnvChange(TdsWriter reply, int type, byte[] newValue, byte[] oldValue)
        {
            reply.U8(0xE3);
            reply.U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
            reply.U8(type);
            reply.U8(newValue.Length);
            reply.Bytes(newValue);
            reply.U8(oldValue.Length);
            reply.Bytes(oldValue);
        }

        private void WriteError(TdsWriter reply, int number, string message, int severity = 16)
        {
            LastError = message;
            const string server = "SqlServerStandIn";
            reply.U8(0xAA);
            reply.U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            reply.U32((uint)number);
            reply.U8(1);
            reply.U8(severity);
            reply.UsVarchar(message);
            reply.BVarchar(server);
            reply.BVarchar("");
            // The error's line number is always 1 and its procedure name is empty here, while real
            // SQL Server reports the batch line and the procedure the error occurred in.
            reply.U32(1);
        }

        /// <summary>token is DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
        private static void WriteDone(TdsWriter reply, int token, int status, int command, long count)
        {
            reply.U8(token);
            reply.U16(status);
            reply.U16(command);
            reply.U64((ulong)count);
        }

        // ------------------------------------------------------------------ statements

        private Dictionary<string, string> LoadFunctions()
        {
            Dictionary<string, string> functions = new Dictionary<string, string>();
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = "SELECT name, body FROM __functions";
                command.Transaction = transaction;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read()) functions[reader.GetString(0)] = reader.GetString(1);
                }
            }
            return functions;
        }

        /// <summary>
        /// Runs a batch, one statement after another, and writes each result set or row count.
        /// The first failing statement ends the batch with a SQL error. Returns false on error.
        /// </summary>
        public bool Execute(string batch, List<SqliteParameter> parameters, TdsWriter reply, bool inProcedure)
        {
            int doneToken = inProcedure ? 0xFF : 0xFD;
            try
            {
                List<Statement> statements = SqlTranslator.Translate(batch, LoadFunctions());
                for (int i = 0; i < statements.Count; i++)
                {
                    Statement statement = statements[i];
                    int more = inProcedure || i < statements.Count - 1 ? DoneMore : 0;
                    if (statement.FunctionName != null)
                    {
                        using (SqliteCommand save = db.CreateCommand())
                        {
                            save.CommandText = "INSERT OR REPLACE INTO __functions(name, body) VALUES ($name, $body)";
                            save.Parameters.AddWithValue("$name", statement.FunctionName);
                            save.Parameters.AddWithValue("$body", statement.FunctionBody);
                            save.Transaction = transaction;
                            save.ExecuteNonQuery();
                        }
                        WriteDone(reply, doneToken, more, 0, 0);
                        continue;
                    }
                    using (SqliteCommand command = db.CreateCommand())
                    {
                        command.CommandText = statement.Sql;
                        command.Transaction = transaction;
                        if (parameters != null)
                        {
                            foreach (SqliteParameter parameter in parameters)
                            {
                                if (statement.Sql.IndexOf(parameter.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
                                }
                            }
                        }
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            if (reader.FieldCount > 0)
                            {
                                int rows = WriteResult(reply, reader);
                                WriteDone(reply, doneToken, more | DoneCount, 0xC1, rows);
                            }
                            else
                            {
                                reader.Close();
                                int command2 = statement.Verb == "INSERT" ? 0xC3 : statement.Verb == "DELETE" ? 0xC4 : statement.Verb == "UPDATE" ? 0xC5 : 0;
                                WriteDone(reply, doneToken, more | (command2 != 0 ? DoneCount : 0), command2, Math.Max(reader.RecordsAffected, 0));
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Every failure from translation or SQLite comes back as error 50000 carrying
                // SQLite's message, while real SQL Server raises its own specific error numbers,
                // such as 208 for an unknown object.
                WriteError(reply, 50000, e.Message);
                WriteDone(reply, doneToken, DoneError, 0, 0);
                return false;
            }
        }

        private static Kind Declared(string type)
        {
            type = (type ?? "").ToUpperInvariant();
            if (type.Contains("BIGINT")) return Kind.BigInt;
            if (type.Contains("INT")) return Kind.Int;
            if (new[] { "FLOAT", "REAL", "DOUBLE", "DECIMAL", "NUMERIC", "MONEY", "SMALLMONEY" }.Any(t => type.StartsWith(t))) return Kind.Float;
            return Kind.Text;
        }

        /// <summary>The column's kind from its declared type, checked against its values.</summary>
        private static Kind ColumnKind(string declared, List<object[]> rows, int column)
        {
            IEnumerable<object> values = rows.Select(r => r[column]).Where(v => !(v is DBNull));
            // Without a declared type (or with INTEGER, which SQLite also reports for a value's
            // storage class), the kind comes from the values.
            string upper = (declared ?? "").ToUpperInvariant();
            Kind kind;
            if (upper != "" && upper != "BLOB" && upper != "INTEGER") kind = Declared(declared);
            else if (values.Any(v => !(v is long || v is double))) kind = Kind.Text;
            else if (values.Any(v => v is double)) kind = Kind.Float;
            else kind = values.Any() || upper == "INTEGER" ? Kind.Int : Kind.Text;
            if (kind == Kind.Int || kind == Kind.BigInt)
            {
                if (!values.All(v => v is long || (v is string s && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))))
                {
                    kind = Kind.Float;
                }
                else if (values.Any(v => Convert.ToInt64(v, CultureInfo.InvariantCulture) > int.MaxValue || Convert.ToInt64(v, CultureInfo.InvariantCulture) < int.MinValue))
                {
                    kind = Kind.BigInt;
                }
            }
            if (kind == Kind.Float && !values.All(v => v is long || v is double
                || (v is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _))))
            {
                kind = Kind.Text;
            }
            return kind;
        }

        private static string Text(object value)
        {
            if (value is double d) return d.ToString("R", CultureInfo.InvariantCulture);
            if (value is byte[] b) return Convert.ToBase64String(b);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Writes COLMETADATA and the rows; returns the row count.</summary>
        private static int WriteResult(TdsWriter reply, SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            string[] declared = new string[count];
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                if (rows.Count == 0)
                {
                    for (int i = 0; i < count; i++) declared[i] = reader.GetDataTypeName(i);
                }
                object[] row = new object[count];
                reader.GetValues(row);
                rows.Add(row);
            }
            if (rows.Count == 0)
            {
                for (int i = 0; i < count; i++)
                {
                    try { declared[i] = reader.GetDataTypeName(i); } catch (InvalidOperationException) { }
                }
            }
            Kind[] kinds = new Kind[count];
            bool[] large = new bool[count];
            reply.U8(0x81);
            reply.U16(count);
            for (int i = 0; i < count; i++)
            {
                kinds[i] = ColumnKind(declared[i], rows, i);
                reply.U32(0);
                // Every column is flagged nullable, while real SQL Server clears that flag for
                // columns declared NOT NULL.
                reply.U16(0x0001);
                switch (kinds[i])
                {
                    case Kind.Int: reply.U8(0x26); reply.U8(4); break;
                    case Kind.BigInt: reply.U8(0x26); reply.U8(8); break;
                    case Kind.Float: reply.U8(0x6D); reply.U8(8); break;
                    default:
                        large[i] = rows.Any(r => !(r[i] is DBNull) && Text(r[i]).Length > 4000);
                        reply.U8(0xE7);
                        reply.U16(large[i] ? 0xFFFF : 8000);
                        reply.Bytes(Collation);
                        break;
                }
                string name = reader.GetName(i);
                reply.BVarchar(name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (object[] row in rows)
            {
                reply.U8(0xD1);
                for (int i = 0; i < count; i++)
                {
                    object value = row[i];
                    bool isNull = value is DBNull;
                    switch (kinds[i])
                    {
                        case Kind.Int:
                            reply.U8(isNull ? 0 : 4);
                            if (!isNull) reply.U32((uint)Convert.ToInt32(value, CultureInfo.InvariantCulture));
                            break;
                        case Kind.BigInt:
                            reply.U8(isNull ? 0 : 8);
                            if (!isNull) reply.U64((ulong)Convert.ToInt64(value, CultureInfo.InvariantCulture));
                            break;
                        case Kind.Float:
                            reply.U8(isNull ? 0 : 8);
                            if (!isNull) reply.Bytes(BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                            break;
                        default:
                            byte[] text = isNull ? null : Encoding.Unicode.GetBytes(Text(value));
                            if (large[i])
                            {
                                reply.U64(isNull ? ulong.MaxValue : (ulong)text.Length);
                                if (!isNull)
                                {
                                    if (text.Length > 0)
                                    {
                                        reply.U32((uint)text.Length);
                                        reply.Bytes(text);
                                    }
                                    reply.U32(0);
                                }
                            }
                            else
                            {
                                reply.U16(isNull ? 0xFFFF : text.Length);
                                if (!isNull) reply.Bytes(text);
                            }
                            break;
                    }
                }
            }
            return rows.Count;
        }

        // ------------------------------------------------------------------ RPC

        private void HandleRpc(byte[] payload, TdsWriter reply)
        {
            int pos = SkipHeaders(payload);
            int nameLength = BitConverter.ToUInt16(payload, pos);
            pos += 2;
            string procedure;
            if (nameLength == 0xFFFF)
            {
                int id = BitConverter.ToUInt16(payload, pos);
                pos += 2;
                procedure = id == 10 ? "sp_executesql" : "procedure #" + id;
            }
            else
            {
                procedure = Encoding.Unicode.GetString(payload, pos, nameLength * 2);
                pos += nameLength * 2;
            }
            pos += 2;
            List<KeyValuePair<string, object>> arguments = new List<KeyValuePair<string, object>>();
            try
            {
                while (pos < payload.Length && payload[pos] != 0xFF && payload[pos] != 0x80)
                {
                    int length = payload[pos++];
                    string name = Encoding.Unicode.GetString(payload, pos, length * 2);
                    pos += length * 2 + 1;
                    arguments.Add(new KeyValuePair<string, object>(name, ReadValue(payload, ref pos)));
                }
            }
            catch (NotSupportedException e)
            {
                WriteError(reply, 8016, e.Message);
                WriteDone(reply, 0xFE, DoneError, 0, 0);
                return;
            }
            // Only sp_executesql can be called here; any other procedure name or id gets error
            // 2812, while real SQL Server runs any stored procedure it holds.
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || arguments.Count == 0)
            {
                WriteError(reply, 2812, "Could not find stored procedure '" + procedure + "'.");
                WriteDone(reply, 0xFE, DoneError, 0, 0);
                return;
            }
            // The second sp_executesql argument, the parameter definition string, is skipped here,
            // so declared parameter types are never checked against the values sent, as real SQL
            // Server would check them.
            List<SqliteParameter> parameters = arguments.Skip(2).Select(a => new SqliteParameter(a.Key, a.Value ?? DBNull.Value)).ToList();
            bool ok = Execute(Convert.ToString(arguments[0].Value, CultureInfo.InvariantCulture), parameters, reply, true);
            reply.U8(0x79);
            reply.U32(ok ? 0u : unchecked((uint)-6));
            WriteDone(reply, 0xFE, ok ? 0 : DoneError, 0xE0, 0);
        }

        /// <summary>Reads one RPC parameter's TYPE_INFO and value, as a value SQLite can bind.</summary>
        private static object ReadValue(byte[] p, ref int pos)
        {
            byte type = p[pos++];
            int length;
            switch (type)
            {
                case 0x30: return (long)p[pos++];
                case 0x32: return (long)p[pos++];
                case 0x34: pos += 2; return (long)BitConverter.ToInt16(p, pos - 2);
                case 0x38: pos += 4; return (long)BitConverter.ToInt32(p, pos - 4);
                case 0x7F: pos += 8; return BitConverter.ToInt64(p, pos - 8);
                case 0x3E: pos += 8; return BitConverter.ToDouble(p, pos - 8);
                case 0x3B: pos += 4; return (double)BitConverter.ToSingle(p, pos - 4);
                case 0x26: // INTN
                case 0x68: // BITN
                    pos++;
                    length = p[pos++];
                    pos += length;
                    if (length == 0) return null;
                    return length == 1 ? p[pos - 1] : length == 2 ? BitConverter.ToInt16(p, pos - 2)
                        : length == 4 ? BitConverter.ToInt32(p, pos - 4) : BitConverter.ToInt64(p, pos - 8);
                case 0x6D: // FLTN
                    pos++;
                    length = p[pos++];
                    pos += length;
                    if (length == 0) return null;
                    return length == 4 ? BitConverter.ToSingle(p, pos - 4) : BitConverter.ToDouble(p, pos - 8);
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    {
                        pos++;
                        pos++;
                        int scale = p[pos++];
                        length = p[pos++];
                        pos += length;
                        if (length == 0) return null;
                        byte[] magnitude = new byte[length - 1];
                        Buffer.BlockCopy(p, pos - length + 1, magnitude, 0, length - 1);
                        // DECIMAL and NUMERIC values become a double, so digits beyond double
                        // precision are lost, while real SQL Server keeps the exact scaled value.
                        double value = (double)new BigInteger(magnitude, true) / Math.Pow(10, scale);
                        return p[pos - length] == 0 ? -value : value;
                    }
                case 0x6E: // MONEYN
                    pos++;
                    length = p[pos++];
                    pos += length;
                    if (length == 0) return null;
                    if (length == 4) return BitConverter.ToInt32(p, pos - 4) / 10000.0;
                    return (((long)BitConverter.ToInt32(p, pos - 8) << 32) | BitConverter.ToUInt32(p, pos - 4)) / 10000.0;
                case 0x6F: // DATETIMN
                    {
                        pos++;
                        length = p[pos++];
                        pos += length;
                        if (length == 0) return null;
                        DateTime value = length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(p, pos - 4)).AddMinutes(BitConverter.ToUInt16(p, pos - 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(p, pos - 8)).AddMilliseconds(BitConverter.ToInt32(p, pos - 4) * 10.0 / 3);
                        // Datetime parameters are bound as text formatted like 1900-01-01
                        // 00:00:00.000 rather than as a date value.
                        return value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                    }
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xA5: // BIGVARBINARY
                case 0xAD: // BIGBINARY
                    {
                        int max = BitConverter.ToUInt16(p, pos);
                        pos += 2;
                        bool binary = type == 0xA5 || type == 0xAD;
                        if (!binary) pos += 5;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            data = ReadPlp(p, ref pos);
                        }
                        else
                        {
                            length = BitConverter.ToUInt16(p, pos);
                            pos += 2;
                            if (length == 0xFFFF) return null;
                            data = new byte[length];
                            Buffer.BlockCopy(p, pos, data, 0, length);
                            pos += length;
                        }
                        if (data == null) return null;
                        if (binary) return data;
                        // Single-byte strings are always decoded with code page 936, ignoring the
                        // collation bytes skipped above, while real SQL Server decodes them with
                        // the collation sent in the parameter's TYPE_INFO.
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(936).GetString(data);
                    }
                case 0x63: // NTEXT
                case 0x23: // TEXT
                    {
                        pos += 4 + 5;
                        uint size = BitConverter.ToUInt32(p, pos);
                        pos += 4;
                        if (size == uint.MaxValue) return null;
                        string text = type == 0x63 ? Encoding.Unicode.GetString(p, pos, (int)size) : Encoding.GetEncoding(936).GetString(p, pos, (int)size);
                        pos += (int)size;
                        return text;
                    }
                default:
                    // Parameter types not listed above, such as uniqueidentifier or datetime2, end
                    // the call with error 8016 in this stub, while real SQL Server accepts them.
                    throw new NotSupportedException("The SQL Server stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        private static byte[] ReadPlp(byte[] p, ref int pos)
        {
            ulong total = BitConverter.ToUInt64(p, pos);
            pos += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream data = new MemoryStream();
            while (true)
            {
                int chunk = (int)BitConverter.ToUInt32(p, pos);
                pos += 4;
                if (chunk == 0) break;
                data.Write(p, pos, chunk);
                pos += chunk;
            }
            return data.ToArray();
        }

        // ------------------------------------------------------------------ transactions

        private void HandleTransaction(byte[] payload, TdsWriter reply)
        {
            int pos = SkipHeaders(payload);
            int request = BitConverter.ToUInt16(payload, pos);
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        // The isolation level carried in the begin request is not read here, while
                        // real SQL Server starts the transaction at the level the client asks for.
                        transaction = db.BeginTransaction();
                        transactionId++;
                        WriteEnvChange(reply, 8, BitConverter.GetBytes(transactionId), new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                        // A commit or rollback with no open transaction still succeeds here, while
                        // real SQL Server answers such a request with an error.
                        if (transaction != null) transaction.Commit();
                        transaction = null;
                        WriteEnvChange(reply, 9, new byte[0], descriptor);
                        break;
                    case 8: // TM_ROLLBACK_XACT
                        if (transaction != null) transaction.Rollback();
                        transaction = null;
                        WriteEnvChange(reply, 10, new byte[0], descriptor);
                        break;
                    default:
                        // Only begin, commit and rollback are handled; other transaction-manager
                        // requests, such as saving a transaction point, are refused here, while
                        // real SQL Server supports them.
                        WriteError(reply, 0, "The SQL Server stand-in does not support transaction request " + request + ".");
                        WriteDone(reply, 0xFD, DoneError, 0, 0);
                        return;
                }
                WriteDone(reply, 0xFD, 0, 0, 0);
            }
            catch (SqliteException e)
            {
                WriteError(reply, 50000, e.Message);
                WriteDone(reply, 0xFD, DoneError, 0, 0);
            }
        }
    }
}
