using System;
using System.Windows.Forms;
using LANNOTRA.Stubs;

namespace LANNOTRA
{
	/// <summary>
	/// An example host: does the host program's part for the panel, on the stand-in module.
	/// Usage: example [tt], tt 80 when none is given; 81 locks the alarm settings.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			byte tt = args.Length > 0 ? byte.Parse(args[0]) : (byte)80;

			CIO io = new CIO(new I7080Device(1));
			io.module.address = 1;
			io.module.ID = "7080D";
			io.module.moduleType = -1;
			io.module.cfCh = 2;

			Form form = new Form();
			form.Text = "I-7080D alarm";
			form.ClientSize = new System.Drawing.Size(646, 325);
			i7080Alarm panel = new i7080Alarm(io, false);
			form.Controls.Add(panel);
			panel.UpdateTT(tt);

			// The host polls the outputs and the alarm state.
			Timer timer = new Timer();
			timer.Interval = 1000;
			timer.Tick += new EventHandler(delegate { panel.GetAlarmStatus(); });
			timer.Start();
			form.FormClosed += new FormClosedEventHandler(delegate { timer.Stop(); panel.Release(); });

			Application.Run(form);
		}
	}
}
