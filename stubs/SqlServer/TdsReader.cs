// Stands in for Microsoft SQL Server: reads the client's TDS messages (LOGIN7 fields, SQL batch
// text, RPC procedure names and typed parameter values).
using System;
using System.Text;
using NpgsqlTypes;

namespace SqlServer
{
    /// <summary>
    /// Reads one TDS message payload (little-endian) from its start.
    /// </summary>
    internal class TdsReader
    {
        /// <summary>VarChar values come in the code page of the collation the server announces (Latin1_General, 1252).</summary>
        private static readonly Encoding AnsiEncoding = Encoding.GetEncoding(1252);

        private readonly byte[] data;
        private int position;

        public TdsReader(byte[] data)
        {
            this.data = data;
        }

        public bool AtEnd
        {
            get { return this.position >= this.data.Length; }
        }

        public byte ReadByte()
        {
            return this.data[this.position++];
        }

        public ushort ReadUInt16()
        {
            ushort value = BitConverter.ToUInt16(this.data, this.position);
            this.position += 2;
            return value;
        }

        public int ReadInt32()
        {
            int value = BitConverter.ToInt32(this.data, this.position);
            this.position += 4;
            return value;
        }

        /// <summary>An int at a place of the message, without moving on.</summary>
        public int ReadInt32At(int offset)
        {
            return BitConverter.ToInt32(this.data, offset);
        }

        public byte[] ReadBytes(int count)
        {
            byte[] bytes = new byte[count];
            Buffer.BlockCopy(this.data, this.position, bytes, 0, count);
            this.position += count;
            return bytes;
        }

        /// <summary>Characters (UTF-16) up to the end of the message.</summary>
        public string ReadRest()
        {
            string text = Encoding.Unicode.GetString(this.data, this.position, this.data.Length - this.position);
            this.position = this.data.Length;
            return text;
        }

        /// <summary>A string of count UTF-16 characters.</summary>
        public string ReadChars(int count)
        {
            return Encoding.Unicode.GetString(this.ReadBytes(count * 2));
        }

        /// <summary>Skips ALL_HEADERS, which starts every SQL batch and RPC request of TDS 7.2 and later.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(this.data, this.position);
            this.position += total;
        }

        /// <summary>
        /// A LOGIN7 string: its offset and character count are at the given place of the fixed part.
        /// </summary>
        public string ReadLoginString(int offsetOfField)
        {
            int offset = BitConverter.ToUInt16(this.data, offsetOfField);
            int count = BitConverter.ToUInt16(this.data, offsetOfField + 2);
            return Encoding.Unicode.GetString(this.data, offset, count * 2);
        }

        /// <summary>
        /// The LOGIN7 password: each byte was nibble-swapped and then XORed with 0xA5 by the client.
        /// </summary>
        public string ReadLoginPassword(int offsetOfField)
        {
            int offset = BitConverter.ToUInt16(this.data, offsetOfField);
            int count = BitConverter.ToUInt16(this.data, offsetOfField + 2);
            byte[] bytes = new byte[count * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = this.data[offset + i] ^ 0xA5;
                bytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            return Encoding.Unicode.GetString(bytes);
        }

        /// <summary>
        /// Reads TYPE_INFO and the value of an RPC parameter; returns DBNull.Value for NULL and gives
        /// the PostgreSQL type the value is passed as.
        /// </summary>
        public object ReadParameterValue(out NpgsqlDbType dbType)
        {
            byte type = this.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                {
                    byte maxLength = this.ReadByte();
                    dbType = maxLength == 8 ? NpgsqlDbType.Bigint : maxLength == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                    switch (this.ReadByte())
                    {
                        case 0: return DBNull.Value;
                        case 1: return (short)this.ReadByte();
                        case 2: return BitConverter.ToInt16(this.ReadBytes(2), 0);
                        case 4: return this.ReadInt32();
                        default: return BitConverter.ToInt64(this.ReadBytes(8), 0);
                    }
                }
                case 0x68: // BITN
                    this.ReadByte();
                    dbType = NpgsqlDbType.Boolean;
                    return this.ReadByte() == 0 ? (object)DBNull.Value : this.ReadByte() != 0;
                case 0x6D: // FLTN
                {
                    byte maxLength = this.ReadByte();
                    dbType = maxLength == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                    switch (this.ReadByte())
                    {
                        case 0: return DBNull.Value;
                        case 4: return BitConverter.ToSingle(this.ReadBytes(4), 0);
                        default: return BitConverter.ToDouble(this.ReadBytes(8), 0);
                    }
                }
                case 0x6F: // DATETIMN: days since 1900-01-01, then 1/300 seconds (or minutes for 4 bytes)
                {
                    this.ReadByte();
                    dbType = NpgsqlDbType.Timestamp;
                    DateTime baseDate = new DateTime(1900, 1, 1);
                    switch (this.ReadByte())
                    {
                        case 0: return DBNull.Value;
                        case 4: return baseDate.AddDays(this.ReadUInt16()).AddMinutes(this.ReadUInt16());
                        default:
                            int days = this.ReadInt32();
                            uint ticks = (uint)this.ReadInt32();
                            return baseDate.AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
                    }
                }
                case 0xA7: // BIGVARCHAR
                case 0xAF: // BIGCHAR
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                {
                    ushort maxLength = this.ReadUInt16();
                    this.ReadBytes(5); // collation
                    dbType = NpgsqlDbType.Text;
                    byte[] bytes = this.ReadVariableBytes(maxLength);
                    if (bytes == null)
                    {
                        return DBNull.Value;
                    }
                    return (type == 0xE7 || type == 0xEF) ? Encoding.Unicode.GetString(bytes) : AnsiEncoding.GetString(bytes);
                }
                default:
                    throw new NotSupportedException("The SQL Server stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        /// <summary>
        /// A USHORTLEN value, or a PLP value (chunks) when the type's maximum length is 0xFFFF ("max");
        /// null for NULL.
        /// </summary>
        private byte[] ReadVariableBytes(ushort maxLength)
        {
            if (maxLength != 0xFFFF)
            {
                ushort length = this.ReadUInt16();
                return length == 0xFFFF ? null : this.ReadBytes(length);
            }

            ulong total = BitConverter.ToUInt64(this.ReadBytes(8), 0);
            if (total == ulong.MaxValue)
            {
                return null;
            }

            System.IO.MemoryStream value = new System.IO.MemoryStream();
            int chunk;
            while ((chunk = this.ReadInt32()) != 0)
            {
                value.Write(this.data, this.position, chunk);
                this.position += chunk;
            }
            return value.ToArray();
        }
    }
}
