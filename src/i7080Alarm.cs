/*
 * A user control that shows and changes a device's alarm mode, alarm limits, two digital outputs
 * and LED display, sending each request through static CFProtocol calls on the shared gIO. After
 * the constructor builds and trims the UI, the host calls UpdateTT; unless tt is 81, that runs
 * LoadAlarmConfig, which reads the mode (getModuleMode), rebuilds the alarm lists
 * (updateAlarmStatus) and reads back the alarm state and limits (getAlarmLimitStatus).
 * GetAlarmStatus can be called at any time to refresh the DO checkboxes. The activated flag is
 * cleared while code sets combo selections, so the SelectedIndexChanged handlers do not write
 * those values back to the device. useTT, DOBitArr and CFAlarmType are static, so every instance
 * of the control shares them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace LANNOTRA
{
	/// <summary>
	/// Summary description for i7080Alarm.
	/// </summary>
	public partial class i7080Alarm : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Last tt value given to UpdateTT; 81 makes cfDOOutput write the outputs directly,
		/// ignoring alarm settings.
		/// </summary>
		private static short useTT = -1;	// recorde the tt status
		private CIO		 gIO;				// Internal IO, used to access embedded Device
		/// <summary>
		/// One entry per output, each 0 or 1; GetOutputAlarmState_CF fills it and cfDOOutput
		/// toggles it. Outputs are packed as bit 0 = DO 0 and bit 1 = DO 1.
		/// </summary>
		private static byte[] DOBitArr = new byte[2] ;
		/// <summary>
		/// Alarm mode read from the device; it picks the combo item lists, how alarm status is
		/// decoded and how alarmT is encoded.
		/// </summary>
		private static short CFAlarmType = 0;

		public string			assemName = string.Empty;	// Name of this assemble
		public string			assemVer  = string.Empty;	// Version info of this assemble


		/// <summary>
		/// Set by the constructor and read only in InitUI.
		/// </summary>
		private bool OffLineFlag = false;
		private AutoConfigStruct offlineConfig = new AutoConfigStruct();

		/// <summary>
		/// Alarm status byte last built by btnSetAlarm_Click; in mode 1 with nothing selected it
		/// keeps its previous value.
		/// </summary>
		private byte alarmT=0;
		/// <summary>
		/// Event handlers act only while this is true.
		/// </summary>
		private bool activated = false;
		

		/// <summary>
		/// io must not be null, because InitUI reads gIO.module. InitializeComponent has to run
		/// before InitUI, which changes the controls it creates.
		/// </summary>
		public i7080Alarm(CIO io, bool ifOffline)			
		{
			// Get Assemble information : 
			System.Reflection.Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
			System.Reflection.AssemblyName assemblyName = exe.GetName();
			assemName = assemblyName.Name;
			assemVer = assemblyName.Version.ToString();

			gIO = io;
			OffLineFlag =  ifOffline;

			InitializeComponent();

			// Whatever, init UI:
			InitUI();
		}

		private void InitUI()
		{
			// Online auto-configured modules get the setting controls disabled. UpdateTT sets
			// these Enabled values again, so this lasts only until it runs.
			if (gIO.module.autoConfig && !OffLineFlag && !gIO.isOffline)
			{
				cboLEDOption.Enabled = false;
				btnSetAlarm.Enabled = false;
				cboCFAlarmMode.Enabled = false;
				btnSetLED.Enabled = false;
			}
			// The LED panel stays visible only when moduleType is -1.
			if (gIO.module.moduleType != -1)
				pnLed.Visible = false;
			// Removing "Host Control" leaves only indexes 0 and 1, and hiding the data entry means
			// btnSetLED_Click cannot be reached.
			if (gIO.useProtocol > 0)
			{				
				cboLEDOption.Items.Clear();
				cboLEDOption.Items.Add("Show CH:0");
				cboLEDOption.Items.Add("Show CH:1");
				lbLedData.Visible = false;
				txtLEDData.Visible = false;
				btnSetLED.Visible = false;
			}
		}

		/// <summary>
		/// activated is cleared around the read, so the selections getModuleMode makes do not
		/// trigger device writes.
		/// </summary>
		public void LoadAlarmConfig()
		{
			activated = false;
			getModuleMode();
			activated = true;
		}

		public void Release()
		{
			activated = false;
			this.Dispose();			
		}

		/// <summary>
		/// The write status is ignored; reading the mode back afterwards rebuilds the lists and
		/// limits to match what the device now reports.
		/// </summary>
		private void cboCFAlarmMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (activated)
			{
				short status =0;
				CmdDebug cmdInfoDebug = new CmdDebug("SetModuleAlarmMode");
				status = CFProtocol.SetModuleMode_CF(gIO,ref cmdInfoDebug,(short) cboCFAlarmMode.SelectedIndex);
				
				getModuleMode();
			}
		}

		/// <summary>
		/// CFAlarmType must be stored before updateAlarmStatus and getAlarmLimitStatus run, because
		/// both branch on it. If the read fails, the UI is left unchanged.
		/// </summary>
		private void getModuleMode()
		{
			short status =0;
			short mode =0;
			CmdDebug cmdInfoDebug = new CmdDebug("GetModuleAlarmMode");
			status = CFProtocol.GetModuleMode_CF(gIO,ref cmdInfoDebug,ref mode);
			if (status == 0)
			{
				cboCFAlarmMode.SelectedIndex = mode;
				CFAlarmType = mode;
				updateAlarmStatus();
				getAlarmLimitStatus();
			}
		}

		/// <summary>
		/// Clearing Items resets each SelectedIndex to -1, so getAlarmLimitStatus must select again
		/// afterwards. Mode 0 gives each channel Disable/Enable. Mode 1 uses channel 0's
		/// Disable/Momentary/Latch for both outputs and relabels the limits as high and high-high.
		/// </summary>
		private void updateAlarmStatus()
		{
			cboAlarmType0.Items.Clear();
			cboAlarmType1.Items.Clear();
			if (CFAlarmType == 0)
			{
				cboAlarmType0.Items.Add("Disable");
				cboAlarmType0.Items.Add("Enable");
				cboAlarmType1.Items.Add("Disable");
				cboAlarmType1.Items.Add("Enable");
				lbLimit0.Text = "CH:0 Alarm Limit";
				lbLimit1.Text = "CH:1 Alarm Limit";
			}
			else
			{
				cboAlarmType0.Items.Add("Disable");
				cboAlarmType0.Items.Add("Momentary");
				cboAlarmType0.Items.Add("Latch");
				cboAlarmType1.Items.Add("Disable");
				cboAlarmType1.Items.Add("Momentary");
				cboAlarmType1.Items.Add("Latch");
				lbLimit0.Text = "High Alarm Limit";		
				lbLimit1.Text = "High-High Alarm Limit";
			}		
			
		}

		/// <summary>
		/// LED controls are enabled, and the LED mode read, only when the module ID contains "D".
		/// tt 81 locks the alarm controls and skips loading the alarm config. On an exception,
		/// activated is still restored so that handlers work again.
		/// </summary>
		public void UpdateTT( byte tt )
		{
			try
			{
				activated = false;
				if (gIO.module.ID.IndexOf("D") >= 0)
				{
					cboLEDOption.Enabled = true;
					btnSetLED.Enabled = true;
					GetLEDMode();
				}else
				{
					cboLEDOption.Enabled = false;
					btnSetLED.Enabled = false;
				}

				if (tt == 81)
				{
					cboCFAlarmMode.Enabled = false;
					cboAlarmType0.Enabled = false;
					cboAlarmType1.Enabled = false;
					btnSetAlarm.Enabled = false;
				}
				else
				{
					cboCFAlarmMode.Enabled = true;
					cboAlarmType0.Enabled = true;
					cboAlarmType1.Enabled = true;
					btnSetAlarm.Enabled = true;
					LoadAlarmConfig();
				}

				useTT = tt;
				activated = true;
			}
			catch(Exception e){
				activated = true;
				System.Console.WriteLine("Exception at OnUpdateIO of i7080Alarm.dll" + e.Message);
			}
		}
		
		
		private void cfDOOutput(object sender, System.EventArgs e)
		{
			if(activated)
			{
				short status=0;
				// Tag is "0" for ckDO0 and "1" for ckDO1, so tag indexes DOBitArr and the combo
				// array.
				short tag = short.Parse(((System.Windows.Forms.CheckBox)(sender)).Tag.ToString());
				if (useTT == 81)
				{
					DOBitArr[tag] = (byte)(1-DOBitArr[tag]);
					// Example: DOBitArr {1,0} and a click on DO 1 becomes {1,1}, so DOByte = 1 +
					// 1*2 = 3.
					short DOByte = (byte)(DOBitArr[0] + DOBitArr[1]*2);
					CmdDebug cmdInfoDebug = new CmdDebug("Write DO");
					status = CFProtocol.SetDOOutput_CF(this.gIO,ref cmdInfoDebug,DOByte);		
				}
				else
				{	
					if (CFAlarmType == 1)
					{
						// In mode 1, if channel 0 is set to Latch and the clicked output is on,
						// the click sends a latch clear rather than a DO write. If channel 0 is
						// Disable, the bit toggles. If it is Momentary, nothing is sent.
						if (cboAlarmType0.SelectedIndex == 2 && DOBitArr[tag] == 1)
						{
							CmdDebug cmdInfoDebug = new CmdDebug("ClearAlarmLatch");
							status = CFProtocol.ClearAlarmLatch_CF(this.gIO,ref cmdInfoDebug);                    
						}
						else
							if (cboAlarmType0.SelectedIndex == 0)
						{
							DOBitArr[tag] = (byte)(1-DOBitArr[tag]);
							short DOByte = (byte)(DOBitArr[0] + DOBitArr[1]*2);
							CmdDebug cmdInfoDebug = new CmdDebug("Write DO");
							status = CFProtocol.SetDOOutput_CF(this.gIO,ref cmdInfoDebug,DOByte);		
						}
					}
					else
					{
						// In mode 0, an output is written only when its own channel's alarm is
						// disabled.
						ComboBox[] CMBalarmType = {cboAlarmType0,cboAlarmType1};
						if (CMBalarmType[tag].SelectedIndex == 0)
						{
							DOBitArr[tag] = (byte)(1-DOBitArr[tag]);
							short DOByte = (byte)(DOBitArr[0] + DOBitArr[1]*2);
							CmdDebug cmdInfoDebug = new CmdDebug("Write DO");
							status = CFProtocol.SetDOOutput_CF(this.gIO,ref cmdInfoDebug,DOByte);		
						}
					}
				}
			}
		}

		/// <summary>
		/// In mode 0, alarmStatus bit 0 means channel 0's alarm drives DO 0 and bit 1 means channel
		/// 1's drives DO 1. Those checkboxes are disabled and shown red or gray. In mode 1, status
		/// 1 or 2 puts both outputs under alarm control. Any other value leaves the checkboxes as
		/// they are.
		/// </summary>
		public void GetAlarmStatus()
		{
			short status = 0;
			short alarmStatus = 0;
			CmdDebug cmdInfoDebug = new CmdDebug("GetAlarmDOStatus");
			status = CFProtocol.GetOutputAlarmState_CF(this.gIO,ref cmdInfoDebug,CFAlarmType,ref alarmStatus,DOBitArr );
			if (status == 0)
			{
				if (CFAlarmType == 0)
				{
					switch(alarmStatus)
					{
						case 0 :
							ckDO0.Enabled = true;
							ckDO1.Enabled = true;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "DO(0): ON";
								ckDO0.Checked = true;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO0.Text = "DO(0): OFF";
								ckDO0.Checked = false;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "DO(1): ON";
								ckDO1.Checked = true;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO1.Text = "DO(1): OFF";
								ckDO1.Checked = false;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							break;
						case 1 :
							ckDO0.Enabled = false;
							ckDO1.Enabled = true;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "Ch 0 Hi-Alarm ON";
								ckDO0.Checked = true;
								ckDO0.BackColor = Color.Red;
							}
							else
							{
								ckDO0.Text = "Ch 0 Hi-Alarm OFF";
								ckDO0.Checked = false;
								ckDO0.BackColor = Color.Gray;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "DO 1 ON";
								ckDO1.Checked = true;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO1.Text = "DO 1 OFF";
								ckDO1.Checked = false;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							break;
						case 2:
							ckDO0.Enabled = true;
							ckDO1.Enabled = false;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "DO 0 ON";
								ckDO0.Checked = true;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO0.Text = "DO 0 OFF";
								ckDO0.Checked = false;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "Ch 1 Hi-Alarm ON";
								ckDO1.Checked = true;
								ckDO1.BackColor = Color.Red;
							}
							else
							{
								ckDO1.Text = "Ch 1 Hi-Alarm OFF";
								ckDO1.Checked = false;
								ckDO1.BackColor = Color.Gray;
							}
							break;
						case 3:
							ckDO0.Enabled = false;
							ckDO1.Enabled = false;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "Ch 0 Hi-Alarm ON";
								ckDO0.Checked = true;
								ckDO0.BackColor = Color.Red;
							}
							else
							{
								ckDO0.Text = "Ch 0 Hi-Alarm OFF";
								ckDO0.Checked = false;
								ckDO0.BackColor = Color.Gray;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "Ch 1 Hi-Alarm ON";
								ckDO1.Checked = true;
								ckDO1.BackColor = Color.Red;
							}
							else
							{
								ckDO1.Text = "Ch 1 Hi-Alarm OFF";
								ckDO1.Checked = false;
								ckDO1.BackColor = Color.Gray;
							}
							break;
						default : 
							break;
					}
				}
				else
				{
					switch(alarmStatus)
					{
						case 0:
							ckDO0.Enabled = true;
							ckDO1.Enabled = true;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "DO(0): ON";
								ckDO0.Checked = true;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO0.Text = "DO(0): OFF";
								ckDO0.Checked = false;
								ckDO0.BackColor = lbAlarm0.BackColor;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "DO(1): ON";
								ckDO1.Checked = true;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							else
							{
								ckDO1.Text = "DO(1): OFF";
								ckDO1.Checked = false;
								ckDO1.BackColor = lbAlarm0.BackColor;
							}
							break;
						case 1:
						case 2:
							ckDO0.Enabled = false;
							ckDO1.Enabled = false;
							if (DOBitArr[0] == 1)
							{
								ckDO0.Text = "Ch 0 Hi-Alarm ON";
								ckDO0.BackColor = Color.Red;
								ckDO0.Checked = true;
							}
							else
							{
								ckDO0.Text = "Ch 0 Hi-Alarm OFF";
								ckDO0.BackColor = Color.Gray;
								ckDO0.Checked = false;
							}
							if (DOBitArr[1] == 1)
							{
								ckDO1.Text = "Ch 0 Hi-Hi-Alarm ON";
								ckDO1.BackColor = Color.Red;
								ckDO1.Checked = true;
							}
							else
							{
								ckDO1.Text = "Ch 0 Hi-Hi-Alarm OFF";
								ckDO1.BackColor = Color.Gray;
								ckDO1.Checked = false;
							}
							break;
						default :
							break;
					}
				}
			}
		}


		/// <summary>
		/// Only the first cfCh limit boxes are sent, in order, and then the alarm status. In mode
		/// 0, alarmT = index0 + index1*2, so Enable/Disable gives 1 and Enable/Enable gives 3. This
		/// matches the decoding in getAlarmLimitStatus. In mode 1, the byte is the character code
		/// of 'M' or 'L', or 0 for Disable.
		/// </summary>
		private void btnSetAlarm_Click(object sender, System.EventArgs e)
		{
			short status =0;
			uint limitValue = 0;
			TextBox[] txtAlarmLimit = {txtAlarmLimit0,txtAlarmLimit1};

			// Only the first cfCh boxes are sent; a box with empty, non-numeric or negative
			// text is skipped.
			for(short ii=0; ii< gIO.module.cfCh; ii++)
			{
								
				if (!UInt32.TryParse(txtAlarmLimit[ii].Text, out limitValue))
					continue;
				CmdDebug cmdInfoDebug = new CmdDebug("SetAlarmLimit");
				status = CFProtocol.SetAlarmHiLimit_CF(this.gIO,ref cmdInfoDebug,ii,limitValue);
			}


			if (CFAlarmType == 0)
			{
				alarmT = (byte)(cboAlarmType0.SelectedIndex +  cboAlarmType1.SelectedIndex*2);
			}
			else
			{
				if (cboAlarmType0.SelectedIndex == 1)
					alarmT = (byte)'M';
				else if (cboAlarmType0.SelectedIndex == 2)
					alarmT = (byte)'L';
				else if (cboAlarmType0.SelectedIndex == 0)
				{
					alarmT = 0;
				}
			}
			CmdDebug cmdInfoDebug1 = new CmdDebug("SetAlarmStatus");
			status = CFProtocol.SetAlarmStatus_CF(this.gIO,ref cmdInfoDebug1,(byte)CFAlarmType,alarmT);
			if (status != 0)
			{
				updateAlarmStatus();
				for (int kk=0; kk < 10;kk++ )
					getAlarmLimitStatus();
			}
		}

		/// <summary>
		/// The alarm state is read once, then for each channel below cfCh the selections and DO
		/// enables are set and the limit is read. cfCh must not exceed 2, the length of
		/// txtAlarmLimit. In mode 0, status 2 (only channel 1 alarmed) leaves DO 0 usable, and
		/// status 1 leaves DO 1 usable.
		/// </summary>
		private void getAlarmLimitStatus()
		{
			TextBox[] txtAlarmLimit = {txtAlarmLimit0,txtAlarmLimit1};
			short status=0;
			short alarmStatus =0;
			uint  limitValue = 0;
			CmdDebug cmdInfoDebug = new CmdDebug("GetAlarmDOStatus");
			status = CFProtocol.GetOutputAlarmState_CF(this.gIO,ref cmdInfoDebug,CFAlarmType,ref alarmStatus,DOBitArr );
			if (status == 0)
			{
				for (short ii=0; ii< gIO.module.cfCh; ii++)
				{
					if (CFAlarmType == 0)
					{
						this.cboAlarmType1.Visible = true;
						this.lbAlarm1.Visible = true;
						switch (alarmStatus)
						{
							case 0 :
								cboAlarmType0.SelectedIndex = 0;
								cboAlarmType1.SelectedIndex = 0;
								break;
							case 1 :
								cboAlarmType0.SelectedIndex = 1;
								cboAlarmType1.SelectedIndex = 0;
								break;
							case 2 :
								cboAlarmType0.SelectedIndex = 0;
								cboAlarmType1.SelectedIndex = 1;
								break;
							case 3 :
								cboAlarmType0.SelectedIndex = 1;
								cboAlarmType1.SelectedIndex = 1;
								break;
						}
					}
					else
					{
						this.cboAlarmType1.Visible = false;
						this.lbAlarm1.Visible = false;
						// In mode 1 the status value is used directly as the
						// Disable/Momentary/Latch index.
						cboAlarmType0.SelectedIndex = alarmStatus;
					}
					if (alarmStatus == 0 || (CFAlarmType == 0 && alarmStatus == 2))
					{
						ckDO0.Enabled = true;
					}
					else
					{
						ckDO0.Enabled = false;
					}
					ckDO1.Enabled = (alarmStatus == 0 || (CFAlarmType == 0 && alarmStatus == 1));
					cmdInfoDebug = new CmdDebug("GetAlarmLimitStatus");
					status = CFProtocol.GetAlarmHiLimit_CF(this.gIO,ref cmdInfoDebug,ii, ref limitValue);
					txtAlarmLimit[ii].Text = limitValue.ToString();
				}
			}
		}

		/// <summary>
		/// The chosen index is sent as the LED mode and then read back, so the combo shows the
		/// device's value.
		/// </summary>
		private void cboLEDOption_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			short status = 0;
			if (activated)
			{
				CmdDebug cmdInfoDebug = new CmdDebug("SetAlarmLimit");
				status = CFProtocol.SetLEDMode_CF(this.gIO,ref cmdInfoDebug,(short)cboLEDOption.SelectedIndex);
				if (status == 0) GetLEDMode();
			}
		}

		private void GetLEDMode()
		{
			short status = 0;
			short Mode = 0;
			CmdDebug cmdInfoDebug = new CmdDebug("SetAlarmLimit");
			status = CFProtocol.GetLEDMode_CF(this.gIO,ref cmdInfoDebug,ref Mode);
			// The device mode is used directly as the combo index; a failed read leaves the
			// selection unchanged.
			if (status == 0) cboLEDOption.SelectedIndex = Mode;
		}

		/// <summary>
		/// The text is sent unchanged and the returned status is not checked.
		/// </summary>
		private void btnSetLED_Click(object sender, System.EventArgs e)
		{
			short status = 0;
			CmdDebug cmdInfoDebug = new CmdDebug("Send LED Data");

			status = CFProtocol.SetLEDData_CF(this.gIO,ref cmdInfoDebug,txtLEDData.Text);
		}

	}
}
