/*
 * Holds the settings saved to Program.ProgramConfigurationFile: the selected board, the board list
 * and whether help shows. Save serializes the whole object there, and GetProgramInfoString reports
 * the assembly version as major.minor.build.
 */
namespace AvrFirmwareUploader
{
	using System.Collections.Generic;

	public class ProgramConfiguration
	{
		public string FileVersion
		{
			get;
			set;
		} = GetCurrentFileVersion();

		public bool ShowHelp
		{
			get;
			set;
		} = true;

		public string SelectedBoard
		{
			get;
			set;
		}

		public List<Board> Boards
		{
			get;
			set;
		} = new List<Board>();

		public static string GetCurrentFileVersion()
		{
			return "1.0";
		}

		public void Save()
		{
			Program.SerializeDataToFile(this, Program.ProgramConfigurationFile, false);
		}

		public string GetProgramInfoString()
		{
			return "AVR Firmware Uploader v" + typeof(ProgramConfiguration).Assembly.GetName().Version.ToString(3);
		}
	}
}
