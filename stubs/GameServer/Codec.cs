// Part of the game server stand-in: the client's DataStream encoding (big-endian) and its frames.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SpyServer
{
	public class Reader
	{
		readonly byte[] b;
		int p;

		public Reader(byte[] buffer) { b = buffer; }

		byte[] Take(int n)
		{
			if (p + n > b.Length) throw new EndOfStreamException();
			byte[] r = new byte[n];
			Array.Copy(b, p, r, 0, n);
			p += n;
			if (BitConverter.IsLittleEndian) Array.Reverse(r);
			return r;
		}

		public byte Byte() { if (p >= b.Length) throw new EndOfStreamException(); return b[p++]; }
		public short I16() { return BitConverter.ToInt16(Take(2), 0); }
		public int I32() { return BitConverter.ToInt32(Take(4), 0); }
		public long I64() { return BitConverter.ToInt64(Take(8), 0); }

		public string Str()
		{
			int n = (ushort)I16();
			if (p + n > b.Length) throw new EndOfStreamException();
			string s = Encoding.UTF8.GetString(b, p, n);
			p += n;
			return s;
		}
	}

	public class Writer
	{
		readonly MemoryStream m = new MemoryStream();

		public Writer(int protocol) { I32(protocol); }

		void Put(byte[] r) { if (BitConverter.IsLittleEndian) Array.Reverse(r); m.Write(r, 0, r.Length); }

		public Writer Byte(int v) { m.WriteByte((byte)v); return this; }
		public Writer I16(int v) { Put(BitConverter.GetBytes((short)v)); return this; }
		public Writer I32(int v) { Put(BitConverter.GetBytes(v)); return this; }
		public Writer I64(long v) { Put(BitConverter.GetBytes(v)); return this; }

		public Writer Str(string s)
		{
			byte[] t = Encoding.UTF8.GetBytes(s ?? string.Empty);
			if (t.Length > ushort.MaxValue) throw new InvalidDataException("string too long");
			I16((ushort)t.Length);
			m.Write(t, 0, t.Length);
			return this;
		}

		public byte[] Bytes() { return m.ToArray(); }
	}

	public static class Frames
	{
		public static byte[] Read(NetworkStream s)
		{
			byte[] head = Fill(s, 4);
			if (head == null) return null;
			int len = new Reader(head).I32();
			if (len < 4 || len > 16 << 20) throw new InvalidDataException("bad frame length " + len);
			return Fill(s, len) ?? throw new EndOfStreamException();
		}

		static byte[] Fill(NetworkStream s, int n)
		{
			byte[] b = new byte[n];
			int got = 0;
			while (got < n)
			{
				int k = s.Read(b, got, n - got);
				if (k <= 0) return null;
				got += k;
			}
			return b;
		}

		public static byte[] Wrap(byte[] body)
		{
			byte[] f = new byte[body.Length + 4];
			byte[] len = BitConverter.GetBytes(body.Length);
			if (BitConverter.IsLittleEndian) Array.Reverse(len);
			len.CopyTo(f, 0);
			body.CopyTo(f, 4);
			return f;
		}
	}
}
