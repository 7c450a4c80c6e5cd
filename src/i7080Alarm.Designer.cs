namespace LANNOTRA
{
    partial class i7080Alarm
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該
        /// 處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cboCFAlarmMode = new System.Windows.Forms.ComboBox();
            this.lbCFAlarm = new System.Windows.Forms.Label();
            this.lbAlarm0 = new System.Windows.Forms.Label();
            this.cboAlarmType0 = new System.Windows.Forms.ComboBox();
            this.lbAlarm1 = new System.Windows.Forms.Label();
            this.cboAlarmType1 = new System.Windows.Forms.ComboBox();
            this.btnSetAlarm = new System.Windows.Forms.Button();
            this.ckDO0 = new System.Windows.Forms.CheckBox();
            this.ckDO1 = new System.Windows.Forms.CheckBox();
            this.pnLed = new System.Windows.Forms.Panel();
            this.lbLedData = new System.Windows.Forms.Label();
            this.btnSetLED = new System.Windows.Forms.Button();
            this.txtLEDData = new System.Windows.Forms.TextBox();
            this.lbLED = new System.Windows.Forms.Label();
            this.cboLEDOption = new System.Windows.Forms.ComboBox();
            this.txtAlarmLimit0 = new System.Windows.Forms.TextBox();
            this.txtAlarmLimit1 = new System.Windows.Forms.TextBox();
            this.lbLimit0 = new System.Windows.Forms.Label();
            this.lbLimit1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnLed.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCFAlarmMode
            // 
            this.cboCFAlarmMode.Items.Add("Mode 0");
            this.cboCFAlarmMode.Items.Add("Mode 1");
            this.cboCFAlarmMode.Location = new System.Drawing.Point(143, 14);
            this.cboCFAlarmMode.Name = "cboCFAlarmMode";
            this.cboCFAlarmMode.Size = new System.Drawing.Size(119, 23);
            this.cboCFAlarmMode.TabIndex = 0;
            this.cboCFAlarmMode.SelectedIndexChanged += new System.EventHandler(this.cboCFAlarmMode_SelectedIndexChanged);
            // 
            // lbCFAlarm
            // 
            this.lbCFAlarm.Location = new System.Drawing.Point(3, 14);
            this.lbCFAlarm.Name = "lbCFAlarm";
            this.lbCFAlarm.Size = new System.Drawing.Size(121, 21);
            this.lbCFAlarm.Text = "Alarm Mode";
            this.lbCFAlarm.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbAlarm0
            // 
            this.lbAlarm0.Location = new System.Drawing.Point(13, 12);
            this.lbAlarm0.Name = "lbAlarm0";
            this.lbAlarm0.Size = new System.Drawing.Size(121, 21);
            this.lbAlarm0.Text = "Alarm Status";
            this.lbAlarm0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboAlarmType0
            // 
            this.cboAlarmType0.Location = new System.Drawing.Point(140, 9);
            this.cboAlarmType0.Name = "cboAlarmType0";
            this.cboAlarmType0.Size = new System.Drawing.Size(119, 23);
            this.cboAlarmType0.TabIndex = 3;
            // 
            // lbAlarm1
            // 
            this.lbAlarm1.Location = new System.Drawing.Point(10, 73);
            this.lbAlarm1.Name = "lbAlarm1";
            this.lbAlarm1.Size = new System.Drawing.Size(124, 21);
            this.lbAlarm1.Text = "Alarm Status";
            this.lbAlarm1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboAlarmType1
            // 
            this.cboAlarmType1.Location = new System.Drawing.Point(140, 73);
            this.cboAlarmType1.Name = "cboAlarmType1";
            this.cboAlarmType1.Size = new System.Drawing.Size(119, 23);
            this.cboAlarmType1.TabIndex = 6;
            // 
            // btnSetAlarm
            // 
            this.btnSetAlarm.Location = new System.Drawing.Point(140, 140);
            this.btnSetAlarm.Name = "btnSetAlarm";
            this.btnSetAlarm.Size = new System.Drawing.Size(119, 32);
            this.btnSetAlarm.TabIndex = 8;
            this.btnSetAlarm.Text = "Set Alarm";
            this.btnSetAlarm.Click += new System.EventHandler(this.btnSetAlarm_Click);
            // 
            // ckDO0
            // 
            this.ckDO0.Location = new System.Drawing.Point(20, 15);
            this.ckDO0.Name = "ckDO0";
            this.ckDO0.Size = new System.Drawing.Size(170, 29);
            this.ckDO0.TabIndex = 9;
            this.ckDO0.Tag = "0";
            this.ckDO0.Text = "DO 0";
            this.ckDO0.Click += new System.EventHandler(this.cfDOOutput);
            // 
            // ckDO1
            // 
            this.ckDO1.Location = new System.Drawing.Point(194, 15);
            this.ckDO1.Name = "ckDO1";
            this.ckDO1.Size = new System.Drawing.Size(141, 29);
            this.ckDO1.TabIndex = 10;
            this.ckDO1.Tag = "1";
            this.ckDO1.Text = "DO 1";
            this.ckDO1.Click += new System.EventHandler(this.cfDOOutput);
            // 
            // pnLed
            // 
            this.pnLed.Controls.Add(this.lbLedData);
            this.pnLed.Controls.Add(this.btnSetLED);
            this.pnLed.Controls.Add(this.txtLEDData);
            this.pnLed.Controls.Add(this.lbLED);
            this.pnLed.Controls.Add(this.cboLEDOption);
            this.pnLed.Location = new System.Drawing.Point(357, 6);
            this.pnLed.Name = "pnLed";
            this.pnLed.Size = new System.Drawing.Size(269, 305);
            // 
            // lbLedData
            // 
            this.lbLedData.Location = new System.Drawing.Point(33, 90);
            this.lbLedData.Name = "lbLedData";
            this.lbLedData.Size = new System.Drawing.Size(121, 21);
            this.lbLedData.Text = "LED Data";
            this.lbLedData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSetLED
            // 
            this.btnSetLED.Location = new System.Drawing.Point(33, 154);
            this.btnSetLED.Name = "btnSetLED";
            this.btnSetLED.Size = new System.Drawing.Size(133, 32);
            this.btnSetLED.TabIndex = 9;
            this.btnSetLED.Text = "Write Data To LED";
            this.btnSetLED.Click += new System.EventHandler(this.btnSetLED_Click);
            // 
            // txtLEDData
            // 
            this.txtLEDData.Location = new System.Drawing.Point(33, 116);
            this.txtLEDData.Name = "txtLEDData";
            this.txtLEDData.Size = new System.Drawing.Size(133, 23);
            this.txtLEDData.TabIndex = 3;
            // 
            // lbLED
            // 
            this.lbLED.Location = new System.Drawing.Point(33, 5);
            this.lbLED.Name = "lbLED";
            this.lbLED.Size = new System.Drawing.Size(133, 21);
            this.lbLED.Text = "Select Display Option";
            this.lbLED.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboLEDOption
            // 
            this.cboLEDOption.Items.Add("Show CH:0");
            this.cboLEDOption.Items.Add("Show CH:1");
            this.cboLEDOption.Items.Add("Host Control");
            this.cboLEDOption.Location = new System.Drawing.Point(33, 29);
            this.cboLEDOption.Name = "cboLEDOption";
            this.cboLEDOption.Size = new System.Drawing.Size(133, 23);
            this.cboLEDOption.TabIndex = 1;
            this.cboLEDOption.SelectedIndexChanged += new System.EventHandler(this.cboLEDOption_SelectedIndexChanged);
            // 
            // txtAlarmLimit0
            // 
            this.txtAlarmLimit0.Location = new System.Drawing.Point(140, 38);
            this.txtAlarmLimit0.Name = "txtAlarmLimit0";
            this.txtAlarmLimit0.Size = new System.Drawing.Size(119, 23);
            this.txtAlarmLimit0.TabIndex = 12;
            // 
            // txtAlarmLimit1
            // 
            this.txtAlarmLimit1.Location = new System.Drawing.Point(140, 102);
            this.txtAlarmLimit1.Name = "txtAlarmLimit1";
            this.txtAlarmLimit1.Size = new System.Drawing.Size(119, 23);
            this.txtAlarmLimit1.TabIndex = 13;
            // 
            // lbLimit0
            // 
            this.lbLimit0.Location = new System.Drawing.Point(13, 40);
            this.lbLimit0.Name = "lbLimit0";
            this.lbLimit0.Size = new System.Drawing.Size(121, 21);
            this.lbLimit0.Text = "Alarm Limit 0";
            this.lbLimit0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbLimit1
            // 
            this.lbLimit1.Location = new System.Drawing.Point(10, 104);
            this.lbLimit1.Name = "lbLimit1";
            this.lbLimit1.Size = new System.Drawing.Size(121, 21);
            this.lbLimit1.Text = "Alarm Limit 1";
            this.lbLimit1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(18, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(331, 41);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboCFAlarmMode);
            this.panel3.Controls.Add(this.lbCFAlarm);
            this.panel3.Location = new System.Drawing.Point(18, 53);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(331, 53);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbLimit1);
            this.panel4.Controls.Add(this.txtAlarmLimit1);
            this.panel4.Controls.Add(this.lbLimit0);
            this.panel4.Controls.Add(this.txtAlarmLimit0);
            this.panel4.Controls.Add(this.btnSetAlarm);
            this.panel4.Controls.Add(this.lbAlarm1);
            this.panel4.Controls.Add(this.cboAlarmType1);
            this.panel4.Controls.Add(this.cboAlarmType0);
            this.panel4.Controls.Add(this.lbAlarm0);
            this.panel4.Location = new System.Drawing.Point(18, 112);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(331, 199);
            // 
            // i7080Alarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnLed);
            this.Controls.Add(this.ckDO1);
            this.Controls.Add(this.ckDO0);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel4);
            this.Name = "i7080Alarm";
            this.Size = new System.Drawing.Size(646, 325);
            this.pnLed.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cboCFAlarmMode;
        private System.Windows.Forms.Label lbCFAlarm;
        private System.Windows.Forms.Label lbAlarm0;
        private System.Windows.Forms.ComboBox cboAlarmType0;
        private System.Windows.Forms.Label lbAlarm1;
        private System.Windows.Forms.ComboBox cboAlarmType1;
        private System.Windows.Forms.Button btnSetAlarm;
        private System.Windows.Forms.CheckBox ckDO0;
        private System.Windows.Forms.CheckBox ckDO1;
        private System.Windows.Forms.Panel pnLed;
        private System.Windows.Forms.Button btnSetLED;
        private System.Windows.Forms.TextBox txtLEDData;
        private System.Windows.Forms.Label lbLED;
        private System.Windows.Forms.ComboBox cboLEDOption;
        private System.Windows.Forms.Label lbLedData;
        private System.Windows.Forms.TextBox txtAlarmLimit0;
        private System.Windows.Forms.TextBox txtAlarmLimit1;
        private System.Windows.Forms.Label lbLimit0;
        private System.Windows.Forms.Label lbLimit1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;

    }
}
