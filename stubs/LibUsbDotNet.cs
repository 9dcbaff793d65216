// Stand-in for LibUsbDotNet's device notifier, which no package registry here serves: it raises
// DeviceArrival and DeviceRemoveComplete when the machine's serial ports appear or go, polled by
// a WinForms timer so that, as with the real notifier's window messages, it runs on the UI thread.
namespace LibUsbDotNet.DeviceNotify
{
	using System;
	using System.IO.Ports;
	using System.Linq;
	using System.Windows.Forms;

	public enum EventType { DeviceArrival, DeviceRemoveComplete }

	public class DeviceNotifyEventArgs : EventArgs
	{
		public DeviceNotifyEventArgs(EventType eventType)
		{
			this.EventType = eventType;
		}

		public EventType EventType { get; }
	}

	public interface IDeviceNotifier
	{
		event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
	}

	public static class DeviceNotifier
	{
		public static IDeviceNotifier OpenDeviceNotifier()
		{
			return new SerialPortNotifier();
		}

		private class SerialPortNotifier : IDeviceNotifier
		{
			private readonly Timer timer = new Timer { Interval = 500 };
			private string[] ports = SerialPort.GetPortNames();

			public SerialPortNotifier()
			{
				this.timer.Tick += this.Poll;
				this.timer.Start();
			}

			public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;

			private void Poll(object sender, EventArgs e)
			{
				string[] previous = this.ports;
				this.ports = SerialPort.GetPortNames();
				if (previous.Except(this.ports).Any())
				{
					this.OnDeviceNotify?.Invoke(this, new DeviceNotifyEventArgs(EventType.DeviceRemoveComplete));
				}
				if (this.ports.Except(previous).Any())
				{
					this.OnDeviceNotify?.Invoke(this, new DeviceNotifyEventArgs(EventType.DeviceArrival));
				}
			}
		}
	}
}
