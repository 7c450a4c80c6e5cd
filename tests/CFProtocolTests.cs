using LANNOTRA;
using LANNOTRA.Stubs;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The module's commands and replies, through a CIO on the stand-in module at address 1.
	/// </summary>
	public class CFProtocolTests
	{
		private I7080Device device = new I7080Device(1);
		private CIO io;
		private CmdDebug dbg = new CmdDebug("test");

		public CFProtocolTests()
		{
			io = new CIO(device);
			io.module.address = 1;
		}

		[Fact]
		public void LimitsAreWrittenAndReadAsEightHexDigits()
		{
			Assert.Equal(0, CFProtocol.SetAlarmHiLimit_CF(io, ref dbg, 1, 0xABCDEF12));
			Assert.Equal("@01SAABCDEF12", dbg.command);
			Assert.Equal(0xABCDEF12u, device.limits[1]);

			uint limit = 0;
			device.limits[0] = 300;
			Assert.Equal(0, CFProtocol.GetAlarmHiLimit_CF(io, ref dbg, 0, ref limit));
			Assert.Equal("@01RP", dbg.command);
			Assert.Equal(300u, limit);
		}

		[Fact]
		public void OutputBitsAreWrittenAndReadBack()
		{
			Assert.Equal(0, CFProtocol.SetDOOutput_CF(io, ref dbg, 2));
			Assert.Equal("@01DO02", dbg.command);

			byte[] bits = new byte[2];
			short alarmStatus = 5;
			Assert.Equal(0, CFProtocol.GetOutputAlarmState_CF(io, ref dbg, 0, ref alarmStatus, bits));
			Assert.Equal(0, alarmStatus);
			Assert.Equal(new byte[] { 0, 1 }, bits);
		}

		[Fact]
		public void AlarmEnablesFollowTheMode()
		{
			// Mode 0: a mask, each counter enabled or disabled by its own command.
			device.alarmStatus = 1;
			Assert.Equal(0, CFProtocol.SetAlarmStatus_CF(io, ref dbg, 0, 2));
			Assert.Equal(2, device.alarmStatus);

			// Mode 1: momentary, latch or disable.
			device.alarmMode = 1;
			Assert.Equal(0, CFProtocol.SetAlarmStatus_CF(io, ref dbg, 1, (byte)'M'));
			Assert.Equal("@01EAM", dbg.command);
			Assert.Equal(1, device.alarmStatus);
			Assert.Equal(0, CFProtocol.SetAlarmStatus_CF(io, ref dbg, 1, (byte)'L'));
			Assert.Equal(2, device.alarmStatus);
			Assert.Equal(0, CFProtocol.SetAlarmStatus_CF(io, ref dbg, 1, 0));
			Assert.Equal("@01DA", dbg.command);
			Assert.Equal(0, device.alarmStatus);
		}

		[Fact]
		public void RefusedOrMissingReplyIsAFailure()
		{
			// The module refuses a DO write while an alarm is enabled.
			device.alarmStatus = 1;
			Assert.NotEqual(0, CFProtocol.SetDOOutput_CF(io, ref dbg, 1));
			Assert.Equal("?01", dbg.reply);

			// A module at another address does not answer, and the value is left as it was.
			io.module.address = 2;
			short mode = 5;
			Assert.NotEqual(0, CFProtocol.GetModuleMode_CF(io, ref dbg, ref mode));
			Assert.Null(dbg.reply);
			Assert.Equal(5, mode);
		}
	}
}
