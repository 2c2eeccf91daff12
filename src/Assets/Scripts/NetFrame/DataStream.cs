/*
 * Reads and writes binary data in a chosen byte order over a MemoryStream. The one-argument
 * constructor makes a write-only stream and the buffer constructor a read-only one, so only the
 * matching half of the methods may be called on each. Multi-byte integers pass through Order, and
 * strings are a 16-bit byte count followed by UTF-8 bytes. SocketHelper and ProtoManager create
 * every instance big-endian.
 */
global using ZENDENOR.NetFrame;
using System;
using System.IO;
using System.Text;

namespace ZENDENOR.NetFrame
{
    /// <summary>
    /// 二进制数据流：网络消息与关卡文件(.lmd)共用
    /// </summary>
    public class DataStream
    {
        private MemoryStream stream;
        private BinaryReader reader;
        private BinaryWriter writer;
        private bool isBigEndian;

        public DataStream(bool isBigEndian)
        {
            this.isBigEndian = isBigEndian;
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }

        public DataStream(byte[] buffer, bool isBigEndian)
        {
            this.isBigEndian = isBigEndian;
            stream = new MemoryStream(buffer);
            reader = new BinaryReader(stream);
        }

        public byte[] ToByteArray()
        {
            return stream.ToArray();
        }

        /// <summary>
        /// Reverses in place when the requested order differs from the machine's. For example,
        /// big-endian on a little-endian machine turns WriteSInt32(1) into 00 00 00 01.
        /// </summary>
        private byte[] Order(byte[] b)
        {
            if (isBigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(b);
            return b;
        }

        /// <summary>
        /// BinaryReader.ReadBytes returns fewer bytes at the end of data instead of throwing, so
        /// this check turns a truncated integer into EndOfStreamException.
        /// </summary>
        private byte[] Take(int count)
        {
            byte[] b = reader.ReadBytes(count);
            if (b.Length < count)
                throw new EndOfStreamException();
            return Order(b);
        }

        public void WriteByte(byte value)
        {
            writer.Write(value);
        }

        public void WriteSInt16(short value)
        {
            writer.Write(Order(BitConverter.GetBytes(value)));
        }

        public void WriteSInt32(int value)
        {
            writer.Write(Order(BitConverter.GetBytes(value)));
        }

        public void WriteSInt64(long value)
        {
            writer.Write(Order(BitConverter.GetBytes(value)));
        }

        /// <summary>
        /// The prefix counts UTF-8 bytes, not characters, and null is written as length 0. A length
        /// above 32767 wraps negative in the short, but it still reads back correctly up to 65535.
        /// </summary>
        public void WriteString16(string value)
        {
            byte[] b = Encoding.UTF8.GetBytes(value ?? string.Empty);
            WriteSInt16((short)b.Length);
            writer.Write(b);
        }

        public byte ReadByte()
        {
            return reader.ReadByte();
        }

        public short ReadSInt16()
        {
            return BitConverter.ToInt16(Take(2), 0);
        }

        public int ReadSInt32()
        {
            return BitConverter.ToInt32(Take(4), 0);
        }

        public long ReadSInt64()
        {
            return BitConverter.ToInt64(Take(8), 0);
        }

        public string ReadString16()
        {
            // Reading the prefix as ushort maps a wrapped value such as -1 back to 65535.
            int len = (ushort)ReadSInt16();
            return Encoding.UTF8.GetString(reader.ReadBytes(len));
        }
    }
}
