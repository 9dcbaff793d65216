/*
 * Makes repeated Open or Close calls no-ops, suppresses the base stream's finalizer while open,
 * re-enables it before closing, and discards disposal exceptions.
 */
namespace AvrFirmwareUploader
{
	using System;
	using System.IO.Ports;

	class SafeSerialPort : SerialPort
	{
		public new void Open()
		{
			if (!this.IsOpen)
			{
				base.Open();
				GC.SuppressFinalize(this.BaseStream);
			}
		}

		public new void Close()
		{
			if (this.IsOpen == true)
			{
				GC.ReRegisterForFinalize(this.BaseStream);
				base.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				base.Dispose(disposing);
			}
			catch (Exception)
			{
			}
		}
	}
}
