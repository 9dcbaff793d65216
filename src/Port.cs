/*
 * Holds a port name plus two flags; IsAvailable starts true, JustAdded false.
 */
namespace AvrFirmwareUploader
{
	public class Port
	{
		public string Name
		{
			get;
			set;
		}

		public bool JustAdded
		{
			get;
			set;
		}

		public bool IsAvailable
		{
			get;
			set;
		} = true;

		public Port(string portName)
		{
			this.Name = portName;
		}
	}
}
