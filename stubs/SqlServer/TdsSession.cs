// Stands in for Microsoft SQL Server: one client connection; PRELOGIN and LOGIN7, then each SQL
// batch and RPC call runs in PostgreSQL through Npgsql and its rows come back as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    /// <summary>
    /// Serves one TDS connection. An RPC call of procedure p with parameters @a, @b runs
    /// SELECT * FROM p(a => @a, b => @b) (names lowercased, as PostgreSQL folds the unquoted names
    /// the functions are created with); a batch runs as it is. SET FMTONLY ON (what FillSchema
    /// sends) makes the calls that follow answer their column metadata only, without running.
    /// </summary>
    internal class TdsSession
    {
        private const byte SqlBatchMessage = 0x01, RpcMessage = 0x03, AttentionMessage = 0x06, Login7Message = 0x10, PreLoginMessage = 0x12;

        /// <summary>The SET statements of FillSchema and of CommandBehavior.SchemaOnly.</summary>
        private static readonly Regex SetOption = new Regex(@"\bSET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);

        private readonly TcpClient client;
        private readonly string user;
        private readonly string password;
        private readonly string postgres;
        private NetworkStream stream;
        private NpgsqlConnection connection;
        private int packetSize = 4096;
        private int requestedPacketSize;
        private bool formatOnly;

        public TdsSession(TcpClient client, string user, string password, string postgres)
        {
            this.client = client;
            this.user = user;
            this.password = password;
            this.postgres = postgres;
        }

        public void Run()
        {
            try
            {
                this.stream = this.client.GetStream();
                byte type;
                byte status;
                byte[] message;
                bool loggedIn = false;
                while ((message = this.ReadMessage(out type, out status)) != null)
                {
                    if ((status & 0x18) != 0)
                    {
                        // RESETCONNECTION: a pooled connection is handed to a new user.
                        this.formatOnly = false;
                    }

                    TdsWriter reply = new TdsWriter();
                    TdsReader reader = new TdsReader(message);
                    if (type == PreLoginMessage)
                    {
                        reply.PreLogin();
                    }
                    else if (type == Login7Message)
                    {
                        loggedIn = this.Login(reader, reply);
                        reply.Send(this.stream, this.packetSize);
                        if (!loggedIn)
                        {
                            return;
                        }
                        this.packetSize = this.requestedPacketSize;
                        continue;
                    }
                    else if (!loggedIn)
                    {
                        return;
                    }
                    else if (type == SqlBatchMessage)
                    {
                        reader.SkipAllHeaders();
                        this.Batch(reader.ReadRest(), reply);
                    }
                    else if (type == RpcMessage)
                    {
                        this.Rpc(reader, reply);
                    }
                    else if (type == AttentionMessage)
                    {
                        reply.Done(TdsWriter.DoneToken, TdsWriter.DoneAttention, 0, 0);
                    }
                    else
                    {
                        reply.Error(50000, 16, "The SQL Server stand-in does not take TDS messages of type 0x" + type.ToString("X2") + ".");
                        reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
                    }
                    reply.Send(this.stream, this.packetSize);
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                if (this.connection != null)
                {
                    this.connection.Dispose();
                }
                this.client.Close();
            }
        }

        /// <summary>
        /// Reads one message (its packets up to the one marked end of message); null at the end of
        /// the connection.
        /// </summary>
        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            status = 0;
            do
            {
                if (!this.ReadFully(header, header.Length))
                {
                    return null;
                }
                type = header[0];
                status |= header[1];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!this.ReadFully(data, data.Length))
                {
                    return null;
                }
                message.Write(data, 0, data.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = this.stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        /// <summary>
        /// LOGIN7: takes only the configured SQL login and opens the PostgreSQL database of the same
        /// name (lowercased).
        /// </summary>
        private bool Login(TdsReader reader, TdsWriter reply)
        {
            this.requestedPacketSize = Math.Max(512, Math.Min(32767, reader.ReadInt32At(8)));
            string loginUser = reader.ReadLoginString(40);
            string loginPassword = reader.ReadLoginPassword(44);
            string database = reader.ReadLoginString(68);
            if (loginUser != this.user || loginPassword != this.password)
            {
                reply.Error(18456, 14, "Login failed for user '" + loginUser + "'.");
                reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
                return false;
            }

            try
            {
                NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(this.postgres);
                builder.Database = database.Length > 0 ? database.ToLowerInvariant() : "deviceshield";
                builder.Pooling = false;
                this.connection = new NpgsqlConnection(builder.ConnectionString);
                this.connection.Open();
            }
            catch (Exception e)
            {
                reply.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed. " + e.Message);
                reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
                return false;
            }

            reply.EnvChange(1, database, "master");
            reply.EnvChangeCollation();
            reply.LoginAck();
            reply.EnvChange(4, this.requestedPacketSize.ToString(), "4096");
            reply.Done(TdsWriter.DoneToken, 0, 0, 0);
            return true;
        }

        /// <summary>
        /// A SQL batch: the SET FMTONLY / SET NO_BROWSETABLE statements set the session's mode, the
        /// text between them runs in PostgreSQL as it is.
        /// </summary>
        private void Batch(string text, TdsWriter reply)
        {
            try
            {
                int start = 0;
                foreach (Match match in SetOption.Matches(text))
                {
                    this.Execute(text.Substring(start, match.Index - start), null, reply, TdsWriter.DoneToken);
                    if (match.Groups[1].Value.ToUpperInvariant() == "FMTONLY")
                    {
                        this.formatOnly = match.Groups[2].Value.ToUpperInvariant() == "ON";
                    }
                    start = match.Index + match.Length;
                }
                int affected = this.Execute(text.Substring(start), null, reply, TdsWriter.DoneToken);
                reply.Done(TdsWriter.DoneToken, affected >= 0 ? TdsWriter.DoneCount : (ushort)0, 0, Math.Max(affected, 0));
            }
            catch (Exception e)
            {
                reply.Error(50000, 16, Message(e));
                reply.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, 0);
            }
        }

        /// <summary>
        /// An RPC request: procedure name, option flags, then parameters (name, status, TYPE_INFO, value).
        /// </summary>
        private void Rpc(TdsReader reader, TdsWriter reply)
        {
            try
            {
                reader.SkipAllHeaders();
                ushort nameLength = reader.ReadUInt16();
                if (nameLength == 0xFFFF)
                {
                    throw new NotSupportedException("The SQL Server stand-in does not take the system procedure " + reader.ReadUInt16() + ".");
                }
                string procedure = reader.ReadChars(nameLength);
                reader.ReadUInt16();

                List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
                StringBuilder arguments = new StringBuilder();
                while (!reader.AtEnd)
                {
                    string name = reader.ReadChars(reader.ReadByte()).TrimStart('@').ToLowerInvariant();
                    reader.ReadByte();
                    NpgsqlDbType dbType;
                    object value = reader.ReadParameterValue(out dbType);
                    NpgsqlParameter parameter = new NpgsqlParameter("p" + parameters.Count, dbType);
                    parameter.Value = value;
                    arguments.Append(parameters.Count == 0 ? "" : ", ").Append('"').Append(name).Append("\" => @").Append(parameter.ParameterName);
                    parameters.Add(parameter);
                }

                // "dbo.p" and "[p]" name the function p.
                string function = procedure.Substring(procedure.LastIndexOf('.') + 1).Trim('[', ']').ToLowerInvariant();
                this.Execute("SELECT * FROM \"" + function + "\"(" + arguments + ")", parameters, reply, TdsWriter.DoneInProcToken);
                reply.ReturnStatus(0);
                reply.Done(TdsWriter.DoneProcToken, 0, 0, 0);
            }
            catch (Exception e)
            {
                reply.Error(50000, 16, Message(e));
                reply.Done(TdsWriter.DoneProcToken, TdsWriter.DoneError, 0, 0);
            }
        }

        /// <summary>
        /// Runs SQL in PostgreSQL and writes each result set, or in FMTONLY mode only the columns it
        /// would have (described without running). A single void column (a function returning
        /// void) is no result set. Returns the rows that INSERT, UPDATE and DELETE changed, or -1.
        /// </summary>
        private int Execute(string sql, List<NpgsqlParameter> parameters, TdsWriter reply, byte doneToken)
        {
            if (sql.Trim().Trim(';').Trim().Length == 0)
            {
                return -1;
            }
            if (this.connection.FullState != ConnectionState.Open)
            {
                // Reopen after PostgreSQL dropped the connection (for example when the database was reloaded).
                this.connection.Dispose();
                this.connection = new NpgsqlConnection(this.connection.ConnectionString);
                this.connection.Open();
            }

            using (NpgsqlCommand command = new NpgsqlCommand(sql, this.connection))
            {
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters.ToArray());
                }
                using (NpgsqlDataReader reader = command.ExecuteReader(this.formatOnly ? CommandBehavior.SchemaOnly : CommandBehavior.Default))
                {
                    do
                    {
                        if (reader.FieldCount == 0 || (reader.FieldCount == 1 && reader.GetDataTypeName(0) == "void"))
                        {
                            continue;
                        }
                        string[] names = new string[reader.FieldCount];
                        Type[] types = new Type[reader.FieldCount];
                        for (int i = 0; i < names.Length; i++)
                        {
                            names[i] = reader.GetName(i);
                            types[i] = reader.GetFieldType(i);
                        }
                        List<object[]> rows = new List<object[]>();
                        while (!this.formatOnly && reader.Read())
                        {
                            object[] row = new object[names.Length];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                        reply.ResultSet(names, types, rows, doneToken, !this.formatOnly);
                    }
                    while (reader.NextResult());
                    return reader.RecordsAffected;
                }
            }
        }

        /// <summary>The text of an error: PostgreSQL's own message where it comes from PostgreSQL.</summary>
        private static string Message(Exception e)
        {
            PostgresException postgres = e as PostgresException;
            return postgres != null ? postgres.MessageText : e.Message;
        }
    }
}
