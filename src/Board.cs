namespace AvrFirmwareUploader
{
	public class Board
	{
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// The programmer tool that uploads to the board: avrdude, esptool or esptool32.
		/// </summary>
		public string Tool
		{
			get;
			set;
		}

		/// <summary>
		/// Mcu, Baudrate and Programmer are inserted verbatim into the tool's command line.
		/// </summary>
		public string Mcu
		{
			get;
			set;
		}

		public int Baudrate
		{
			get;
			set;
		}

		public string Programmer
		{
			get;
			set;
		}
	}
}
