// Stands in for Microsoft SQL Server: writes the server's TDS tokens (LOGINACK, ENVCHANGE,
// COLMETADATA, ROW, DONE, RETURNSTATUS, ERROR) and sends them in packets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Collects the tokens of one server reply and sends them as a tabular-result message.
    /// </summary>
    internal class TdsWriter
    {
        public const byte DoneToken = 0xFD;
        public const byte DoneProcToken = 0xFE;
        public const byte DoneInProcToken = 0xFF;
        public const ushort DoneMore = 0x01;
        public const ushort DoneError = 0x02;
        public const ushort DoneCount = 0x10;
        public const ushort DoneAttention = 0x20;

        /// <summary>SQL_Latin1_General_CP1_CI_AS: LCID 1033, case-insensitive, sort id 52 (code page 1252).</summary>
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private const byte IntN = 0x26, BitN = 0x68, FloatN = 0x6D, DecimalN = 0x6A, DateTimeN = 0x6F;
        private const byte NVarChar = 0xE7, VarBinary = 0xA5;

        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter writer;

        public TdsWriter()
        {
            this.writer = new BinaryWriter(this.buffer, Encoding.Unicode);
        }

        #region Messages

        /// <summary>
        /// The PRELOGIN answer: version 15.0, encryption not supported, no instance, no MARS.
        /// </summary>
        public void PreLogin()
        {
            byte[] options = { 0x00, 0x01, 0x02, 0x04 };
            // Answers with version 15.0 and the encryption option set to not supported, whatever
            // the client asked, unlike SQL Server, which can encrypt at least the login.
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                this.writer.Write(options[i]);
                this.WriteBigEndian((ushort)offset);
                this.WriteBigEndian((ushort)values[i].Length);
                offset += values[i].Length;
            }
            this.writer.Write((byte)0xFF);
            foreach (byte[] value in values)
            {
                this.writer.Write(value);
            }
        }

        /// <summary>ENVCHANGE with a B_VARCHAR new and old value (1 database, 4 packet size).</summary>
        public void EnvChange(byte type, string newValue, string oldValue)
        {
            this.writer.Write((byte)0xE3);
            this.writer.Write((ushort)(3 + (newValue.Length + oldValue.Length) * 2));
            this.writer.Write(type);
            this.WriteBVarChar(newValue);
            this.WriteBVarChar(oldValue);
        }

        /// <summary>ENVCHANGE of the SQL collation (type 7).</summary>
        public void EnvChangeCollation()
        {
            this.writer.Write((byte)0xE3);
            this.writer.Write((ushort)(3 + Collation.Length));
            this.writer.Write((byte)7);
            this.writer.Write((byte)Collation.Length);
            this.writer.Write(Collation);
            this.writer.Write((byte)0);
        }

        /// <summary>LOGINACK for TDS 7.4 (SQL Server 2012 and later).</summary>
        public void LoginAck()
        {
            const string programName = "Microsoft SQL Server";
            this.writer.Write((byte)0xAD);
            this.writer.Write((ushort)(1 + 4 + 1 + programName.Length * 2 + 4));
            this.writer.Write((byte)1);
            // Always acknowledges TDS 7.4, whatever version the client's login asked for, unlike
            // SQL Server, which answers with a version both sides support.
            this.writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            this.WriteBVarChar(programName);
            this.writer.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        /// <summary>An ERROR token; class 11 and above makes the client throw SqlException.</summary>
        public void Error(int number, byte errorClass, string message)
        {
            this.writer.Write((byte)0xAA);
            this.writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
            this.writer.Write(number);
            // The state is always 1, and the server name, procedure name and line number (1) are
            // fixed, unlike SQL Server, which reports its own name and where the error arose.
            this.writer.Write((byte)1);
            this.writer.Write(errorClass);
            this.writer.Write((ushort)message.Length);
            this.writer.Write(Encoding.Unicode.GetBytes(message));
            this.WriteBVarChar("");
            this.WriteBVarChar("");
            this.writer.Write(1);
        }

        /// <summary>DONE, DONEPROC or DONEINPROC.</summary>
        public void Done(byte token, ushort status, ushort command, long rowCount)
        {
            this.writer.Write(token);
            this.writer.Write(status);
            this.writer.Write(command);
            this.writer.Write(rowCount);
        }

        public void ReturnStatus(int value)
        {
            this.writer.Write((byte)0x79);
            this.writer.Write(value);
        }

        /// <summary>
        /// A result set: COLMETADATA, then a ROW for each row, then a DONE token of the given kind
        /// (with the row count when counted). Each column takes the TDS type of its values' .NET type.
        /// </summary>
        public void ResultSet(string[] names, Type[] types, List<object[]> rows, byte doneToken, bool counted)
        {
            Column[] columns = new Column[names.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = Column.For(names[i], types[i], rows, i);
            }

            this.writer.Write((byte)0x81);
            this.writer.Write((ushort)columns.Length);
            foreach (Column column in columns)
            {
                this.writer.Write(0);                // user type
                // Every column is marked nullable, unlike SQL Server, which reports each column's
                // declared nullability.
                this.writer.Write((ushort)0x0009);   // nullable, updatability unknown
                this.writer.Write(column.TdsType);
                if (column.TdsType == NVarChar || column.TdsType == VarBinary)
                {
                    // Text and binary columns always go out as max types, and decimals always with
                    // precision 38, where SQL Server sends each column's declared length and
                    // precision.
                    this.writer.Write((ushort)0xFFFF);
                    if (column.TdsType == NVarChar)
                    {
                        this.writer.Write(Collation);
                    }
                }
                else
                {
                    this.writer.Write(column.Length);
                    if (column.TdsType == DecimalN)
                    {
                        this.writer.Write((byte)38);
                        this.writer.Write(column.Scale);
                    }
                }
                this.WriteBVarChar(column.Name);
            }

            foreach (object[] row in rows)
            {
                this.writer.Write((byte)0xD1);
                for (int i = 0; i < columns.Length; i++)
                {
                    this.WriteValue(columns[i], row[i]);
                }
            }

            // The DONE command is always 0xC1 (SELECT) here, whereas SQL Server sends the code of
            // the statement that produced the result.
            this.Done(doneToken, (ushort)(DoneMore | (counted ? DoneCount : 0)), 0xC1, counted ? rows.Count : 0);
        }

        /// <summary>Sends the reply in packets of at most packetSize bytes (header included).</summary>
        public void Send(Stream stream, int packetSize)
        {
            byte[] data = this.buffer.ToArray();
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                // The header's SPID is always 51 (0x33) on every connection, unlike SQL Server,
                // which puts the session's own SPID there.
                byte[] header = { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0x33, packetId++, 0 };
                stream.Write(header, 0, header.Length);
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        #endregion

        #region Values

        private void WriteValue(Column column, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (column.TdsType)
            {
                case IntN:
                case BitN:
                case FloatN:
                case DecimalN:
                case DateTimeN:
                    if (isNull)
                    {
                        this.writer.Write((byte)0);
                        return;
                    }
                    this.writer.Write(column.Length);
                    break;
            }

            switch (column.TdsType)
            {
                case IntN:
                    long number = Convert.ToInt64(value);
                    if (column.Length == 8) this.writer.Write(number);
                    else if (column.Length == 4) this.writer.Write((int)number);
                    else if (column.Length == 2) this.writer.Write((short)number);
                    else this.writer.Write((byte)number);
                    break;
                case BitN:
                    this.writer.Write((bool)value ? (byte)1 : (byte)0);
                    break;
                case FloatN:
                    if (column.Length == 4) this.writer.Write((float)value);
                    else this.writer.Write(Convert.ToDouble(value));
                    break;
                case DecimalN:
                    this.WriteDecimal((decimal)value, column.Scale);
                    break;
                case DateTimeN:
                    DateTime date = (DateTime)value;
                    int days = (date.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400)
                    {
                        days++;
                        ticks = 0;
                    }
                    this.writer.Write(days);
                    this.writer.Write((uint)ticks);
                    break;
                default:
                    byte[] bytes = isNull ? null
                        : value is byte[] ? (byte[])value
                        : Encoding.Unicode.GetBytes(Column.Text(value));
                    this.WritePlp(bytes);
                    break;
            }
        }

        /// <summary>A decimal at the column's scale: a sign byte (1 positive) and 16 bytes of magnitude.</summary>
        private void WriteDecimal(decimal value, byte scale)
        {
            int[] bits = decimal.GetBits(value);
            int valueScale = (bits[3] >> 16) & 0xFF;
            BigInteger magnitude = ((new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | new BigInteger((uint)bits[0]))
                * BigInteger.Pow(10, scale - valueScale);
            byte[] bytes = new byte[16];
            byte[] raw = magnitude.ToByteArray();
            Buffer.BlockCopy(raw, 0, bytes, 0, Math.Min(raw.Length, 16));
            this.writer.Write(value < 0 ? (byte)0 : (byte)1);
            this.writer.Write(bytes);
        }

        /// <summary>A PLP value of a "max" type in one chunk; null for NULL.</summary>
        private void WritePlp(byte[] bytes)
        {
            if (bytes == null)
            {
                this.writer.Write(ulong.MaxValue);
                return;
            }
            this.writer.Write((ulong)bytes.Length);
            if (bytes.Length > 0)
            {
                this.writer.Write(bytes.Length);
                this.writer.Write(bytes);
            }
            this.writer.Write(0);
        }

        private void WriteBVarChar(string value)
        {
            this.writer.Write((byte)value.Length);
            this.writer.Write(Encoding.Unicode.GetBytes(value));
        }

        private void WriteBigEndian(ushort value)
        {
            this.writer.Write((byte)(value >> 8));
            this.writer.Write((byte)value);
        }

        #endregion

        /// <summary>
        /// The TDS type of a result column: integers INTN, bool BITN, floating point FLTN, decimal
        /// DECIMALN(38, the largest scale of its values), DateTime DATETIMN, byte[] VARBINARY(max),
        /// anything else NVARCHAR(max) as text (PostgreSQL does not tell a function's declared lengths).
        /// </summary>
        private class Column
        {
            public string Name;
            public byte TdsType;
            public byte Length;
            public byte Scale;

            public static Column For(string name, Type type, List<object[]> rows, int index)
            {
                Column column = new Column();
                column.Name = name;
                if (type == typeof(long)) column.Set(IntN, 8);
                else if (type == typeof(int)) column.Set(IntN, 4);
                else if (type == typeof(short)) column.Set(IntN, 2);
                else if (type == typeof(byte)) column.Set(IntN, 1);
                else if (type == typeof(bool)) column.Set(BitN, 1);
                else if (type == typeof(double)) column.Set(FloatN, 8);
                else if (type == typeof(float)) column.Set(FloatN, 4);
                else if (type == typeof(DateTime)) column.Set(DateTimeN, 8);
                else if (type == typeof(decimal)) column.Set(DecimalN, 17);
                else column.Set(type == typeof(byte[]) ? VarBinary : NVarChar, 0);

                foreach (object[] row in rows)
                {
                    object value = row[index];
                    if (column.TdsType != DecimalN || value == null || value is DBNull)
                    {
                        continue;
                    }
                    column.Scale = Math.Max(column.Scale, (byte)((decimal.GetBits((decimal)value)[3] >> 16) & 0xFF));
                }
                return column;
            }

            public static string Text(object value)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            private void Set(byte tdsType, byte length)
            {
                this.TdsType = tdsType;
                this.Length = length;
            }
        }
    }
}
