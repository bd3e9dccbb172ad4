// SQL Server stand-in: no SQL Server can be had here. It listens on 127.0.0.1:1433, speaks enough
// TDS 7.4 for Mono's SqlClient (PRELOGIN without encryption, LOGIN7, SQL batch and RPC
// sp_executesql) and runs every query in an in-memory SQLite database loaded from the schema
// script named on its command line. The client's integrated-security ticket is taken unchecked.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace Stubs
{
	public class SqlServer
	{
		private static SqliteConnection database;
		// the collation of every text value: the login's ENVCHANGE and each NVARCHAR column
		private static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		public static void Main(string[] args)
		{
			database = new SqliteConnection("Data Source=:memory:");
			database.Open();
			SqliteCommand script = database.CreateCommand();
			script.CommandText = File.ReadAllText(args[0]);
			script.ExecuteNonQuery();

			TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
			listener.Start();
			while (true)
			{
				new Thread(new ParameterizedThreadStart(Serve)).Start(listener.AcceptTcpClient());
			}
		}

		private static void Serve(object client)
		{
			NetworkStream stream = ((TcpClient)client).GetStream();
			int packetSize = 4096;
			byte type;
			byte[] message;
			try
			{
				while ((message = Receive(stream, out type)) != null)
				{
					MemoryStream reply = new MemoryStream();
					BinaryWriter writer = new BinaryWriter(reply, Encoding.Unicode);
					if (type == 0x12)
					{
						// PRELOGIN: version 11.0, then encryption not supported
						writer.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2 });
					}
					else if (type == 0x10)
					{
						// LOGIN7: keep the client's packet size, answer the collation that its parameters
						// use (ENVCHANGE), LOGINACK for TDS 7.4 and DONE
						packetSize = BitConverter.ToInt32(message, 4);
						writer.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
						writer.Write(collation);
						writer.Write((byte)0);
						writer.Write(new byte[] { 0xAD, 16, 0, 1, 0x74, 0, 0, 4, 3 });
						writer.Write("SQL".ToCharArray());
						writer.Write(new byte[] { 11, 0, 0, 0 });
						Done(writer, 0, 0);
					}
					else
					{
						// SQL batch (0x01) or RPC sp_executesql (0x03), both after their ALL_HEADERS
						BinaryReader reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
						reader.BaseStream.Position = reader.ReadInt32();
						SqliteCommand command = database.CreateCommand();
						if (type == 0x01)
						{
							command.CommandText = new string(reader.ReadChars((message.Length - (int)reader.BaseStream.Position) / 2));
						}
						else
						{
							// procedure id and option flags, then the statement, its declarations and the values
							reader.ReadBytes(6);
							for (int index = 0; reader.BaseStream.Position < message.Length; index++)
							{
								string name = new string(reader.ReadChars(reader.ReadByte()));
								reader.ReadByte();
								object value = ReadValue(reader);
								if (index == 0)
									command.CommandText = (string)value;
								else if (index > 1)
									command.Parameters.AddWithValue(name, value);
							}
						}
						Execute(writer, command);
					}
					Send(stream, reply.ToArray(), packetSize);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			((TcpClient)client).Close();
		}

		private static byte[] Receive(NetworkStream stream, out byte type)
		{
			// a message is one or more packets, the last one flagged end of message
			BinaryReader input = new BinaryReader(stream);
			MemoryStream message = new MemoryStream();
			byte[] header;
			do
			{
				header = input.ReadBytes(8);
				if (header.Length < 8)
				{
					type = 0;
					return null;
				}
				byte[] body = input.ReadBytes((header[2] << 8 | header[3]) - 8);
				message.Write(body, 0, body.Length);
			}
			while ((header[1] & 1) == 0);
			type = header[0];
			return message.ToArray();
		}

		private static void Send(NetworkStream stream, byte[] payload, int packetSize)
		{
			int offset = 0;
			do
			{
				int length = Math.Min(payload.Length - offset, packetSize - 8);
				byte status = (byte)(offset + length == payload.Length ? 1 : 0);
				stream.Write(new byte[] { 4, status, (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, 1, 0 }, 0, 8);
				stream.Write(payload, offset, length);
				offset += length;
			}
			while (offset < payload.Length);
		}

		private static object ReadValue(BinaryReader reader)
		{
			byte type = reader.ReadByte();
			if (type == 0x26)
			{
				// INTN: maximum length, then the value's length (0 for NULL) and value
				reader.ReadByte();
				switch (reader.ReadByte())
				{
					case 0: return DBNull.Value;
					case 1: return reader.ReadByte();
					case 2: return reader.ReadInt16();
					case 4: return reader.ReadInt32();
					default: return reader.ReadInt64();
				}
			}
			if (type != 0xE7 && type != 0xEF)
				throw new NotSupportedException("parameter type " + type);
			// NVARCHAR or NCHAR: maximum length and collation, then the length in bytes (0xFFFF for NULL)
			reader.ReadBytes(7);
			ushort length = reader.ReadUInt16();
			return length == 0xFFFF ? (object)DBNull.Value : Encoding.Unicode.GetString(reader.ReadBytes(length));
		}

		private static void Execute(BinaryWriter writer, SqliteCommand command)
		{
			lock (database)
			{
				SqliteDataReader reader = command.ExecuteReader();
				TypeCode[] types = new TypeCode[reader.FieldCount];
				// COLMETADATA: every column nullable, typed from its SQLite declared type
				writer.Write((byte)0x81);
				writer.Write((short)types.Length);
				for (int i = 0; i < types.Length; i++)
				{
					types[i] = Type.GetTypeCode(reader.GetFieldType(i));
					writer.Write(0);
					writer.Write((short)1);
					switch (types[i])
					{
						case TypeCode.Int16: writer.Write(new byte[] { 0x26, 2 }); break;
						case TypeCode.Int32: writer.Write(new byte[] { 0x26, 4 }); break;
						case TypeCode.Int64: writer.Write(new byte[] { 0x26, 8 }); break;
						case TypeCode.Decimal: writer.Write(new byte[] { 0x6E, 8 }); break;
						case TypeCode.Single: writer.Write(new byte[] { 0x6D, 4 }); break;
						case TypeCode.Double: writer.Write(new byte[] { 0x6D, 8 }); break;
						case TypeCode.DateTime: writer.Write(new byte[] { 0x6F, 8 }); break;
						default: types[i] = TypeCode.String; writer.Write(new byte[] { 0xE7, 0x40, 0x1F }); writer.Write(collation); break;
					}
					writer.Write((byte)reader.GetName(i).Length);
					writer.Write(reader.GetName(i).ToCharArray());
				}
				long rows = 0;
				for (; reader.Read(); rows++)
				{
					writer.Write((byte)0xD1);
					for (int i = 0; i < types.Length; i++)
					{
						WriteValue(writer, types[i], reader.GetValue(i));
					}
				}
				reader.Close();
				Done(writer, 0x10, rows);
			}
		}

		private static void WriteValue(BinaryWriter writer, TypeCode type, object value)
		{
			if (value == DBNull.Value)
			{
				if (type == TypeCode.String)
					writer.Write((ushort)0xFFFF);
				else
					writer.Write((byte)0);
				return;
			}
			switch (type)
			{
				case TypeCode.Int16: writer.Write((byte)2); writer.Write(Convert.ToInt16(value)); break;
				case TypeCode.Int32: writer.Write((byte)4); writer.Write(Convert.ToInt32(value)); break;
				case TypeCode.Int64: writer.Write((byte)8); writer.Write(Convert.ToInt64(value)); break;
				case TypeCode.Single: writer.Write((byte)4); writer.Write(Convert.ToSingle(value)); break;
				case TypeCode.Double: writer.Write((byte)8); writer.Write(Convert.ToDouble(value)); break;
				case TypeCode.Decimal:
					// money: ten-thousandths, high four bytes first
					long money = (long)(Convert.ToDecimal(value) * 10000);
					writer.Write((byte)8);
					writer.Write((int)(money >> 32));
					writer.Write((int)money);
					break;
				case TypeCode.DateTime:
					// datetime: days since 1900-01-01, then three-hundredths of a second since midnight
					DateTime date = Convert.ToDateTime(value);
					writer.Write((byte)8);
					writer.Write((date.Date - new DateTime(1900, 1, 1)).Days);
					writer.Write((int)(date.TimeOfDay.Ticks * 300 / TimeSpan.TicksPerSecond));
					break;
				default:
					byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
					writer.Write((ushort)text.Length);
					writer.Write(text);
					break;
			}
		}

		private static void Done(BinaryWriter writer, short status, long rows)
		{
			// DONE: status, current command (SELECT) and row count
			writer.Write((byte)0xFD);
			writer.Write(status);
			writer.Write((short)0xC1);
			writer.Write(rows);
		}
	}
}
