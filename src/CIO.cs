using System;
using System.IO;
using System.Text;

namespace LANNOTRA
{
	/// <summary>
	/// The module on the line, as the host program describes it.
	/// </summary>
	public struct ModuleStruct
	{
		public byte		address;		// module address on the RS-485 line
		public string	ID;				// module name such as "7080D"; "D" has the LED display
		public int		moduleType;		// -1 for the module with the LED panel
		public short	cfCh;			// number of alarm channels
		public bool		autoConfig;
	}

	/// <summary>
	/// The host's connection to one module: sends a command on the stream the host opened and
	/// reads the module's reply.
	/// </summary>
	public class CIO
	{
		public ModuleStruct	module;
		public bool			isOffline = false;
		public short		useProtocol = 0;	// 0 is the ASCII protocol
		public Stream		port;

		public CIO(Stream port)
		{
			this.port = port;
		}

		/// <summary>
		/// Writes the command with its CR and returns the reply without its CR, or null when no
		/// reply comes (end of stream, timeout, I/O error).
		/// </summary>
		public string SendCommand(string command)
		{
			try
			{
				byte[] data = Encoding.ASCII.GetBytes(command + "\r");
				port.Write(data, 0, data.Length);
				StringBuilder reply = new StringBuilder();
				int ch;
				while ((ch = port.ReadByte()) != 0x0D)
				{
					if (ch < 0)
						return null;
					reply.Append((char)ch);
				}
				return reply.ToString();
			}
			catch (IOException)
			{
				return null;
			}
			catch (TimeoutException)
			{
				return null;
			}
		}
	}
}
