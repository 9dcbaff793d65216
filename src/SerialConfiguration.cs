/*
 * Serial settings of 9600 baud by default, the only value that can be set, with fixed 8 data bits,
 * one stop bit, no parity, DTR on and RTS off.
 */
namespace AvrFirmwareUploader
{
	using System.IO.Ports;

	public class SerialConfiguration
	{
		public int BaudRate
		{
			get;
			set;
		} = 9600;

		public int DataBits
		{
			get;
		} = 8;

		public StopBits StopBitValue
		{
			get;
		} = StopBits.One;

		public Parity ParityValue
		{
			get;
		} = Parity.None;

		public bool DtrEnable
		{
			get;
		} = true;

		public bool RtsEnable
		{
			get;
		} = false;
	}
}
