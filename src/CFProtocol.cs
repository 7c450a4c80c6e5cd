using System.Globalization;

namespace LANNOTRA
{
	/// <summary>
	/// The I-7080's ASCII commands, checksum off. Each call returns 0 for a valid reply and 1 for
	/// "?AA", no reply, or a reply that does not parse.
	/// </summary>
	public class CFProtocol
	{
		// Sends head + AA + body and returns what follows "!AA", or null for any other reply.
		private static string Send(CIO io, ref CmdDebug cmdInfoDebug, string head, string body)
		{
			string addr = io.module.address.ToString("X2");
			cmdInfoDebug.command = head + addr + body;
			cmdInfoDebug.reply = io.SendCommand(cmdInfoDebug.command);
			if (cmdInfoDebug.reply == null || !cmdInfoDebug.reply.StartsWith("!" + addr))
				return null;
			return cmdInfoDebug.reply.Substring(3);
		}

		// For the commands whose valid reply is "!AA" alone.
		private static short SendSet(CIO io, ref CmdDebug cmdInfoDebug, string head, string body)
		{
			return (short)(Send(io, ref cmdInfoDebug, head, body) == "" ? 0 : 1);
		}

		private static bool ParseHex(string data, int length, out uint value)
		{
			value = 0;
			return data != null && data.Length == length
				&& uint.TryParse(data, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
		}

		// For the reads whose reply is "!AA" and one digit.
		private static short GetDigit(CIO io, ref CmdDebug cmdInfoDebug, string head, string body, ref short digit)
		{
			uint value;
			if (!ParseHex(Send(io, ref cmdInfoDebug, head, body), 1, out value))
				return 1;
			digit = (short)value;
			return 0;
		}

		public static short SetModuleMode_CF(CIO io, ref CmdDebug cmdInfoDebug, short mode)
		{
			return SendSet(io, ref cmdInfoDebug, "~", "A" + mode);
		}

		public static short GetModuleMode_CF(CIO io, ref CmdDebug cmdInfoDebug, ref short mode)
		{
			return GetDigit(io, ref cmdInfoDebug, "~", "A", ref mode);
		}

		public static short SetDOOutput_CF(CIO io, ref CmdDebug cmdInfoDebug, short doByte)
		{
			return SendSet(io, ref cmdInfoDebug, "@", "DO0" + doByte);
		}

		public static short ClearAlarmLatch_CF(CIO io, ref CmdDebug cmdInfoDebug)
		{
			return SendSet(io, ref cmdInfoDebug, "@", "CA");
		}

		/// <summary>
		/// Reads "!AAS0D00": S the alarm status, D the outputs, bit 0 DO0 and bit 1 DO1.
		/// </summary>
		public static short GetOutputAlarmState_CF(CIO io, ref CmdDebug cmdInfoDebug, short alarmType, ref short alarmStatus, byte[] doBits)
		{
			string data = Send(io, ref cmdInfoDebug, "@", "DI");
			uint status, outputs;
			if (data == null || data.Length != 5
				|| !ParseHex(data.Substring(0, 1), 1, out status) || !ParseHex(data.Substring(2, 1), 1, out outputs))
				return 1;
			alarmStatus = (short)status;
			doBits[0] = (byte)(outputs & 1);
			doBits[1] = (byte)((outputs >> 1) & 1);
			return 0;
		}

		/// <summary>
		/// Mode 0: enables counter N where bit N of alarmT is set and disables it elsewhere.
		/// Mode 1: alarmT is 'M' (momentary), 'L' (latch) or 0 (disable).
		/// </summary>
		public static short SetAlarmStatus_CF(CIO io, ref CmdDebug cmdInfoDebug, byte mode, byte alarmT)
		{
			if (mode == 1)
			{
				if (alarmT == 'M' || alarmT == 'L')
					return SendSet(io, ref cmdInfoDebug, "@", "EA" + (char)alarmT);
				return SendSet(io, ref cmdInfoDebug, "@", "DA");
			}
			short status = 0;
			for (int ch = 0; ch < 2; ch++)
			{
				if (SendSet(io, ref cmdInfoDebug, "@", (((alarmT >> ch) & 1) == 1 ? "EA" : "DA") + ch) != 0)
					status = 1;
			}
			return status;
		}

		// Channel 0 is the PA limit (Hi in mode 1), channel 1 the SA limit (Hi-Hi in mode 1).
		public static short SetAlarmHiLimit_CF(CIO io, ref CmdDebug cmdInfoDebug, short ch, uint limit)
		{
			return SendSet(io, ref cmdInfoDebug, "@", (ch == 0 ? "PA" : "SA") + limit.ToString("X8"));
		}

		public static short GetAlarmHiLimit_CF(CIO io, ref CmdDebug cmdInfoDebug, short ch, ref uint limit)
		{
			uint value;
			if (!ParseHex(Send(io, ref cmdInfoDebug, "@", ch == 0 ? "RP" : "RA"), 8, out value))
				return 1;
			limit = value;
			return 0;
		}

		// 0 shows counter 0, 1 counter 1, 2 is host control.
		public static short SetLEDMode_CF(CIO io, ref CmdDebug cmdInfoDebug, short mode)
		{
			return SendSet(io, ref cmdInfoDebug, "$", "8" + mode);
		}

		public static short GetLEDMode_CF(CIO io, ref CmdDebug cmdInfoDebug, ref short mode)
		{
			return GetDigit(io, ref cmdInfoDebug, "$", "8", ref mode);
		}

		public static short SetLEDData_CF(CIO io, ref CmdDebug cmdInfoDebug, string data)
		{
			return SendSet(io, ref cmdInfoDebug, "$", "9" + data);
		}
	}
}
