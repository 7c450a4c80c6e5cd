// Stand-in for the I-7080D counter/frequency module on its RS-485 line, which cannot be had here.
// A Stream that answers the module's ASCII commands (checksum off) from the state it holds in
// memory; nothing counts pulses, so the counters change only where the caller sets them.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace LANNOTRA.Stubs
{
	public class I7080Device : Stream
	{
		public byte		address;
		public short	alarmMode = 0;				// 0 or 1
		public short	alarmStatus = 0;			// mode 0: enable mask; mode 1: 0 disabled, 1 momentary, 2 latch
		public uint[]	limits = new uint[2];		// PA, SA
		public byte		doBits = 0;					// bit 0 DO0, bit 1 DO1
		public short	ledMode = 0;				// 0 counter 0, 1 counter 1, 2 host control
		public string	ledData = string.Empty;
		public uint[]	counters = new uint[2];

		private StringBuilder command = new StringBuilder();
		private string output = string.Empty;		// replies not read yet

		public I7080Device(byte address)
		{
			this.address = address;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			for (int i = offset; i < offset + count; i++)
			{
				if (buffer[i] != 0x0D)
				{
					command.Append((char)buffer[i]);
					continue;
				}
				string reply = Answer(command.ToString());
				command.Length = 0;
				if (reply != null)
					output += reply + "\r";
			}
		}

		// Nothing left to read is the end of the stream: no reply.
		public override int Read(byte[] buffer, int offset, int count)
		{
			int n = Math.Min(count, output.Length);
			Encoding.ASCII.GetBytes(output, 0, n, buffer, offset);
			output = output.Substring(n);
			return n;
		}

		// Null for another address, else "!AA..." or "?AA".
		private string Answer(string cmd)
		{
			byte addr;
			if (cmd.Length < 3 || !byte.TryParse(cmd.Substring(1, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out addr)
				|| addr != address)
				return null;
			UpdateOutputs();
			string data = Execute(cmd.Substring(0, 1) + cmd.Substring(3));
			return (data == null ? "?" : "!") + address.ToString("X2") + data;
		}

		// An enabled alarm drives its output: on where the counter has reached its limit.
		private void UpdateOutputs()
		{
			if (alarmMode == 0)
			{
				for (int n = 0; n < 2; n++)
				{
					if (((alarmStatus >> n) & 1) == 1)
						doBits = (byte)(counters[n] >= limits[n] ? doBits | (1 << n) : doBits & ~(1 << n));
				}
			}
			else if (alarmStatus != 0)
			{
				// Counter 0 against the Hi limit (DO0) and the Hi-Hi limit (DO1); a latch holds them on.
				int on = (counters[0] >= limits[0] ? 1 : 0) | (counters[0] >= limits[1] ? 2 : 0);
				doBits = (byte)(alarmStatus == 2 ? doBits | on : on);
			}
		}

		// c is the command without its address; returns the reply's data, or null for "?AA".
		private string Execute(string c)
		{
			uint value;
			if (c == "~A")
				return alarmMode.ToString();
			if (c == "~A0" || c == "~A1")
			{
				// A new alarm mode disables the alarms.
				alarmMode = (short)(c[2] - '0');
				alarmStatus = 0;
				return "";
			}
			if (c == "@DI")
				return alarmStatus + "0" + doBits + "00";
			if (c.Length == 5 && c.StartsWith("@DO0") && c[4] >= '0' && c[4] <= '3')
			{
				if (alarmStatus != 0)
					return null;
				doBits = (byte)(c[4] - '0');
				return "";
			}
			if (c == "@CA")
			{
				if (alarmMode == 1 && alarmStatus == 2)
					doBits = 0;
				return "";
			}
			if (alarmMode == 0 && (c == "@EA0" || c == "@EA1" || c == "@DA0" || c == "@DA1"))
			{
				int mask = alarmStatus, bit = 1 << (c[3] - '0');
				alarmStatus = (short)(c[1] == 'E' ? mask | bit : mask & ~bit);
				return "";
			}
			if (alarmMode == 1 && (c == "@EAM" || c == "@EAL" || c == "@DA"))
			{
				alarmStatus = (short)(c == "@EAM" ? 1 : c == "@EAL" ? 2 : 0);
				return "";
			}
			if (c.Length == 11 && (c.StartsWith("@PA") || c.StartsWith("@SA"))
				&& uint.TryParse(c.Substring(3), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
			{
				limits[c[1] == 'P' ? 0 : 1] = value;
				return "";
			}
			if (c == "@RP" || c == "@RA")
				return limits[c == "@RP" ? 0 : 1].ToString("X8");
			if (c == "$8")
				return ledMode.ToString();
			if (c == "$80" || c == "$81" || c == "$82")
			{
				ledMode = (short)(c[2] - '0');
				return "";
			}
			if (c.StartsWith("$9") && ledMode == 2 && IsLEDData(c.Substring(2)))
			{
				ledData = c.Substring(2);
				return "";
			}
			return null;
		}

		// Up to five digits and one decimal point.
		private static bool IsLEDData(string data)
		{
			int digits = 0, points = 0;
			foreach (char ch in data)
			{
				if (ch >= '0' && ch <= '9')
					digits++;
				else if (ch == '.')
					points++;
				else
					return false;
			}
			return digits >= 1 && digits <= 5 && points <= 1;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
	}
}
