namespace LANNOTRA
{
	/// <summary>
	/// Made before each module call: its name, and the command sent and the reply received.
	/// </summary>
	public class CmdDebug
	{
		public string name;
		public string command = string.Empty;
		public string reply = string.Empty;

		public CmdDebug(string name)
		{
			this.name = name;
		}
	}
}
