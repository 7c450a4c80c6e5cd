/*
 * Checks the i7080Alarm panel against the in-memory I7080Device reached through a CIO, looking at
 * both the controls the panel shows and the device fields its actions leave behind. Each test sets
 * device fields to stand for the module's state before loading the panel, then reads them
 * afterwards to see which commands were sent. Controls are found by name, and user clicks are
 * raised without showing a form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LANNOTRA;
using LANNOTRA.Stubs;
using Xunit;

// The panel keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// One test for each thing the panel does, joined as the host joins it to the stand-in I-7080D.
	/// </summary>
	public class PanelTests
	{
		private I7080Device device = new I7080Device(1);
		private CIO io;

		public PanelTests()
		{
			io = new CIO(device);
			io.module.address = 1;
			io.module.ID = "7080D";
			io.module.moduleType = -1;
			io.module.cfCh = 2;
		}

		/// <summary>
		/// Builds the panel as Program does: the constructor first, then UpdateTT, which reads the
		/// module settings into the controls.
		/// </summary>
		private i7080Alarm Load(byte tt)
		{
			i7080Alarm panel = new i7080Alarm(io, false);
			panel.UpdateTT(tt);
			return panel;
		}

		/// <summary>
		/// Searches all child controls, so controls inside nested panels are found. A missing name
		/// makes the [0] index throw.
		/// </summary>
		private static T Find<T>(Control panel, string name) where T : Control
		{
			return (T)panel.Controls.Find(name, true)[0];
		}

		// A user's click on a button or check box.
		private static void Click(Control panel, string name)
		{
			// OnClick is protected, so it is reached by reflection. Invoking Control's MethodInfo
			// on a subclass instance still dispatches to that subclass's override.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(Find<Control>(panel, name), new object[] { EventArgs.Empty });
		}

		[Fact]
		public void OpenLocksWritesAndHidesWhatTheModuleLacks()
		{
			// With autoConfig set, the constructor alone leaves the write controls disabled. The
			// LED panel stays visible for moduleType -1.
			io.module.autoConfig = true;
			i7080Alarm panel = new i7080Alarm(io, false);
			Assert.False(Find<Button>(panel, "btnSetAlarm").Enabled);
			Assert.False(Find<ComboBox>(panel, "cboLEDOption").Enabled);
			Assert.False(Find<ComboBox>(panel, "cboCFAlarmMode").Enabled);
			Assert.True(Find<Panel>(panel, "pnLed").Visible);

			// A module that is not type -1 loses the LED panel. Its LED option list has two
			// entries, where others have three and Host Control sits at index 2.
			io.module.moduleType = 0;
			io.useProtocol = 1;
			panel = new i7080Alarm(io, false);
			Assert.False(Find<Panel>(panel, "pnLed").Visible);
			Assert.Equal(2, Find<ComboBox>(panel, "cboLEDOption").Items.Count);
		}

		[Fact]
		public void UpdateTTLoadsTheModuleSettings()
		{
			// The limits are stored as numbers but shown in decimal, although they are sent and
			// read as eight hex digits.
			device.alarmMode = 1;
			device.alarmStatus = 2;
			device.limits = new uint[] { 100, 200 };
			device.ledMode = 2;
			i7080Alarm panel = Load(80);
			Assert.Equal(1, Find<ComboBox>(panel, "cboCFAlarmMode").SelectedIndex);
			Assert.Equal("Latch", Find<ComboBox>(panel, "cboAlarmType0").SelectedItem);
			Assert.Equal("High Alarm Limit", Find<Label>(panel, "lbLimit0").Text);
			Assert.Equal("100", Find<TextBox>(panel, "txtAlarmLimit0").Text);
			Assert.Equal("200", Find<TextBox>(panel, "txtAlarmLimit1").Text);
			Assert.Equal(2, Find<ComboBox>(panel, "cboLEDOption").SelectedIndex);

			panel.UpdateTT(81);
			Assert.False(Find<ComboBox>(panel, "cboCFAlarmMode").Enabled);
			Assert.False(Find<ComboBox>(panel, "cboAlarmType0").Enabled);
			Assert.False(Find<Button>(panel, "btnSetAlarm").Enabled);

			// A module without the LED display has its LED controls disabled.
			io.module.ID = "7080";
			panel = Load(80);
			Assert.False(Find<ComboBox>(panel, "cboLEDOption").Enabled);
		}

		[Fact]
		public void ModeBoxWritesTheModeAndRebuildsTheLists()
		{
			i7080Alarm panel = Load(80);
			ComboBox mode = Find<ComboBox>(panel, "cboCFAlarmMode");
			// Setting SelectedIndex fires the box's handler, which writes the mode to the device
			// at once.
			mode.SelectedIndex = 1;
			Assert.Equal(1, device.alarmMode);
			Assert.Equal(new object[] { "Disable", "Momentary", "Latch" }, new ArrayList(Find<ComboBox>(panel, "cboAlarmType0").Items).ToArray());
			Assert.Equal("High-High Alarm Limit", Find<Label>(panel, "lbLimit1").Text);
			Assert.False(Find<ComboBox>(panel, "cboAlarmType1").Visible);

			// Back in mode 0 channel 1's alarm box shows again, with its label.
			mode.SelectedIndex = 0;
			Assert.Equal(0, device.alarmMode);
			Assert.True(Find<ComboBox>(panel, "cboAlarmType1").Visible);
			Assert.True(Find<Label>(panel, "lbAlarm1").Visible);
		}

		[Fact]
		public void SetAlarmWritesLimitsAndEnables()
		{
			i7080Alarm panel = Load(80);
			Find<TextBox>(panel, "txtAlarmLimit0").Text = "100";
			Find<TextBox>(panel, "txtAlarmLimit1").Text = "200";
			// In mode 0, item 1 enables the alarm, which the device records as bit 0 of its mask.
			Find<ComboBox>(panel, "cboAlarmType0").SelectedIndex = 1;
			Click(panel, "btnSetAlarm");
			Assert.Equal(new uint[] { 100, 200 }, device.limits);
			Assert.Equal(1, device.alarmStatus);

			// An empty limit box is skipped; the other limit is still sent.
			Find<TextBox>(panel, "txtAlarmLimit0").Text = "";
			Find<TextBox>(panel, "txtAlarmLimit1").Text = "300";
			Click(panel, "btnSetAlarm");
			Assert.Equal(new uint[] { 100, 300 }, device.limits);
		}

		[Fact]
		public void GetAlarmStatusShowsOutputsAndAlarms()
		{
			i7080Alarm panel = Load(80);
			CheckBox do0 = Find<CheckBox>(panel, "ckDO0");
			panel.GetAlarmStatus();
			Assert.Equal("DO(0): OFF", do0.Text);
			Assert.True(do0.Enabled);

			// Mode 0 with mask bit 0 set: counter 10 reaches limit 10, so the device turns DO0 on.
			// The panel then shows the alarm in red and locks the box.
			device.alarmStatus = 1;
			device.limits[0] = 10;
			device.counters[0] = 10;
			panel.GetAlarmStatus();
			Assert.Equal("Ch 0 Hi-Alarm ON", do0.Text);
			Assert.Equal(Color.Red, do0.BackColor);
			Assert.False(do0.Enabled);
			Assert.Equal("DO 1 OFF", Find<CheckBox>(panel, "ckDO1").Text);
		}

		[Fact]
		public void DOClickWritesOnlyWhereNoAlarmDrivesTheOutput()
		{
			// tt 81: a plain output write.
			i7080Alarm panel = Load(81);
			panel.GetAlarmStatus();
			Click(panel, "ckDO0");
			Assert.Equal(1, device.doBits);

			// Mode 0 with channel 0's alarm enabled: the alarm drives DO0 and nothing is written.
			device.doBits = 0;
			device.alarmStatus = 1;
			device.limits[0] = 10;
			panel = Load(80);
			// The device would accept a DO write once alarmStatus is 0. doBits staying 0 shows the
			// panel skipped the write on the status it read at load.
			device.alarmStatus = 0;
			Click(panel, "ckDO0");
			Assert.Equal(0, device.doBits);

			// Mode 1 with Latch: clicking DO0 while it is on clears the latch.
			device.alarmMode = 1;
			device.alarmStatus = 2;
			device.limits = new uint[] { 5, 100 };
			device.counters[0] = 5;
			panel = Load(80);
			panel.GetAlarmStatus();
			Assert.Equal("Ch 0 Hi-Alarm ON", Find<CheckBox>(panel, "ckDO0").Text);
			// The latch keeps DO0 on after the counter drops. doBits going to 0 therefore shows
			// that the panel sent the latch-clear command.
			device.counters[0] = 0;
			Click(panel, "ckDO0");
			Assert.Equal(0, device.doBits);
		}

		[Fact]
		public void LEDOptionIsWrittenAndReadBack()
		{
			i7080Alarm panel = Load(80);
			ComboBox option = Find<ComboBox>(panel, "cboLEDOption");
			option.SelectedIndex = 2;
			Assert.Equal(2, device.ledMode);
			Assert.Equal("Host Control", option.SelectedItem);
		}

		[Fact]
		public void LEDDataIsWrittenInHostControl()
		{
			device.ledMode = 2;
			i7080Alarm panel = Load(80);
			// The device takes LED data only in host control (ledMode 2). "123.4" has four digits
			// and one point, which it accepts.
			Find<TextBox>(panel, "txtLEDData").Text = "123.4";
			Click(panel, "btnSetLED");
			Assert.Equal("123.4", device.ledData);

			// While the display shows counter 0 the module refuses the data.
			Find<ComboBox>(panel, "cboLEDOption").SelectedIndex = 0;
			Find<TextBox>(panel, "txtLEDData").Text = "5";
			Click(panel, "btnSetLED");
			Assert.Equal("123.4", device.ledData);
		}

		[Fact]
		public void ReleaseDisposesThePanel()
		{
			i7080Alarm panel = Load(80);
			// Release leaves the panel disposed. Program calls it when the form closes.
			panel.Release();
			Assert.True(panel.IsDisposed);
		}
	}
}
